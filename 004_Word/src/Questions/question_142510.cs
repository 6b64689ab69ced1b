/*
 * Grades one Word exercise. It opens the candidate's document and an answer document and runs 22
 * independent score points. The checks cover a custom heading style, a table of contents, a table
 * header row, a pie chart, headers, a watermark and the contents of the table of contents. Each
 * point builds a ScorePoint from a CheckPrs comparison and sets its description, maximum score,
 * marking mode and wrong-answer template. Its result is then merged into the shared data array,
 * the running total and the wrong-info list. After both documents are closed, Check assembles
 * these accumulators into a single JObject for the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using D = DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Word.Utils;
namespace Word.Questions
{
    /// <summary>
    /// One grading unit for a single exercise: the public surface is Availability plus Check, and
    /// all state lives in instance fields that Check fills in as it goes.
    /// </summary>
    class question_142510
    {
        //分值统计
        private double totalScore;

        #region 定义变量

        /// <summary>
        /// Output object that Check returns; keys are added only at the end of Check, after every
        /// score point has run.
        /// </summary>
        private JObject result = new JObject();
        /// <summary>
        /// One entry per score point that got as far as data.Add; its length becomes the "Count"
        /// value in the result.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Passed by ref to Common.Open so that any failure to open a document is recorded here and
        /// reported under "OpenDocErrors".
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects both the per-point wrong-answer messages and the text of any exception a score
        /// point throws. Nothing clears this list or the arrays above, so entries from every Check
        /// call on the same instance pile up together.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// The user and answer files share the name "Word.docx"; they are told apart only by the
        /// folder path passed into Check for each.
        /// </summary>
        private const string user_file = "Word.docx";
        private const string source_file = "Word_素材.docx";
        private const string answer_file = "Word.docx";
        /// <summary>
        /// Document handles are filled by Common.Open through ref and released by Common.Close;
        /// source_doc is declared alongside them.
        /// </summary>
        private WordprocessingDocument user_doc = null;
        private WordprocessingDocument source_doc = null;
        private WordprocessingDocument answer_doc = null;

        #endregion

        /// <summary>
        /// Constant readiness probe; it does not inspect any file.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs every score point against the user and answer documents and returns the merged JSON
        /// result. The answer file is opened only after the user file opens, and every check runs
        /// only when both are open. If either open fails, the result carries just the open errors,
        /// "Count" 0 and "Score" 0.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            #region 打开文档

            //打开文档
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {
                // Nested inside the user-file branch, so a missing user file skips the answer file
                // entirely and leaves answer_doc null.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
            #endregion
                    #region 评分点1.1 - 
                    // Each score point has its own try/catch. An exception in one point records
                    // "评分点x.y异常" plus the message in wrongInfo and grading continues with the next
                    // point. A point that throws before data.Add adds nothing to data or to the
                    // total.
                    try
                    {
                        // Only the user path is checked here; the answer document plays no part in
                        // this point, which is worth 0.5.
                        ScorePoint score = new ScorePoint("1.1", CheckPrs.CheckFileExists(user_file_path, user_file));
                        score.setDescription("应将“Word素材.docx”另存为“Word.docx”");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        score.setWrongInfoTemplet("当前未存在文档“Word.docx”");
                        //合并
                        data.Add(score.getResult());
                        // Total score is accumulated after the point's result is stored in data.
                        // Across the 22 points the setTotalScore values add up to 30 (0.5 + 1.5 +
                        // 1 + 1 + 1 + 1.5 + 1.5 + 1.5 + 2.5 + 1.5 + 1.5 + 1.5 + 1.5 + 1.5 + 1 + 1
                        // + 1 + 1.5 + 1.5 + 1.5 + 1.5 + 1.5).
                        totalScore += score.getUserScore();
                        foreach (string item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.1异常" + e.Message);
                    }
                    #endregion
                    #region 评分点2.1 - 
                    try
                    {
                        // CheckCustomProperties is handed both documents plus a lambda that
                        // receives one document and a values object by ref. The lambda fills
                        // values with whatever properties this point compares, and the comparison
                        // mode is EQUAL.
                        ScorePoint score = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Both style names are looked up so the check still finds the style
                            // when the candidate has already renamed "样式1" to "报告标题1", which point
                            // 3.5 asks for.
                            Style style1 = Common.GetStyleByName(ref doc, "样式1");
                            Style style2 = Common.GetStyleByName(ref doc, "报告标题1");
                            // "样式1" wins when present. "报告标题1" is read only when "样式1" is absent.
                            // If neither exists, values is left as the lambda received it.
                            if (style1 != null)
                            {
                                // Paragraph spacing before and after plus bold are read together,
                                // so all three must match for this 1.5-point item.
                                values = GetPrs.GetStyleProperties(ref doc, "样式1", new List<string> { "spacing_before", "spacing_after", "b_val" });
                            }
                            else if (style1 == null && style2 != null)
                            {
                                values = GetPrs.GetStyleProperties(ref doc, "报告标题1", new List<string> { "spacing_before", "spacing_after", "b_val" });
                            }
                        }, CheckPrs.Mode.EQUAL));
                        score.setDescription("Word.docx中，含有红色标记的标题应将其段落格式赋予到本文档样式库中的“样式1”");
                        score.setSolution("");
                        score.setTotalScore(1.5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前未将红色标题的段落格式赋予到本文档样式库中的“样式1”");
                        //合并
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点3.1 - 
                    try
                    {
                        // Same style-fallback pattern as 2.1, but only the colour value is
                        // compared.
                        ScorePoint score = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            Style style1 = Common.GetStyleByName(ref doc, "样式1");
                            Style style2 = Common.GetStyleByName(ref doc, "报告标题1");
                            if (style1 != null)
                            {
                                values = GetPrs.GetStyleProperties(ref doc, "样式1", new List<string> { "color_val" });
                            }
                            else if (style1 == null && style2 != null)
                            {
                                values = GetPrs.GetStyleProperties(ref doc, "报告标题1", new List<string> { "color_val" });
                            }
                        }, CheckPrs.Mode.EQUAL));
                        score.setDescription("Word.docx中，样式1的字体颜色应为黑色");
                        score.setSolution("");
                        score.setTotalScore(1);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前样式“报告标题1”{key}设置错误");
                        //合并
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点3.2 - 
                    try
                    {
                        // Same fallback again, comparing only the East Asian font slot of the
                        // style's run fonts.
                        ScorePoint score = new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            Style style1 = Common.GetStyleByName(ref doc, "样式1");
                            Style style2 = Common.GetStyleByName(ref doc, "报告标题1");
                            if (style1 != null)
                            {
                                values = GetPrs.GetStyleProperties(ref doc, "样式1", new List<string> { "rFonts_eastAsia" });
                            }
                            else if (style1 == null && style2 != null)
                            {
                                values = GetPrs.GetStyleProperties(ref doc, "报告标题1", new List<string> { "rFonts_eastAsia" });
                            }
                        }, CheckPrs.Mode.EQUAL));
                        score.setDescription("Word.docx中，样式1的字体应为黑体");
                        score.setSolution("");
                        score.setTotalScore(1);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前样式“报告标题1”{key}设置错误");
                        //合并
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点3.3 - 
                    try
                    {
                        // Same fallback, comparing only the style's font size value.
                        ScorePoint score = new ScorePoint("3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            Style style1 = Common.GetStyleByName(ref doc, "样式1");
                            Style style2 = Common.GetStyleByName(ref doc, "报告标题1");
                            if (style1 != null)
                            {
                                values = GetPrs.GetStyleProperties(ref doc, "样式1", new List<string> { "sz_val" });
                            }
                            else if (style1 == null && style2 != null)
                            {
                                values = GetPrs.GetStyleProperties(ref doc, "报告标题1", new List<string> { "sz_val" });
                            }
                        }, CheckPrs.Mode.EQUAL));
                        score.setDescription("Word.docx中，样式1的字号应为三号");
                        score.setSolution("");
                        score.setTotalScore(1);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前样式“报告标题1”{key}设置错误");
                        //合并
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点3.4 - 
                    try
                    {
                        // Same fallback, reading the three bottom-border attributes of the style's
                        // paragraph border: line type, colour and size.
                        ScorePoint score = new ScorePoint("3.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            Style style1 = Common.GetStyleByName(ref doc, "样式1");
                            Style style2 = Common.GetStyleByName(ref doc, "报告标题1");
                            if (style1 != null)
                            {
                                values = GetPrs.GetStyleProperties(ref doc, "样式1", new List<string> { "pBdr_bottom_val", "pBdr_bottom_color", "pBdr_bottom_sz" });
                            }
                            else if (style1 == null && style2 != null)
                            {
                                values = GetPrs.GetStyleProperties(ref doc, "报告标题1", new List<string> { "pBdr_bottom_val", "pBdr_bottom_color", "pBdr_bottom_sz" });
                            }
                        }, CheckPrs.Mode.EQUAL));
                        score.setDescription("Word.docx中，应为样式1添加0.5磅的黑色、单线条下划线边框且应用于段落");
                        score.setSolution("");
                        score.setTotalScore(1.5);
                        // The show-all mode is used here so that every one of the three border
                        // attributes that differs can be reported, not just the first.
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        score.setWrongInfoTemplet("当前样式“报告标题1”{key}设置错误");
                        //合并
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点3.5 - 
                    try
                    {
                        // Unlike points 2.1 to 3.4, this looks the style up only by its final name
                        // "报告标题1" and compares its name value. The boolean argument is passed as
                        // true.
                        ScorePoint score = new ScorePoint("3.5", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "报告标题1",
                            new List<string> { "name_val" },
                            true, CheckPrs.Mode.EQUAL));
                        score.setDescription("Word.docx中，应将“样式1”的名称修改为“报告标题1”");
                        score.setSolution("");
                        score.setTotalScore(1.5);//总分
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前样式名称设置错误");
                        //合并
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.5异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点4.1 - 
                    try
                    {
                        //需要应用“报告标题1”样式的段落
                        JObject require_paragraphs = new JObject();
                        {
                            // Each key is the text of a heading paragraph that must carry the
                            // "报告标题1" style, matched by text through MatchMode.Text. JObject.Add
                            // throws on a repeated key, so each heading text can be listed only
                            // once.
                            require_paragraphs.Add("致我们的股东", -1);
                            require_paragraphs.Add("财务概要", -1);
                            // This entry carries -2 where the other headings carry -1; the value
                            // is passed through unchanged to CheckParagraphsStyleProperties.
                            require_paragraphs.Add("财务报表", -2);
                            require_paragraphs.Add("财务报表附注", -1);
                            require_paragraphs.Add("独立审计报告", -1);
                            require_paragraphs.Add("联系信息", -1);
                            require_paragraphs.Add("公司信息", -1);
                        }
                        // Compares the style name applied to each listed heading paragraph between
                        // the two documents. The template's {key} placeholder names the heading in
                        // the message.
                        ScorePoint score = new ScorePoint("4.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, require_paragraphs,
                            new List<string> { "name_val" },
                            Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        score.setDescription("Word.docx中，将文档中所有红色标记的标题段落应用“报告标题1”样式");
                        score.setSolution("");
                        score.setTotalScore(1.5);//总分
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前标题“{key}”未应用“报告标题1”样式");
                        //合并
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点5.1
                    try
                    {
                        // Scores two facts about the table of contents: that a TOC field sits in
                        // the right place, and that its entries carry page references. The 2.5
                        // points are split across the "field_codes" and "page" keys.
                        ScorePoint score = new ScorePoint("5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            #region
                            // Three anchor paragraphs located by their text: the cover title, the
                            // first report heading and a later body heading.
                            Paragraph pap_year = Common.GetParagraph(ref doc, "年度报告");
                            Paragraph pap_toc = Common.GetParagraph(ref doc, "致我们的股东");
                            Paragraph pap_title = Common.GetParagraph(ref doc, "战略要点");
                            // The TOC is looked for only when all three anchors exist in the order
                            // cover, first heading, body heading. Otherwise values stays as
                            // received and both keys are missing.
                            if (pap_year != null && pap_toc != null && pap_title != null
                                && pap_year.IsBefore(pap_toc) && pap_toc.IsBefore(pap_title))
                            {
                                // values is replaced with the field-code data found around the
                                // "致我们的股东" paragraph, so anything the lambda received is
                                // discarded.
                                values = GetPrs.GetCatalogFieldCodes(ref doc, "致我们的股东");
                                // The raw field-code string is collapsed to a simple true when it
                                // contains "TOC", so both documents compare on a boolean rather
                                // than on the exact switches.
                                if (values["field_codes"] != null && values["field_codes"].ToString().Contains("TOC"))
                                {
                                    values["field_codes"] = true;
                                }
                                // Only the first hyperlink directly inside the anchor paragraph is
                                // inspected. "page" is set only when that hyperlink's text
                                // contains "PAGEREF", the field Word uses for page numbers in TOC
                                // entries.
                                Hyperlink hyperlink = pap_toc.Elements<Hyperlink>().FirstOrDefault();
                                if (hyperlink != null && hyperlink.InnerText.Length > 0 &&
                                    hyperlink.InnerText.ToString().Contains("PAGEREF"))
                                {
                                    values.Add("page", true);
                                }
                            }
                            #endregion
                        }, CheckPrs.Mode.EQUAL));
                        score.setDescription("Word.docx中，第1页与第2页之间应插入文档目录，要求包含页码");
                        score.setSolution("");
                        score.setTotalScore(2.5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // The wrong-info template here is an object keyed by property name, so a
                        // missing TOC and missing page numbers each get their own message.
                        score.setWrongInfoTemplet(new JObject() { { "field_codes", "当前未在空白页插入目录" }, { "page", "当前目录未包含页码" } } );
                        //合并
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点5.2
                    try
                    {
                        // Checks which headings the TOC is built from by looking at its field-code
                        // switches rather than at the rendered entries.
                        ScorePoint score = new ScorePoint("5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            #region
                            // The lookup is anchored on the text "TOC" instead of a heading
                            // paragraph. When no field code is found, the early return leaves that
                            // key null in the compared data.
                            values = GetPrs.GetCatalogFieldCodes(ref doc, "TOC");
                            if (values["field_codes"] == null)
                            {
                                return;
                            }
                            //通过域代码判断目录是否仅包含“报告标题1”样式
                            if (values["field_codes"].ToString().Contains("TOC")
                                && (values["field_codes"].ToString().Contains("1-1")
                                || values["field_codes"].ToString().Contains("报告标题1")))
                            {
                                // True when the code is a TOC field that either limits outline
                                // levels to "1-1" or names the "报告标题1" style. For example, TOC \o
                                // "1-1" passes through the "1-1" test and TOC \t "报告标题1,1" passes
                                // through the style-name test.
                                values["field_codes"] = true;
                            }
                            #endregion
                        }, CheckPrs.Mode.EQUAL));
                        score.setDescription("Word.docx中，目录页应仅包含“报告标题1”样式所示的标题文字");
                        score.setSolution("");
                        score.setTotalScore(1.5);//总分
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前目录未设置为包含“报告标题1”样式级别的目录");
                        //合并
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点5.3
                    try
                    {
                        // Finds the style applied to the paragraph that contains "目录" and compares
                        // its display name, not its id.
                        ScorePoint score = new ScorePoint("5.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            #region
                            // The first paragraph containing "目录" is used; if none exists, no
                            // "Style" key is added.
                            Paragraph p = Common.GetParagraph(ref doc, "目录");
                            if (p != null)
                            {
                                string style_id = "";
                                // The paragraph-level style id is read first as the default.
                                ParagraphProperties pp = p.ParagraphProperties;
                                if (pp != null && pp.ParagraphStyleId != null)
                                {
                                    style_id = pp.ParagraphStyleId.Val?.ToString();
                                }
                                // A run style on the first run containing "目录" overrides the
                                // paragraph style, so character-level styling of the title text
                                // counts as well.
                                Run r = p.Elements<Run>().Where(run => run.InnerText.ToString().Contains("目录")).FirstOrDefault();
                                if (r != null && r.Descendants<RunStyle>().Any())
                                {
                                    style_id = r.Descendants<RunStyle>().FirstOrDefault().Val?.ToString();
                                }
                                // An empty id means no style was found at either level, and the
                                // point ends with no "Style" key.
                                if (style_id != "")
                                {
                                    // The id is mapped back to the style definition so its name is
                                    // compared. For example, two documents can use different ids
                                    // for a style with the same name "目录标题".
                                    var style = Common.GetStyleById(ref doc, style_id);
                                    if (style != null && style.StyleName != null)
                                    {
                                        // Added only when the style exists and has a name element.
                                        values.Add("Style", style.StyleName.Val?.ToString());
                                    }
                                }
                            }
                            #endregion
                        }, CheckPrs.Mode.EQUAL));
                        score.setDescription("Word.docx中，将目录标题“目录”段落应用“目录标题”样式");
                        score.setSolution("");
                        score.setTotalScore(1.5);//总分
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前目录标题“目录”段落未应用“目录标题”样式");
                        //合并
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点6.1 - 
                    try
                    {
                        // Reads the repeat-header-row flag "tblHeader" from a table row chosen by
                        // the two arguments 1 and 1, in both documents.
                        ScorePoint score = new ScorePoint("6.1", CheckPrs.CheckTableRowProperties(ref user_doc, ref answer_doc, 1, 1,
                            new List<string> { "tblHeader" }, CheckPrs.Mode.EQUAL));
                        score.setDescription("Word.docx中，第5页“综合权益变动表”应重复标题行");
                        score.setSolution("");
                        score.setTotalScore(1.5);//总分
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前“综合权益变动表”未设置“重复标题行”");
                        //合并
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点7.1
                    try
                    {
                        // Reads the of-pie type of the chart selected by the argument 1. This
                        // distinguishes a pie-of-pie from a bar-of-pie variant, as the two
                        // wrong-info wordings suggest.
                        ScorePoint score = new ScorePoint("7.1", CheckPrs.CheckChartProperties(ref user_doc, ref answer_doc, 1, new List<string> { "ofPieChart_ofPieType_val" }));
                        score.setDescription("Word.docx中，“产品销售一览表”下应插入复合饼图");
                        score.setSolution("");
                        score.setTotalScore(1.5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前未插入“复合条饼图”");
                        //合并
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点7.2
                    try
                    {
                        // Same chart, reading the split position value that controls how many
                        // points go to the secondary plot.
                        ScorePoint score = new ScorePoint("7.2", CheckPrs.CheckChartProperties(ref user_doc, ref answer_doc, 1, new List<string> { "ofPieChart_splitPos_val" }));
                        score.setDescription("Word.docx中，复合饼图的第二绘图区中的值应为4");
                        score.setSolution("");
                        score.setTotalScore(1.5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前图表第二绘图区中的值设置错误");
                        //合并
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点7.3 - 
                    try
                    {
                        // The user-side script is left empty; only the comparison script below is
                        // passed, together with both documents and a null argument.
                        string getUserDataJson = "";//供用户取数的脚本
                        //取数脚本
                        string compareJson = "JObject drawing = GetPrs.GetDrawingProperties(ref doc, \"图表\", 1, new List<string> { \"extent_cx\" });"
                            + "if (drawing.HasValues){double drawing_width = Common.String2Double(drawing[\"extent_cx\"].ToString());"
                            + "JObject page = GetPrs.GetSectionProperties(ref doc, -1, new List<string> { \"pgSz_w\", \"pgMar_left\", \"pgMar_right\" });"
                            + "double pgSz_w = page[\"pgSz_w\"] != null ? Common.String2Double(page[\"pgSz_w\"].ToString()) : 0;"
                            + "double pgMar_left = page[\"pgMar_left\"] != null ? Common.String2Double(page[\"pgMar_left\"].ToString()) : 0;"
                            + "double pgMar_right = page[\"pgMar_right\"] != null ? Common.String2Double(page[\"pgMar_right\"].ToString()) : 0;"
                            + "values[\"result\"] = Math.Abs(drawing_width - (pgSz_w - pgMar_left - pgMar_right)) < 0.5;}";
                        // The script text reads the width of the first "图表" drawing and the page
                        // width and both margins of section -1; a missing page value counts as 0.
                        // It stores in values["result"] whether the drawing width is within 0.5 of
                        // page width minus margins. For example, page 12000 with margins 1500 and
                        // 1500 gives 9000, and a drawing of 9000.3 differs by 0.3, so the result
                        // is true. No key is written when the drawing is not found.
                        ScorePoint score = new ScorePoint("7.3", CheckPrs.CheckOpenXmlElementProperties(user_doc, answer_doc, getUserDataJson, compareJson, null, CheckPrs.Mode.EQUAL));
                        score.setDescription("Word.docx中，应将图表调整到与文档页面宽度相匹配");
                        score.setSolution("");
                        score.setTotalScore(1);//总分
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前图表宽度与页面宽度不匹配");
                        //合并
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点8.1 - 
                    try
                    {
                        ScorePoint score = new ScorePoint("8.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            #region
                            // The first page's default, first-page and even-page headers must all
                            // be absent or have empty text before the "header" flag is set.
                            Header h1 = Common.GetHeader(ref doc, "年度报告");
                            // Besides the default header looked up on the previous line, the
                            // first-page and even-page headers of the same page are fetched.
                            Header h2 = Common.GetHeader(ref doc, "年度报告", 1, "first");
                            Header h3 = Common.GetHeader(ref doc, "年度报告", 1, "even");
                            if ((h1 == null || h1.InnerText.ToString() == "") && (h2 == null || h2.InnerText.ToString() == "")
                                && (h3 == null || h3.InnerText.ToString() == ""))
                            {
                                // Set only when all three headers pass the empty-or-missing test.
                                // Any text in any of them leaves the key absent.
                                values["header"] = true;
                            }
                            #endregion
                        }, CheckPrs.Mode.EQUAL));
                        score.setDescription("Word.docx中，第1页不包含页眉");
                        score.setSolution("");
                        score.setTotalScore(1);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前文档第1页包含页眉");
                        //合并
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点8.2 - 
                    try
                    {
                        ScorePoint score = new ScorePoint("8.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            #region
                            // values becomes the text, including field codes, of the default
                            // header on the "目录" page; an empty object means no header data was
                            // found there.
                            values = GetPrs.GetHeaderProperties(ref doc, "目录", 1, "default", new List<string> { "text_with_field_codes" });
                            #endregion
                        }, CheckPrs.Mode.EQUAL));
                        score.setDescription("Word.docx中，目录页不包含页眉");
                        score.setSolution("");
                        score.setTotalScore(1);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The "no TOC page" message is set first and replaced only when user data
                        // was found. This works because the ScorePoint already holds its data when
                        // these setters run.
                        score.setWrongInfoTemplet("当前文档未存在目录页");
                        if (score.getUserData().HasValues)
                        {
                            score.setWrongInfoTemplet("当前文档目录页包含页眉");
                        }
                        //合并
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点8.3 - 
                    try
                    {
                        ScorePoint score = new ScorePoint("8.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            #region
                            // Header of the section containing the first report heading; the index
                            // -1 and "default" select which header is used.
                            Header h = Common.GetHeader(ref doc, "致我们的股东", -1, "default");
                            if (h != null)
                            {
                                MyOpenXmlElement theader = new MyOpenXmlElement(h);
                                // Alias, colour and theme colour are all read from the header's
                                // content control (sdt). Together they identify the built-in
                                // header style that was inserted, so each of the three must match.
                                values.Add("sdt", theader.Element("sdt").Element("alias").Value("val"));
                                values.Add("color", theader.Element("sdt").Element("color").Value("val"));
                                values.Add("themeColor", theader.Element("sdt").Element("color").Value("themeColor"));
                            }
                            #endregion
                        }, CheckPrs.Mode.EQUAL));
                        score.setDescription("Word.docx中，从文档第3页开始设置“母版型”页眉样式");
                        score.setSolution("");
                        score.setTotalScore(1.5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前正文页眉样式设置错误");
                        //合并
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点8.4 - 
                    try
                    {
                        ScorePoint score = new ScorePoint("8.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            #region
                            Header h = Common.GetHeader(ref doc, "致我们的股东", -1, "default");
                            if (h != null)
                            {
                                MyOpenXmlElement theader = new MyOpenXmlElement(h);
                                // Only the first header paragraph whose text contains "报告标题" is
                                // examined. Without one, values stays as received and the point
                                // compares no header text.
                                Paragraph p = h.Elements<Paragraph>().Where(para => para.InnerText.ToString().Contains("报告标题"))
                                    .FirstOrDefault();
                                if (p != null)
                                {
                                    // Fills values by ref with the paragraph's text including
                                    // field codes, so the automatic field that pulls in the
                                    // heading text is compared, not just the text it shows.
                                    Common.GetParagraphStyleProperties(ref doc, p, new List<string> { "text_with_field_codes" }, ref values);
                                }
                            }
                            #endregion
                        }, CheckPrs.Mode.EQUAL));
                        score.setDescription("Word.docx中，从文档第3页开始页眉区域左侧应自动填写该页中“报告标题1”样式所在的标题文字");
                        score.setSolution("");
                        score.setTotalScore(1.5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前正文页眉区域内容设置错误");
                        //合并
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.4异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点9.1 - 
                    try
                    {
                        ScorePoint score = new ScorePoint("9.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            #region
                            // Three places where the watermark must appear, as paragraph text or
                            // "TOC" mapped to the index argument passed on: the cover page, the
                            // TOC and the body starting at "致我们的股东". Dictionary.Add throws on
                            // duplicates, so each key appears once.
                            Dictionary<string, int> map = new Dictionary<string, int>();
                            {
                                map.Add("年度报告", 1);
                                map.Add("TOC", 1);
                                map.Add("致我们的股东", -1);
                            }
                            foreach (var item in map)
                            {
                                // Each key gets its own nested object holding the watermark
                                // shape's text path string, so a watermark missing from any one
                                // section changes that key's value.
                                values.Add(item.Key, GetPrs.GetHeaderOrFooterProperties(ref doc, item.Key, item.Value, "default", new List<string> { "textpath_string" }));
                            }
                            #endregion
                        }, CheckPrs.Mode.EQUAL));
                        score.setDescription("Word.docx中，应为文档添加文字水印“机密”");
                        score.setSolution("");
                        score.setTotalScore(1.5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前水印文字错误");
                        //合并
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点9.2 - 
                    try
                    {
                        ScorePoint score = new ScorePoint("9.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            #region
                            Dictionary<string, int> map = new Dictionary<string, int>();
                            {
                                map.Add("年度报告", 1);
                                map.Add("TOC", 1);
                                map.Add("致我们的股东", -1);
                            }
                            foreach (var item in map)
                            {
                                // Same three locations as 9.1, reading the watermark shape's
                                // rotation instead of its text.
                                values.Add(item.Key, GetPrs.GetHeaderOrFooterProperties(ref doc, item.Key, item.Value, "default", new List<string> { "shape_rotation" }));
                            }
                            #endregion
                        }, CheckPrs.Mode.EQUAL));
                        score.setDescription("Word.docx中，水印应为斜式版式");
                        score.setSolution("");
                        score.setTotalScore(1.5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前文字水印版式设置错误");
                        //合并
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点10.1 - 
                    try
                    {
                        // Paragraphs whose run text is compared, each keyed by text with the value
                        // 1. This covers the first and the last report heading listed in point
                        // 4.1.
                        JObject p_types = new JObject() {//段落类型
                                    { "致我们的股东", 1 },
                                    { "公司信息", 1 }
                                };
                        // Compares the run text of the listed paragraphs between user and answer
                        // documents, matched by text.
                        ScorePoint score = new ScorePoint("10.1", CheckPrs.CheckParagraphsRunText(ref user_doc, ref answer_doc, p_types,
                                Common.MatchMode.Text));
                        score.setDescription("Word.docx中，更新目录内容与页码");
                        score.setSolution("");
                        score.setTotalScore(1.5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前未更新目录");
                        //合并
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    // Only the answer document is closed inside the inner branch, because that is
                    // the only place it can have been opened.
                    Common.Close(ref answer_doc);
                }
                // The user document is closed after the answer document and only if it was opened.
                Common.Close(ref user_doc);
            }

            #region 结果输出

            //返回识别产生的json
            if (data.Any())
            {
                // "data", "OpenDocErrors" and "WrongInfo" are written only when non-empty, so
                // callers must treat each as optional.
                result.Add("data", data);
            }

            //返回打开文档产生的错误
            if (openDocErrors.Any())
            {
                result.Add("OpenDocErrors", openDocErrors);
            }

            //返回存在错误的评分点
            if (wrongInfo.Any())
            {
                result.Add("WrongInfo", wrongInfo);
            }
            // "Count" is the number of score points that got as far as data.Add: 22 when every
            // point ran, 0 when a document failed to open.
            result.Add("Count", data.Count);
            // "Score" is the sum of user scores from those points, starting at 0.
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            #endregion
            // The same result object is returned on every path, including when neither document
            // could be opened.
            return result;
        }
    }
}
