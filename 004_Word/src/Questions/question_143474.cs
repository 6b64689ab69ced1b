/*
 * Grades a submitted Word document against an answer document by running a fixed series of 41
 * score points and returning a JSON report. Check opens the user document and then the answer
 * document through Common.Open. Only when both open does it run the points, each in its own try
 * block, so a point that throws adds one message and the rest still run. Each point follows one
 * path: a CheckPrs call extracts and compares properties, and a ScorePoint wraps that comparison
 * with its weight, marking mode and message template. Its result, score and messages then go into
 * the shared data, totalScore and wrongInfo fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml.Vml;

namespace Word.Questions
{
    class question_143474
    {
        /// <summary>
        /// Running sum of getUserScore over the points that reach that call. It is a double sum, so
        /// if three points each award 0.6 the total reads 1.7999999999999998 rather than 1.8.
        /// </summary>
        private Double totalScore = 0;
        /// <summary>
        /// Passed to Common.Open together with the user path. answer_file plays the same part for
        /// the answer document.
        /// </summary>
        private const string user_file = "WPS.docx";
        private const string source_file = "WPS.docx";
        private const string answer_file = "WPS.docx";
        /// <summary>
        /// Set by Common.Open through ref inside Check and closed with Common.Close at the end of
        /// the same outer branch. Every CheckPrs call in between reads it by ref, except point 6.2,
        /// which passes it by value.
        /// </summary>
        private WordprocessingDocument user_doc;
        private WordprocessingDocument source_doc;
        /// <summary>
        /// Opened only after user_doc has opened, and closed inside that inner branch. It is
        /// therefore never passed to Common.Close unless Common.Open reported success for it.
        /// </summary>
        private WordprocessingDocument answer_doc;
        /// <summary>
        /// Filled only at the end of Check. The keys data, OpenDocErrors and WrongInfo are added
        /// only when their arrays hold items, while Count, Score and Style are added on every run
        /// that reaches the end.
        /// </summary>
        private JObject result = new JObject();
        /// <summary>
        /// One getResult entry per score point, in the order the points run. The report's Count is
        /// taken from its length.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Handed by ref to both Common.Open calls, so failures from either document land in one
        /// array, which is copied to the report as OpenDocErrors.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects every string each ScorePoint yields from getWrongInfo, plus one line for each
        /// point whose try block threw. That line starts with the point id, for example 评分点2.1异常
        /// followed by the exception message.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Returns the fixed string "available" without opening any document or touching any field.
        /// </summary>
        public String Availability()
        {
            return "available";
        }

        /// <summary>
        /// Returns the report JObject whenever execution reaches the end. If the user document
        /// fails to open, no point runs and the report carries Count 0, Score 0 and Style, plus
        /// OpenDocErrors when Common.Open recorded any. Exceptions inside a point are caught per
        /// point. Exceptions thrown by Common.Open or Common.Close are not caught in this method.
        /// </summary>
        public JObject Check(String user_file_path, String source_file_path, String answer_file_path)
        {
            // The only difference between the two Open calls, besides path and document, is the
            // last argument: true here and false for the answer document.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, true) == true)              //打开用户文档
            {
                // Nested inside the user-document branch, so the answer document is opened only
                // once the user document is open.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false) == true)          //打开答案文档
                {
                    //触发所有评分点

                    //---------标题---------标题字体
                    try
                    {
                        // CheckCustomProperties receives both documents, a lambda and the EQUAL
                        // mode. The lambda fills values only for the document it is handed, so the
                        // same extraction code serves whichever document the check passes in. Here
                        // it locates the title paragraph and asks only for its East Asian font.
                        ScorePoint scorePoint_1_1 = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Elements<Paragraph> searches only paragraphs that are direct
                            // children of the body, and InnerText must equal 牡丹 exactly. A title
                            // inside a table, or one with an added space or character, is
                            // therefore not found. When several paragraphs read 牡丹, FirstOrDefault
                            // takes the earliest.
                            Paragraph targetParagraph = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Equals("牡丹")).FirstOrDefault();
                            // With no matching paragraph the lambda adds nothing, so that document
                            // contributes an empty values object to the comparison.
                            if (targetParagraph != null)
                            {
                                // GetParagraphStyleProperties is given the key list and writes
                                // what it finds into values through ref. Keeping a single key per
                                // call keeps each title property in its own point with its own 0.6
                                // weight.
                                Common.GetParagraphStyleProperties(ref doc, targetParagraph, new List<string>() { "rFonts_eastAsia" }, ref values);
                            }
                        }, CheckPrs.Mode.EQUAL));
                        // Description, solution, weight, marking mode and template are all set
                        // before getResult, getUserScore and getWrongInfo are read below.
                        scorePoint_1_1.setDescription("WPS.docx中，文章标题字体应为隶书");
                        scorePoint_1_1.setSolution("");
                        scorePoint_1_1.setTotalScore(0.6);
                        scorePoint_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // {key} and {userValue} are placeholders in the message. Templates
                        // elsewhere leave out one or both, which makes their message the same
                        // whatever values were read.
                        scorePoint_1_1.setWrongInfoTemplet("当前文章标题{key}设置错误,当前为{userValue}");

                        // getResult is added before the score is summed. If getUserScore or the
                        // message loop throws, this point already has an entry in data, but its
                        // score and any remaining messages are lost to the catch.
                        data.Add(scorePoint_1_1.getResult());
                        totalScore += scorePoint_1_1.getUserScore();
                        // The messages are copied one at a time, so wrongInfo stays a flat array
                        // of strings across all points rather than holding nested arrays.
                        foreach (String info_1_1 in scorePoint_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(info_1_1);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.1异常" + e.Message); }
                    //---------标题---------标题字体加粗
                    try
                    {
                        // Same paragraph lookup as point 1.1, but with the key b, so only bold is
                        // compared.
                        ScorePoint scorePoint_1_2 = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            Paragraph targetParagraph = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Equals("牡丹")).FirstOrDefault();
                            if (targetParagraph != null)
                            {
                                Common.GetParagraphStyleProperties(ref doc, targetParagraph, new List<string>() { "b" }, ref values);
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint_1_2.setDescription("WPS.docx中，文章标题应加粗");
                        scorePoint_1_2.setSolution("");
                        scorePoint_1_2.setTotalScore(0.6);
                        scorePoint_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Has no {userValue}, so the message names the property but not what the
                        // user set.
                        scorePoint_1_2.setWrongInfoTemplet("当前文章标题{key}设置错误");

                        data.Add(scorePoint_1_2.getResult());
                        totalScore += scorePoint_1_2.getUserScore();
                        foreach (String info_1_2 in scorePoint_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(info_1_2);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.2异常" + e.Message); }
                    //---------标题---------标题字号 
                    try
                    {
                        // Same title lookup with the key sz_val, comparing the font size on its
                        // own.
                        ScorePoint scorePoint_1_3 = new ScorePoint("1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            Paragraph targetParagraph = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Equals("牡丹")).FirstOrDefault();
                            if (targetParagraph != null)
                            {
                                Common.GetParagraphStyleProperties(ref doc, targetParagraph, new List<string>() { "sz_val" }, ref values);
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint_1_3.setDescription("WPS.docx中，文章标题字号应为小二号");
                        scorePoint_1_3.setSolution("");
                        scorePoint_1_3.setTotalScore(0.6);
                        scorePoint_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_1_3.setWrongInfoTemplet("当前文章标题{key}设置错误，当前为{userValue}");

                        data.Add(scorePoint_1_3.getResult());
                        totalScore += scorePoint_1_3.getUserScore();
                        foreach (String info_1_3 in scorePoint_1_3.getWrongInfo())
                        {
                            wrongInfo.Add(info_1_3);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.3异常" + e.Message); }
                    //---------标题---------标题居中对齐
                    try
                    {
                        // Same title lookup with the key jc_val, comparing paragraph justification
                        // only.
                        ScorePoint scorePoint_1_4 = new ScorePoint("1.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            Paragraph targetParagraph = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Equals("牡丹")).FirstOrDefault();
                            if (targetParagraph != null)
                            {
                                Common.GetParagraphStyleProperties(ref doc, targetParagraph, new List<string>() { "jc_val" }, ref values);
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint_1_4.setDescription("WPS.docx中，文章标题应居中对齐");
                        scorePoint_1_4.setSolution("");
                        scorePoint_1_4.setTotalScore(0.6);
                        scorePoint_1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_1_4.setWrongInfoTemplet("当前文章标题{key}设置错误，当前为{userValue}");

                        data.Add(scorePoint_1_4.getResult());
                        totalScore += scorePoint_1_4.getUserScore();
                        foreach (String info_1_4 in scorePoint_1_4.getWrongInfo())
                        {
                            wrongInfo.Add(info_1_4);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.4异常" + e.Message); }
                    //---------脚注---------全部转换为尾注
                    try
                    {
                        // Joins two readings into one values object: the endnote data of the
                        // document and the endnote numbering format of the section around the
                        // paragraph located by text.
                        ScorePoint scorePoint_2_1 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Assigning through ref replaces the whole values object with what
                            // GetEndnotes returns. This is why it runs first: placed after the
                            // numFmt lines, it would discard the numbering format.
                            values = GetPrs.GetEndnotes(ref doc);
                            // Locates the section by the text 牡丹是双子叶植物纲 with MatchMode.Text and
                            // asks only for endnotePr_numFmt_val.
                            JObject pr = GetPrs.GetSectionProperties(ref doc, "牡丹是双子叶植物纲", 1, new List<string>() { "endnotePr_numFmt_val" }, Common.MatchMode.Text);
                            // The JObject indexer yields null for an absent key. When the section
                            // has no endnote format, values keeps only the endnote data and the
                            // key is left out rather than set to null.
                            if (pr["endnotePr_numFmt_val"] != null)
                                values["endnotePr_numFmt_val"] = pr["endnotePr_numFmt_val"];
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint_2_1.setDescription("WPS.docx中，脚注全部转换为尾注，且尾注编号格式应为大写罗马数字");
                        scorePoint_2_1.setSolution("");
                        // Weighted 1.0, against 0.6 for each title property. The conversion and
                        // the numbering format share this one weight and the one fixed message
                        // below.
                        scorePoint_2_1.setTotalScore(1.0);
                        scorePoint_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_2_1.setWrongInfoTemplet("当前未将文中的脚注全部转换为尾注，或编号格式设置错误");

                        data.Add(scorePoint_2_1.getResult());
                        totalScore += scorePoint_2_1.getUserScore();
                        foreach (String info_2_1 in scorePoint_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(info_2_1);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.1异常" + e.Message); }
                    //---------第二段字体---------第二段字体
                    try
                    {
                        // CheckParagraphStyleProperties locates the paragraph by the text 花色泽艳丽
                        // with MatchMode.Text and compares only its East Asian font in EQUAL mode.
                        ScorePoint scorePoint_3_1_1 = new ScorePoint("3.1.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "花色泽艳丽", 1, new List<string>() { "rFonts_eastAsia" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint_3_1_1.setDescription("WPS.docx中，第二段内容的字体应为仿宋");
                        scorePoint_3_1_1.setSolution("");
                        scorePoint_3_1_1.setTotalScore(0.6);
                        scorePoint_3_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_3_1_1.setWrongInfoTemplet("当前文中第二段{key}设置错误，当前为{userValue}");

                        data.Add(scorePoint_3_1_1.getResult());
                        totalScore += scorePoint_3_1_1.getUserScore();
                        foreach (String info_3_1_1 in scorePoint_3_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(info_3_1_1);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.1.1异常" + e.Message); }
                    //---------第二段字体---------第二段字体颜色
                    try
                    {
                        // Same paragraph locator as 3.1.1, so both points always judge the same
                        // paragraph; only color_val differs.
                        ScorePoint scorePoint_3_1_2 = new ScorePoint("3.1.2", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "花色泽艳丽", 1, new List<string>() { "color_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint_3_1_2.setDescription("WPS.docx中，第二段内容的字体颜色应为标准色-蓝色");
                        scorePoint_3_1_2.setSolution("");
                        scorePoint_3_1_2.setTotalScore(0.6);
                        scorePoint_3_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // No {userValue} here, so a wrong colour is reported without its current
                        // value.
                        scorePoint_3_1_2.setWrongInfoTemplet("当前文中第二段{key}设置错误");

                        data.Add(scorePoint_3_1_2.getResult());
                        totalScore += scorePoint_3_1_2.getUserScore();
                        foreach (String info_3_1_2 in scorePoint_3_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(info_3_1_2);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.1.2异常" + e.Message); }
                    //---------第二段分栏---------第二段分两栏
                    try
                    {
                        // Adds a single eqWidth=true entry only when the section around the second
                        // paragraph has two columns of equal width. In every other case the lambda
                        // adds nothing, so the comparison turns on whether that key is present.
                        ScorePoint scorePoint_3_2_1 = new ScorePoint("3.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Common.GetSectionProperties returns the SectionProperties element
                            // itself, which lets the code below walk its w:cols children.
                            // GetPrs.GetSectionProperties, used in the else branch, returns a
                            // JObject of named values instead.
                            SectionProperties pr = Common.GetSectionProperties(ref doc, "故又有“国色天香”之称。", 1, Common.MatchMode.Text);
                            if (pr != null)
                            {
                                // Branches on whether any Columns element exists. The else branch
                                // runs only when the section has none, not when the Columns
                                // element fails the tests below.
                                if (pr.Elements<Columns>().Any())
                                {
                                    // EqualWidth is compared as text, so this path continues only
                                    // when the attribute reads 0, the case where widths are listed
                                    // per column. A missing attribute or any other text leaves
                                    // values empty. The unbraced if that follows is the body of
                                    // this one.
                                    if (pr.Elements<Columns>().FirstOrDefault().EqualWidth?.ToString() == "0")
                                        if (pr.Elements<Columns>().FirstOrDefault().ColumnCount?.Value.ToString() == "2")
                                        {
                                            // Descendants returns the column entries in document
                                            // order. ElementAt(1) throws when fewer than two are
                                            // present, which sends this point to its catch and an
                                            // exception message.
                                            IEnumerable<Column> cols = pr.Descendants<Column>();
                                            String col_width_1 = cols.ElementAt(0).Width?.Value?.ToString();
                                            String col_width_2 = cols.ElementAt(1).Width?.Value?.ToString();
                                            // Both widths must be present and equal as strings.
                                            // For example, two columns with w:w 4252 give 4252 ==
                                            // 4252 and add eqWidth true. Widths of 4252 and 4000
                                            // add nothing.
                                            if (col_width_1 != null && col_width_2 != null && col_width_1 == col_width_2)
                                                values.Add("eqWidth", true);
                                        }
                                }
                                else
                                {
                                    // Fallback through the JObject reader using the same text
                                    // locator. cols_num must read exactly 2, so a count of 3, or
                                    // no count at all, adds nothing.
                                    JObject pr2 = GetPrs.GetSectionProperties(ref doc, "故又有“国色天香”之称。", 1, new List<string>() { "cols_num" }, Common.MatchMode.Text);
                                    if (pr2["cols_num"] != null)
                                        if (pr2["cols_num"].ToString() == "2")
                                            values.Add("eqWidth",true);
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint_3_2_1.setDescription("WPS.docx中，第二段内容应分为栏宽相等的两栏");
                        scorePoint_3_2_1.setSolution("");
                        // The three column points weigh 0.8 each, 2.4 in all.
                        scorePoint_3_2_1.setTotalScore(0.8);
                        scorePoint_3_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_3_2_1.setWrongInfoTemplet("当前文中第二段未设置为栏宽相等的两栏");

                        data.Add(scorePoint_3_2_1.getResult());
                        totalScore += scorePoint_3_2_1.getUserScore();
                        foreach (String info_3_2_1 in scorePoint_3_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(info_3_2_1);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.2.1异常" + e.Message); }
                    //---------第二段分栏---------第二段分栏间距   
                    try
                    {
                        // CheckSectionProperties takes no Mode argument, unlike the paragraph and
                        // header checks. It compares cols_space for the section located by the
                        // same text as 3.2.1.
                        ScorePoint scorePoint_3_2_2 = new ScorePoint("3.2.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "故又有“国色天香”之称。", 1, new List<string>() { "cols_space" }, Common.MatchMode.Text));
                        scorePoint_3_2_2.setDescription("WPS.docx中，第二段内容分栏间距应为1.5字符");
                        scorePoint_3_2_2.setSolution("");
                        scorePoint_3_2_2.setTotalScore(0.8);
                        scorePoint_3_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_3_2_2.setWrongInfoTemplet("当前文中第二段{key}设置错误");

                        data.Add(scorePoint_3_2_2.getResult());
                        totalScore += scorePoint_3_2_2.getUserScore();
                        foreach (String info_3_2_2 in scorePoint_3_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(info_3_2_2);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.2.2异常" + e.Message); }
                    //---------第二段分栏---------第二段显示栏分隔线  
                    try
                    {
                        // Same section locator as 3.2.2, comparing cols_sep, the separator-line
                        // setting, instead of the spacing.
                        ScorePoint scorePoint_3_2_3 = new ScorePoint("3.2.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "故又有“国色天香”之称。",1,new List<string>() {"cols_sep"}, Common.MatchMode.Text));
                        scorePoint_3_2_3.setDescription("WPS.docx中，第二段内容分栏应有分隔线");
                        scorePoint_3_2_3.setSolution("");
                        scorePoint_3_2_3.setTotalScore(0.8);
                        scorePoint_3_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_3_2_3.setWrongInfoTemplet("当前文中第二段{key}设置错误");

                        data.Add(scorePoint_3_2_3.getResult());
                        totalScore += scorePoint_3_2_3.getUserScore();
                        foreach (String info_3_2_3 in scorePoint_3_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(info_3_2_3);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.2.3异常" + e.Message); }
                    //---------项目符号列表---------自定义项目符号
                    try
                    {
                        // Lists the seven item texts, each mapped to 1. JObject.Add throws on a
                        // name already present, so every text here must be distinct, and each new
                        // item needs its own Add.
                        JObject pr = new JObject();
                        pr.Add("中文名：牡丹", 1);
                        pr.Add("拉丁学名：Paeonia suffruticosa Andrews", 1);
                        pr.Add("英文名称：Peony", 1);
                        pr.Add("目：虎耳草目", 1);
                        pr.Add("科：芍药科", 1);
                        pr.Add("属：芍药属", 1);
                        pr.Add("种：牡丹", 1);
                        // CheckParagraphsStyleProperties takes the whole JObject of texts and
                        // compares numFmt_val and lvlText_val for each listed paragraph. A wrong
                        // bullet format or glyph on any one item counts against this single 1.0
                        // weight.
                        ScorePoint scorePoint_4_1 = new ScorePoint("4.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, pr, new List<string>() { "numFmt_val", "lvlText_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint_4_1.setDescription("WPS.docx中，应为第1页红色文本添加自定义项目符号");
                        scorePoint_4_1.setSolution("");
                        scorePoint_4_1.setTotalScore(1.0);
                        scorePoint_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // {key} sits inside quotation marks in the message, so each reported item
                        // reads as quoted text.
                        scorePoint_4_1.setWrongInfoTemplet("当前红色文本“{key}”项目符号设置错误");

                        data.Add(scorePoint_4_1.getResult());
                        totalScore += scorePoint_4_1.getUserScore();
                        foreach (String info_4_1 in scorePoint_4_1.getWrongInfo())
                        {
                            wrongInfo.Add(info_4_1);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点4.1异常" + e.Message); }
                    //---------页眉---------奇数页页眉文字
                    try
                    {
                        // CheckHeaderProperties picks a header by a number and an OOXML header
                        // reference type. The odd-page points use 1 with default, and the
                        // even-page points use -1 with even. Only run_text is compared here.
                        ScorePoint scorePoint_5_1_1 = new ScorePoint("5.1.1", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, 1, "default", new List<string>() { "run_text" }, CheckPrs.Mode.EQUAL));
                        scorePoint_5_1_1.setDescription("WPS.docx中，奇数页页眉应为国色天香");
                        scorePoint_5_1_1.setSolution("");
                        scorePoint_5_1_1.setTotalScore(0.6);
                        scorePoint_5_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Fixed message, so wrong header text is reported without showing what was
                        // found.
                        scorePoint_5_1_1.setWrongInfoTemplet("当前奇数页页眉内容设置错误");

                        data.Add(scorePoint_5_1_1.getResult());
                        totalScore += scorePoint_5_1_1.getUserScore();
                        foreach (String info_5_1_1 in scorePoint_5_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(info_5_1_1);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点5.1.1异常" + e.Message); }
                    //---------页眉---------奇数页页眉对齐
                    try
                    {
                        // Same header as 5.1.1, comparing justification; the template reports the
                        // current value.
                        ScorePoint scorePoint_5_1_2 = new ScorePoint("5.1.2", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, 1, "default", new List<string>() { "jc_val" }, CheckPrs.Mode.EQUAL));
                        scorePoint_5_1_2.setDescription("WPS.docx中，奇数页页眉应居中对齐");
                        scorePoint_5_1_2.setSolution("");
                        scorePoint_5_1_2.setTotalScore(0.6);
                        scorePoint_5_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_5_1_2.setWrongInfoTemplet("当前奇数页页眉{key}设置错误,当前为{userValue}");

                        data.Add(scorePoint_5_1_2.getResult());
                        totalScore += scorePoint_5_1_2.getUserScore();
                        foreach (String info_5_1_2 in scorePoint_5_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(info_5_1_2);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点5.1.2异常" + e.Message); }
                    //---------页眉---------奇数页页眉横线
                    try
                    {
                        // Same header, comparing the value of the paragraph's bottom border. The
                        // template has no placeholder, so the message never changes.
                        ScorePoint scorePoint_5_1_3 = new ScorePoint("5.1.3", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, 1, "default", new List<string>() { "pBdr_bottom_val" }, CheckPrs.Mode.EQUAL));
                        scorePoint_5_1_3.setDescription("WPS.docx中，奇数页页眉横线应为单细线");
                        scorePoint_5_1_3.setSolution("");
                        scorePoint_5_1_3.setTotalScore(0.6);
                        scorePoint_5_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_5_1_3.setWrongInfoTemplet("当前奇数页页眉“页眉横线”设置错误");

                        data.Add(scorePoint_5_1_3.getResult());
                        totalScore += scorePoint_5_1_3.getUserScore();
                        foreach (String info_5_1_3 in scorePoint_5_1_3.getWrongInfo())
                        {
                            wrongInfo.Add(info_5_1_3);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点5.1.3异常" + e.Message); }
                    //---------页眉---------偶数页页眉文字
                    try
                    {
                        // Even-page counterpart of 5.1.1: -1 with the even reference type,
                        // comparing the run text.
                        ScorePoint scorePoint_5_2_1 = new ScorePoint("5.2.1", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, -1, "even", new List<string>() { "run_text" }, CheckPrs.Mode.EQUAL));
                        scorePoint_5_2_1.setDescription("WPS.docx中，偶数页页眉应为牡丹");
                        scorePoint_5_2_1.setSolution("");
                        scorePoint_5_2_1.setTotalScore(0.6);
                        scorePoint_5_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_5_2_1.setWrongInfoTemplet("当前偶数页页眉内容设置错误");

                        data.Add(scorePoint_5_2_1.getResult());
                        totalScore += scorePoint_5_2_1.getUserScore();
                        foreach (String info_5_2_1 in scorePoint_5_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(info_5_2_1);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点5.2.1异常" + e.Message); }
                    //---------页眉---------偶数页页眉对齐
                    try
                    {
                        // Even-page justification, with the same locator as 5.2.1.
                        ScorePoint scorePoint_5_2_2 = new ScorePoint("5.2.2", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, -1, "even", new List<string>() { "jc_val" }, CheckPrs.Mode.EQUAL));
                        scorePoint_5_2_2.setDescription("WPS.docx中，偶数页页眉应居中对齐");
                        scorePoint_5_2_2.setSolution("");
                        scorePoint_5_2_2.setTotalScore(0.6);
                        scorePoint_5_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_5_2_2.setWrongInfoTemplet("当前偶数页页眉{key}设置错误,当前为{userValue}");

                        data.Add(scorePoint_5_2_2.getResult());
                        totalScore += scorePoint_5_2_2.getUserScore();
                        foreach (String info_5_2_2 in scorePoint_5_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(info_5_2_2);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点5.2.2异常" + e.Message); }
                    //---------页眉---------偶数页页眉横线
                    try
                    {
                        // Even-page bottom border. The six header points weigh 0.6 each, 3.6 in
                        // all.
                        ScorePoint scorePoint_5_2_3 = new ScorePoint("5.2.3", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, -1, "even", new List<string>() { "pBdr_bottom_val" }, CheckPrs.Mode.EQUAL));
                        scorePoint_5_2_3.setDescription("WPS.docx中，偶数页页眉横线应为单细线");
                        scorePoint_5_2_3.setSolution("");
                        scorePoint_5_2_3.setTotalScore(0.6);
                        scorePoint_5_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_5_2_3.setWrongInfoTemplet("当前偶数页页眉“页眉横线”设置错误");

                        data.Add(scorePoint_5_2_3.getResult());
                        totalScore += scorePoint_5_2_3.getUserScore();
                        foreach (String info_5_2_3 in scorePoint_5_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(info_5_2_3);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点5.2.3异常" + e.Message); }

                    //---------页脚---------页码
                    try
                    {
                        // Tests the default and even footers separately and records one boolean
                        // per footer that contains a VML shape. A missing footer or shape adds no
                        // key at all, which the template choice below relies on.
                        ScorePoint scorePoint_6_1 = new ScorePoint("6.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Common.GetFooter is called with -1 and a reference type. The null
                            // check that follows covers the case where the document has no such
                            // footer.
                            Footer f1p1 = Common.GetFooter(ref doc, -1, "default");
                            if (f1p1 != null)
                            {
                                // Only the first VML Shape in the footer is examined. Page numbers
                                // written in plain runs, with no shape around them, yield no
                                // style1 entry.
                                Shape pgNum = f1p1.Descendants<Shape>().FirstOrDefault();
                                if (pgNum != null)
                                {
                                    if (pgNum.InnerText != null)
                                    {
                                        // Removes the switch \* MERGEFORMAT so it no longer sits
                                        // between a field name and its cached digits. Without this
                                        // removal, the pattern's \s*\d+ after NUMPAGES would meet
                                        // a backslash and fail.
                                        string formula = pgNum.InnerText.ToString().Replace("\\* MERGEFORMAT", "");
                                        // Unanchored match for 第, any text, PAGE, any text, 页,
                                        // optional space, 共, any text, NUMPAGES, space, digits,
                                        // optional space, 页. For example, 第PAGE \*
                                        // MERGEFORMAT1页共NUMPAGES \* MERGEFORMAT3页 becomes 第PAGE
                                        // 1页共NUMPAGES 3页, which matches, so style1 is true.
                                        values.Add("style1",Regex.IsMatch(formula,@"第.*PAGE.*页\s*共.*NUMPAGES\s*\d+\s*页"));
                                    }
                                }
                            }

                            // The even footer gets the identical test and stores its result under
                            // style2, so each footer is judged on its own.
                            Footer f2p1 = Common.GetFooter(ref doc, -1, "even");
                            if (f2p1 != null)
                            {
                                Shape pgNum = f2p1.Descendants<Shape>().FirstOrDefault();
                                if (pgNum != null)
                                {
                                    if (pgNum.InnerText != null)
                                    {
                                        string formula = pgNum.InnerText.ToString().Replace("\\* MERGEFORMAT", "");
                                        // Uses the same pattern as style1; a change to one regex
                                        // must be copied to the other for both footers to be
                                        // judged alike.
                                        values.Add("style2", Regex.IsMatch(formula, @"第.*PAGE.*页\s*共.*NUMPAGES\s*\d+\s*页"));
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint_6_1.setDescription("在WPS.docx中，为文档插入页脚，样式为“第1页共X页”");
                        scorePoint_6_1.setSolution("");
                        scorePoint_6_1.setTotalScore(1.0);
                        scorePoint_6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // This message remains when the user data is empty, that is, when neither
                        // footer yielded a shape to test.
                        scorePoint_6_1.setWrongInfoTemplet("当前页脚未设置页码样式");
                        // HasValues is true once the data from getUserData holds any property. A
                        // shape that exists but has the wrong text therefore switches to the
                        // second message, while a footer without a shape keeps the first.
                        if (scorePoint_6_1.getUserData().HasValues)
                        {
                            scorePoint_6_1.setWrongInfoTemplet("当前所有页脚样式未设置为“第1页共X页”");
                        }
                        data.Add(scorePoint_6_1.getResult());
                        totalScore += scorePoint_6_1.getUserScore();
                        foreach (String info_6_1 in scorePoint_6_1.getWrongInfo())
                        {
                            wrongInfo.Add(info_6_1);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点6.1异常!(" + e.Message + ")"); }
                    //---------页脚---------页码对齐
                    try
                    {
                        // Passed to CheckOpenXmlElementProperties as text alongside the snippet
                        // below. It is a using directive written as a string.
                        string str_property = "using System.Text.RegularExpressions;";
                        // C# source held in a verbatim string, where doubled quotes stand for
                        // single ones. The compiler does not check it when this file builds. Each
                        // footer counts as centred when its shape has mso-position-horizontal
                        // center or its paragraph jc is center. So a left-aligned paragraph
                        // holding a centred shape still yields true.
                        string str_getPrs = @"JObject value1 = GetPrs.GetFooterProperties(ref doc, 1, ""default"", new List<string>() {""shape_mso-position-horizontal"" , ""jc_val""});values[""对齐方式1""] = (value1[""shape_mso-position-horizontal""] != null && value1[""shape_mso-position-horizontal""].ToString() == ""center"")|| (value1[""jc_val""] != null && value1[""jc_val""].ToString() == ""center""); JObject value2 = GetPrs.GetFooterProperties(ref doc, 1, ""even"", new List<string>() {""shape_mso-position-horizontal"" , ""jc_val""});values[""对齐方式2""] = (value2[""shape_mso-position-horizontal""] != null && value2[""shape_mso-position-horizontal""].ToString() == ""center"")|| (value2[""jc_val""] != null && value2[""jc_val""].ToString() == ""center""); ";
                        // Unlike the other calls, the documents are passed by value, and the
                        // argument after the snippet is null.
                        ScorePoint scorePoint_6_2 = new ScorePoint("6.2", CheckPrs.CheckOpenXmlElementProperties(user_doc, answer_doc, str_property, str_getPrs, null, CheckPrs.Mode.EQUAL));
                        scorePoint_6_2.setDescription("WPS.docx中，页码应居中对齐");
                        scorePoint_6_2.setSolution("");
                        scorePoint_6_2.setTotalScore(1.0);
                        scorePoint_6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Fixed message covering both footers, so the report does not say which
                        // footer failed.
                        scorePoint_6_2.setWrongInfoTemplet("当前所有页脚页码的对齐方式设置错误");

                        data.Add(scorePoint_6_2.getResult());
                        totalScore += scorePoint_6_2.getUserScore();
                        foreach (String info_6_2 in scorePoint_6_2.getWrongInfo())
                        {
                            wrongInfo.Add(info_6_2);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点6.2异常" + e.Message); }
                    //---------水印文字水印---------应插入文字水印“考试专用”
                    try
                    {
                        // CheckHeaderOrFooterProperties reads textpath_string from the default
                        // header or footer, located with -1. Points 7.2 to 7.4 use the same
                        // locator with the font family, rotation and opacity keys.
                        ScorePoint scorePoint_7_1 = new ScorePoint("7.1", CheckPrs.CheckHeaderOrFooterProperties(ref user_doc, ref answer_doc, -1, "default", new List<string>() { "textpath_string" }, CheckPrs.Mode.EQUAL));
                        scorePoint_7_1.setDescription("WPS.docx中，应插入文字水印“考试专用”");
                        scorePoint_7_1.setSolution("");
                        scorePoint_7_1.setTotalScore(0.9);
                        scorePoint_7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Same two-message pattern as 6.1: this message stays when no watermark
                        // text is extracted, and HasValues switches to the wrong-text message.
                        scorePoint_7_1.setWrongInfoTemplet("当前未插入文字水印");
                        if (scorePoint_7_1.getUserData().HasValues)
                        {
                            scorePoint_7_1.setWrongInfoTemplet("当前插入文字水印错误");
                        }
                        data.Add(scorePoint_7_1.getResult());
                        totalScore += scorePoint_7_1.getUserScore();
                        foreach (String info_7_1 in scorePoint_7_1.getWrongInfo())
                        {
                            wrongInfo.Add(info_7_1);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点7.1异常" + e.Message); }
                    //---------水印文字水印---------字体
                    try
                    {
                        ScorePoint scorePoint_7_2 = new ScorePoint("7.2", CheckPrs.CheckHeaderOrFooterProperties(ref user_doc, ref answer_doc, -1, "default", new List<string>() { "textpath_font-family" }, CheckPrs.Mode.EQUAL));
                        scorePoint_7_2.setDescription("WPS.docx中，文字水印字体应为楷体");
                        scorePoint_7_2.setSolution("");
                        scorePoint_7_2.setTotalScore(0.9);
                        scorePoint_7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Reuses the not-inserted wording when no font family is found, so a
                        // document without a watermark reports the same text for 7.1 and 7.2.
                        scorePoint_7_2.setWrongInfoTemplet("当前未插入文字水印");
                        if (scorePoint_7_2.getUserData().HasValues)
                        {
                            scorePoint_7_2.setWrongInfoTemplet("当前文字水印字体设置错误");
                        }
                        data.Add(scorePoint_7_2.getResult());
                        totalScore += scorePoint_7_2.getUserScore();
                        foreach (String info_7_2 in scorePoint_7_2.getWrongInfo())
                        {
                            wrongInfo.Add(info_7_2);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点7.2异常" + e.Message); }
                    //---------水印文字水印---------版式
                    try
                    {
                        // Compares the shape's rotation value. Its message is fixed and does not
                        // depend on whether a watermark exists.
                        ScorePoint scorePoint_7_3 = new ScorePoint("7.3", CheckPrs.CheckHeaderOrFooterProperties(ref user_doc, ref answer_doc, -1, "default", new List<string>() { "shape_rotation" }, CheckPrs.Mode.EQUAL));
                        scorePoint_7_3.setDescription("WPS.docx中，文字水印的版式应为倾斜");
                        scorePoint_7_3.setSolution("");
                        scorePoint_7_3.setTotalScore(0.9);
                        scorePoint_7_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_7_3.setWrongInfoTemplet("当前文字水印版式设置错误");

                        data.Add(scorePoint_7_3.getResult());
                        totalScore += scorePoint_7_3.getUserScore();
                        foreach (String info_7_3 in scorePoint_7_3.getWrongInfo())
                        {
                            wrongInfo.Add(info_7_3);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点7.3异常" + e.Message); }
                    //---------水印文字水印---------透明度
                    try
                    {
                        // Compares fill_opacity of the watermark shape. The four watermark points
                        // weigh 0.9 each, 3.6 in all.
                        ScorePoint scorePoint_7_4 = new ScorePoint("7.4", CheckPrs.CheckHeaderOrFooterProperties(ref user_doc, ref answer_doc, -1, "default", new List<string>() { "fill_opacity" }, CheckPrs.Mode.EQUAL));
                        scorePoint_7_4.setDescription("WPS.docx中，文字水印的透明度应为60%");
                        scorePoint_7_4.setSolution("");
                        scorePoint_7_4.setTotalScore(0.9);
                        scorePoint_7_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_7_4.setWrongInfoTemplet("当前文字水印透明度设置错误");

                        data.Add(scorePoint_7_4.getResult());
                        totalScore += scorePoint_7_4.getUserScore();
                        foreach (String info_7_4 in scorePoint_7_4.getWrongInfo())
                        {
                            wrongInfo.Add(info_7_4);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点7.4异常" + e.Message); }
                    //---------样式---------标题1行距
                    try
                    {
                        ScorePoint scorePoint_8_1_1 = new ScorePoint("8.1.1", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string>() { "spacing_line", "spacing_lineRule" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint_8_1_1.setDescription("WPS.docx中，标题1样式应设置为单倍行距");
                        scorePoint_8_1_1.setSolution("");
                        scorePoint_8_1_1.setTotalScore(0.7);
                        scorePoint_8_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_8_1_1.setWrongInfoTemplet("当前“标题1”行距设置错误");

                        data.Add(scorePoint_8_1_1.getResult());
                        totalScore += scorePoint_8_1_1.getUserScore();
                        foreach (String info_8_1_1 in scorePoint_8_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(info_8_1_1);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点8.1.1异常" + e.Message); }
                    //---------样式---------标题1段前距
                    try
                    {
                        // Compares space before for heading 1. The template puts 磅 directly after
                        // {userValue} in the message.
                        ScorePoint scorePoint_8_1_2 = new ScorePoint("8.1.2", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string>() { "spacing_before" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint_8_1_2.setDescription("WPS.docx中，标题1样式应设置为段前间距3磅");
                        scorePoint_8_1_2.setSolution("");
                        scorePoint_8_1_2.setTotalScore(0.7);
                        scorePoint_8_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_8_1_2.setWrongInfoTemplet("当前“标题1”{key}设置错误,当前为{userValue}磅");

                        data.Add(scorePoint_8_1_2.getResult());
                        totalScore += scorePoint_8_1_2.getUserScore();
                        foreach (String info_8_1_2 in scorePoint_8_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(info_8_1_2);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点8.1.2异常" + e.Message); }
                    //---------样式---------标题1段后距
                    try
                    {
                        // Space after for heading 1, with the same template shape as 8.1.2.
                        ScorePoint scorePoint_8_1_3 = new ScorePoint("8.1.3", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string>() { "spacing_after" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint_8_1_3.setDescription("WPS.docx中，标题1样式应设置为段后间距3磅");
                        scorePoint_8_1_3.setSolution("");
                        scorePoint_8_1_3.setTotalScore(0.7);
                        scorePoint_8_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_8_1_3.setWrongInfoTemplet("当前“标题1”{key}设置错误,当前为{userValue}磅");

                        data.Add(scorePoint_8_1_3.getResult());
                        totalScore += scorePoint_8_1_3.getUserScore();
                        foreach (String info_8_1_3 in scorePoint_8_1_3.getWrongInfo())
                        {
                            wrongInfo.Add(info_8_1_3);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点8.1.3异常" + e.Message); }
                    //---------样式---------标题1字号
                    try
                    {
                        // Font size of heading 1. This template quotes {userValue} instead of
                        // adding a unit.
                        ScorePoint scorePoint_8_1_4 = new ScorePoint("8.1.4", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string>() { "sz_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint_8_1_4.setDescription("WPS.docx中，标题1样式应设置为小三号字");
                        scorePoint_8_1_4.setSolution("");
                        scorePoint_8_1_4.setTotalScore(0.7);
                        scorePoint_8_1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_8_1_4.setWrongInfoTemplet("当前“标题1”{key}设置错误,当前为“{userValue}”");

                        data.Add(scorePoint_8_1_4.getResult());
                        totalScore += scorePoint_8_1_4.getUserScore();
                        foreach (String info_8_1_4 in scorePoint_8_1_4.getWrongInfo())
                        {
                            wrongInfo.Add(info_8_1_4);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点8.1.4异常" + e.Message); }
                    //---------样式---------标题2行距
                    try
                    {
                        // Heading 2 line spacing, comparing only spacing_line, so a matching value
                        // under a different rule still passes here.
                        ScorePoint scorePoint_8_2_1 = new ScorePoint("8.2.1", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string>() { "spacing_line" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint_8_2_1.setDescription("WPS.docx中，标题2样式应设置为单倍行距");
                        scorePoint_8_2_1.setSolution("");
                        scorePoint_8_2_1.setTotalScore(0.7);
                        scorePoint_8_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_8_2_1.setWrongInfoTemplet("当前“标题2”{key}设置错误");

                        data.Add(scorePoint_8_2_1.getResult());
                        totalScore += scorePoint_8_2_1.getUserScore();
                        foreach (String info_8_2_1 in scorePoint_8_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(info_8_2_1);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点8.2.1异常" + e.Message); }
                    //---------样式---------标题2段前距
                    try
                    {
                        // Space before for heading 2, with the same arguments as 8.1.2 apart from
                        // the style name.
                        ScorePoint scorePoint_8_2_2 = new ScorePoint("8.2.2", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string>() { "spacing_before" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint_8_2_2.setDescription("WPS.docx中，标题2样式应设置为段前间距0磅");
                        scorePoint_8_2_2.setSolution("");
                        scorePoint_8_2_2.setTotalScore(0.7);
                        scorePoint_8_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_8_2_2.setWrongInfoTemplet("当前“标题2”{key}设置错误,当前为{userValue}磅");

                        data.Add(scorePoint_8_2_2.getResult());
                        totalScore += scorePoint_8_2_2.getUserScore();
                        foreach (String info_8_2_2 in scorePoint_8_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(info_8_2_2);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点8.2.2异常" + e.Message); }
                    //---------样式---------标题2段后距
                    try
                    {
                        // Space after for heading 2.
                        ScorePoint scorePoint_8_2_3 = new ScorePoint("8.2.3", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string>() { "spacing_after" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint_8_2_3.setDescription("WPS.docx中，标题2样式应设置为段后间距0磅");
                        scorePoint_8_2_3.setSolution("");
                        scorePoint_8_2_3.setTotalScore(0.7);
                        scorePoint_8_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_8_2_3.setWrongInfoTemplet("当前“标题2”{key}设置错误,当前为{userValue}磅");

                        data.Add(scorePoint_8_2_3.getResult());
                        totalScore += scorePoint_8_2_3.getUserScore();
                        foreach (String info_8_2_3 in scorePoint_8_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(info_8_2_3);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点8.2.3异常" + e.Message); }
                    //---------样式---------标题2字号
                    try
                    {
                        // Font size of heading 2. The twelve style points weigh 0.7 each, 8.4 in
                        // all.
                        ScorePoint scorePoint_8_2_4 = new ScorePoint("8.2.4", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string>() { "sz_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint_8_2_4.setDescription("WPS.docx中，标题2样式应设置为四号字");
                        scorePoint_8_2_4.setSolution("");
                        scorePoint_8_2_4.setTotalScore(0.7);
                        scorePoint_8_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_8_2_4.setWrongInfoTemplet("当前“标题2”{key}设置错误,当前为“{userValue}”");

                        data.Add(scorePoint_8_2_4.getResult());
                        totalScore += scorePoint_8_2_4.getUserScore();
                        foreach (String info_8_2_4 in scorePoint_8_2_4.getWrongInfo())
                        {
                            wrongInfo.Add(info_8_2_4);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点8.2.4异常" + e.Message); }
                    //---------样式---------标题3行距
                    try
                    {
                        // Heading 3 line spacing, again comparing spacing_line alone.
                        ScorePoint scorePoint_8_3_1 = new ScorePoint("8.3.1", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string>() { "spacing_line" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint_8_3_1.setDescription("WPS.docx中，标题3样式应设置为单倍行距");
                        scorePoint_8_3_1.setSolution("");
                        scorePoint_8_3_1.setTotalScore(0.7);
                        scorePoint_8_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_8_3_1.setWrongInfoTemplet("当前“标题3”{key}设置错误");

                        data.Add(scorePoint_8_3_1.getResult());
                        totalScore += scorePoint_8_3_1.getUserScore();
                        foreach (String info_8_3_1 in scorePoint_8_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(info_8_3_1);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点8.3.1异常" + e.Message); }
                    //---------样式---------标题3段前距
                    try
                    {
                        // Space before for heading 3.
                        ScorePoint scorePoint_8_3_2 = new ScorePoint("8.3.2", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string>() { "spacing_before" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint_8_3_2.setDescription("WPS.docx中，标题3样式应设置为段前间距0磅");
                        scorePoint_8_3_2.setSolution("");
                        scorePoint_8_3_2.setTotalScore(0.7);
                        scorePoint_8_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_8_3_2.setWrongInfoTemplet("当前“标题3”{key}设置错误,当前为{userValue}磅");

                        data.Add(scorePoint_8_3_2.getResult());
                        totalScore += scorePoint_8_3_2.getUserScore();
                        foreach (String info_8_3_2 in scorePoint_8_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(info_8_3_2);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点8.3.2异常" + e.Message); }
                    //---------样式---------标题3段后距
                    try
                    {
                        // Space after for heading 3.
                        ScorePoint scorePoint_8_3_3 = new ScorePoint("8.3.3", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string>() { "spacing_after" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint_8_3_3.setDescription("WPS.docx中，标题3样式应设置为段后间距0磅");
                        scorePoint_8_3_3.setSolution("");
                        scorePoint_8_3_3.setTotalScore(0.7);
                        scorePoint_8_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_8_3_3.setWrongInfoTemplet("当前“标题3”{key}设置错误,当前为{userValue}磅");

                        data.Add(scorePoint_8_3_3.getResult());
                        totalScore += scorePoint_8_3_3.getUserScore();
                        foreach (String info_8_3_3 in scorePoint_8_3_3.getWrongInfo())
                        {
                            wrongInfo.Add(info_8_3_3);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点8.3.3异常" + e.Message); }
                    //---------样式---------标题3字号
                    try
                    {
                        // Font size of heading 3, the last of the style-definition points.
                        ScorePoint scorePoint_8_3_4 = new ScorePoint("8.3.4", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string>() { "sz_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint_8_3_4.setDescription("WPS.docx中，标题3样式应设置为小四号字");
                        scorePoint_8_3_4.setSolution("");
                        scorePoint_8_3_4.setTotalScore(0.7);
                        scorePoint_8_3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_8_3_4.setWrongInfoTemplet("当前“标题3”{key}设置错误,当前为“{userValue}”");

                        data.Add(scorePoint_8_3_4.getResult());
                        totalScore += scorePoint_8_3_4.getUserScore();
                        foreach (String info_8_3_4 in scorePoint_8_3_4.getWrongInfo())
                        {
                            wrongInfo.Add(info_8_3_4);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点8.3.4异常" + e.Message); }
                    //---------标题---------标题1
                    try
                    {
                        // Maps the heading text to -1, where the list point 4.1 maps its texts to
                        // 1. name_val for the located paragraph is then compared with the answer.
                        JObject pr = new JObject();
                        pr.Add("七、繁殖方式", -1);
                        ScorePoint scorePoint_9_1 = new ScorePoint("9.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, pr, new List<string>() { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint_9_1.setDescription("WPS.docx中，“七、繁殖方式”应设置标题1样式");
                        scorePoint_9_1.setSolution("");
                        scorePoint_9_1.setTotalScore(0.6);
                        scorePoint_9_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // {key} is placed in quotation marks, followed by the expected style name
                        // written into the template itself.
                        scorePoint_9_1.setWrongInfoTemplet("当前标题“{key}”未应用样式“标题1”");

                        data.Add(scorePoint_9_1.getResult());
                        totalScore += scorePoint_9_1.getUserScore();
                        foreach (String info_9_1 in scorePoint_9_1.getWrongInfo())
                        {
                            wrongInfo.Add(info_9_1);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点9.1异常" + e.Message); }
                    //---------标题---------标题2
                    try
                    {
                        // Same shape as 9.1 for the first heading 2 text. Each heading is its own
                        // point, so one wrong heading costs only 0.6.
                        JObject pr = new JObject();
                        pr.Add("（一）分株和嫁接", -1);
                        ScorePoint scorePoint_9_2 = new ScorePoint("9.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, pr, new List<string>() { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint_9_2.setDescription("WPS.docx中，“（一）分株和嫁接”应设置标题2样式");
                        scorePoint_9_2.setSolution("");
                        scorePoint_9_2.setTotalScore(0.6);
                        scorePoint_9_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_9_2.setWrongInfoTemplet("当前标题“{key}”未应用样式“标题2”");

                        data.Add(scorePoint_9_2.getResult());
                        totalScore += scorePoint_9_2.getUserScore();
                        foreach (String info_9_2 in scorePoint_9_2.getWrongInfo())
                        {
                            wrongInfo.Add(info_9_2);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点9.2异常" + e.Message); }
                    //---------标题---------标题2
                    try
                    {
                        // The second heading 2 text, compared on name_val like 9.2.
                        JObject pr = new JObject();
                        pr.Add("（二）扦插、播种和压条", -1);
                        ScorePoint scorePoint_9_3 = new ScorePoint("9.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, pr, new List<string>() { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint_9_3.setDescription("WPS.docx中，“（二）扦插、播种和压条”应设置标题2样式");
                        scorePoint_9_3.setSolution("");
                        scorePoint_9_3.setTotalScore(0.6);
                        scorePoint_9_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_9_3.setWrongInfoTemplet("当前标题“{key}”未应用样式“标题2”");

                        data.Add(scorePoint_9_3.getResult());
                        totalScore += scorePoint_9_3.getUserScore();
                        foreach (String info_9_3 in scorePoint_9_3.getWrongInfo())
                        {
                            wrongInfo.Add(info_9_3);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点9.3异常" + e.Message); }
                    //---------标题---------标题2
                    try
                    {
                        // The third heading 2 text. The four heading points weigh 0.6 each, 2.4 in
                        // all.
                        JObject pr = new JObject();
                        pr.Add("（三）组织培养", -1);
                        ScorePoint scorePoint_9_4 = new ScorePoint("9.4", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, pr, new List<string>() { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint_9_4.setDescription("WPS.docx中，“（三）组织培养”应设置标题2样式");
                        scorePoint_9_4.setSolution("");
                        scorePoint_9_4.setTotalScore(0.6);
                        scorePoint_9_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_9_4.setWrongInfoTemplet("当前标题“{key}”未应用样式“标题2”");

                        data.Add(scorePoint_9_4.getResult());
                        totalScore += scorePoint_9_4.getUserScore();
                        foreach (String info_9_4 in scorePoint_9_4.getWrongInfo())
                        {
                            wrongInfo.Add(info_9_4);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点9.4异常" + e.Message); }
                    //---------可自动生成的文档内容---------目录
                    try
                    {
                        // Builds values from two readings: whether a TOC field paragraph exists,
                        // and which tab leader the TOC paragraph uses.
                        ScorePoint scorePoint_10_1 = new ScorePoint("10.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            JObject toc1 = GetPrs.GetParagraphExists(ref doc, "TOC.*1-3", 1, Common.MatchMode.Regex);
                            // Reads the tab leader of the paragraph located by the text TOC. The
                            // tab entry is added only when a leader is found, so without one only
                            // the TOC key is compared.
                            JObject toc2 = GetPrs.GetParagraphStyleProperties(ref doc, "TOC", 1, new List<string>() { "tabs_tab_leader" }, Common.MatchMode.Text);
                            // Added under the shorter name TOC whatever GetParagraphExists
                            // reported, so the TOC key is present for every document that reaches
                            // this line.
                            values.Add("TOC", toc1["TOC.*1-3"]);
                            if (toc2["tabs_tab_leader"] != null)
                            {
                                values.Add("tab", toc2["tabs_tab_leader"]);
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint_10_1.setDescription("WPS.docx中，文档最前面应插入目录，且制表符前导符为实线，显示级别为3");
                        scorePoint_10_1.setSolution("");
                        scorePoint_10_1.setTotalScore(1.0);
                        scorePoint_10_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_10_1.setWrongInfoTemplet("当前未正确插入目录");

                        data.Add(scorePoint_10_1.getResult());
                        totalScore += scorePoint_10_1.getUserScore();
                        foreach (String info_10_1 in scorePoint_10_1.getWrongInfo())
                        {
                            wrongInfo.Add(info_10_1);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点10.1异常" + e.Message); }
                    //---------替换内容---------正文中方括号中有1位或2位数字的内容应全部删除
                    try
                    {
                        // CheckWordsCount counts matches of the C# string, which holds the pattern
                        // \[\d{1,2}\]. [7] and [42] match. [123], [ 7] and [a] do not, since the
                        // closing bracket must follow one or two digits directly.
                        ScorePoint scorePoint_11_1 = new ScorePoint("11.1", CheckPrs.CheckWordsCount(ref user_doc, ref answer_doc, new List<string>() { "\\[\\d{1,2}\\]" }, CheckPrs.Mode.EQUAL));
                        scorePoint_11_1.setDescription("WPS.docx中，应将方括号中有一位或两位数字的内容全部删除，共42处");
                        scorePoint_11_1.setSolution("");
                        scorePoint_11_1.setTotalScore(1.0);
                        scorePoint_11_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Fixed message; the count of remaining brackets is not put into the text.
                        scorePoint_11_1.setWrongInfoTemplet("当前未删除文档中所有的数字方括号");

                        data.Add(scorePoint_11_1.getResult());
                        totalScore += scorePoint_11_1.getUserScore();
                        foreach (String info_11_1 in scorePoint_11_1.getWrongInfo())
                        {
                            wrongInfo.Add(info_11_1);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点11.1异常" + e.Message); }

                    // Closed inside its own branch, so it is closed only when it was opened, and
                    // only after every point has read it.
                    Common.Close(ref answer_doc);
                }
                // Closed whether or not the answer document opened, but only when the user
                // document itself opened.
                Common.Close(ref user_doc);
            }
            // data, OpenDocErrors and WrongInfo appear only when non-empty, so a reader of the
            // report must treat each of them as optional.
            if (data.Any()) result.Add("data", data);
            if (openDocErrors.Any()) result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) result.Add("WrongInfo", wrongInfo);
            // Count is the number of entries in data, not the 41 points defined, because a point
            // that threw before data.Add has no entry. The weights set above add up to 30.0.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            // Style is always Table, whatever the outcome.
            result.Add("Style", "Table");
            return result;
        }
    }
}
