/*
 * Grades one submitted Word.docx thesis file by running 31 numbered score points against it and
 * packing the outcome into a JSON object. Check opens the user document and the answer document,
 * plus a source document used only by points 3.2 and 3.3. Each point builds a ScorePoint from a
 * CheckPrs helper or from a delegate that reads properties out of a WordprocessingDocument. It
 * then appends that point's result to data, adds its user score to totalScore and copies its
 * messages into wrongInfo. The source document is closed after its two points, the answer document
 * after point 12.2, and the user document last, before the result object is assembled.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Word.Questions
{
    /// <summary>
    /// Holds the running totals and the three document handles as instance state that Check fills
    /// in, so one instance carries the outcome of the Check calls made on it.
    /// </summary>
    class question_143498
    {
        /// <summary>
        /// Sum of getUserScore over every point that ran without throwing. The declared totals sum
        /// to 30 when all 31 points run, or 28.5 when the source document cannot be opened and
        /// points 3.2 and 3.3 are skipped.
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// All three names are the same literal. Each is passed to Common.Open together with the
        /// matching path argument of Check.
        /// </summary>
        private const string user_file = "Word.docx";
        private const string source_file = "Word.docx";
        private const string answer_file = "Word.docx";
        /// <summary>
        /// Each handle stays null until Common.Open assigns it through its ref parameter, and
        /// Common.Close is also called with it by ref.
        /// </summary>
        private WordprocessingDocument user_doc = null;
        private WordprocessingDocument answer_doc = null;
        private WordprocessingDocument source_doc = null;
        /// <summary>
        /// The JSON object returned by Check. Keys are only ever added to it, and JObject.Add
        /// throws on a key that already exists.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// One entry per score point whose ScorePoint construction succeeded. The count of this
        /// array is what Check reports as Count.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Passed by ref to every Common.Open call, so failures from any of the three opens end up
        /// together in the OpenDocErrors key.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects the messages of every point plus the exception text of any point that threw.
        /// Check only appends to it and never clears it.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Returns a fixed string and reads none of the instance state.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// Runs the whole grading pass. Only the answer document is needed for most points, while
        /// the source document gates points 3.2 and 3.3. Each point sits in its own try/catch, so a
        /// throwing helper costs only that point: nothing is added to data or totalScore, and a
        /// message of the form point id plus exception text goes to wrongInfo. When the user
        /// document fails to open, no point runs and the result holds only Count 0, Score 0 and
        /// Style, plus any open errors.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The user document is opened with the flag true, the other two with false. If this
            // open fails, control skips straight to assembling the result.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, true))
            {
                // Opened without the flag. If it fails, no score point runs, but the user document
                // is still closed after this block.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    //评分点2.1
                    try
                    {
                        // Point 2.1 asks CheckParagraphExists whether the first paragraph matching
                        // this sentence by plain text exists, comparing the user document with the
                        // answer document.
                        ScorePoint p = new ScorePoint("2.1", CheckPrs.CheckParagraphExists(ref user_doc, ref answer_doc, "加快中小企业的发展与改革，家族企业是不容忽视的。", 1, Common.MatchMode.Text));
                        p.setDescription("Word.docx中应存在“教师修改”里所修改的内容");
                        p.setSolution("");
                        // Weight of this point. Points use weights of 0.5, 1 or 2, and the
                        // declared totals of all 31 points sum to 30.
                        p.setTotalScore(2);
                        // Almost every point uses the first-false-property marking mode. Point 3.6
                        // is the only one that asks for all false properties instead.
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The template carries a {key} placeholder. Some later templates carry
                        // none and give one fixed message.
                        p.setWrongInfoTemplet("当前未接受指导老师的修改内容“{key}”");
                        // Every point ends with the same three steps: record the result, add the
                        // user score, then copy the messages. If getWrongInfo throws after
                        // data.Add, the entry still counts in Count, but the catch adds the
                        // exception text as well.
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.1异常" + e.Message); }

                    //评分点3.1
                    try
                    {
                        // 设置查询参数，构建JSON对象
                        JObject paras = new JObject();
                        // Each key is paragraph text to look up and each value is which occurrence
                        // to take. Here the value 1 selects the first matching paragraph for each
                        // of the three cover lines.
                        paras.Add("学校名称", 1);
                        paras.Add("毕业论文", 1);
                        paras.Add("题目", 1);
                        // Point 3.1 compares the paragraph alignment (jc_val) of the three cover
                        // paragraphs in the user document with the answer document. Under EQUAL
                        // the user value must match.
                        ScorePoint p = new ScorePoint("3.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "jc_val" }, match_mode: Common.MatchMode.Text, mode: CheckPrs.Mode.EQUAL));
                        p.setDescription("Word.docx封面文本“学校名称”到论文标题应设置为居中对齐");
                        p.setSolution("");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet("当前封面文本“{key}”未居中对齐");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.1异常" + e.Message); }

                    //评分点3.2
                    // 参考答案打开报错、缺失时不进行该评分点
                    if (Common.Open(source_file_path, source_file, ref source_doc, ref openDocErrors, false))
                    {
                        // This try and the next one run only when the source document opened. If
                        // it is missing or unreadable, neither 3.2 nor 3.3 is added to data, and
                        // both Count and the reachable maximum score drop.
                        try
                        {
                            // 设置查询参数，构建JSON对象
                            JObject paras = new JObject();
                            paras.Add("学校名称", 1);
                            paras.Add("毕业论文", 1);
                            paras.Add("题目", 1);
                            // Point 3.2 compares against the source document rather than the
                            // answer document, with mode NOT_EQUAL. The user's font size (sz_val)
                            // on the three cover lines has to differ from the source's value for
                            // the point to pass.
                            ScorePoint p = new ScorePoint("3.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref source_doc, paras, new List<string>() { "sz_val" }, match_mode: Common.MatchMode.Text, mode: CheckPrs.Mode.NOT_EQUAL));
                            p.setDescription("Word.docx封面文本“学校名称”到论文标题的字号不能是五号");
                            p.setSolution("");
                            p.setTotalScore(0.5);
                            p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            p.setWrongInfoTemplet("当前封面文本“{key}”的字号未调整");
                            data.Add(p.getResult());
                            totalScore += p.getUserScore();
                            foreach (string info in p.getWrongInfo())
                                wrongInfo.Add(info);
                        }
                        catch (Exception e) { wrongInfo.Add("评分点3.2异常" + e.Message); }
                        // Point 3.3 shares the source-document gate with 3.2, which is why its try
                        // sits inside the same if block rather than after it.
                        try
                        {
                            // 设置查询参数，构建JSON对象
                            JObject paras = new JObject();
                            paras.Add("学校名称", 1);
                            paras.Add("毕业论文", 1);
                            paras.Add("题目", 1);
                            // Same three cover lines, but the East Asian font (rFonts_eastAsia) is
                            // checked with NOT_EQUAL against the source document.
                            ScorePoint p = new ScorePoint("3.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref source_doc, paras, new List<string>() { "rFonts_eastAsia" }, match_mode: Common.MatchMode.Text, mode: CheckPrs.Mode.NOT_EQUAL));
                            p.setDescription("Word.docx封面文本“学校名称”到论文标题的字体不能是默认字体");
                            p.setSolution("");
                            p.setTotalScore(0.5);
                            p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            p.setWrongInfoTemplet("当前封面文本“{key}”的字体未调整");
                            data.Add(p.getResult());
                            totalScore += p.getUserScore();
                            foreach (string info in p.getWrongInfo())
                                wrongInfo.Add(info);
                        }
                        catch (Exception e) { wrongInfo.Add("评分点3.3异常" + e.Message); }
                        // Closed before the remaining points, so from here on every point compares
                        // only the user and answer documents.
                        Common.Close(ref source_doc);
                    }

                    //评分点3.4
                    try
                    {
                        JObject paras = new JObject();
                        // Verbatim strings, so \s reaches the regular expression unchanged. \s*
                        // allows any run of whitespace between the two characters, so a label
                        // padded to line up with the others still matches in Regex mode.
                        paras.Add(@"姓\s*名", 1);
                        paras.Add(@"学\s*号", 1);
                        paras.Add(@"学\s*院", 1);
                        paras.Add(@"专\s*业", 1);
                        paras.Add(@"指导教师", 1);
                        // Point 3.4 checks the left indent in characters (ind_leftChars) of the
                        // five cover label paragraphs against the answer document. The template
                        // has no {key}, so one fixed message is given whichever label fails.
                        ScorePoint p = new ScorePoint("3.4", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "ind_leftChars" }, match_mode: Common.MatchMode.Regex, mode: CheckPrs.Mode.EQUAL));
                        p.setDescription("Word.docx封面从文本“姓名”到“指导教师”的5段落左侧缩进应设置为13字符");
                        p.setSolution("");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet("当前封面文本“姓名”到“指导教师”的左侧缩进未全部设置为13字符");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.4异常" + e.Message); }

                    //评分点3.5
                    try
                    {
                        // The pattern matches either a paragraph whose text contains a year, month
                        // and day character in that order, or one containing SAVEDATE. Point 3.5
                        // therefore finds the date line whether it is still typed text or has
                        // already become a field. The alignment of the first match is compared.
                        ScorePoint p = new ScorePoint("3.5", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, @".*年.*月.*日|SAVEDATE", 1, new List<string>() { "jc_val" }, Common.MatchMode.Regex, CheckPrs.Mode.EQUAL));
                        p.setDescription("Word.docx封面下方的日期应设置为右对齐");
                        p.setSolution("");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet("当前Word.docx封面下方的日期未设置为右对齐");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.5异常" + e.Message); }

                    //评分点3.6
                    try
                    {
                        // Point 3.6 passes a delegate that fills values from whichever document it
                        // is handed. Only a key of true is ever added, so a document that fails
                        // the test yields an empty values object.
                        ScorePoint p = new ScorePoint("3.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Uses the same date-line locator as 3.5, but asks for
                            // all_field_codes, the field code text found in that paragraph.
                            JObject paraStyles = GetPrs.GetParagraphStyleProperties(ref doc, @".*年.*月.*日|SAVEDATE", 1, new List<string>() { "all_field_codes" }, Common.MatchMode.Regex);
                            // No field codes means the date is still plain text, and values stays
                            // empty.
                            if (paraStyles["all_field_codes"] != null)
                            {
                                string field = paraStyles["all_field_codes"].ToString();
                                // The field code must name SAVEDATE, not some other date field.
                                if (field.Contains("SAVEDATE"))
                                {
                                    // Either day-of-month form passes: MMMMdd gives a two-digit
                                    // day, MMMMd a day without a leading zero. The compared
                                    // substrings contain no spaces, so they match only where the
                                    // extracted field code text has none at those places.
                                    if (field.Contains("dddd,MMMMdd,yyyy") || field.Contains("dddd,MMMMd,yyyy"))
                                    {
                                        // Added only once per call, so JObject.Add cannot meet a
                                        // duplicate key here.
                                        values.Add("all_field_codes", true);
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        p.setDescription("Word.docx封面下方的日期应替换为可以显示上次文档保存日期的域，格式如样例所示");
                        p.setSolution("");
                        p.setTotalScore(1);
                        // Unlike the other points, this one reports every false property instead
                        // of stopping at the first.
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        p.setWrongInfoTemplet("当前Word.docx封面下方的日期未正确替换为可显示上次文档保存的域");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.6异常" + e.Message); }

                    //评分点4.1
                    try
                    {
                        // Point 4.1 hands both documents and two false flags to CheckBlankCount.
                        // How the flags shape the count is decided inside that helper.
                        ScorePoint p = new ScorePoint("4.1", CheckPrs.CheckBlankCount(ref user_doc, ref answer_doc, false, false));
                        p.setDescription("应删除Word.docx中所有全角空格");
                        p.setSolution("");
                        p.setTotalScore(1);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet("当前未删除文档中的所有全角空格");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点4.1异常" + e.Message); }

                    //评分点4.2
                    try
                    {
                        // Point 4.2 passes the argument 2 and EQUAL to CheckBlankLineCounts,
                        // comparing the user document's blank-line count with the answer
                        // document's.
                        ScorePoint p = new ScorePoint("4.2", CheckPrs.CheckBlankLineCounts(ref user_doc, ref answer_doc, 2, CheckPrs.Mode.EQUAL));
                        p.setDescription("应删除Word.docx中所有空行");
                        p.setSolution("");
                        p.setTotalScore(1);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet("当前未删除文档中的所有空行");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点4.2异常" + e.Message); }

                    //评分点5.1
                    // 遍历文档所有段落，可以用来获取当前文档编号、提取编号文本
                    try
                    {
                        // Point 5.1's delegate gathers two things for each built-in heading style:
                        // the text of every paragraph using it, and the numbering format plus
                        // level text of its list definition. A heading still numbered by hand
                        // carries that number in its text, while an automatic list puts it in the
                        // numbering definition, so both are compared against the answer document.
                        ScorePoint p = new ScorePoint("5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Styles are looked up by their style name, not by their style ID,
                            // since the ID can differ between documents.
                            List<string> styleNames = new List<string> { "heading 1", "heading 2", "heading 3" };
                            foreach (var styleName in styleNames)
                            {
                                // A style missing from the document is skipped, so no "_text" key
                                // is added for it and the comparison sees that key as absent.
                                Style style = Common.GetStyleByName(ref doc, styleName);
                                if (style == null)
                                    continue;
                                // The ID is what paragraphs reference in pStyle, so it is taken
                                // from the style found by name.
                                string styleId = style.StyleId.ToString();
                                // 获取所有非空段落
                                IEnumerable<Paragraph> paragraphs = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(item => item.InnerText.Length > 0);
                                // Reset for each style, so a style's key holds the joined text of
                                // all its paragraphs in document order.
                                string text = "";
                                foreach (Paragraph para in paragraphs)
                                {
                                    // Only a style set directly on the paragraph counts. A
                                    // paragraph without ParagraphProperties or without a pStyle is
                                    // never treated as a heading here.
                                    if (para.ParagraphProperties != null && para.ParagraphProperties.ParagraphStyleId != null && para.ParagraphProperties.ParagraphStyleId.Val.ToString().Equals(styleId))
                                    {
                                        // Runs are taken from all descendants, including those
                                        // inside hyperlinks, but only runs that hold at least one
                                        // Text child. This leaves out runs that contain only field
                                        // characters or breaks.
                                        IEnumerable<Run> runs = para.Descendants<Run>().Where(r => r.Elements<Text>().Any());
                                        foreach (Run run in runs)
                                        {
                                            text += run.InnerText;
                                        }
                                        // TrimAll is applied to the text accumulated so far, so
                                        // the joined text of earlier headings of this style is
                                        // trimmed again each time a further heading is appended.
                                        if (text.Length > 0)
                                        {
                                            text = text.TrimAll();
                                        }

                                    }
                                }
                                // Keys take the form "heading 1_text", "heading 2_text" and
                                // "heading 3_text". They are distinct, so Add cannot collide.
                                values.Add(styleName + "_text", text);
                            }

                            // Reads the numbering format and level text linked to the heading 1
                            // style. The final false is passed through to GetStyleProperties
                            // unchanged.
                            JObject prs = GetPrs.GetStyleProperties(ref doc, "heading 1", new List<string>() { "numFmt_val", "lvlText_val" }, false);
                            if (prs["numFmt_val"] != null && prs["lvlText_val"] != null)
                            {
                                // Both parts are joined into one string. For instance, "decimal"
                                // and "%1." become "decimal%1.", so a change in either the format
                                // or the pattern changes the compared value. If either part is
                                // missing, no "heading 1" key is added at all.
                                values.Add("heading 1", prs["numFmt_val"].ToString() + prs["lvlText_val"].ToString());
                            }
                            // The same read is repeated for heading 2, reusing the prs variable.
                            prs = GetPrs.GetStyleProperties(ref doc, "heading 2", new List<string>() { "numFmt_val", "lvlText_val" }, false);
                            if (prs["numFmt_val"] != null && prs["lvlText_val"] != null)
                            {
                                values.Add("heading 2", prs["numFmt_val"].ToString() + prs["lvlText_val"].ToString());
                            }
                            // And for heading 3, again adding the key only when both parts are
                            // present.
                            prs = GetPrs.GetStyleProperties(ref doc, "heading 3", new List<string>() { "numFmt_val", "lvlText_val" }, false);
                            if (prs["numFmt_val"] != null && prs["lvlText_val"] != null)
                            {
                                values.Add("heading 3", prs["numFmt_val"].ToString() + prs["lvlText_val"].ToString());
                            }
                        }, CheckPrs.Mode.EQUAL));
                        p.setDescription("Word.docx中“标题1”、“标题2”、“标题3”的手动编号应替换为可以自动更新的多级列表");
                        p.setSolution("");
                        p.setTotalScore(1);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet("Word.docx中“标题1”、“标题2”、“标题3”的手动编号未替换为可以自动更新的多级列表");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点5.1异常" + e.Message); }

                    //评分点5.2
                    try
                    {
                        // Point 5.2 checks that heading 1's style-level alignment equals the
                        // answer document's. useDefaultIfMissing is passed as true for this style
                        // and for the two below.
                        ScorePoint p = new ScorePoint("5.2", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string>() { "jc_val" }, useDefaultIfMissing: true, mode: CheckPrs.Mode.EQUAL));
                        p.setDescription("Word.docx中“标题1”的对齐方式应保持不变");
                        p.setSolution("");
                        p.setTotalScore(1);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet("当前“标题1”的对齐方式被修改");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点5.2异常" + e.Message); }

                    //评分点5.3
                    try
                    {
                        // The same alignment comparison as 5.2, applied to heading 2.
                        ScorePoint p = new ScorePoint("5.3", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string>() { "jc_val" }, useDefaultIfMissing: true, mode: CheckPrs.Mode.EQUAL));
                        p.setDescription("Word.docx中“标题2”的对齐方式应保持不变");
                        p.setSolution("");
                        p.setTotalScore(1);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet("当前“标题2”的对齐方式被修改");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点5.3异常" + e.Message); }

                    //评分点5.4
                    try
                    {
                        // The same alignment comparison, applied to heading 3.
                        ScorePoint p = new ScorePoint("5.4", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string>() { "jc_val" }, useDefaultIfMissing: true, mode: CheckPrs.Mode.EQUAL));
                        p.setDescription("Word.docx中“标题3”的对齐方式应保持不变");
                        p.setSolution("");
                        p.setTotalScore(1);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet("Word.docx中“标题3”的对齐方式被修改");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点5.4异常" + e.Message); }

                    //评分点6.1
                    try
                    {
                        // Opening words of seven body paragraphs, each mapped to occurrence 1, the
                        // first paragraph matching that text. The same list is rebuilt for point
                        // 6.2.
                        Dictionary<string, int> paras = new Dictionary<string, int>()
                        {
                            { "近几年来，中小企业的发展一直成为社会关注的热点", 1},
                            { "所谓家族企业就是指资本或股本主要控制在一个家族手中", 1},
                            { "目前，家族企业一直作为一种普遍企业组织形式", 1},
                            { "家族企业是社会经济发展的必然产物", 1},
                            { "随着家族企业的规模的不断壮大", 1},
                            { "虽然家族企业在发展壮大过程中", 1},
                            { "随着经济的发展，家族企业在我国特定经济环境下", 1},
                        };
                        // Point 6.1's delegate sets a true entry for each listed paragraph whose
                        // first-line indent passes. A failing paragraph gets no key, and that
                        // missing key is what the {key} template reports.
                        ScorePoint p = new ScorePoint("6.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            JObject style = new JObject();
                            // Reusing one style variable is harmless, because each iteration
                            // overwrites it with a fresh lookup before reading it.
                            foreach (var para in paras)
                            {
                                // 获取第相应段样式属性集
                                style = GetPrs.GetParagraphStyleProperties(ref doc, para.Key, para.Value, new List<string>() { "ind_firstLine", "ind_firstLineChars" }, mode: Common.MatchMode.Text);
                                // The indent in characters wins when present: "2" passes and
                                // anything else fails. For example, ind_firstLineChars "1.5" fails
                                // even if ind_firstLine holds the accepted value.
                                if (style["ind_firstLineChars"] != null && style["ind_firstLineChars"].ToString() == "2")
                                {
                                    values[para.Key] = true;
                                }
                                else if (style["ind_firstLineChars"] == null && style["ind_firstLine"] != null && style["ind_firstLine"].ToString() == "0.74")
                                {
                                    // Reached only when no character-based indent exists, in which
                                    // case the absolute indent must be the literal string "0.74".
                                    // The comparison is on the string, so "0.740" would not match.
                                    values[para.Key] = true;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        p.setDescription("Word.docx中除封面页文本、“摘要”、“参考文献”、“致谢”外的正文文本应设置首行缩进2字符，且各级标题文字的格式保持不变");
                        p.setSolution("");
                        p.setTotalScore(1);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet("当前正文段落“{key}”未设置首行缩进2字符");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点6.1异常" + e.Message); }

                    //评分点6.2
                    try
                    {
                        // The same seven opening texts as in 6.1, each taking its first match.
                        Dictionary<string, int> paras = new Dictionary<string, int>()
                        {
                            { "近几年来，中小企业的发展一直成为社会关注的热点", 1},
                            { "所谓家族企业就是指资本或股本主要控制在一个家族手中", 1},
                            { "目前，家族企业一直作为一种普遍企业组织形式", 1},
                            { "家族企业是社会经济发展的必然产物", 1},
                            { "随着家族企业的规模的不断壮大", 1},
                            { "虽然家族企业在发展壮大过程中", 1},
                            { "随着经济的发展，家族企业在我国特定经济环境下", 1},
                        };
                        // Point 6.2's delegate marks a paragraph true when its spacing before and
                        // after passes either of two forms. As in 6.1, a failing paragraph gets no
                        // key.
                        ScorePoint p = new ScorePoint("6.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            JObject style = new JObject();
                            foreach (var para in paras)
                            {
                                // 获取第相应段样式属性集
                                style = GetPrs.GetParagraphStyleProperties(ref doc, para.Key, para.Value, new List<string>() { "spacing_before", "spacing_after", "spacing_beforeLines", "spacing_afterLines" }, mode: Common.MatchMode.Text);
                                // Line-based spacing is tried first, and both before and after
                                // must be "0.5".
                                if (style["spacing_beforeLines"] != null && style["spacing_beforeLines"].ToString() == "0.5" && style["spacing_afterLines"] != null && style["spacing_afterLines"].ToString() == "0.5")
                                {
                                    values[para.Key] = true;
                                }
                                else if (style["spacing_before"] != null && style["spacing_before"].ToString() == "7.8" && style["spacing_after"] != null && style["spacing_after"].ToString() == "7.8")
                                {
                                    // Reached whenever the first test fails, including when the
                                    // line values exist but are not 0.5. For example, beforeLines
                                    // "1" with before and after both "7.8" still passes here.
                                    values[para.Key] = true;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        p.setDescription("Word.docx中除封面页文本、“摘要”、“参考文献”、“致谢”外的正文文本应设置段前段后0.5行，且各级标题文字的格式保持不变");
                        p.setSolution("");
                        p.setTotalScore(1);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet("当前正文段落“{key}”未设置段前段后0.5行");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点6.2异常" + e.Message); }

                    //评分点7.1
                    try
                    {
                        // Point 7.1's delegate looks downward from the last paragraph matching the
                        // reference-list heading and takes the first following paragraph element.
                        ScorePoint p = new ScorePoint("7.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // 获取“参考文献”下方的第1个段落
                            Paragraph paragraph = Common.GetElementStartWithParagraph(ref doc, "参考文献", -1, "p", 1, Common.Direction.Down, Common.MatchMode.Text) as Paragraph;
                            // With no such paragraph, no key is written and the values object
                            // stays empty.
                            if (paragraph != null)
                            {
                                // Stores a boolean rather than only true, so a found paragraph
                                // lacking either substring records false under the result key.
                                values["result"] = paragraph.InnerText.Contains("BIBLIOGRAPHY") && paragraph.InnerText.Contains("2052");
                            }
                        }, CheckPrs.Mode.EQUAL));
                        p.setDescription("Word.docx文档末尾应存在书目");
                        p.setSolution("");
                        p.setTotalScore(1);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet("当前未在“参考文献”下方插入书目");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点7.1异常" + e.Message); }

                    //评分点7.2
                    try
                    {
                        // Point 7.2 takes the first paragraph whose text matches BIBLIOGRAPHY and
                        // checks it for one exact reference entry.
                        ScorePoint p = new ScorePoint("7.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // 获取第1个段落
                            Paragraph paragraph = Common.GetParagraph(ref doc, "BIBLIOGRAPHY", 1, Common.MatchMode.Text);
                            // The entry is compared as a plain substring, so its spacing and
                            // punctuation must match character for character. Otherwise the result
                            // key stays absent.
                            if (paragraph != null && paragraph.InnerText.Contains("李明. 家族企业治理. 北京 : 北京大学出版社, 2015"))
                            {
                                values["result"] = true;
                            }
                        }, CheckPrs.Mode.EQUAL));
                        p.setDescription("Word.docx文档末尾书目的样式应为“ISO 690-数字引用”");
                        p.setSolution("");
                        p.setTotalScore(1);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet("当前未在“参考文献”下方插入书目，或者书目的样式不是“ISO 690-数字引用”");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点7.2异常" + e.Message); }

                    //评分点8.1
                    try
                    {
                        // Keys are regular expressions used in Regex mode below. The values pick
                        // the first table-of-contents heading and the last paragraph matching the
                        // abstract heading.
                        JObject paras = new JObject()
                        {
                            { @"目\s*录", 1 },

                            { "摘要", -1},
                        };
                        // Point 8.1 accepts the table-of-contents heading as starting a new page
                        // in either of two ways: a rendered page break is recorded inside its
                        // paragraph, or it sits in a different section from the abstract and that
                        // later section has no section type set.
                        ScorePoint p = new ScorePoint("8.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // 获取第1个段落
                            Paragraph paragraph = Common.GetParagraph(ref doc, @"目\s*录", 1, Common.MatchMode.Regex);//找到目录
                            // A LastRenderedPageBreak inside the paragraph is taken as enough on
                            // its own, and the section checks are skipped.
                            if (paragraph != null && paragraph.Descendants<LastRenderedPageBreak>().Any())
                            {
                                // The key "目录" is also the value shown through the {key}
                                // placeholder when the check fails.
                                values["目录"] = true;
                            }
                            else if (paragraph != null && !paragraph.Descendants<LastRenderedPageBreak>().Any())
                            {
                                // 获取该节的节属性
                                JObject prs = GetPrs.GetSectionProperties(ref doc, "摘要", 1, new List<string>() { "type_val" }, Common.MatchMode.Text);
                                // 下一节的节属性
                                List<SectionProperties> sectionProperties = new List<SectionProperties>();
                                // Each heading is mapped to the SectionProperties of the section
                                // it lies in. A section reached twice means both headings share
                                // one section.
                                foreach (var para in paras)
                                {
                                    //查找所属的节
                                    SectionProperties sectionProperty = Common.GetSectionProperties(ref doc, para.Key, int.Parse(para.Value.ToString()), Common.MatchMode.Regex);
                                    // A heading that is not found is skipped without affecting the
                                    // outcome.
                                    if (sectionProperty != null)
                                    {

                                        //这个节存在
                                        if (sectionProperties.Contains(sectionProperty))
                                        {
                                            // Writes a flag into prs, the object returned by
                                            // GetSectionProperties. Its mere presence later blocks
                                            // the pass. For example, if both headings resolve to
                                            // the same section, the second lookup finds it already
                                            // in the list, sets the flag, and "目录" is never
                                            // written.
                                            prs["result"] = false;
                                            
                                        }
                                        // Added whether or not it was already present, so the
                                        // check above looks only at the headings that came earlier
                                        // in paras.
                                        sectionProperties.Add(sectionProperty);//确保每个节只出现一次
                                    }
                                }
                                // Passes only when the following section has no type value and no
                                // shared section was found. A section with any explicit type value
                                // fails here.
                                if (prs["type_val"] == null && prs["result"] == null)
                                {
                                    // This is the only place the key is set on the section-based
                                    // path.
                                    values["目录"] = true;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        p.setDescription("Word.docx中“目录”应设置从新的页面开始");
                        p.setSolution("");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet("当前“{key}”未从新的页面开始");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点8.1异常" + e.Message); }

                    //评分点8.2
                    try
                    {
                        // The abstract heading and the first-chapter heading, both taken at their
                        // last match.
                        JObject paras = new JObject()
                        {
                            { "摘要", -1},
                            { "绪论", -1},
                        };
                        ScorePoint p = new ScorePoint("8.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // The last match is used because the abstract heading text can also
                            // occur earlier, for instance in the table of contents.
                            Paragraph paragraph = Common.GetParagraph(ref doc, "摘要", -1, Common.MatchMode.Text);//用于处理可能存在多个匹配的段落，所以要传入一个-1参数获取最后一个匹配的段落
                            if (paragraph != null && paragraph.Descendants<LastRenderedPageBreak>().Any())
                            {
                                values["摘要"] = true;
                            }
                            else if (paragraph != null && !paragraph.Descendants<LastRenderedPageBreak>().Any())
                            {
                                // 获取该节的节属性
                                JObject prs = GetPrs.GetSectionProperties(ref doc, "绪论", 1, new List<string>() { "type_val" }, Common.MatchMode.Text);
                                // 下一节的节属性
                                List<SectionProperties> sectionProperties = new List<SectionProperties>();
                                // Unlike 8.1, these lookups use Text mode, since both keys are
                                // plain text.
                                foreach (var para in paras)
                                {
                                    SectionProperties sectionProperty = Common.GetSectionProperties(ref doc, para.Key, int.Parse(para.Value.ToString()), Common.MatchMode.Text);
                                    if (sectionProperty != null)
                                    {
                                        // The same shared-section test as in 8.1: a repeated
                                        // section sets the result flag in prs.
                                        if (sectionProperties.Contains(sectionProperty))
                                        {
                                            prs["result"] = false;
                                        }
                                        sectionProperties.Add(sectionProperty);
                                    }
                                }
                                // The type_val checked here belongs to the section found from the
                                // first match of the first-chapter heading, while the loop above
                                // used the last matches.
                                if (prs["type_val"] == null && prs["result"] == null)
                                {
                                    values["摘要"] = true;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        p.setDescription("Word.docx中“摘要”应设置从新的页面开始");
                        p.setSolution("");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet("当前“{key}”未从新的页面开始");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点8.2异常" + e.Message); }

                    //评分点8.3
                    try
                    {
                        // 设置查询参数，构建JSON对象
                        JObject paras = new JObject()
                        {
                            { "绪论", -1},
                            { "家族企业的概述", -1},
                            { "家族企业的发展现状", -1},
                            { "家族企业的先天优势", -1},
                            { "家族企业的内在弊端", -1},
                            { "家族企业可持续发展的策略", -1},
                            { "总结", -1},
                        };
                        // Point 8.3 passes the seven chapter headings, each at its last match, to
                        // CheckIsParagraphsInDifferentSection and compares the outcome with the
                        // answer document.
                        ScorePoint p = new ScorePoint("8.3", CheckPrs.CheckIsParagraphsInDifferentSection(ref user_doc, ref answer_doc, paras, match_mode: Common.MatchMode.Text, mode: CheckPrs.Mode.EQUAL));
                        p.setDescription("Word.docx中每章标题应设置从新的页面开始");
                        p.setSolution("");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet("当前“{key}”未从新的页面开始");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点8.3异常" + e.Message); }

                    //评分点8.4
                    try
                    {
                        // The reference-list and acknowledgement headings, both at their last
                        // match.
                        JObject paras = new JObject()
                        {
                            { "参考文献", -1},
                            { "致谢", -1},
                        };
                        // Point 8.4 applies the 8.1 pattern to the reference-list heading. A
                        // rendered page break in its paragraph passes directly; otherwise it must
                        // not share a section with the acknowledgements, and the acknowledgements'
                        // section must have no type value.
                        ScorePoint p = new ScorePoint("8.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // 获取最后一个匹配的段落
                            Paragraph paragraph = Common.GetParagraph(ref doc, "参考文献", -1, Common.MatchMode.Text);
                            // The page-break test reads the last matching paragraph, the same one
                            // the loop below resolves for this key.
                            if (paragraph != null && paragraph.Descendants<LastRenderedPageBreak>().Any())
                            {
                                values["参考文献"] = true;
                            }
                            else if (paragraph != null && !paragraph.Descendants<LastRenderedPageBreak>().Any())
                            {
                                // 获取该节的节属性
                                JObject prs = GetPrs.GetSectionProperties(ref doc, "致谢", 1, new List<string>() { "type_val" }, Common.MatchMode.Text);
                                // 下一节的节属性
                                List<SectionProperties> sectionProperties = new List<SectionProperties>();
                                // Both lookups parse their occurrence value from the JToken's
                                // text, so -1 here is the integer -1.
                                foreach (var para in paras)
                                {
                                    SectionProperties sectionProperty = Common.GetSectionProperties(ref doc, para.Key, int.Parse(para.Value.ToString()), Common.MatchMode.Text);
                                    if (sectionProperty != null)
                                    {
                                        if (sectionProperties.Contains(sectionProperty))
                                        {
                                            prs["result"] = false;
                                        }
                                        sectionProperties.Add(sectionProperty);
                                    }
                                }
                                // The same pass condition as the earlier section-based checks: no
                                // section type value and no shared section.
                                if (prs["type_val"] == null && prs["result"] == null)
                                {
                                    values["参考文献"] = true;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        p.setDescription("Word.docx中“参考文献”应设置从新的页面开始");
                        p.setSolution("");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet("当前“{key}”未从新的页面开始");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点8.4异常" + e.Message); }

                    //评分点8.5
                    try
                    {
                        // The same two headings as 8.4, because the acknowledgements must also be
                        // in a section apart from the reference list.
                        JObject paras = new JObject()
                        {
                            { "参考文献", -1},
                            { "致谢", -1},
                        };
                        // Point 8.5 checks the acknowledgements heading. With nothing after it,
                        // the section type is read from the last section of the document instead
                        // of from a following heading's section.
                        ScorePoint p = new ScorePoint("8.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // 获取最后一个匹配的段落
                            Paragraph paragraph = Common.GetParagraph(ref doc, "致谢", -1, Common.MatchMode.Text);
                            // As in the points above, a rendered page break inside the heading
                            // paragraph passes on its own.
                            if (paragraph != null && paragraph.Descendants<LastRenderedPageBreak>().Any())
                            {
                                values["致谢"] = true;
                            }
                            else if (paragraph != null && !paragraph.Descendants<LastRenderedPageBreak>().Any())
                            {
                                // 获取最后一节的节属性
                                JObject prs = GetPrs.GetSectionProperties(ref doc, -1, new List<string>() { "type_val" });
                                // 下一节的节属性
                                List<SectionProperties> sectionProperties = new List<SectionProperties>();
                                // The shared-section test pairs the acknowledgements with the
                                // reference list, so both lying in one section blocks the pass.
                                foreach (var para in paras)
                                {
                                    SectionProperties sectionProperty = Common.GetSectionProperties(ref doc, para.Key, int.Parse(para.Value.ToString()), Common.MatchMode.Text);
                                    if (sectionProperty != null)
                                    {
                                        if (sectionProperties.Contains(sectionProperty))
                                        {
                                            prs["result"] = false;
                                        }
                                        sectionProperties.Add(sectionProperty);
                                    }
                                }
                                // The type_val tested here comes from the final section of the
                                // document.
                                if (prs["type_val"] == null && prs["result"] == null)
                                {
                                    values["致谢"] = true;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        p.setDescription("Word.docx中“致谢”应设置从新的页面开始");
                        p.setSolution("");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet("当前“{key}”未从新的页面开始");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点8.5异常" + e.Message); }

                    //评分点9.1
                    try
                    {
                        // Point 9.1's delegate counts every SectionProperties element in the main
                        // document, including any inside paragraph properties and the body's final
                        // one.
                        ScorePoint p = new ScorePoint("9.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            List<SectionProperties> sectionProperties = doc.MainDocumentPart.Document.Descendants<SectionProperties>().ToList();
                            // More than 4 means at least 5 section property elements. For example,
                            // 4 elements leave values empty and the point fails.
                            if (sectionProperties.Count() > 4)
                            {
                                values.Add("sectPr_cnt", true);
                            }
                        }, CheckPrs.Mode.EQUAL));
                        p.setDescription("Word.docx中应存在分节符");
                        p.setSolution("");
                        p.setTotalScore(2);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet("当前分节符设置错误");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点9.1异常" + e.Message); }

                    //评分点9.2
                    try
                    {
                        // Point 9.2's delegate records the text of each non-empty endnote as a
                        // key, so endnote texts in the user document can be matched against those
                        // in the answer document.
                        ScorePoint p = new ScorePoint("9.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            EndnotesPart endnote = doc.MainDocumentPart.EndnotesPart;
                            // Without an endnotes part, values stays empty.
                            if (endnote != null && endnote.Endnotes != null)
                            {
                                // Only direct Endnote children are visited, each one on its own.
                                foreach (Endnote element in endnote.Endnotes.Elements<Endnote>())
                                {
                                    //舍弃内容为空或者全为空格的尾注
                                    if (element.InnerText != "" && element.InnerText != " ")
                                    {
                                        // Only unstyled runs that have non-empty text and a Text
                                        // child are kept. A run carrying a run style, which 9.3
                                        // reads as the reference mark, is left out of the note
                                        // body.
                                        IEnumerable<Run> runs = element.Descendants<Run>().Where(r => r.InnerText.Length > 0 && !r.Descendants<RunStyle>().Any() && r.Elements<Text>().Any());

                                        string value = "";
                                        foreach (Run run in runs)
                                        {
                                            value += run.InnerText;
                                        }
                                        // Any "[]" left in the joined text is removed before it
                                        // becomes the key. Two endnotes with the same resulting
                                        // text map to the same key and count once.
                                        values[value.Replace("[]", "")] = true;
                                    }



                                }
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            // This point sets its properties through an object initializer instead
                            // of the setter calls used elsewhere. No solution text is assigned
                            // here.
                            Description = "“Word.docx”中，文档中所有脚注应转换为尾注",
                            TotalScore = 2,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前尾注“{key}”设置错误"
                        };
                        // From here on, the same record, score and message steps as every other
                        // point.
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点9.2异常!(" + e.Message + ")"); }

                    //评分点9.3
                    try
                    {
                        // Point 9.3's delegate combines the endnote number format of the last
                        // section with the visible mark text of each endnote, numbered from 1.
                        ScorePoint p = new ScorePoint("9.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Assigning to the ref parameter replaces the caller's values object
                            // with the one returned by GetSectionProperties. The numbered entries
                            // below are added to that new object.
                            values = GetPrs.GetSectionProperties(ref doc, -1, new List<string>() { "endnotePr_numFmt_val" });
                            // The counter advances only for kept endnotes, so keys run 1, 2, 3
                            // with no gaps. For example, a separator endnote with empty text is
                            // skipped and does not use up a number.
                            int c = 1;
                            EndnotesPart endnote = doc.MainDocumentPart.EndnotesPart;
                            if (endnote != null && endnote.Endnotes != null)
                            {
                                foreach (Endnote element in endnote.Endnotes.Elements<Endnote>())
                                {
                                    //舍弃内容为空或者全为空格的尾注
                                    if (element.InnerText != "" && element.InnerText != " ")
                                    {
                                        // The filter is the opposite of 9.2's: only runs carrying
                                        // a run style are kept, which picks out the styled mark
                                        // text.
                                        IEnumerable<Run> runs = element.Descendants<Run>().Where(r => r.InnerText.Length > 0 && r.Descendants<RunStyle>().Any());

                                        string value = "";
                                        foreach (Run run in runs)
                                        {
                                            value += run.InnerText;
                                        }
                                        // Add rather than the indexer, so a numeric key that
                                        // already exists in the returned object would throw and
                                        // send this point to the catch.
                                        values.Add(c.ToString(), value);
                                        c++;
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        p.setDescription("Word.docx中尾注的编号格式应为[1],[2],[3]…");
                        p.setSolution("");
                        p.setTotalScore(1);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet("当前尾注编号格式设置错误");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点9.3异常" + e.Message); }

                    //评分点10.1
                    try
                    {
                        // Point 10.1 compares the page number format and starting number of the
                        // section holding the first table-of-contents heading, found by regex,
                        // with the answer document.
                        ScorePoint p = new ScorePoint("10.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, @"目\s*录", 1, new List<string>() { "pgNumType_fmt", "pgNumType_start" }, Common.MatchMode.Regex));
                        p.setDescription("Word.docx中目录页的页码应使用罗马数字Ⅰ,Ⅱ,Ⅲ…格式，且页码从1开始");
                        p.setSolution("");
                        p.setTotalScore(1);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet("当前目录页页码格式未使用罗马数字Ⅰ,Ⅱ,Ⅲ…格式，且页码从1开始");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点10.1异常" + e.Message); }

                    //评分点10.2
                    try
                    {
                        // Point 10.2 does the same for the section holding the last abstract
                        // heading, found by plain text.
                        ScorePoint p = new ScorePoint("10.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "摘要", -1, new List<string>() { "pgNumType_fmt", "pgNumType_start" }, Common.MatchMode.Text));
                        p.setDescription("Word.docx中从摘要所在页开始的页码应使用1,2,3…格式，且页码从1开始");
                        p.setSolution("");
                        p.setTotalScore(1);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet("当前从摘要所在页开始的页码未使用1,2,3…格式，且页码从1开始");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点10.2异常" + e.Message); }

                    //评分点10.3
                    try
                    {
                        // Point 10.3 reads the default footer of the last section and compares its
                        // field codes and alignment with the answer document.
                        ScorePoint p = new ScorePoint("10.3", CheckPrs.CheckFooterProperties(ref user_doc, ref answer_doc, -1, "default", new List<string>() { "all_field_codes", "jc_val" }, mode: CheckPrs.Mode.EQUAL));
                        p.setDescription("Word.docx中所有页码应位于页面底部中部位置");
                        p.setSolution("");
                        p.setTotalScore(1);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet("当前论文所有页码没有位于页面底部中部位置");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点10.3异常" + e.Message); }

                    //评分点11.1
                    try
                    {
                        // Each key locates a paragraph, always at its last match, whose section's
                        // default header is read in the delegate below.
                        JObject paras = new JObject()
                        {
                            { "绪论", -1},
                            { "家族企业的概述", -1},
                            { "家族企业一直作为一种普遍企业组织形式", -1},
                            { "家族企业的先天优势", -1},
                            { "家族企业的内在弊端", -1},
                            { "家族企业可持续发展的策略", -1},
                            { "总结", -1},
                        };
                        // Point 11.1's delegate stores the whole header property object under each
                        // key, so field codes and alignment are compared section by section.
                        ScorePoint p = new ScorePoint("11.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            JObject headerProperties = new JObject();
                            foreach (var para in paras)
                            {
                                // The occurrence value is parsed from the JToken's text, giving
                                // -1, which selects the last matching paragraph for every key.
                                headerProperties = GetPrs.GetHeaderProperties(ref doc, para.Key, int.Parse(para.Value.ToString()), "default", new List<string>() { "all_field_codes", "jc_val" });
                                // A header whose field codes contain the STYLEREF text is reduced
                                // to exactly that text. Extra codes in the same header then no
                                // longer affect the comparison, while a header without it keeps
                                // its full field code string.
                                if (headerProperties["all_field_codes"] != null && headerProperties["all_field_codes"].ToString().Contains("{STYLEREF标题1}"))
                                {
                                    headerProperties["all_field_codes"] = "{STYLEREF标题1}";
                                }
                                // Keys are distinct, so Add cannot collide. Each value is a nested
                                // JObject, not a boolean.
                                values.Add(para.Key, headerProperties);
                            }
                        }, CheckPrs.Mode.EQUAL));
                        p.setDescription("Word.docx中（第1章-第7章）应添加页眉，页眉内容可以自动引用页面所在章的标题和编号且居中显示");
                        p.setSolution("");
                        p.setTotalScore(2);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet("当前正文页眉设置错误");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点11.1异常" + e.Message); }

                    //评分点12.1
                    try
                    {
                        // Point 12.1's delegate checks for the first paragraph matching the text
                        // TOC, and a match is enough to set the result.
                        ScorePoint p = new ScorePoint("12.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // 获取第1个段落
                            Paragraph paragraph = Common.GetParagraph(ref doc, "TOC", 1, Common.MatchMode.Text);
                            // Only presence is tested, and nothing else about the paragraph is
                            // read.
                            if (paragraph != null)
                            {
                                values["result"] = true;
                            }
                        }, CheckPrs.Mode.EQUAL));
                        p.setDescription("Word.docx中应存在目录");
                        p.setSolution("");
                        p.setTotalScore(1);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet("当前未正确插入目录");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点12.1异常" + e.Message); }

                    //评分点12.2
                    try
                    {
                        JObject paras = new JObject()
                        {
                            { "摘要", -1},
                            { "参考文献", -1},
                            { "致谢", -1},
                        };

                        // Point 12.2 compares the outline level of the last abstract,
                        // reference-list and acknowledgement headings with the answer document.
                        ScorePoint p = new ScorePoint("12.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "outlineLvl_val" }, match_mode: Common.MatchMode.Text, mode: CheckPrs.Mode.EQUAL));
                        p.setDescription("Word.docx目录中应存在“摘要”、“参考文献”和“致谢”，其级别与“标题1”相同");
                        p.setSolution("");
                        p.setTotalScore(1);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet("当前“{key}”与样式“标题1”的级别不相同");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点12.2异常" + e.Message); }
                    // Closed only on the path where it was opened, after the final point.
                    Common.Close(ref answer_doc);

                }
                // Runs whether or not the answer document opened, as long as the user document
                // did.
                Common.Close(ref user_doc);
            }
            // The data, OpenDocErrors and WrongInfo keys appear only when their arrays are
            // non-empty, so callers must treat each of them as optional.
            if (data.Any())
                result.Add("data", data);
            if (openDocErrors.Any())
                result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                result.Add("WrongInfo", wrongInfo);
            // The number of points recorded, not the number attempted. With every point successful
            // it is 31, and it is 29 when the source document could not be opened.
            result.Add("Count", data.Count);
            // Added as a double. With all declared totals earned it reaches 30.
            result.Add("Score", totalScore);
            // A fixed value, present in every result.
            result.Add("Style", "Table");
            // The same JObject held in the result field is returned, not a copy.
            return result;
        }
    }
}
