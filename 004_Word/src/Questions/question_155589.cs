/*
 * Grades a submitted Word document against an answer document for one exercise. The result is a
 * JObject holding per-point results, the collected messages, the point count and the summed score.
 * Check opens the user file and, only if that succeeds, the answer file. It then runs 32 score
 * points in a fixed order, covering text replacement, page setup, title formatting, body paragraph
 * layout, table structure, table borders and table contents. Each point builds a ScorePoint from a
 * CheckPrs comparison of the two documents, configures it, then feeds the shared data, totalScore
 * and wrongInfo fields. Each point has its own try/catch, so one failing point adds a message and
 * the rest still run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO.Packaging;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Validation;

namespace Word.Questions
{
    /// <summary>
    /// All grading state lives in instance fields that the point blocks in Check append to. Nothing
    /// ever resets them, so the fields reflect every Check call made on one instance.
    /// </summary>
    class question_155589
    {
        /// <summary>
        /// Starts at 0 and grows by each point's getUserScore. A point whose block throws before
        /// the addition adds nothing.
        /// </summary>
        double totalScore;
        /// <summary>
        /// Filled only at the very end of Check, after every point has run and the documents are
        /// closed.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// Receives one getResult object per completed point, in point order. Its size later
        /// becomes the Count entry of the result.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Passed by ref into both Common.Open calls. It appears in the result under OpenDocErrors
        /// only when it has at least one entry.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Gathers the messages each ScorePoint reports plus one exception text per failed point.
        /// It is emitted only when non-empty.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// All three constants hold the same file name. user_file and answer_file are handed to
        /// Common.Open together with the caller's paths.
        /// </summary>
        const string user_file = "wps.docx";
        const string source_file = "wps.docx";
        const string answer_file = "wps.docx";
        /// <summary>
        /// Set by Common.Open through ref parameters. Every point reads the two opened documents,
        /// and they are closed in reverse order of opening at the end of Check.
        /// </summary>
        WordprocessingDocument user_doc;
        WordprocessingDocument source_doc;
        WordprocessingDocument answer_doc;

        /// <summary>
        /// Returns a fixed string with no check of files or state.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Opens the two documents from the supplied paths and runs the points in order. Whatever
        /// was collected is assembled into the returned JObject. If the user file cannot be opened,
        /// no point runs and the result carries only Count 0, Score 0, Style and any open errors.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            //接收前端传入的文件路径，打开文件
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {
                // Only reached when the user document opened. If the answer file fails, every
                // point is skipped but the user document is still closed below.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    //1.1
                    try
                    {
                        // CheckCustomProperties is handed both documents and a delegate that fills
                        // a JObject of values for a document; the point compares those values
                        // under Mode.EQUAL. Because one delegate serves both documents, every key
                        // it writes must be derived the same way for user and answer. Here the
                        // value is the number of body paragraphs whose text still contains the
                        // word being replaced.
                        ScorePoint sp = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // The null-conditional on the next line covers a document without a
                            // body. In that case paragraphs stays null and no count key is
                            // written.
                            var body = doc.MainDocumentPart.Document.Body;
                            // Elements takes only direct children of the body, so paragraphs
                            // inside tables are not counted. The count is of paragraphs, not
                            // occurrences: a paragraph holding the word twice counts as 1.
                            // Example: an untouched user file with the word in 3 paragraphs gives
                            // count 3, while an answer with it fully replaced gives 0.
                            IEnumerable<DocumentFormat.OpenXml.Wordprocessing.Paragraph> paragraphs = body?.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Where(p => p.InnerText.Contains("闭目"));
                            if (paragraphs != null)
                                values.Add("count", paragraphs.Count());
                        }, CheckPrs.Mode.EQUAL));
                        // The description, solution, weight, mode and template set here configure
                        // the ScorePoint. The comparison itself was already done in the
                        // constructor call above.
                        sp.setDescription("wps.docx中，应将文中所有错词“闭目”替换为“闭幕”");
                        sp.setSolution("同上。");
                        // Weight of this point; getUserScore below is what actually adds to
                        // totalScore.
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未将“闭目”替换为“闭幕”");
                        // The same three-step tail ends every point: the result object goes to
                        // data, the user score to totalScore, and each reported message to
                        // wrongInfo.
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        // A point that throws is recorded only as a message with its point id. It
                        // adds no entry to data and nothing to totalScore, so Count drops by one.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }
                    //1.2~1.7
                    try
                    {
                        // Turns page size into two flags instead of comparing raw numbers, so any
                        // width and height within a tolerance band count as matching.
                        ScorePoint sp = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Asks only for the two page size keys. A key the document lacks comes
                            // back null and is skipped below.
                            JObject temp = GetPrs.GetSectionProperties(ref doc, -1, new List<String> { "pgSz_w", "pgSz_h" });
                            // Width passes in the band 20.8 to 21.2 inclusive. Example: 21.0 sets
                            // pgSz_w to true, while 21.59 leaves the key unset. A missing or
                            // out-of-range value leaves the key absent rather than false.
                            // double.Parse throws on text it cannot read, which lands in the catch
                            // for this point.
                            if (temp["pgSz_w"] != null && double.Parse(temp["pgSz_w"].ToString()) >= 20.8 && double.Parse(temp["pgSz_w"].ToString()) <= 21.2)
                            {
                                values["pgSz_w"] = true;
                            }
                            // Height uses the band 29.5 to 30 inclusive. Example: 29.7 sets pgSz_h
                            // to true, while 27.94 leaves it unset.
                            if (temp["pgSz_h"] != null && double.Parse(temp["pgSz_h"].ToString()) >= 29.5 && double.Parse(temp["pgSz_h"].ToString()) <= 30)
                            {
                                values["pgSz_h"] = true;
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("wps.docx中，页面纸张大小应设置为A4");
                        sp.setSolution("");
                        sp.setTotalScore(0.7);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前页面纸张大小未设置为A4");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常" + e.Message);
                    }
                    try
                    {
                        // Compares the left margin value of both documents directly under EQUAL,
                        // with no tolerance band, unlike the page size check above.
                        ScorePoint sp = new ScorePoint("1.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_left" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("wps.docx中，页面左边距应为3.5厘米");
                        sp.setSolution("");
                        sp.setTotalScore(0.7);
                        // Points 1.3, 1.4 and 1.5 use the marking mode named for listing every
                        // false property; the other points use the first-false mode.
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // The template contains the {key} and {userValue} placeholders. They are
                        // passed unformatted, so ScorePoint fills them in.
                        sp.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same check as 1.3, applied to the right margin key.
                        ScorePoint sp = new ScorePoint("1.4", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_right" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("wps.docx中，页面右边距应为3.5厘米");
                        sp.setSolution("");
                        sp.setTotalScore(0.7);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Reads the background colour through a dedicated CheckPrs method and
                        // compares the colour value of both documents exactly.
                        ScorePoint sp = new ScorePoint("1.5", CheckPrs.CheckDocumentBackgroundProperties(ref user_doc, ref answer_doc, new List<string>() { "background_color" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("wps.docx中，页面背景颜色应为浅绿色");
                        sp.setSolution("");
                        sp.setTotalScore(0.7);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前页面背景颜色设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Collects three keys per document: the page number format of section 1,
                        // whether the default footer text contains PAGE, and the footer shape's
                        // horizontal position.
                        ScorePoint sp = new ScorePoint("1.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // The format is stored as a string, and only when present. A document
                            // without a page number format produces no key.
                            JObject temp = GetPrs.GetSectionProperties(ref doc, 1, new List<String> { "pgNumType_fmt" });
                            if (temp["pgNumType_fmt"] != null)
                            {
                                values.Add("pgNumType_fmt", temp["pgNumType_fmt"].ToString());
                            }
                            // Reads the default footer of section 1, asking for the shape's
                            // horizontal position attribute and the footer text.
                            JObject temp1 = GetPrs.GetFooterProperties(ref doc, 1, "default", new List<String> { "shape_mso-position-horizontal", "text" });
                            // A page number field appears in footer text as its field code, so
                            // finding PAGE sets the text flag to true. Footer text without it
                            // leaves the key unset.
                            if (temp1["text"] != null && temp1["text"].ToString().Contains("PAGE"))
                            {
                                values["text"] = true;
                            }
                            // The position is always written, with an empty string when missing.
                            // So two documents without a positioned shape both yield an empty
                            // position and match on this key.
                            values["position"] = temp1["shape_mso-position-horizontal"] ?? "";
                        }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("wps.docx中，应在页脚中间位置插入大写的罗马数字页码");
                        sp.setSolution("");
                        sp.setTotalScore(0.9);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前页脚中间未插入大写的罗马数字页码");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.6异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Reads the page number format and start value through
                        // CheckFooterProperties for section 1's default footer, and compares both
                        // under EQUAL.
                        ScorePoint sp = new ScorePoint("1.7", CheckPrs.CheckFooterProperties(ref user_doc, ref answer_doc, 1, "default", new List<string>() { "pgNumType_fmt", "pgNumType_start" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("wps.docx中，起始页码应为Ⅲ");
                        sp.setSolution("");
                        sp.setTotalScore(0.9);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前起始页码设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + e.Message + ")");
                    }
                    //2.1~2.6
                    try
                    {
                        // Locates the title paragraph by matching its text under MatchMode.Text
                        // and compares one property of it. Points 2.1 to 2.6 use ScorePoint's
                        // property setters instead of the set methods and never assign a solution.
                        ScorePoint sp = new ScorePoint("2.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "第十二届全运会", 1, new List<string>() { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.Description = "wps.docx中，标题段文字（“第十二届全运会闭幕”）的字号应设置为小二号";
                        sp.TotalScore = 0.7;
                        sp.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp.WrongInfoTemplate = "当前标题{key}未设置为小二";
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same title lookup as 2.1, comparing the colour value key.
                        ScorePoint sp = new ScorePoint("2.2", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "第十二届全运会", 1, new List<string>() { "color_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.Description = "wps.docx中，标题段文字（“第十二届全运会闭幕”）的字体颜色应设置为红色";
                        sp.TotalScore = 0.7;
                        sp.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp.WrongInfoTemplate = "当前标题{key}未设置为红色";
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same title lookup, comparing the East Asian font key.
                        ScorePoint sp = new ScorePoint("2.3", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "第十二届全运会", 1, new List<string>() { "rFonts_eastAsia" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.Description = "wps.docx中，标题段文字（“第十二届全运会闭幕”）的字体颜色应设置为黑体";
                        sp.TotalScore = 0.7;
                        sp.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp.WrongInfoTemplate = "当前标题{key}未设置为黑体";
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same title lookup, comparing the paragraph justification key.
                        ScorePoint sp = new ScorePoint("2.4", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "第十二届全运会", 1, new List<string>() { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.Description = "wps.docx中，标题段文字（“第十二届全运会闭幕”）的对齐方式应设置为居中对齐";
                        sp.TotalScore = 0.7;
                        sp.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp.WrongInfoTemplate = "当前标题{key}未设置为居中对齐";
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Compares two underline keys, the style and the colour. Under the
                        // first-false mode, a mismatch in either one fails the point.
                        ScorePoint sp = new ScorePoint("2.5", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "第十二届全运会", 1, new List<string>() { "u_val", "u_color" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.Description = "wps.docx中，标题段文字（“第十二届全运会闭幕”）应设置蓝色双波浪下划线";
                        sp.TotalScore = 0.7;
                        sp.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp.WrongInfoTemplate = "当前标题未设置蓝色双波浪下划线";
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same title lookup, comparing spacing after measured in lines.
                        ScorePoint sp = new ScorePoint("2.6", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "第十二届全运会", 1, new List<string>() { "spacing_afterLines" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.Description = "wps.docx中，标题段文字（“第十二届全运会闭幕”）应设置段后间距0.5行";
                        sp.TotalScore = 0.7;
                        sp.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp.WrongInfoTemplate = "当前标题{key}未设置为0.5行";
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6异常!(" + e.Message + ")");
                    }
                    //3.1~3.7
                    try
                    {
                        // Maps the opening text of each of the four body paragraphs to the value
                        // 1. Each entry picks out one paragraph, so every listed paragraph is
                        // checked for the same property.
                        JObject paragraphTexts = new JObject()
                        {
                            { "沈阳9月12日电", 1 },
                            { "闭幕式由十二运会组委会", 1 },
                            { "十二运会于8月31日开幕", 1 },
                            { "闭幕式仪式部分结束后", 1 },
                        };
                        // Checks left indentation in character units for each paragraph in the
                        // map. The template's {key} receives the paragraph's opening text, for
                        // example the first entry of the map.
                        ScorePoint sp = new ScorePoint("3.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paragraphTexts, new List<string>() { "ind_leftChars" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("wps.docx中，正文段落（“新华网......体育项目。”）文本之前应缩进1字符");
                        sp.setSolution("");
                        sp.setTotalScore(0.7);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前正文段落“{key}……”文本之前的缩进设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        JObject paragraphTexts = new JObject()
                        {
                            { "沈阳9月12日电", 1 },
                            { "闭幕式由十二运会组委会", 1 },
                            { "十二运会于8月31日开幕", 1 },
                            { "闭幕式仪式部分结束后", 1 },
                        };
                        // Same four paragraphs as 3.1, checking right indentation in character
                        // units.
                        ScorePoint sp = new ScorePoint("3.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paragraphTexts, new List<string>() { "ind_rightChars" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("wps.docx中，正文段落（“新华网......体育项目。”）文本之后应缩进1字符");
                        sp.setSolution("");
                        sp.setTotalScore(0.7);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前正文段落“{key}……”文本之后的缩进设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        JObject paragraphTexts = new JObject()
                        {
                            { "沈阳9月12日电", 1 },
                            { "闭幕式由十二运会组委会", 1 },
                            { "十二运会于8月31日开幕", 1 },
                            { "闭幕式仪式部分结束后", 1 },
                        };
                        // Same four paragraphs, checking spacing before in lines.
                        ScorePoint sp = new ScorePoint("3.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paragraphTexts, new List<string>() { "spacing_beforeLines" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("wps.docx中，正文段落（“新华网......体育项目。”）应设置段前间距0.5行");
                        sp.setSolution("");
                        sp.setTotalScore(0.7);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前正文段落“{key}……”【段前间距】设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // A drop cap is stored as frame properties on the paragraph, so this
                        // compares the frame's line count and drop cap kind. The paragraph is
                        // located by its first character under text matching.
                        ScorePoint sp = new ScorePoint("3.4", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "新", 1, new List<string>() { "framePr_lines", "framePr_dropCap" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("wps.docx中，正文第一段（“新华网......渐渐熄灭。”）应设置首字下沉2行");
                        sp.setSolution("");
                        sp.setTotalScore(0.7);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“新华网......渐渐熄灭。”所在段落未设置首字下沉2行");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常" + e.Message);
                    }
                    try
                    {
                        // Only three entries: the first body paragraph is left out, in line with
                        // the description's second to fourth paragraphs. That paragraph carries
                        // the drop cap checked in 3.4.
                        JObject paragraphTexts = new JObject()
                        {
                            { "闭幕式由十二运会组委会", 1 },
                            { "十二运会于8月31日开幕", 1 },
                            { "闭幕式仪式部分结束后", 1 },
                        };
                        // Compares first-line indentation in character units for each of the three
                        // paragraphs.
                        ScorePoint sp = new ScorePoint("3.5", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paragraphTexts, new List<string>() { "ind_firstLineChars" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("wps.docx中，正文第二段至第四段（“闭幕式由十二运会......体育项目。”）应设置首行缩进2字符");
                        sp.setSolution("");
                        sp.setTotalScore(0.7);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前正文段落“{key}……”【首行缩进】设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.5异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint("3.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // values is replaced by the section properties of the section that
                            // holds the fourth paragraph. Reassigning is possible only because the
                            // delegate takes values by ref, so the new object is what reaches the
                            // comparison.
                            values = GetPrs.GetSectionProperties(ref doc, "闭幕式仪式部分结束后", -1, new List<string>() { "cols_num", "cols_space" }, Common.MatchMode.Text);
                            // Column spacing is reduced to presence. Any spacing amount becomes
                            // true, so only the column count and the existence of a spacing value
                            // are compared. Example: spacings of 0.75 and 1.0 both become true and
                            // match.
                            if (values["cols_space"] != null)
                            {
                                values["cols_space"] = true;
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("wps.docx中，正文第四段（“闭幕式仪式......体育项目。”）应分为等宽2栏");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前正文第四段未设置为等宽两栏");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.6异常" + e.Message);
                    }
                    try
                    {
                        // Uses the CheckSectionProperties overload that finds the section by
                        // paragraph text and takes no Mode argument. It compares the column
                        // separator key for the fourth paragraph's section.
                        ScorePoint sp = new ScorePoint("3.7", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "闭幕式仪式部分结束后", -1, new List<string>() { "cols_sep" }, Common.MatchMode.Text));
                        sp.setDescription("wps.docx中，正文第四段（“闭幕式仪式......体育项目。”）栏间应添加分隔线");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“闭幕式仪式......体育项目。”未添加分隔线");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.7异常" + e.Message);
                    }
                    //4.1~4.5
                    try
                    {
                        // Compares the first table's row and column counts. Under the first-false
                        // mode, a mismatch in either one fails the point.
                        ScorePoint sp = new ScorePoint("4.1", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "row_count", "column_count" }, CheckPrs.Mode.EQUAL, true));
                        sp.setDescription("wps.docx中，文中最后10行文字（“排名......29”）应转换成一个10行6列的表格");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未将最后10行文字转换为10行6列的表格");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Checks the widths of columns 1 through 6 of the first table via
                        // CheckTableColumnWidth.
                        ScorePoint sp = new ScorePoint("4.2", CheckPrs.CheckTableColumnWidth(ref user_doc, ref answer_doc, 1, new List<int> { 1, 2, 3, 4, 5, 6 }));
                        sp.setDescription("wps.docx中，表格列宽应为2厘米");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前表格{key}设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Lists rows 1 to 10 explicitly, so the row height key is compared per
                        // row. The template's {key} is filled with the row number.
                        ScorePoint sp = new ScorePoint("4.3", CheckPrs.CheckTableRowProperties(ref user_doc, ref answer_doc, 1, new List<int> { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 }, new List<string>() { "trHeight_val" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("wps.docx中，表格行高应为固定值0.7厘米");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前表格第{key}行行高设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint("4.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Fetches both the justification and the floating-position horizontal
                            // alignment of the first table. Both are stored under the single key
                            // jc_val.
                            JObject temp = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "jc_val", "tblpPr_tblpXSpec" }, true);
                            if (temp["jc_val"] != null)
                                values["jc_val"] = temp["jc_val"];
                            // When both are present, the floating-position value overwrites the
                            // justification value. So a floating table is judged by its positioned
                            // alignment and a normal table by its justification.
                            if (temp["tblpPr_tblpXSpec"] != null)
                                values["jc_val"] = temp["tblpPr_tblpXSpec"];
                        }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("wps.docx中，应设置表格整体居中");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前表格未居中");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Compares vertical alignment and justification over a cell range of the
                        // first table given by the numeric arguments. The template's {key} names
                        // each failing cell.
                        ScorePoint sp = new ScorePoint("4.5", CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, 1, 1, 10, 6, new List<string>() { "vAlign_val", "jc_val" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("wps.docx中，应设置表格中所有文字水平、垂直居中对齐");
                        sp.setSolution("");
                        sp.setTotalScore(0.9);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前第{key}单元格内容未设置为水平、垂直居中对齐");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + e.Message + ")");
                    }
                    //5.1~5.7
                    try
                    {
                        ScorePoint sp = new ScorePoint("5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Outer borders are read at two levels: table-wide borders, plus cell
                            // borders on the top-left cell for top and left and on row 10, column
                            // 6 for bottom and right.
                            JObject temp = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "tblBorders_top_val", "tblBorders_top_sz", "tblBorders_left_val", "tblBorders_left_sz", "tblBorders_bottom_val", "tblBorders_bottom_sz", "tblBorders_right_val", "tblBorders_right_sz" }, true);
                            JObject temp1 = GetPrs.GetTableCellProperties(ref doc, 1, 1, 1, new List<string>() { "tcBorders_top_val", "tcBorders_top_sz", "tcBorders_left_val", "tcBorders_left_sz" });
                            JObject temp2 = GetPrs.GetTableCellProperties(ref doc, 1, 10, 6, new List<string>() { "tcBorders_bottom_val", "tcBorders_bottom_sz", "tcBorders_right_val", "tcBorders_right_sz" });
                            // A cell-level border, when set, wins. The table-level border fills in
                            // only where the cell has none.
                            if (temp1["tcBorders_top_val"] == null && temp["tblBorders_top_val"] != null)
                                temp1["tcBorders_top_val"] = temp["tblBorders_top_val"];
                            // Table-level border sizes are divided by 8, since OOXML stores border
                            // width in eighths of a point. Example: sz 12 gives 1.5, the expected
                            // width. Cell-level sizes are used exactly as GetTableCellProperties
                            // returns them.
                            if (temp1["tcBorders_top_sz"] == null && temp["tblBorders_top_sz"] != null)
                                temp1["tcBorders_top_sz"] = double.Parse(temp["tblBorders_top_sz"].ToString()) / 8;
                            if (temp1["tcBorders_left_val"] == null && temp["tblBorders_left_val"] != null)
                                temp1["tcBorders_left_val"] = temp["tblBorders_left_val"];
                            if (temp1["tcBorders_left_sz"] == null && temp["tblBorders_left_sz"] != null)
                                temp1["tcBorders_left_sz"] = double.Parse(temp["tblBorders_left_sz"].ToString()) / 8;
                            // The top-left result is nested under TOP, so the comparison sees a
                            // whole object of style and size values for that corner.
                            values.Add("TOP", temp1);
                            // Same fallback for the bottom-right corner cell, using the bottom and
                            // right table borders.
                            if (temp2["tcBorders_bottom_val"] == null && temp["tblBorders_bottom_val"] != null)
                                temp2["tcBorders_bottom_val"] = temp["tblBorders_bottom_val"];
                            if (temp2["tcBorders_bottom_sz"] == null && temp["tblBorders_bottom_sz"] != null)
                                temp2["tcBorders_bottom_sz"] = double.Parse(temp["tblBorders_bottom_sz"].ToString()) / 8;
                            if (temp2["tcBorders_right_val"] == null && temp["tblBorders_right_val"] != null)
                                temp2["tcBorders_right_val"] = temp["tblBorders_right_val"];
                            if (temp2["tcBorders_right_sz"] == null && temp["tblBorders_right_sz"] != null)
                                temp2["tcBorders_right_sz"] = double.Parse(temp["tblBorders_right_sz"].ToString()) / 8;
                            // The bottom-right result is nested under Bottom.
                            values.Add("Bottom", temp2);
                        }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("wps.docx中，表格外框线应为1.5磅双细线");
                        sp.setSolution("");
                        sp.setTotalScore(0.9);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前表格外框线设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常" + e.Message);
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint("5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Same two-level scheme as 5.1, for border colours. Colours are copied
                            // without any scaling.
                            JObject temp = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "tblBorders_top_color", "tblBorders_left_color", "tblBorders_bottom_color", "tblBorders_right_color" }, true);
                            JObject temp1 = GetPrs.GetTableCellProperties(ref doc, 1, 1, 1, new List<string>() { "tcBorders_top_color", "tcBorders_left_color" });
                            JObject temp2 = GetPrs.GetTableCellProperties(ref doc, 1, 10, 6, new List<string>() { "tcBorders_bottom_color", "tcBorders_right_color" });
                            if (temp1["tcBorders_top_color"] == null && temp["tblBorders_top_color"] != null)
                                temp1["tcBorders_top_color"] = temp["tblBorders_top_color"];
                            if (temp1["tcBorders_left_color"] == null && temp["tblBorders_left_color"] != null)
                                temp1["tcBorders_left_color"] = temp["tblBorders_left_color"];
                            // Nested under TOP, as in 5.1.
                            values.Add("TOP", temp1);
                            if (temp2["tcBorders_bottom_color"] == null && temp["tblBorders_bottom_color"] != null)
                                temp2["tcBorders_bottom_color"] = temp["tblBorders_bottom_color"];
                            if (temp2["tcBorders_right_color"] == null && temp["tblBorders_right_color"] != null)
                                temp2["tcBorders_right_color"] = temp["tblBorders_right_color"];
                            // Nested under Bottom, as in 5.1.
                            values.Add("Bottom", temp2);
                        }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("wps.docx中，表格外框线应设置为红色");
                        sp.setSolution("");
                        sp.setTotalScore(0.9);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前表格外框线颜色设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常" + e.Message);
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint("5.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            JObject temp1 = new JObject();
                            // Inside borders at table level: insideH stands in for a cell's bottom
                            // border and insideV for its right border.
                            JObject temp = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "tblBorders_insideH_val", "tblBorders_insideH_sz", "tblBorders_insideV_val", "tblBorders_insideV_sz" }, true);
                            // Visits rows 1 to 10 and columns 1 to 5, giving 50 cells. Each cell's
                            // bottom and right borders are checked, falling back to the table's
                            // inside borders.
                            for (int i = 1; i <= 10; i++)
                            {
                                for (int j = 1; j <= 5; j++)
                                {
                                    temp1 = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<string>() { "tcBorders_bottom_val", "tcBorders_bottom_sz", "tcBorders_right_val", "tcBorders_right_sz" });
                                    if (temp1["tcBorders_bottom_val"] == null && temp["tblBorders_insideH_val"] != null)
                                        temp1["tcBorders_bottom_val"] = temp["tblBorders_insideH_val"];
                                    // The inside size is also stored in eighths of a point.
                                    // Example: sz 8 gives 1, the expected single-line width.
                                    if (temp1["tcBorders_bottom_sz"] == null && temp["tblBorders_insideH_sz"] != null)
                                        temp1["tcBorders_bottom_sz"] = Common.String2Double(temp["tblBorders_insideH_sz"].ToString()) / 8;
                                    if (temp1["tcBorders_right_val"] == null && temp["tblBorders_insideV_val"] != null)
                                        temp1["tcBorders_right_val"] = temp["tblBorders_insideV_val"];
                                    if (temp1["tcBorders_right_sz"] == null && temp["tblBorders_insideV_sz"] != null)
                                        temp1["tcBorders_right_sz"] = Common.String2Double(temp["tblBorders_insideV_sz"].ToString()) / 8;
                                    // One entry per cell, keyed by row and column, for example
                                    // 3行2列. Under the first-false mode, any mismatching cell fails
                                    // the whole point.
                                    values.Add(i + "行" + j + "列", temp1);
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("wps.docx中，表格内框线应为1磅单细线");
                        sp.setSolution("");
                        sp.setTotalScore(0.9);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前表格内框线未全部设置正确");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常" + e.Message);
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint("5.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            JObject temp1 = new JObject();
                            // Same 50-cell walk as 5.3, for the inside border colours. It uses the
                            // same fallback from cell colour to the table's inside colours.
                            JObject temp = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "tblBorders_insideH_color", "tblBorders_insideV_color" }, true);
                            for (int i = 1; i <= 10; i++)
                            {
                                for (int j = 1; j <= 5; j++)
                                {
                                    temp1 = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<string>() { "tcBorders_bottom_color", "tcBorders_right_color" });
                                    if (temp1["tcBorders_bottom_color"] == null && temp["tblBorders_insideH_color"] != null)
                                        temp1["tcBorders_bottom_color"] = temp["tblBorders_insideH_color"];
                                    if (temp1["tcBorders_right_color"] == null && temp["tblBorders_insideV_color"] != null)
                                        temp1["tcBorders_right_color"] = temp["tblBorders_insideV_color"];
                                    // Keyed the same way as 5.3.
                                    values.Add(i + "行" + j + "列", temp1);
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("wps.docx中，表格内框线应设置为红色");
                        sp.setSolution("");
                        sp.setTotalScore(0.9);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前表格内框线颜色未全部设置正确");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4异常" + e.Message);
                    }
                    try
                    {
                        // Uses the R1C1 range string form to pick all six cells of row 1, and
                        // compares the shading fill colour.
                        ScorePoint sp = new ScorePoint("5.5", CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "shd_fill" }, CheckPrs.Mode.EQUAL, new string[] { "R1C1:R1C6" }));
                        sp.setDescription("wps.docx中，表格第一行应添加“橙色”底纹");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前表格第1行底纹颜色未设置正确");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.5异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint("5.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Without a first table the delegate returns with values left empty,
                            // so no cell key is produced for that document.
                            if (Common.GetTable(ref doc, 1) == null)
                                return;
                            // Rows 2 to 10 of column 6 are read, which skips the header row: 9
                            // cells. A missing cell adds no key.
                            for (int i = 2; i <= 10; i++)
                            {
                                DocumentFormat.OpenXml.Wordprocessing.TableCell tableCell = Common.GetTableCell(ref doc, 1, i, 6);
                                if (tableCell != null)
                                {
                                    string content = "";
                                    // Only runs that hold Text elements and have non-empty text
                                    // count. Runs made of other content, such as breaks or field
                                    // markers without text, are ignored.
                                    foreach (var temp1 in tableCell.Descendants<DocumentFormat.OpenXml.Wordprocessing.Run>().Where(r => r.Elements<DocumentFormat.OpenXml.Wordprocessing.Text>().Any() && r.InnerText.Length > 0))
                                    {
                                        // Each run's text is trimmed before concatenating, so
                                        // spaces between runs disappear. Example: runs "1" and " 2
                                        // " give "12".
                                        content += temp1.InnerText.Trim();
                                    }
                                    // Keys follow the same pattern as 5.3, for example 2行6列 for
                                    // the first data cell.
                                    values.Add(string.Format("{0}行{1}列", i, 6), content);
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("wps.docx中，“奖牌”列各单元格内应依次填入相应的奖牌数");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前第{key}单元格内容错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.6异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Checks the ascii font of the paragraphs in column 6, rows 2 to 10: the
                        // same cells whose text is checked in 5.6.
                        ScorePoint sp = new ScorePoint("5.7", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "rFonts_ascii" }, CheckPrs.Mode.EQUAL, new string[] { "R2C6:R10C6" }));
                        sp.setDescription("wps.docx中，“奖牌”列各单元格字体应设置为Arial");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前表格第{key}单元格字体未设置为Arial");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.7异常!(" + e.Message + ")");
                    }

                    // Closes the answer document after the last point, inside the branch that
                    // opened it.
                    Common.Close(ref answer_doc);
                }
                // Closes the user document whether or not the answer document opened.
                Common.Close(ref user_doc);
            }
            //裁剪掉空的项
            if (data.Any())
                result.Add("data", data);
            // Open errors are listed only when Common.Open reported any.
            if (openDocErrors.Any())
                result.Add("OpenDocErrors", openDocErrors);
            // Included only when some point produced a message or threw.
            if (wrongInfo.Any())
                result.Add("WrongInfo", wrongInfo);
            // Counts only points that reached data.Add: 32 when every point runs cleanly, fewer
            // for each point that threw first, and 0 when the user file did not open.
            result.Add("Count", data.Count);
            // Sum of the completed points' user scores. The weights set in this method add up to
            // 25: 5.4 for group 1, 4.2 for group 2, 5.1 for group 3, 4.1 for group 4 and 6.2 for
            // group 5.
            result.Add("Score", totalScore);
            // A fixed tag added to every result, whatever the outcome.
            result.Add("Style", "Table");
            return result;
        }
    }
}
