/*
 * Grades a Word poster exercise by comparing a submitted document with an answer document and, for
 * formatting that only has to change, with the original source document, then returns a JSON
 * result. Check opens the user file first and then the answer file, and runs each numbered step in
 * its own try/catch. In each step, a CheckPrs call or a custom lambda pulls out properties, and a
 * ScorePoint wraps them with a description, total score and marking mode. The step's result, score
 * and messages go into the shared fields. The source file is open only around the 2.x and 3.x
 * steps, and documents are closed in the reverse order they were opened in, before the arrays,
 * count and score are put into the returned object.
 */
using System;
using Newtonsoft.Json.Linq;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Collections.Generic;

namespace Word.Questions
{
    /// <summary>
    /// Keeps all grading state in instance fields that Check fills and never resets, so one
    /// instance serves one Check call; a second call would start from the earlier scores and
    /// entries and add the same keys to result again.
    /// </summary>
    class question_142639
    {
        /// <summary>
        /// Running sum of each ScorePoint's user score. The setTotalScore values of all steps add
        /// up to 30, and the 2.x and 3.x steps, 5.5 of those points, count only when the source
        /// file opens.
        /// </summary>
        double totalScore = 0.0;//总得分

        /// <summary>
        /// Filled only at the end of Check. Keys go in through JObject.Add, which throws on a key
        /// that already exists, so it is filled once.
        /// </summary>
        JObject result = new JObject();//结果集
        /// <summary>
        /// Holds one entry per step that reached its getResult call. A step that throws before its
        /// data.Add leaves no entry, so the Count in the result can fall below the 29 steps defined
        /// here.
        /// </summary>
        JArray data = new JArray();//数据
        /// <summary>
        /// Passed by ref into every Common.Open call, which may append to it; it appears in the
        /// result under OpenDocErrors only when it is not empty.
        /// </summary>
        JArray openDocErrors = new JArray();//错误信息
        /// <summary>
        /// Collects, in step order, both the messages each ScorePoint builds from its wrong-info
        /// template and the step-labelled exception messages from the catch blocks.
        /// </summary>
        JArray wrongInfo = new JArray();//错误信息

        /// <summary>
        /// All three names are the same file name. Each one is the second argument of its own
        /// Common.Open call, and user_file also starts every step description.
        /// </summary>
        const string user_file = @"Word.docx";
        const string source_file = @"Word.docx";
        const string answer_file = @"Word.docx";

        /// <summary>
        /// Document handles start null and are set and released only through Common.Open and
        /// Common.Close by ref; every check method also receives them by ref.
        /// </summary>
        WordprocessingDocument user_doc = null;
        WordprocessingDocument source_doc = null;
        WordprocessingDocument answer_doc = null;

        /// <summary>
        /// Returns a fixed string without looking at any file or field.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
       
        /// <summary>
        /// The three paths are used only as the first argument of Common.Open. The returned object
        /// is the result field itself, holding whatever Check added to it.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The user file is opened first, and only it must have been edited since it was made. If it
            // fails to open, nothing is scored and the result carries only the open errors and a
            // zero score.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, checkEdited: true))
            {
                // If the answer file fails to open,
                // every step is skipped while the user file is still closed afterwards.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, checkEdited: false))
                {
                    //存档的原始文件的信息（第一页页面的宽度、高度，第一页页面的上下左右边距）

                    //步骤1.1：在Word.docx中设置页面的宽度为27厘米，高度为35厘米
                    try {
                        // Steps 1.1 to 1.3 find the section through the first paragraph whose text
                        // matches the poster title, then read two page-size or margin properties
                        // from both the user and the answer document.
                        ScorePoint p11 = new ScorePoint("1.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "“领慧讲堂”就业讲座", 1, new List<string> { "pgSz_w", "pgSz_h" }, Common.MatchMode.Text));
                        // No target number is passed to the check; the 27 cm and 35 cm appear only
                        // in this text, and the compared values come from the two documents.
                        p11.setDescription(user_file + "页面宽度应为27cm，高度应为35cm");
                        p11.setSolution("");
                        p11.setTotalScore(1.0);
                        // A single-step score of 0.5 for each of the two properties in the call
                        // adds up to the 1.0 total set just above.
                        p11.setSingleStepScore(0.5);
                        p11.setMarkingMode(ScorePoint.Mode.EVERY_TRUE_PROPERTY_SCORED_AND_SHOW_ALL_FALSE_PROPERTIES);
                        // {key} and {userValue} are placeholders in the message. The template
                        // itself writes cm after the user value.
                        p11.setWrongInfoTemplet("当前{key}设置错误,当前为“{userValue}cm”");
                        // The result is stored before the score and messages are read. If
                        // getUserScore or getWrongInfo then throws, this entry stays in data while
                        // the catch records the failure.
                        data.Add(p11.getResult());
                        // The user score is added only after data.Add, so a failure earlier in the
                        // step adds nothing to the total.
                        totalScore += p11.getUserScore();
                        // Messages are copied one at a time instead of being added as a nested
                        // array, so WrongInfo stays one flat list across all steps.
                        foreach (var value in p11.getWrongInfo())
                        {
                            wrongInfo.Add(value);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure while building or reading this step becomes one labelled
                        // message. The step adds nothing further, and the next step still runs.
                        wrongInfo.Add("评分点1.1异常" + ex.Message);
                    }

                    //步骤1.2：在Word.docx中设置页边距（上、下）为5厘米
                    try
                    {
                        // Checks the top and bottom margins of the same section found through the
                        // title text, scored property by property in the same way as 1.1.
                        ScorePoint p12 = new ScorePoint("1.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "“领慧讲堂”就业讲座", 1, new List<string> { "pgMar_top", "pgMar_bottom" }, Common.MatchMode.Text));
                        p12.setDescription(user_file + "页边距（上、下）应为5cm");
                        p12.setSolution("");
                        p12.setTotalScore(1.0);
                        p12.setSingleStepScore(0.5);
                        p12.setMarkingMode(ScorePoint.Mode.EVERY_TRUE_PROPERTY_SCORED_AND_SHOW_ALL_FALSE_PROPERTIES);
                        p12.setWrongInfoTemplet("当前{key}设置错误，当前为“{userValue}cm”");
                        data.Add(p12.getResult());
                        totalScore += p12.getUserScore();
                        foreach(var value in p12.getWrongInfo()) { 
                            wrongInfo.Add(value);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2异常" + ex.Message);
                    }

                    //步骤1.3：在Word.docx中设置页边距（左、右）为3厘米
                    try
                    {
                        // Checks the left and right margins of the title's section, again two
                        // properties at 0.5 each for a 1.0 total.
                        ScorePoint p13 = new ScorePoint("1.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "“领慧讲堂”就业讲座", 1, new List<string> { "pgMar_left", "pgMar_right" }, Common.MatchMode.Text));
                        p13.setDescription(user_file + "页边距（左、右）应为3cm");
                        p13.setSolution("");
                        p13.setTotalScore(1.0);
                        p13.setSingleStepScore(0.5);
                        p13.setMarkingMode(ScorePoint.Mode.EVERY_TRUE_PROPERTY_SCORED_AND_SHOW_ALL_FALSE_PROPERTIES);
                        p13.setWrongInfoTemplet("当前{key}设置错误,当前为“{userValue}cm”");
                        data.Add(p13.getResult());
                        totalScore += p13.getUserScore();
                        foreach (var value in p13.getWrongInfo())
                        {
                            wrongInfo.Add(value);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3异常" + ex.Message);
                    }

                    //步骤1.4：在Word.docx中设置页面背景为水印图形，名称为“Word-海报背景图片.jpg”
                    try
                    {
                        // Compares one background property of the whole document, the fill title,
                        // with the answer using EQUAL. No paragraph lookup is needed, because the
                        // page background belongs to the document body as a whole and not to any
                        // section.
                        ScorePoint p14 = new ScorePoint("1.4", CheckPrs.CheckDocumentBackgroundProperties(ref user_doc, ref answer_doc, new List<string> { "background_fill_title" }, CheckPrs.Mode.EQUAL));
                        p14.setDescription(user_file + "中页面背景应为“Word-海报背景图片.jpg”");
                        p14.setSolution("");
                        // A 2-point step that uses the all-or-nothing-style marking mode and sets
                        // no single-step score, unlike 1.1 to 1.3.
                        p14.setTotalScore(2);
                        p14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p14.setWrongInfoTemplet("当前页面背景未设置为“Word-海报背景图片.jpg”");
                        data.Add(p14.getResult());
                        totalScore += p14.getUserScore();
                        foreach (var value in p14.getWrongInfo()) wrongInfo.Add(value);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.4异常" + ex.Message);
                    }
                    
                    //存档的原始文件的信息（海报内容文字的字体、字号，原始文件信息）

                    if (Common.Open(source_file_path, source_file, ref source_doc, ref openDocErrors, checkEdited: false))
                    {
                        //步骤2.1：在Word.docx中设置适当的合适的字号
                        try
                        {
                            // Steps 2.1, 2.2 and 2.3 each build the same eighteen paragraph texts
                            // afresh. Each text pairs with the number 1, the same number
                            // single-text calls pass next to a paragraph text. JObject.Add throws
                            // on a repeated key, so each text can appear only once.
                            JObject p21_values = new JObject();
                            p21_values.Add("“领慧讲堂”就业讲座", 1);
                            p21_values.Add("报告题目", 1);
                            p21_values.Add("大学生人生规划", 1);
                            p21_values.Add("报 告 人", 1);
                            p21_values.Add("报告日期", 1);
                            p21_values.Add("2010年4月29日(星期五)", 1);
                            p21_values.Add("报告时间", 1);
                            p21_values.Add("19:30-21:30", 1);
                            p21_values.Add("报告地点", 1);
                            p21_values.Add("校国际会议中心", 1);
                            p21_values.Add("欢迎大家踊跃参加", 1);
                            p21_values.Add("主 办", 1);
                            p21_values.Add("校学工处", 1);
                            p21_values.Add("“领慧讲堂”就业讲座之大学生人生规划", 1);
                            p21_values.Add("日程安排", 1);
                            p21_values.Add("报名流程", 1);
                            p21_values.Add("报告人介绍", 1);
                            p21_values.Add("资深媒体人、著名艺术评论家、著名书画家", 1);
                            // Compares the run size of those paragraphs in the user document with
                            // the unedited source using NOT_EQUAL. Here the reference is the
                            // source, not the answer, which is why these steps run only inside the
                            // source-open branch.
                            ScorePoint p21 = new ScorePoint("2.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref source_doc, p21_values, new List<string> { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.NOT_EQUAL));
                            p21.setDescription(user_file + "中所有的海报内容文字的字号不能为默认值");
                            p21.setSolution("");
                            p21.setTotalScore(1.0);
                            // With this mode, one failing paragraph fails the whole step, and the
                            // {key} placeholder sits where the template names the paragraph.
                            p21.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            p21.setWrongInfoTemplet("当前未调整段落“{key}”的字号"); 
                            data.Add(p21.getResult());
                            totalScore += p21.getUserScore();
                            foreach (var value in p21.getWrongInfo()) wrongInfo.Add(value);
                        }
                        catch (Exception ex)
                        {
                            // A failure in 2.1 does not stop 2.2 and 2.3, because each of them
                            // builds its own paragraph list.
                            wrongInfo.Add("评分点2.1异常" + ex.Message);
                        }
                        
                        //步骤2.2：在Word.docx中设置适当的合适的字体
                        try
                        {
                            // Same paragraph set as 2.1, kept as a separate object so that editing
                            // one step's list leaves the others unchanged.
                            JObject p22_values = new JObject();
                            p22_values.Add("“领慧讲堂”就业讲座", 1);
                            p22_values.Add("报告题目", 1);
                            p22_values.Add("大学生人生规划", 1);
                            p22_values.Add("报 告 人", 1);
                            p22_values.Add("报告日期", 1);
                            p22_values.Add("2010年4月29日(星期五)", 1);
                            p22_values.Add("报告时间", 1);
                            p22_values.Add("19:30-21:30", 1);
                            p22_values.Add("报告地点", 1);
                            p22_values.Add("校国际会议中心", 1);
                            p22_values.Add("欢迎大家踊跃参加", 1);
                            p22_values.Add("主 办", 1);
                            p22_values.Add("校学工处", 1);
                            p22_values.Add("“领慧讲堂”就业讲座之大学生人生规划", 1);
                            p22_values.Add("日程安排", 1);
                            p22_values.Add("报名流程", 1);
                            p22_values.Add("报告人介绍", 1);
                            p22_values.Add("资深媒体人、著名艺术评论家、著名书画家", 1);
                            // Checks the East Asian font attribute of the runs, the font slot that
                            // Chinese text uses, against the source using NOT_EQUAL.
                            ScorePoint p22 = new ScorePoint("2.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref source_doc, p22_values, new List<string> { "rFonts_eastAsia" }, Common.MatchMode.Text, CheckPrs.Mode.NOT_EQUAL));
                            p22.setDescription(user_file + "中所有的海报内容文字的字体不能为默认值");
                            p22.setSolution("");
                            p22.setTotalScore(1.0);
                            p22.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            p22.setWrongInfoTemplet("当前未调整段落“{key}”的字体");
                            data.Add(p22.getResult());
                            totalScore += p22.getUserScore();
                            foreach (var value in p22.getWrongInfo()) wrongInfo.Add(value);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点2.2异常" + ex.Message);
                        }

                        //步骤2.3：在Word.docx中设置适当的文字颜色（系统默认字体颜色不能为黑色）
                        try
                        {
                            // Third copy of the paragraph list, used for the colour check.
                            JObject p23_values = new JObject();
                            p23_values.Add("“领慧讲堂”就业讲座", 1);
                            p23_values.Add("报告题目", 1);
                            p23_values.Add("大学生人生规划", 1);
                            p23_values.Add("报 告 人", 1);
                            p23_values.Add("报告日期", 1);
                            p23_values.Add("2010年4月29日(星期五)", 1);
                            p23_values.Add("报告时间", 1);
                            p23_values.Add("19:30-21:30", 1);
                            p23_values.Add("报告地点", 1);
                            p23_values.Add("校国际会议中心", 1);
                            p23_values.Add("欢迎大家踊跃参加", 1);
                            p23_values.Add("主 办", 1);
                            p23_values.Add("校学工处", 1);
                            p23_values.Add("“领慧讲堂”就业讲座之大学生人生规划", 1);
                            p23_values.Add("日程安排", 1);
                            p23_values.Add("报名流程", 1);
                            p23_values.Add("报告人介绍", 1);
                            p23_values.Add("资深媒体人、著名艺术评论家、著名书画家", 1);
                            // Compares the colour value with the source using NOT_EQUAL,
                            // all-or-nothing across the eighteen paragraphs.
                            ScorePoint p23 = new ScorePoint("2.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref source_doc, p23_values, new List<string> { "color_val" }, Common.MatchMode.Text, CheckPrs.Mode.NOT_EQUAL));
                            p23.setDescription(user_file + "中所有的海报内容文字的颜色不能为默认值或者黑色");
                            p23.setSolution("");
                            p23.setTotalScore(1.0);
                            p23.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            p23.setWrongInfoTemplet("当前未调整段落“{key}”的文本颜色");
                            data.Add(p23.getResult());
                            totalScore += p23.getUserScore();
                            foreach (var value in p23.getWrongInfo()) wrongInfo.Add(value);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点2.3异常" + ex.Message);
                        }
                        
                        //步骤3.1：在Word.docx中设置Style为报告题目的段落的段前段落行间距、段后段落行间距、段落间距（明确值）
                        try {
                            // Steps 3.1 to 3.5 each take one labelled paragraph, first match by
                            // text. They read six spacing properties (before and after in absolute
                            // and line units, plus two line-spacing values) and compare them with
                            // the source using NOT_EQUAL.
                            ScorePoint p31 = new ScorePoint("3.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref source_doc, "报告题目", 1, new List<string> { "spacing_before", "spacing_after", "spacing_beforeLines", "spacing_afterLines", "spacing_val", "spacing_line" }, Common.MatchMode.Text, CheckPrs.Mode.NOT_EQUAL));
                            p31.setDescription(user_file + "中“报告题目”段落间距不能为默认值");
                            p31.setSolution("");
                            // Each of the five spacing steps is worth 0.5, for 2.5 in total.
                            p31.setTotalScore(0.5);
                            p31.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            p31.setWrongInfoTemplet("当前未调整段落“报告题目”的间距");
                            data.Add(p31.getResult());
                            totalScore += p31.getUserScore();
                            foreach(var value in p31.getWrongInfo()) wrongInfo.Add(value);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点3.1异常" + ex.Message);
                        }

                        //步骤3.2：在Word.docx中设置Style为报 告 人的段落的段前段落行间距、段后段落行间距、段落间距（明确值）
                        try
                        {
                            // The search text keeps its inner spaces, while the description and
                            // template show the label without them; only the search text affects
                            // matching.
                            ScorePoint p32 = new ScorePoint("3.2", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref source_doc, "报 告 人", 1, new List<string> { "spacing_before", "spacing_after", "spacing_beforeLines", "spacing_afterLines", "spacing_val", "spacing_line" }, Common.MatchMode.Text, CheckPrs.Mode.NOT_EQUAL));
                            p32.setDescription(user_file + "中“报告人”段落间距不能为默认值");
                            p32.setSolution("");
                            p32.setTotalScore(0.5);
                            p32.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            p32.setWrongInfoTemplet("当前未调整段落“报告人”的间距");
                            data.Add(p32.getResult());
                            totalScore += p32.getUserScore();
                            foreach (var value in p32.getWrongInfo()) wrongInfo.Add(value);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点3.2异常" + ex.Message);
                        }
                        
                        //步骤3.3：在Word.docx中设置Style为报告日期的段落的段前段落行间距、段后段落行间距、段落间距（明确值）
                        try {
                            // Same six spacing properties, this time for the report-date
                            // paragraph.
                            ScorePoint p33 = new ScorePoint("3.3", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref source_doc, "报告日期", 1, new List<string> { "spacing_before", "spacing_after", "spacing_beforeLines", "spacing_afterLines", "spacing_val", "spacing_line" }, Common.MatchMode.Text, CheckPrs.Mode.NOT_EQUAL));
                            p33.setDescription(user_file + "中“报告日期”段落间距不能为默认值");
                            p33.setSolution("");
                            p33.setTotalScore(0.5);
                            p33.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            p33.setWrongInfoTemplet("当前未调整段落“报告日期”的间距");
                            data.Add(p33.getResult());
                            totalScore += p33.getUserScore();
                            foreach (var value in p33.getWrongInfo()) wrongInfo.Add(value);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点3.3异常" + ex.Message);
                        }

                        //步骤3.4：在Word.docx中设置Style为报告时间的段落的段前段落行间距、段后段落行间距、段落间距（明确值）
                        try {
                            // Same six spacing properties for the report-time paragraph, compared
                            // with the source as well.
                            ScorePoint p34 = new ScorePoint("3.4", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref source_doc, "报告时间", 1, new List<string> { "spacing_before", "spacing_after", "spacing_beforeLines", "spacing_afterLines", "spacing_val", "spacing_line" }, Common.MatchMode.Text, CheckPrs.Mode.NOT_EQUAL));
                            p34.setDescription(user_file + "中“报告时间”段落间距不能为默认值");
                            p34.setSolution("");
                            p34.setTotalScore(0.5);
                            p34.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            p34.setWrongInfoTemplet("当前未调整段落“报告时间”的间距");
                            data.Add(p34.getResult());
                            totalScore += p34.getUserScore();
                            foreach (var value in p34.getWrongInfo()) wrongInfo.Add(value);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点3.4异常" + ex.Message);
                        }

                        //步骤3.5：在Word.docx中设置Style为报告地点的段落的段前段落行间距、段后段落行间距、段落间距（明确值）
                        try
                        {
                            // Last of the spacing steps. After it the source document is no longer
                            // needed.
                            ScorePoint p35 = new ScorePoint("3.5", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref source_doc, "报告地点", 1, new List<string> { "spacing_before", "spacing_after", "spacing_beforeLines", "spacing_afterLines", "spacing_val", "spacing_line" }, Common.MatchMode.Text, CheckPrs.Mode.NOT_EQUAL));
                            p35.setDescription(user_file + "中“报告地点”段落间距不能为默认值");
                            p35.setSolution("");
                            p35.setTotalScore(0.5);
                            p35.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            p35.setWrongInfoTemplet("当前未调整段落“报告地点”的间距");
                            data.Add(p35.getResult());
                            totalScore += p35.getUserScore();
                            foreach (var value in p35.getWrongInfo()) wrongInfo.Add(value);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点3.5异常" + ex.Message);
                        }

                        // Releases the source here, before the remaining steps, which compare only
                        // the user and answer documents. It is closed only inside the branch where
                        // it opened.
                        Common.Close(ref source_doc);
                    }

                    //存档的原始文件的信息（报告人：文字已知）

                    //步骤4.1：将“赵蕈”输入到“报告人：”位置后面
                    try {
                        // Compares the text of the labelled paragraph, first match, with the
                        // answer's using EQUAL. Whatever was typed after the label has to equal
                        // the answer paragraph for the step to pass.
                        ScorePoint p41 = new ScorePoint("4.1", CheckPrs.CheckParagraphText(ref user_doc, ref answer_doc, "报 告 人", 1, Common.MatchMode.Text, CheckPrs.Mode.EQUAL, ""));
                        p41.setDescription(user_file + "中“报告人：”位置后面存在文字“赵蕈”");
                        p41.setSolution("");
                        p41.setTotalScore(1.0);
                        p41.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p41.setWrongInfoTemplet("当前“报告人：”后内容设置错误");
                        data.Add(p41.getResult());
                        totalScore += p41.getUserScore();
                        foreach (var value in p41.getWrongInfo()) wrongInfo.Add(value);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常" + ex.Message);
                    }
                    
                    //存档的原始文件的信息（相关节点信息的所在段落的上下文信息）

                    //步骤5.1：在Word.docx中“主 办：校学工处”位置后面插入分节符，方式为“分页”
                    try
                    {
                        // Passes two paragraph texts, the poster's closing invitation line and the
                        // title later used to find the second page's section, so the check can
                        // tell whether they fall in different sections.
                        JObject values = new JObject();
                        values.Add("欢迎大家踊跃参加", 1);
                        values.Add("“领慧讲堂”就业讲座之大学生人生规划", 1);

                        // The section result is compared with the answer using EQUAL, so the user
                        // document has to split these paragraphs the same way the answer does.
                        ScorePoint sp51 = new ScorePoint("5.1", CheckPrs.CheckIsParagraphsInDifferentSection(ref user_doc, ref answer_doc, values, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp51.setDescription(user_file + "中“主办：校学工处”位置后应另起一页");
                        sp51.setSolution("");
                        // Worth 2.0. Steps 5.2 and 5.4 below only read section data when the body
                        // holds more than one section, which requires this break.
                        sp51.setTotalScore(2.0);
                        sp51.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp51.setWrongInfoTemplet("当前段落“主办：校学工处”的位置后未另起一页");
                        data.Add(sp51.getResult());
                        totalScore += sp51.getUserScore();
                        foreach (var value in sp51.getWrongInfo()) wrongInfo.Add(value);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常" + ex.Message);
                    }

                    //步骤5.2：Word.docx中第2页的页面纸张大小为A4（21厘米X29.7厘米）
                    try
                    {
                        // Custom check: the lambda looks at one document and writes what it finds
                        // into the JObject it receives by ref. What it leaves there is what
                        // CheckCustomProperties works with under EQUAL.
                        ScorePoint p52 = new ScorePoint("5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // More than one section-properties element means at least one section
                            // break exists. With only one, the values stay as they were passed in.
                            if (doc.MainDocumentPart.Document.Body.Descendants<SectionProperties>().Count() > 1)
                            {
                                // Reads the page size of the section found through the second
                                // page's title. The comparisons below expect text such as "21" and
                                // "29.7".
                                JObject userdata2 = GetPrs.GetSectionProperties(ref doc, "“领慧讲堂”就业讲座之大学生人生规划", -1, new List<string> { "pgSz_w", "pgSz_h" }, Common.MatchMode.Text);
                                // The null checks come before ToString, so a missing property
                                // leaves the key out instead of throwing. The match is on exact
                                // text: width "21" and height "29.7" pass, but "21.0" would not.
                                if (userdata2["pgSz_w"] != null && userdata2["pgSz_w"].ToString() == "21" && userdata2["pgSz_h"] != null && userdata2["pgSz_h"].ToString() == "29.7")
                                {
                                    values.Add("size", true);
                                }
                                else if (userdata2["pgSz_w"] != null && userdata2["pgSz_w"].ToString() == "29.7" && userdata2["pgSz_h"] != null && userdata2["pgSz_h"].ToString() == "21")
                                {
                                    // The swapped sizes, width "29.7" and height "21", also count
                                    // as A4. Landscape orientation swaps Word's stored width and
                                    // height, so both orders record the same key and the result
                                    // does not depend on step 5.3.
                                    values.Add("size", true);
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        p52.setDescription(user_file + "中第2页的页面纸张大小应为A4篇幅");
                        p52.setSolution("");
                        p52.setTotalScore(1);
                        p52.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p52.setWrongInfoTemplet("当前第2页的页面纸张大小未设置为A4");
                        data.Add(p52.getResult());
                        totalScore += p52.getUserScore();
                        foreach (var value in p52.getWrongInfo()) wrongInfo.Add(value);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2异常" + ex.Message);
                    }

                    //步骤5.3：Word.docx中第2页的纸张方向设置为“横向”
                    try
                    {
                        // Reads the orientation of the second page's section, found through its
                        // title text, and compares it with the answer. This template uses
                        // {refValue} where the earlier ones use {userValue}.
                        ScorePoint p53 = new ScorePoint("5.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "“领慧讲堂”就业讲座之大学生人生规划", 1, new List<string> { "pgSz_orient" }, Common.MatchMode.Text));
                        p53.setDescription(user_file + "中第2页的纸张方向应设置为“横向”");
                        p53.setSolution("");
                        p53.setTotalScore(1.0);
                        p53.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p53.setWrongInfoTemplet("当前第2页的{key}未设置为{refValue}");
                        data.Add(p53.getResult());
                        totalScore += p53.getUserScore();
                        foreach (var value in p53.getWrongInfo()) wrongInfo.Add(value);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3异常" + ex.Message);
                    }

                    //步骤5.4：Word.docx中第2页的页边距为“普通”页边距定义
                    try
                    {
                        // Here the lambda replaces the whole values object with the four margins
                        // read from the second page's section, instead of adding one flag.
                        ScorePoint p54 = new ScorePoint("5.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Same guard as 5.2: without a second section the margins are never
                            // read and the object stays as passed in.
                            if (doc.MainDocumentPart.Document.Body.Descendants<SectionProperties>().Count() > 1)
                            {
                                // Because the assignment targets the ref parameter, the object
                                // CheckCustomProperties passed in is swapped for the one
                                // GetSectionProperties returns, with all four margin keys.
                                values = GetPrs.GetSectionProperties(ref doc, "“领慧讲堂”就业讲座之大学生人生规划", -1, new List<string> { "pgMar_top", "pgMar_bottom", "pgMar_left", "pgMar_right" }, Common.MatchMode.Text);
                            }
                        }, CheckPrs.Mode.EQUAL));
                        p54.setDescription(user_file + "中第2页的页边距应为“普通”页边距定义");
                        p54.setSolution("");
                        p54.setTotalScore(1);
                        p54.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p54.setWrongInfoTemplet("当前第2页未设置为“普通”页边距定义");
                        data.Add(p54.getResult());
                        totalScore += p54.getUserScore();
                        foreach (var value in p54.getWrongInfo()) wrongInfo.Add(value);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.4异常" + ex.Message);
                    }

                    //步骤6.1：Word.docx中第2页页面的“日程安排”段落下面，插入Excel表格对象：Word-活动日程安排.xlsx，范围R2C1:R6C3
                    try
                    {
                        // Records one key when a linked workbook with the requested range is found
                        // by either of two routes. Both routes write the same text, so the
                        // recorded value does not show which route matched.
                        ScorePoint p61 = new ScorePoint("6.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            OpenXmlElement ele = doc.MainDocumentPart.Document.Body;
                            // Route one looks for paragraph text that names the workbook.
                            // InnerText joins the text of all descendant elements, so field
                            // instruction text inside the paragraph is searched too.
                            var ps = ele.Descendants<Paragraph>().Where(p => p.InnerText.Contains("Word-活动日程安排.xlsx"));
                            if (ps.Any())
                            {
                                // Only the first paragraph that names the workbook is tested for
                                // the range.
                                Paragraph fp = ps.First();
                                // A range that starts at row 1, R1C1:R6C3, is accepted alongside
                                // R2C1:R6C3 and recorded under the same text.
                                if (fp.InnerText.Contains("R2C1:R6C3") || fp.InnerText.Contains("R1C1:R6C3"))
                                {
                                    values.Add("embeddedObject", "Word-活动日程安排.xlsx R2C1:R6C3");
                                }
                            }
                            // Route two walks the embedded objects and checks their VML OLE
                            // objects. It runs even after route one has already recorded the key.
                            foreach (EmbeddedObject embeddedObject in ele.Descendants<EmbeddedObject>())
                            {
                                // Any() guards First(), which would throw on an embedded object
                                // that has no OLE child.
                                if (embeddedObject.Elements<DocumentFormat.OpenXml.Vml.Office.OleObject>().Any())
                                {
                                    DocumentFormat.OpenXml.Vml.Office.OleObject oleObject = embeddedObject.Elements<DocumentFormat.OpenXml.Vml.Office.OleObject>().First();
                                    // Only OLE objects of type Link that carry a relationship id
                                    // are followed, so an embedded copy of the workbook with no
                                    // link is passed over.
                                    if (oleObject.Type != null && oleObject.Type.ToString() == "Link" && oleObject.Id != null && oleObject.Id.ToString().Length > 0)
                                    {
                                        string rId = oleObject.Id.ToString();
                                        // The link's id leads to an external reference
                                        // relationship, whose URI is then searched for the range
                                        // text.
                                        DocumentFormat.OpenXml.Packaging.ReferenceRelationship link = doc.MainDocumentPart.GetReferenceRelationship(rId);
                                        if(link.Uri.ToString().Contains("R2C1:R6C3") || link.Uri.ToString().Contains("R1C1:R6C3"))
                                        {
                                            // The JObject indexer returns null for a missing key.
                                            // Checking it first avoids a second Add of the same
                                            // key, which JObject rejects with an exception, when
                                            // route one has already matched.
                                            if(values["embeddedObject"] != null)
                                            {
                                                // Stops at the first linked object whose range
                                                // matches, whether or not it added the key.
                                                break;
                                            }
                                            values.Add("embeddedObject", "Word-活动日程安排.xlsx R2C1:R6C3");
                                            break;
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        p61.setDescription(user_file + "中第2页页面的“日程安排”段落下面，链接Excel对象应为“Word-活动日程安排.xlsx”");
                        p61.setSolution("");
                        p61.setTotalScore(2.0);
                        p61.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p61.setWrongInfoTemplet("当前“日程安排”段落下面未链接Excel对象“Word-活动日程安排.xlsx”");
                        data.Add(p61.getResult());
                        totalScore += p61.getUserScore();
                        foreach (var value in p61.getWrongInfo()) wrongInfo.Add(value);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常" + ex.Message);
                    }

                    //步骤7.1：在Word.docx中插入一个SmartArt图形
                    try
                    {
                        // SmartArt presence: the drawing that Common.GetDrawing returns for the
                        // label 图示 and index 1 counts only if it contains diagram relationship
                        // ids, the element that ties an inline drawing to its SmartArt parts.
                        ScorePoint p71 = new ScorePoint("7.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // GetDrawing may return null, which the condition checks before
                            // calling Descendants.
                            Drawing drawing = Common.GetDrawing(ref doc, "图示", 1);
                            if(drawing != null && drawing.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds>().Any())
                            {
                                values.Add("drawing", true);
                            }
                        }, CheckPrs.Mode.EQUAL));
                        p71.setDescription(user_file + "中应存在一个SmartArt图形");
                        p71.setSolution("");
                        p71.setTotalScore(0.5);
                        p71.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p71.setWrongInfoTemplet("当前未插入一个SmartArt图形");
                        data.Add(p71.getResult());
                        totalScore += p71.getUserScore();
                        foreach (var value in p71.getWrongInfo()) wrongInfo.Add(value);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1异常" + ex.Message);
                    }
                    
                    //步骤7.2：在Word.docx中设置SmartArt图形的布局为“基本流程”
                    try
                    {
                        // Compares the layout of the same drawing between user and answer. This
                        // call takes no property list or mode.
                        ScorePoint p72 = new ScorePoint("7.2", CheckPrs.CheckDiagramLayout(ref user_doc, ref answer_doc, "图示", 1));
                        p72.setDescription(user_file + "中SmartArt图形的布局应为“基本流程”");
                        p72.setSolution("");
                        p72.setTotalScore(0.5);
                        p72.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The first template fits the case where nothing was read. If the user
                        // data from the check is not empty, the message switches to the layout
                        // being wrong. The choice is made before getResult and getWrongInfo are
                        // called.
                        p72.setWrongInfoTemplet("当前未插入一个SmartArt图形");
                        if (p72.getUserData().HasValues)
                        {
                            p72.setWrongInfoTemplet("当前SmartArt图形的布局未设置为“基本流程”");
                        }
                        data.Add(p72.getResult());
                        totalScore += p72.getUserScore();
                        foreach (var value in p72.getWrongInfo()) wrongInfo.Add(value);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2异常" + ex.Message);
                    }

                    //步骤7.3：在Word.docx中在SmartArt图形的第1个节点中的文本输入“学工处报名”
                    try
                    {
                        ScorePoint p73 = new ScorePoint("7.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // The empty string means no data-part id was found. It stays empty
                            // when there is no drawing or no relationship-ids element, or when
                            // that element has no data-part attribute.
                            string data_root = "";
                            Drawing drawing = Common.GetDrawing(ref doc, "图示", 1);
                            if (drawing != null)
                            {
                                // Only the first relationship-ids element inside the drawing is
                                // used.
                                DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds rId = drawing.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds>().FirstOrDefault();
                                if (rId != null && rId.DataPart != null)
                                {
                                    // The DataPart attribute holds the relationship id of the
                                    // diagram's data-model part, the part that stores the node
                                    // texts.
                                    data_root = rId.DataPart.Value?.ToString();
                                }
                            }
                            if (data_root != "")
                            {
                                // Resolves the id through the main document part. The as cast
                                // yields null if the id leads to another kind of part, and the
                                // next check then leaves values empty.
                                DocumentFormat.OpenXml.Packaging.DiagramDataPart dataPart = doc.MainDocumentPart.GetPartById(data_root) as DocumentFormat.OpenXml.Packaging.DiagramDataPart;
                                if (dataPart != null && dataPart.DataModelRoot != null)
                                {
                                    // Keeps only connections with no type attribute. In the
                                    // diagram data model an absent type means a parent-of link,
                                    // which orders child nodes; presentation links carry an
                                    // explicit type.
                                    var cccs = dataPart.DataModelRoot.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.Connection>().Where(c => c.Type == null);
                                    foreach (var cc in cccs)
                                    {
                                        // SourcePosition is the zero-based order of a child under
                                        // its parent, so "0" selects the first node. A connection
                                        // without that attribute gives null here and is skipped.
                                        if (cc.SourcePosition?.ToString()=="0")
                                        {
                                            var desId = cc.DestinationId?.ToString();
                                            // The connection's destination id names the node's
                                            // point, and the point's InnerText is the node text.
                                            DocumentFormat.OpenXml.Drawing.Diagrams.Point p = dataPart.DataModelRoot.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.Point>().Where(ps => ps.ModelId.ToString() == desId).FirstOrDefault();
                                            // An empty node adds no key, so to the comparison an
                                            // empty node looks the same as a missing one.
                                            if (p != null && p.InnerText.Length > 0)
                                            {
                                                // Each qualifying connection adds the same key. A
                                                // second match at this position would make Add
                                                // throw, and the catch would then record the step as
                                                // an exception.
                                                values.Add("text", p.InnerText.ToString());
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        p73.setDescription(user_file + "中SmartArt图形的第1个节点中的文字应为“学工处报名”");
                        p73.setSolution("");
                        p73.setTotalScore(0.5);
                        p73.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p73.setWrongInfoTemplet("当前SmartArt图形的第1个节点中的文字不是“学工处报名”");
                        data.Add(p73.getResult());
                        totalScore += p73.getUserScore();
                        foreach (var value in p73.getWrongInfo()) wrongInfo.Add(value);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.3异常" + ex.Message);
                    }
                    
                    //步骤7.4：在Word.docx中在SmartArt图形的第2个节点中的文本输入“确认坐席”
                    try
                    {
                        // Same diagram lookup as 7.3, scoring the second node against the answer.
                        ScorePoint p74 = new ScorePoint("7.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            string data_root = "";
                            Drawing drawing = Common.GetDrawing(ref doc, "图示", 1);
                            if (drawing != null)
                            {
                                DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds rId = drawing.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds>().FirstOrDefault();
                                if (rId != null && rId.DataPart != null)
                                {
                                    data_root = rId.DataPart.Value?.ToString();
                                }
                            }
                            if (data_root != "")
                            {
                                DocumentFormat.OpenXml.Packaging.DiagramDataPart dataPart = doc.MainDocumentPart.GetPartById(data_root) as DocumentFormat.OpenXml.Packaging.DiagramDataPart;
                                if (dataPart != null && dataPart.DataModelRoot != null)
                                {
                                    var cccs = dataPart.DataModelRoot.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.Connection>().Where(c => c.Type == null);
                                    foreach (var cc in cccs)
                                    {
                                        // Position "1" is the second node. For a four-node flow
                                        // the srcOrd values run 0, 1, 2, 3 and map to steps 7.3 to
                                        // 7.6.
                                        if (cc.SourcePosition?.ToString()== "1")
                                        {
                                            var desId = cc.DestinationId?.ToString();
                                            DocumentFormat.OpenXml.Drawing.Diagrams.Point p = dataPart.DataModelRoot.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.Point>().Where(ps => ps.ModelId.ToString() == desId).FirstOrDefault();
                                            if (p != null && p.InnerText.Length > 0)
                                            {
                                                values.Add("text", p.InnerText.ToString());
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        p74.setDescription(user_file + "中SmartArt图形的第2个节点中的文字应为“确认坐席”");
                        p74.setSolution("");
                        p74.setTotalScore(0.5);
                        p74.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p74.setWrongInfoTemplet("当前SmartArt图形的第2个节点中的文字不是“确认坐席”");
                        data.Add(p74.getResult());
                        totalScore += p74.getUserScore();
                        foreach (var value in p74.getWrongInfo()) wrongInfo.Add(value);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.4异常" + ex.Message);
                    }

                    //步骤7.5：在Word.docx中在SmartArt图形的第3个节点中的文本输入“领取资料”
                    try
                    {
                        // Same lookup again, for the third node.
                        ScorePoint p75 = new ScorePoint("7.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            string data_root = "";
                            Drawing drawing = Common.GetDrawing(ref doc, "图示", 1);
                            if (drawing != null)
                            {
                                DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds rId = drawing.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds>().FirstOrDefault();
                                if (rId != null && rId.DataPart != null)
                                {
                                    data_root = rId.DataPart.Value?.ToString();
                                }
                            }
                            if (data_root != "")
                            {
                                DocumentFormat.OpenXml.Packaging.DiagramDataPart dataPart = doc.MainDocumentPart.GetPartById(data_root) as DocumentFormat.OpenXml.Packaging.DiagramDataPart;
                                if (dataPart != null && dataPart.DataModelRoot != null)
                                {
                                    var cccs = dataPart.DataModelRoot.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.Connection>().Where(c => c.Type == null);
                                    foreach (var cc in cccs)
                                    {
                                        // "2" selects the third child under its parent.
                                        if (cc.SourcePosition?.ToString()=="2")
                                        {
                                            var desId = cc.DestinationId?.ToString();
                                            DocumentFormat.OpenXml.Drawing.Diagrams.Point p = dataPart.DataModelRoot.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.Point>().Where(ps => ps.ModelId.ToString() == desId).FirstOrDefault();
                                            if (p != null && p.InnerText.Length > 0)
                                            {
                                                values.Add("text", p.InnerText.ToString());
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        p75.setDescription(user_file + "中SmartArt图形的第3个节点中的文字应为“领取资料”");
                        p75.setSolution("");
                        p75.setTotalScore(0.5);
                        p75.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p75.setWrongInfoTemplet("当前SmartArt图形的第3个节点中的文字不是“领取资料”");
                        data.Add(p75.getResult());
                        totalScore += p75.getUserScore();
                        foreach (var value in p75.getWrongInfo()) wrongInfo.Add(value);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.5异常" + ex.Message);
                    }

                    //步骤7.6：在Word.docx中在SmartArt图形的第4个节点中的文本输入“领取门票”
                    try
                    {
                        // Last node step; it follows the same path as 7.3 to 7.5.
                        ScorePoint p76 = new ScorePoint("7.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            string data_root = "";
                            Drawing drawing = Common.GetDrawing(ref doc, "图示", 1);
                            if (drawing != null)
                            {
                                DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds rId = drawing.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds>().FirstOrDefault();
                                if (rId != null && rId.DataPart != null)
                                {
                                    data_root = rId.DataPart.Value?.ToString();
                                }
                            }
                            if (data_root != "")
                            {
                                DocumentFormat.OpenXml.Packaging.DiagramDataPart dataPart = doc.MainDocumentPart.GetPartById(data_root) as DocumentFormat.OpenXml.Packaging.DiagramDataPart;
                                if (dataPart != null && dataPart.DataModelRoot != null)
                                {
                                    var cccs = dataPart.DataModelRoot.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.Connection>().Where(c => c.Type == null);
                                    foreach (var cc in cccs)
                                    {
                                        // "3" selects the fourth node. A flow with fewer than four
                                        // nodes has no such connection, so no key is added.
                                        if (cc.SourcePosition?.ToString()== "3")
                                        {
                                            var desId = cc.DestinationId?.ToString();
                                            DocumentFormat.OpenXml.Drawing.Diagrams.Point p = dataPart.DataModelRoot.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.Point>().Where(ps => ps.ModelId.ToString() == desId).FirstOrDefault();
                                            if (p != null && p.InnerText.Length > 0)
                                            {
                                                values.Add("text", p.InnerText.ToString());
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        p76.setDescription(user_file + "中SmartArt图形的第4个节点中的文字应为“领取门票”");
                        p76.setSolution("");
                        p76.setTotalScore(0.5);
                        p76.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p76.setWrongInfoTemplet("当前SmartArt图形的第4个节点中的文字不是“领取门票”");
                        data.Add(p76.getResult());
                        totalScore += p76.getUserScore();
                        foreach (var value in p76.getWrongInfo()) wrongInfo.Add(value);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.6异常" + ex.Message);
                    }

                    //步骤8.1：在Word.docx中在“赵先生是资深媒体人”所在段落设置首行缩进2字符
                    try
                    {
                        // Finds the paragraph with a one-character search text and index -1, and
                        // uses the HASVALUES mode where 8.2 uses EQUAL.
                        ScorePoint p81 = new ScorePoint("8.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "赵", -1, new List<string> { "ind_firstLine" }, Common.MatchMode.Text, CheckPrs.Mode.HASVALUES));
                        p81.setDescription(user_file + "中“赵先生是资深媒体人”所在段落应设置首行缩进2字符");
                        p81.setSolution("");
                        // 8.1 and 8.2 are worth 1.5 points each.
                        p81.setTotalScore(1.5);
                        p81.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p81.setWrongInfoTemplet("当前“赵先生是资深媒体人”所在段落未设置首行缩进2字符");
                        data.Add(p81.getResult());
                        totalScore += p81.getUserScore();
                        foreach (var value in p81.getWrongInfo()) wrongInfo.Add(value);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1异常" + ex.Message);
                    }
                    
                    //步骤8.2：在Word.docx中在“赵先生是资深媒体人”所在段落设置首字下沉3行
                    try
                    {
                        // Reads the frame properties that carry a drop cap, the line count and the
                        // drop-cap style, and compares both with the answer using EQUAL.
                        ScorePoint p82 = new ScorePoint("8.2", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "赵", -1, new List<string> { "framePr_lines", "framePr_dropCap" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        p82.setDescription(user_file + "中“赵先生是资深媒体人”所在段落应设置首字下沉3行");
                        p82.setSolution("");
                        p82.setTotalScore(1.5);
                        p82.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p82.setWrongInfoTemplet("当前“赵先生是资深媒体人”所在段落未设置首字下沉3行");
                        data.Add(p82.getResult());
                        totalScore += p82.getUserScore();
                        foreach (var value in p82.getWrongInfo()) wrongInfo.Add(value);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2异常" + ex.Message);
                    }

                    //步骤9.1：在Word.docx中在“赵先生是资深媒体人”所在段落插入“Pic2.jpg”图片
                    try
                    {
                        // The picture steps use the drawing that the label 图片 and index 1 select.
                        // This step compares a hash of the image with the answer's.
                        ScorePoint p91 = new ScorePoint("9.1", CheckPrs.CheckDrawingPictureProperties(ref user_doc, ref answer_doc, "图片", 1, new List<string> { "image_hash" }));
                        p91.setDescription(user_file + "中“赵先生是资深媒体人”所在段落应插入“Pic2.jpg”图片");
                        p91.setSolution("");
                        // At 2.5 points, this is the single heaviest step.
                        p91.setTotalScore(2.5);
                        p91.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p91.setWrongInfoTemplet("当前“赵先生是资深媒体人”所在段落未插入“Pic2.jpg”图片");
                        data.Add(p91.getResult());
                        totalScore += p91.getUserScore();
                        foreach (var value in p91.getWrongInfo()) wrongInfo.Add(value);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.1异常" + ex.Message);
                    }

                    //步骤10.1：在Word.docx中在插入的图片颜色设置为和示例图相似的“褐色”
                    try
                    {
                        // Reads the duotone colour on the picture's blip along with its tint and
                        // saturation modifiers, the DrawingML form of a recolour effect, and
                        // compares all three with the answer.
                        ScorePoint p101 = new ScorePoint("10.1", CheckPrs.CheckDrawingPictureProperties(ref user_doc, ref answer_doc, "图片", 1, new List<string> { "graphic_graphicData_pic_blipFill_blip_duotone_srgbClr_val" , "graphic_graphicData_pic_blipFill_blip_duotone_srgbClr_tint_val", "graphic_graphicData_pic_blipFill_blip_duotone_srgbClr_satMod_val" }));
                        p101.setDescription(user_file + "中插入的图片颜色应设置为与示例图相似的“褐色”");
                        p101.setSolution("");
                        p101.setTotalScore(1.5);
                        p101.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p101.setWrongInfoTemplet("当前图片颜色未设置与示例图相似的“褐色”");
                        data.Add(p101.getResult());
                        totalScore += p101.getUserScore();
                        foreach (var value in p101.getWrongInfo()) wrongInfo.Add(value);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.1异常" + ex.Message);
                    }

                    //步骤10.2：在Word.docx中在插入的图片样式设置为“金属椭圆”
                    try
                    {
                        // Judges the picture style through five shape properties: the preset
                        // geometry, the 3D scene's camera, its light rig and the rig's direction,
                        // and the top bevel preset. All five are compared with the answer.
                        ScorePoint p102 = new ScorePoint("10.2", CheckPrs.CheckDrawingPictureProperties(ref user_doc, ref answer_doc, "图片", 1, new List<string> { "prstGeom_prst", "scene3d_camera_prst", "scene3d_lightRig_rig", "scene3d_lightRig_dir", "sp3d_bevelT_prst" }));
                        p102.setDescription(user_file + "中插入的图片样式应设置为“金属椭圆”");
                        p102.setSolution("");
                        p102.setTotalScore(1.5);
                        p102.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p102.setWrongInfoTemplet("当前图片样式设置错误");
                        data.Add(p102.getResult());
                        totalScore += p102.getUserScore();
                        foreach (var value in p102.getWrongInfo()) wrongInfo.Add(value);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.2异常" + ex.Message);
                    }

                    // Closed after the last step that uses it. The user document is closed after
                    // this, reversing the order the two were opened in.
                    Common.Close(ref answer_doc);
                }
                // Reached whether or not the answer file opened, so the user document is released
                // in both cases.
                Common.Close(ref user_doc);
            }

            // The optional keys appear only when their arrays have entries, while Count, Score and
            // Style are always added. If the user file fails to open, the result holds Count 0,
            // Score 0 and any open errors.
            if (data.Any()) result.Add("data", data);
            if (openDocErrors.Any()) result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) result.Add("WrongInfo", wrongInfo);
            // Count is data.Count, the number of stored step results, not the number of steps
            // attempted.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            return result;
        }
    }

    
}
