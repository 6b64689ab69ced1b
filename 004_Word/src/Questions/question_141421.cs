/*
 * Grades a Word exercise by checking up to four pairs of documents, the user's copy against an
 * answer copy, and builds a JSON report from the results. Check opens each pair with Common.Open,
 * user file first and answer file second, and runs that pair's score points only when both opened.
 * Each score point is a ScorePoint built from a CheckPrs comparison; its result, score and
 * wrong-info strings go into the shared data, totalScore and wrongInfo fields. An exception inside
 * one point is logged under that point's id, and the remaining points still run. After the four
 * pairs, Check copies the collected arrays and totals into result and returns it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Text.RegularExpressions;

namespace Word.Questions
{
    /// <summary>
    /// Keeps the report and every document handle in instance fields. Check appends to the report
    /// fields and never clears them, so the report holds everything added by every call made on one
    /// instance.
    /// </summary>
    class question_141421
    {

        /// <summary>
        /// Returns a fixed status string. Check does not read it.
        /// </summary>
        public string Availability()
        {
            // This is the only value the method can return.
            return "available";
        }

        /// <summary>
        /// Check fills this object once, after all four document pairs, with the keys data,
        /// OpenDocErrors, WrongInfo, Count, Score and Style.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// Holds one entry from ScorePoint.getResult for each score point that ran without
        /// throwing. Its length becomes the Count in the report.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Passed by ref to every Common.Open call so that any open failure for any of the eight
        /// files can be recorded in this one array.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects the wrong-info strings of every point together with the exception messages of
        /// points that threw, in the order the points ran.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Sum of getUserScore over the points that completed. The maximums set by setTotalScore
        /// add up to 30: 15 for Word2.docx, 5.2 for the table file, 6.8 for Word1.docx and 3 for
        /// the merge file.
        /// </summary>
        double totalScore = 0;
        /// <summary>
        /// Each user/answer pair uses the same file name. The name is looked up under the user
        /// folder or the answer folder, depending on which folder argument of Check goes with it in
        /// the Common.Open call.
        /// </summary>
        private const string user_file = "Word2.docx";
        private const string answer_file = "Word2.docx";
        private const string user_file_2 = "业务网点素材.docx";
        private const string source_file_2 = "业务网点素材.docx";
        private const string answer_file_2 = "业务网点素材.docx";
        private const string user_file_3 = "Word1.docx";
        private const string answer_file_3 = "Word1.docx";
        private const string user_file_4 = "通知.docx";
        private const string answer_file_4 = "通知.docx";
        /// <summary>
        /// Filled by Common.Open through a ref argument and released by Common.Close, which also
        /// takes it by ref. The CheckPrs and GetPrs helpers receive it by ref too.
        /// </summary>
        private WordprocessingDocument user_doc;
        private WordprocessingDocument answer_doc;
        private WordprocessingDocument user_doc_2;
        private WordprocessingDocument source_doc_2;
        private WordprocessingDocument answer_doc_2;
        private WordprocessingDocument user_doc_3;
        private WordprocessingDocument answer_doc_3;
        private WordprocessingDocument user_doc_4;
        private WordprocessingDocument answer_doc_4;
        /// <summary>
        /// Runs all four groups one after another. If a group fails to open, only that group is
        /// skipped: its points add nothing to data, Count is smaller, and the score cannot reach
        /// the full 30.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The user document is opened first. If it fails, the answer document is never opened,
            // and every Word2.docx point is skipped.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors))
            {
                // The answer document opens only after the user document has opened, so the
                // closing order later runs in reverse: answer first, then user.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors))
                {

                    // Each point sits in its own try block so that an exception thrown by one
                    // comparison cannot stop the points after it.
                    try
                    {
                        // The existence check takes the folder and the file name, not the open
                        // document. Because it runs only after a successful open of that same
                        // file, it is reached only when the file was there.
                        ScorePoint scorepoint = new ScorePoint("1.1.1", CheckPrs.CheckFileExists(user_file_path, user_file));
                        scorepoint.setDescription("“Word素材_2.docx”应另存为“Word2.docx”");
                        scorepoint.setSolution("");
                        scorepoint.setTotalScore(0.5);
                        // This mode shows only the first failing property in the wrong info. The
                        // points that use the SHOW_ALL_FALSE mode instead report every property
                        // that fails.
                        scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint.setWrongInfoTemplet("当前未存在“Word2.docx”");
                        data.Add(scorepoint.getResult());
                        // The user's share of this point is added to the running total at once.
                        // Points that throw before reaching this line therefore add nothing.
                        totalScore += scorepoint.getUserScore();
                        // Copies this point's messages into the shared array, so the final
                        // WrongInfo lists the messages of all groups in the order they ran.
                        foreach (string wrongitem in scorepoint.getWrongInfo())
                            wrongInfo.Add(wrongitem);
                    }
                    catch (Exception e)
                    {
                        // The message starts with the point id, so a failed point can be found in
                        // WrongInfo even though nothing was added to data for it.
                        wrongInfo.Add("评分点1.1.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Paper size is checked by comparing pgSz width and height with the answer
                        // document under Mode.EQUAL, not with fixed numbers. The -1 section
                        // argument is the same one the later margin points pass.
                        ScorePoint scorepoint = new ScorePoint("1.1.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgSz_w", "pgSz_h" }, CheckPrs.Mode.EQUAL));
                        scorepoint.setDescription("“Word2.docx”中，纸张大小应设置为A4");
                        scorepoint.setSolution("");
                        scorepoint.setTotalScore(0.3);
                        scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint.setWrongInfoTemplet("当前纸张大小未设置为A4");
                        data.Add(scorepoint.getResult());
                        totalScore += scorepoint.getUserScore();
                        foreach (string wrongitem in scorepoint.getWrongInfo())
                            wrongInfo.Add(wrongitem);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.1.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The mirrorMargins flag is read from the document settings, not from a
                        // section, so CheckSettings takes no section argument.
                        ScorePoint scorepoint = new ScorePoint("1.1.3", CheckPrs.CheckSettings(ref user_doc, ref answer_doc, new List<string> { "mirrorMargins" }));
                        scorepoint.setDescription("“Word2.docx”中，文档的页码范围应设置为多页对称页边距");
                        scorepoint.setTotalScore(0.3);
                        scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint.setWrongInfoTemplet("当前未设置为多页对称页边距");
                        data.Add(scorepoint.getResult());
                        totalScore += scorepoint.getUserScore();
                        foreach (string wrongitem in scorepoint.getWrongInfo())
                            wrongInfo.Add(wrongitem);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.1.3异常!(" + e.Message + ")");
                    }


                    try
                    {
                        // Uses SHOW_ALL_FALSE mode, so when both the top and the bottom margin
                        // differ, the template produces a message for each. The template holds the
                        // {key} and {userValue} placeholders.
                        ScorePoint scorepoint = new ScorePoint("1.1.4", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_top", "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
                        scorepoint.setDescription("“Word2.docx”中，上边距为2.5厘米、下边距为2厘米");
                        scorepoint.setSolution("");
                        scorepoint.setTotalScore(0.5);
                        scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorepoint.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                        data.Add(scorepoint.getResult());
                        totalScore += scorepoint.getUserScore();
                        foreach (string wrongitem in scorepoint.getWrongInfo())
                            wrongInfo.Add(wrongitem);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.1.4异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // With mirror margins on, Word treats the OOXML left and right margins as
                        // the inside and outside margins. That is why pgMar_left and pgMar_right
                        // are checked here.
                        ScorePoint scorepoint = new ScorePoint("1.1.5", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_left", "pgMar_right" }, CheckPrs.Mode.EQUAL));
                        scorepoint.setDescription("“Word2.docx”中，内侧边距为2.5厘米、外侧边距为2厘米");
                        scorepoint.setSolution("");
                        scorepoint.setTotalScore(0.5);
                        scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // Each per-property template is a JObject entry keyed by property name.
                        // Its keys match the names passed to CheckSectionProperties, so each
                        // failing margin gets its own wording instead of the generic {key} form.
                        JObject wrongInfotemplet = new JObject();
                        wrongInfotemplet.Add("pgMar_left", "当前【内侧页边距】设置错误，当前为{userValue}cm");
                        wrongInfotemplet.Add("pgMar_right", "当前【外侧页边距】设置错误，当前为{userValue}cm");
                        scorepoint.setWrongInfoTemplet(wrongInfotemplet);
                        data.Add(scorepoint.getResult());
                        totalScore += scorepoint.getUserScore();
                        foreach (string wrongitem in scorepoint.getWrongInfo())
                            wrongInfo.Add(wrongitem);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.1.5异常!(" + e.Message + ")");
                    }


                    try
                    {
                        // The gutter width is compared with the answer document under EQUAL, and
                        // only one property is requested.
                        ScorePoint scorepoint = new ScorePoint("1.1.6", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_gutter" }, CheckPrs.Mode.EQUAL));
                        scorepoint.setDescription("“Word2.docx”中，装订线应设置为1厘米");
                        scorepoint.setSolution("");
                        scorepoint.setTotalScore(0.4);
                        scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorepoint.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                        data.Add(scorepoint.getResult());
                        totalScore += scorepoint.getUserScore();
                        foreach (string wrongitem in scorepoint.getWrongInfo())
                            wrongInfo.Add(wrongitem);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.1.6异常!(" + e.Message + ")");
                    }


                    try
                    {
                        // The header and footer distances are read from the same pgMar element as
                        // the margins. Both are requested together, and a failure is reported for
                        // each one that differs.
                        ScorePoint scorepoint = new ScorePoint("1.1.7", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_header", "pgMar_footer" }, CheckPrs.Mode.EQUAL));
                        scorepoint.setDescription("“Word2.docx”中，页眉页脚距边界均应为1.0厘米");
                        scorepoint.setSolution("");
                        scorepoint.setTotalScore(0.5);
                        scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorepoint.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                        data.Add(scorepoint.getResult());
                        totalScore += scorepoint.getUserScore();
                        foreach (string wrongitem in scorepoint.getWrongInfo())
                            wrongInfo.Add(wrongitem);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.1.7异常!(" + e.Message + ")");
                    }


                    try
                    {
                        // The heading 1 property list also includes numbering-level fields
                        // (lvlText_val, lvlJc_val), bottom-border fields and fonts. A matching
                        // style must therefore agree on numbering, border, spacing and fonts, not
                        // only on paragraph settings.
                        ScorePoint scorepoint = new ScorePoint("1.2.1", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "keepNext", "pageBreakBefore", "jc_val", "pBdr_bottom_val", "pBdr_bottom_color", "pBdr_bottom_sz", "pBdr_bottom_space", "spacing_before", "spacing_after", "spacing_line", "spacing_lineRule", "outlineLvl_val", "lvlText_val", "lvlJc_val", "rFonts_ascii", "rFonts_eastAsia", "color_val", "sz_val" }, true, CheckPrs.Mode.EQUAL));
                        scorepoint.setDescription("“Word2.docx”中，应用“样式.docx”中的样式“标题1”替换文档中的同名样式");
                        scorepoint.setTotalScore(0.5);
                        scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint.setWrongInfoTemplet("当前“标题1”样式未替换为“样式.docx”中同名样式");
                        data.Add(scorepoint.getResult());
                        totalScore += scorepoint.getUserScore();
                        foreach (string wrongitem in scorepoint.getWrongInfo())
                            wrongInfo.Add(wrongitem);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2.1异常!(" + e.Message + ")");
                    }


                    try
                    {
                        // The heading 2 comparison adds shading, numFmt, suffix and indentation.
                        // The boolean argument is false here, whereas the heading 1 call passes
                        // true.
                        ScorePoint scorepoint = new ScorePoint("1.2.2", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> {
                        "shd_val", "shd_color", "shd_fill", "shd_themeFill", "shd_themeFillTint", "spacing_before", "spacing_after", "spacing_line", "spacing_lineRule", "jc_val", "outlineLvl_val", "numFmt_val", "suff_val", "lvlText_val", "lvlJc_val", "ind_left", "ind_firstLine", "rFonts_ascii", "rFonts_eastAsia", "caps", "color_val", "sz_val" }, false, CheckPrs.Mode.EQUAL));
                        scorepoint.setDescription("“Word2.docx”中，应用“样式.docx”中的样式“标题2”替换文档中的同名样式");
                        scorepoint.setTotalScore(0.5);
                        scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint.setWrongInfoTemplet("当前“标题2”样式未替换为“样式.docx”中同名样式");
                        data.Add(scorepoint.getResult());
                        totalScore += scorepoint.getUserScore();
                        foreach (string wrongitem in scorepoint.getWrongInfo())
                            wrongInfo.Add(wrongitem);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2.2异常!(" + e.Message + ")");
                    }


                    try
                    {
                        // A custom style is looked up by its name, 正文1, in the same way as the
                        // built-in heading styles.
                        ScorePoint scorepoint = new ScorePoint("1.2.3", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "正文1", new List<string> { "spacing_line", "spacing_lineRule", "jc_val", "outlineLvl_val", "numFmt_val", "suff_val", "lvlText_val", "lvlJc_val", "ind_left", "ind_firstLine", "color_val", "sz_val" }, false, CheckPrs.Mode.EQUAL));
                        scorepoint.setDescription("“Word2.docx”中，应用“样式.docx”中的样式“正文1”替换文档中的同名样式");
                        scorepoint.setTotalScore(0.5);
                        scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint.setWrongInfoTemplet("当前“正文1”样式未替换为“样式.docx”中同名样式");
                        data.Add(scorepoint.getResult());
                        totalScore += scorepoint.getUserScore();
                        foreach (string wrongitem in scorepoint.getWrongInfo())
                            wrongInfo.Add(wrongitem);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2.3异常!(" + e.Message + ")");
                    }


                    try
                    {
                        // Compares spacing, first-line character indent, alignment, color and size
                        // of the style 正文2 against the answer.
                        ScorePoint scorepoint = new ScorePoint("1.2.4", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "正文2", new List<string> { "spacing_after", "spacing_line", "spacing_lineRule", "ind_firstLineChars", "jc_val", "color_val", "sz_val" }, true, CheckPrs.Mode.EQUAL));
                        scorepoint.setDescription("“Word2.docx”中，应用“样式.docx”中的样式“正文2”替换文档中的同名样式");
                        scorepoint.setTotalScore(0.5);
                        scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint.setWrongInfoTemplet("当前“正文2”样式未替换为“样式.docx”中同名样式");
                        data.Add(scorepoint.getResult());
                        totalScore += scorepoint.getUserScore();
                        foreach (string wrongitem in scorepoint.getWrongInfo())
                            wrongInfo.Add(wrongitem);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2.4异常!(" + e.Message + ")");
                    }


                    try
                    {
                        // Only two properties are compared for style 正文3: the left indent in
                        // characters and the font size.
                        ScorePoint scorepoint = new ScorePoint("1.2.5", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "正文3", new List<string> { "ind_leftChars", "sz_val" }, true, CheckPrs.Mode.EQUAL));
                        scorepoint.setDescription("“Word2.docx”中，应用“样式.docx”中的样式“正文3”替换文档中的同名样式");
                        scorepoint.setTotalScore(0.5);
                        scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint.setWrongInfoTemplet("当前“正文3”样式未替换为“样式.docx”中同名样式");
                        data.Add(scorepoint.getResult());
                        totalScore += scorepoint.getUserScore();
                        foreach (string wrongitem in scorepoint.getWrongInfo())
                            wrongInfo.Add(wrongitem);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2.5异常!(" + e.Message + ")");
                    }


                    try
                    {
                        // Collects the numbering-restart and numbering-format values of two styles
                        // into one values object under the style names. Those keys are then
                        // compared with the answer document under EQUAL.
                        ScorePoint scorepoint = new ScorePoint("1.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                            {
                                // In OOXML, lvlRestart names the level whose appearance restarts
                                // this level's count, and start gives the first number. Both are
                                // collected together with numFmt and lvlText for each style.
                                values["heading 2"] = GetPrs.GetStyleProperties(ref doc, "heading 2", new List<string>() { "lvlRestart_val", "numFmt_val", "lvlText_val", "start_val" }, false);
                                values["正文1"] = GetPrs.GetStyleProperties(ref doc, "正文1", new List<string>() { "lvlRestart_val", "numFmt_val", "lvlText_val", "start_val" }, false);
                            },
                            CheckPrs.Mode.EQUAL));
                        scorepoint.setDescription("“Word2.docx”中，每个标题1样式下的章、条均应自编号一开始");
                        scorepoint.setTotalScore(1.5);
                        scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint.setWrongInfoTemplet("当前标题1样式下章、条的编号未设置正确");
                        data.Add(scorepoint.getResult());
                        totalScore += scorepoint.getUserScore();
                        foreach (string wrongitem in scorepoint.getWrongInfo())
                            wrongInfo.Add(wrongitem);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3.1异常!(" + e.Message + ")");
                    }


                    try
                    {
                        ScorePoint scorepoint = new ScorePoint("1.3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Compares the paragraphs that use each style, not the style
                                // definitions, so leftover manual numbering text in those
                                // paragraphs would make the collected values differ from the
                                // answer.
                                values["heading 2"] = GetPrs.GetParagraphsWithSpecifiedStyle(ref doc, "heading 2");
                                values["正文1"] = GetPrs.GetParagraphsWithSpecifiedStyle(ref doc, "正文1");
                            },
                            CheckPrs.Mode.EQUAL));
                        scorepoint.setDescription("“Word2.docx”中，应删除重复的手动纯文本编号第一章、……第十二章；第一条、……第四十九条及其右侧的两个空格");
                        scorepoint.setTotalScore(1.5);
                        scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint.setWrongInfoTemplet("当前未删除所有手动编号及其右侧两个空格");
                        data.Add(scorepoint.getResult());
                        totalScore += scorepoint.getUserScore();
                        foreach (string wrongitem in scorepoint.getWrongInfo())
                            wrongInfo.Add(wrongitem);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3.2异常!(" + e.Message + ")");
                    }


                    try
                    {
                        // Passes a text argument together with both documents to the formula
                        // comparison. This point uses SHOW_ALL_FALSE mode.
                        ScorePoint scorepoint = new ScorePoint("1.4.1", CheckPrs.CheckOfficeMath(ref user_doc, ref answer_doc, "最后一期应偿还的贷款本金每期产生的利息"));
                        scorepoint.setDescription("“Word2.docx”中，“第七章贷款偿还与回收”下红色标注文字“【在此插入公式】”处应插入正确的公式");
                        scorepoint.setTotalScore(1.6);
                        scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorepoint.setWrongInfoTemplet("未正确插入公式");
                        data.Add(scorepoint.getResult());
                        totalScore += scorepoint.getUserScore();
                        foreach (string wrongitem in scorepoint.getWrongInfo())
                            wrongInfo.Add(wrongitem);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4.1异常!(" + e.Message + ")");
                    }


                    try
                    {
                        ScorePoint scorepoint = new ScorePoint("1.5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Looks only at the first paragraph directly under the body. If
                                // the body or that paragraph is absent, the ?. chain yields null,
                                // and the key holds null instead of true or false.
                                values.Add("text", doc.MainDocumentPart.Document.Body?.Elements<Paragraph>().FirstOrDefault()?.InnerText.TrimAll().Contains("目录"));
                            },
                            CheckPrs.Mode.EQUAL));
                        scorepoint.setDescription("“Word2.docx”中，目录页第一行的文本内容应为“目录”");
                        scorepoint.setSolution("");
                        scorepoint.setTotalScore(0.5);
                        scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorepoint.setWrongInfoTemplet("当前目录页第一行文本内容错误");
                        data.Add(scorepoint.getResult());
                        totalScore += scorepoint.getUserScore();
                        foreach (string wrongitem in scorepoint.getWrongInfo())
                            wrongInfo.Add(wrongitem);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5.1异常!(" + e.Message + ")");
                    }


                    try
                    {
                        ScorePoint scorepoint = new ScorePoint("1.5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Elements<Paragraph> lists only paragraphs that are direct
                                // children of the body, so a heading inside a table or other
                                // container is not found here.
                                Paragraph para = doc.MainDocumentPart.Document.Body.Elements<Paragraph>()
                            .Where(p => p.InnerText.Contains("第六章 附则")).FirstOrDefault();
                                if (para != null)
                                {
                                    // NextSibling<Paragraph> returns the next sibling of that type
                                    // and skips any non-paragraph siblings in between.
                                    Paragraph next = para.NextSibling<Paragraph>();
                                    // The key is added only when the next paragraph holds the
                                    // expected title. When the check fails, the key is missing
                                    // from values rather than set to false.
                                    if (next != null && next.InnerText.Contains("北京住房公积金提取管理办法"))
                                        values.Add("北京住房公积金提取管理办法", true);
                                }
                            },
                            CheckPrs.Mode.EQUAL));
                        scorepoint.setDescription("“Word2.docx”中，目录内容应包含第一、二级标题，自第二行开始并显示在一页中");
                        scorepoint.setSolution("");
                        scorepoint.setTotalScore(1);
                        scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint.setWrongInfoTemplet("当前目录内容设置错误");
                        data.Add(scorepoint.getResult());
                        totalScore += scorepoint.getUserScore();
                        foreach (string wrongitem in scorepoint.getWrongInfo())
                            wrongInfo.Add(wrongitem);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5.2异常!(" + e.Message + ")");
                    }


                    try
                    {
                        ScorePoint scorepoint = new ScorePoint("1.5.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Collects every field code from the first-page header of the
                                // section found with the text and index given, so that
                                // page-numbering fields in that header take part in the
                                // comparison.
                                values["codes"] = GetPrs.GetHeaderProperties(ref doc, "目录", 1, "first", new List<string> { "all_field_codes" });
                                // Reads the page-number start of that same section. Only
                                // pgNumType_start is requested.
                                var sectionProperties = GetPrs.GetSectionProperties(ref doc, "目录", 1, new List<string> { "pgNumType_start" });
                                if (sectionProperties["pgNumType_start"] != null)
                                {
                                    if (sectionProperties["pgNumType_start"].ToString() == "0")
                                    {
                                        values.Add("result", true);
                                    }
                                    else
                                    {
                                        values.Add("result", true);
                                    }
                                }
                                else
                                {
                                    values.Add("result", true);
                                }
                            },
                            CheckPrs.Mode.EQUAL));
                        scorepoint.setDescription("“Word2.docx”中，目录页应不显示页眉、且不占用页码");
                        scorepoint.setSolution("");
                        scorepoint.setTotalScore(0.3);
                        scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint.setWrongInfoTemplet("当前目录页页眉、页码设置错误");
                        data.Add(scorepoint.getResult());
                        totalScore += scorepoint.getUserScore();
                        foreach (string wrongitem in scorepoint.getWrongInfo())
                            wrongInfo.Add(wrongitem);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5.3异常!(" + e.Message + ")");
                    }


                    try
                    {
                        ScorePoint scorepoint = new ScorePoint("1.6.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Takes the default header of the section selected by -1. If there
                                // is no header or it has no runs, nothing is added, and the values
                                // stay empty for this document.
                                Header header = Common.GetHeader(ref doc, -1, "default");
                                if (header != null && header.Descendants<Run>().Any())
                                {
                                    // Built from the text of the runs before the first positional
                                    // tab. Run.InnerText includes FieldCode instruction text, so a
                                    // STYLEREF field placed there shows up in this string.
                                    string fieldCode = "";
                                    IEnumerable<Run> runs = header.Descendants<Run>();
                                    Run first_tab = new Run();
                                    // Stops at the first run that holds a PositionalTab. first_tab
                                    // ends up as the last run before that tab, and fieldCode holds
                                    // only the left-hand part of the header.
                                    foreach (var run in runs)
                                    {
                                        if (run.Elements<PositionalTab>().Any())
                                            break;
                                        first_tab = run;
                                        fieldCode += run.InnerText.ToString();
                                    }
                                    // Finds the first run whose first positional tab is
                                    // center-aligned. If such a run has a tab with no alignment
                                    // set, Alignment.Value throws, and the point's catch block
                                    // records the exception.
                                    Run second_tab = header.Descendants<Run>().Where(r => r.Elements<PositionalTab>().Any() && r.Elements<PositionalTab>().FirstOrDefault().Alignment.Value.ToString() == "Center").FirstOrDefault();
                                    // For true, all of these must hold: the left part references
                                    // heading 1 through STYLEREF, and the center tab comes after
                                    // that part in document order. For example, a STYLEREF field
                                    // that appears only after the center tab fails this check.
                                    if (fieldCode.Contains("STYLEREF") && fieldCode.Contains("标题 1") && first_tab != null && second_tab != null && second_tab.IsAfter(first_tab))
                                    {
                                        values.Add("text", true);
                                    }
                                }
                            },
                            CheckPrs.Mode.EQUAL));
                        scorepoint.setDescription("“Word2.docx”中，正文的页眉左侧应插入当前页所属标题1的标题内容");
                        scorepoint.setSolution("");
                        scorepoint.setTotalScore(1);
                        scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint.setWrongInfoTemplet("当前页眉左侧内容设置错误");
                        data.Add(scorepoint.getResult());
                        totalScore += scorepoint.getUserScore();
                        foreach (string wrongitem in scorepoint.getWrongInfo())
                            wrongInfo.Add(wrongitem);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.6.1异常!(" + e.Message + ")");
                    }


                    try
                    {
                        ScorePoint scorepoint = new ScorePoint("1.6.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Because values is passed by ref, this assignment replaces the
                                // object the caller gave with the section properties. The keys
                                // added below go into that new object.
                                values = GetPrs.GetSectionProperties(ref doc, -1, new List<string> { "pgNumType_start" });
                                if (values["pgNumType_start"] != null)
                                {
                                    // Both 0 and 1 become "1". For example, a user start of 0 and
                                    // an answer start of 1 then compare equal. A missing attribute
                                    // leaves the key null and unchanged.
                                    if (values["pgNumType_start"].ToString() == "0" || values["pgNumType_start"].ToString() == "1")
                                    {
                                        values["pgNumType_start"] = "1";
                                    }
                                }
                                // Reads the same -1 section's default header, which 1.6.1 also
                                // inspects, this time looking for the right-hand page number.
                                Header header = Common.GetHeader(ref doc, -1, "default");
                                if (header != null && header.Descendants<Run>().Any())
                                {
                                    // Takes the first run in the header that holds a right-aligned
                                    // positional tab. Whether a page number follows it is checked
                                    // next.
                                    Run first_tab = header.Descendants<Run>()
                                        .Where(r => r.Elements<PositionalTab>().Any() && r.Elements<PositionalTab>().FirstOrDefault().Alignment.Value.ToString() == "Right").FirstOrDefault();
                                    // Uses the last run that holds a FieldCode in the header, so a
                                    // PAGE field placed after the STYLEREF field on the left is
                                    // the one tested.
                                    Run last_fieldcode = header.Descendants<Run>().Where(r => r.Elements<FieldCode>().Any()).LastOrDefault();
                                    if (first_tab != null && last_fieldcode != null && last_fieldcode.InnerText.Contains("PAGE"))
                                    {
                                        // "text" is added only when the right tab comes before the
                                        // PAGE field in document order, which means the page
                                        // number sits at the right.
                                        if (first_tab.IsBefore(last_fieldcode))
                                        {
                                            values.Add("text", true);
                                        }
                                    }
                                }
                            },
                            CheckPrs.Mode.EQUAL));
                        scorepoint.setDescription("“Word2.docx”中，正文的页眉右侧应插入连续页码，页码自1开始");
                        scorepoint.setSolution("");
                        scorepoint.setTotalScore(1);
                        scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint.setWrongInfoTemplet("当前页眉右侧页码设置错误");
                        data.Add(scorepoint.getResult());
                        totalScore += scorepoint.getUserScore();
                        foreach (string wrongitem in scorepoint.getWrongInfo())
                            wrongInfo.Add(wrongitem);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.6.2异常!(" + e.Message + ")");
                    }


                    {
                        // This brace block only groups the last two points. The answer document is
                        // closed at its end, still inside the branch where it opened.
                        try
                        {
                            // Each JObject entry pairs a paragraph text with the value 1.
                            // Common.MatchMode.Text tells CheckParagraphsRunText to match
                            // paragraphs by their text.
                            ScorePoint scorepoint = new ScorePoint("1.7.1", CheckPrs.CheckParagraphsRunText(ref user_doc, ref answer_doc, new JObject() { { "北京住房公积金缴存管理办法", 1 }, { "关于实施《北京住房公积金贷款办法》有关问题的通知", 1 }, }, Common.MatchMode.Text));
                            scorepoint.setDescription("“Word2.docx”中，应更新目录");
                            scorepoint.setSolution("");
                            scorepoint.setTotalScore(0.5);
                            scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorepoint.setWrongInfoTemplet("当前未更新目录");
                            data.Add(scorepoint.getResult());
                            totalScore += scorepoint.getUserScore();
                            foreach (string wrongitem in scorepoint.getWrongInfo())
                                wrongInfo.Add(wrongitem);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点1.7.1异常!(" + e.Message + ")");
                        }


                        try
                        {
                            // Maps each text to look for to the occurrence number passed to
                            // Common.GetParagraph. The lambda captures this dictionary and reads
                            // it each time it runs.
                            Dictionary<string, int> paras = new Dictionary<string, int>()
                                {
                                    { "北京住房公积金缴存管理办法", 1 },
                                    { "关于实施《北京住房公积金贷款办法》有关问题的通知", 1 },
                                };
                            ScorePoint scorepoint = new ScorePoint("1.7.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                                {
                                    foreach (var item in paras)
                                    {
                                        Paragraph p = Common.GetParagraph(ref doc, item.Key, item.Value, Common.MatchMode.Text);
                                        // Elements<Hyperlink> checks only direct children of the
                                        // paragraph. A paragraph with a hyperlink directly under
                                        // it adds no key for that entry.
                                        if ((p != null) && !p.Elements<Hyperlink>().Any())
                                        {
                                            // Requires a digit right after the title, such as a
                                            // page number. For example, 北京住房公积金缴存管理办法12 matches,
                                            // while the title alone with no digit after it does
                                            // not.
                                            if (Regex.IsMatch(p.InnerText, item.Key + "[0-9]"))
                                                values.Add(item.Key, true);
                                        }
                                    }
                                },
                                CheckPrs.Mode.EQUAL));
                            scorepoint.setDescription("“Word2.docx”中，应将目录内容转换为不含链接的普通文本");
                            scorepoint.setSolution("");
                            scorepoint.setTotalScore(0.6);
                            scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorepoint.setWrongInfoTemplet("当前目录未转换为不含链接的普通文本");
                            data.Add(scorepoint.getResult());
                            totalScore += scorepoint.getUserScore();
                            foreach (string wrongitem in scorepoint.getWrongInfo())
                                wrongInfo.Add(wrongitem);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点1.7.2异常!(" + e.Message + ")");
                        }
                        // Closed before the user document, in reverse of the order the two were
                        // opened.
                        Common.Close(ref answer_doc);
                    }
                }
                // Runs even when the answer document failed to open, so the user document is
                // always released once it has been opened.
                Common.Close(ref user_doc);
            }
            // The second group opens on its own, whatever happened in the first group. A failure
            // here only skips the table points.
            if (Common.Open(user_file_path, user_file_2, ref user_doc_2, ref openDocErrors))
            {
                if (Common.Open(answer_file_path, answer_file_2, ref answer_doc_2, ref openDocErrors))
                {


                    try
                    {
                        ScorePoint scorepoint = new ScorePoint("2.1.1", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Replaces values with the table-1 row and column counts. Both the
                            // user and the answer document pass through this lambda, so the
                            // normalization below changes the answer's value too.
                            values = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "row_count", "column_count" }, true);
                            if ((values["column_count"] != null))
                            {
                                // A count of 5 or 6 becomes true, so a table with 5 columns and
                                // one with 6 collect the same value. Any other count stays as a
                                // string and is compared as it is.
                                if (values["column_count"].ToString() == "5" || values["column_count"].ToString() == "6")
                                {
                                    values["column_count"] = true;
                                }
                            }
                        },
                        CheckPrs.Mode.EQUAL));
                        scorepoint.setDescription("“业务网点素材.docx”中，以“；”分隔的文本应转换为一个5列22行的表格");
                        scorepoint.setTotalScore(1.5);
                        scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint.setWrongInfoTemplet("当前未转换为一个5列22行的表格");
                        data.Add(scorepoint.getResult());
                        totalScore += scorepoint.getUserScore();
                        foreach (string wrongitem in scorepoint.getWrongInfo())
                            wrongInfo.Add(wrongitem);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1.1异常!(" + e.Message + ")");
                    }


                    try
                    {
                        ScorePoint scorepoint = new ScorePoint("2.2.1", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Collects the column count again and then adds the text of one cell
                            // of table 1, chosen by the numeric arguments, under the key "text".
                            values = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "column_count" }, true);
                            values["text"] = GetPrs.GetTableCellText(ref doc, 1, 1, 1, 1, 1);
                        },
                        CheckPrs.Mode.EQUAL));
                        scorepoint.setDescription("“业务网点素材.docx”中，表格的最左侧应插入一列，列标题为“序号”");
                        scorepoint.setTotalScore(0.5);
                        scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint.setWrongInfoTemplet("当前未在左侧插入一列，或未设置列标题为“序号”");
                        data.Add(scorepoint.getResult());
                        totalScore += scorepoint.getUserScore();
                        foreach (string wrongitem in scorepoint.getWrongInfo())
                            wrongInfo.Add(wrongitem);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.1异常!(" + e.Message + ")");
                    }


                    try
                    {
                        // Compares numbering format, start value and text of the cells chosen by
                        // the numeric arguments. Failures are reported through the {key} template,
                        // one cell row at a time.
                        ScorePoint scorepoint = new ScorePoint("2.2.2", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc_2, ref answer_doc_2, 1, 2, 1, 22, 1, new List<string> { "numFmt_val", "start_val", "text" }, 1, CheckPrs.Mode.EQUAL));
                        scorepoint.setDescription("“业务网点素材.docx”中，“序号”列中应存在可以自动更新的序号01、02、……21，且编号后不添加任何分隔符");
                        scorepoint.setTotalScore(0.8);
                        scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint.setWrongInfoTemplet("当前第{key}行单元格内容设置错误");
                        data.Add(scorepoint.getResult());
                        totalScore += scorepoint.getUserScore();
                        foreach (string wrongitem in scorepoint.getWrongInfo())
                            wrongInfo.Add(wrongitem);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.2异常!(" + e.Message + ")");
                    }


                    try
                    {
                        ScorePoint scorepoint = new ScorePoint("2.3.1", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            string styleId = "";
                            // If table 1 is absent, nothing is added, and the values stay empty
                            // for this document.
                            Table tbl = Common.GetTable(ref doc, 1);
                            if (tbl != null)
                            {
                                // Descendants searches the whole table, so the first tblStyle
                                // element found, even one in a nested table, supplies the style
                                // id.
                                TableStyle tstyle = tbl.Descendants<TableStyle>().FirstOrDefault();
                                if (tstyle != null && tstyle.Val != null)
                                {
                                    styleId = tstyle.Val.ToString();
                                }
                                // When no tblStyle element exists, styleId stays empty, and this
                                // lookup runs with an empty id.
                                Style style = Common.GetStyleById(ref doc, styleId);
                                if (style != null && style.StyleName != null && style.StyleName.Val != null)
                                {
                                    // Any style name other than Table Grid counts as having
                                    // applied a table style. A table whose style is Table Grid, or
                                    // whose style cannot be found, gets no key.
                                    if (style.StyleName.Val?.ToString() != "Table Grid")
                                    {
                                        values.Add("StyleName", true);
                                    }
                                }
                            }
                        },
                        CheckPrs.Mode.EQUAL));
                        scorepoint.setDescription("“业务网点素材.docx”中，应为表格套用一个表格样式");
                        scorepoint.setSolution("");
                        scorepoint.setTotalScore(0.7);
                        scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint.setWrongInfoTemplet("当前表格未套用一种表格样式");
                        data.Add(scorepoint.getResult());
                        totalScore += scorepoint.getUserScore();
                        foreach (string wrongitem in scorepoint.getWrongInfo())
                            wrongInfo.Add(wrongitem);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.1异常" + e.Message);
                    }


                    try
                    {
                        // Compares the floating-table position properties, the vertical and
                        // horizontal anchors and the X and Y alignments, with those of the answer
                        // table.
                        ScorePoint scorepoint = new ScorePoint("2.3.2", CheckPrs.CheckTableProperties(ref user_doc_2, ref answer_doc_2, 1, new List<string> { "tblpPr_vertAnchor", "tblpPr_horzAnchor", "tblpPr_tblpXSpec", "tblpPr_tblpYSpec" }, CheckPrs.Mode.EQUAL, true));
                        scorepoint.setDescription("“业务网点素材.docx”中，表格应设置为整体居中");
                        scorepoint.setSolution("");
                        scorepoint.setTotalScore(0.7);
                        scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint.setWrongInfoTemplet("当前未设置为整体居中");
                        data.Add(scorepoint.getResult());
                        totalScore += scorepoint.getUserScore();
                        foreach (string wrongitem in scorepoint.getWrongInfo())
                            wrongInfo.Add(wrongitem);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.2异常!(" + e.Message + ")");
                    }


                    try
                    {
                        // Compares one column of table 1, chosen by the numeric arguments, with
                        // the answer table's data.
                        ScorePoint scorepoint = new ScorePoint("2.4.1", CheckPrs.CheckTableColumnData(ref user_doc_2, ref answer_doc_2, "", 1, 6, CheckPrs.Mode.EQUAL));
                        scorepoint.setDescription("“业务网点素材.docx”中，表格的地图列应填入每个单位对应的地图文件名");
                        scorepoint.setTotalScore(1);
                        scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint.setWrongInfoTemplet("当前地图列的地图文件名错误");
                        data.Add(scorepoint.getResult());
                        totalScore += scorepoint.getUserScore();
                        foreach (string wrongitem in scorepoint.getWrongInfo())
                            wrongInfo.Add(wrongitem);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4.1异常!(" + e.Message + ")");
                    }
                    Common.Close(ref answer_doc_2);
                }
                Common.Close(ref user_doc_2);
            }
            // The third group opens Word1.docx from the two folders, separately from the earlier
            // groups.
            if (Common.Open(user_file_path, user_file_3, ref user_doc_3, ref openDocErrors))
            {
                if (Common.Open(answer_file_path, answer_file_3, ref answer_doc_3, ref openDocErrors))
                {


                    try
                    {
                        ScorePoint scorepoint = new ScorePoint("3.1.1", CheckPrs.CheckCustomProperties(ref user_doc_3, ref answer_doc_3, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Scans raw unknown elements whose XML holds both an oleObject with a
                            // dxaOrig attribute and the embedded file's name. The value is 1 if at
                            // least one matches, and 0 otherwise.
                            values["attach_count"] = doc.MainDocumentPart.Document.Body.Descendants<DocumentFormat.OpenXml.OpenXmlUnknownElement>()
                                        .Where(e => e.OuterXml.Contains(@"<oleObject w:dxaOrig=") && e.OuterXml.Contains("Word2.docx")).Any() ? 1 : 0;
                        },
                        CheckPrs.Mode.EQUAL));
                        scorepoint.setDescription("“Word1.docx”中，通知正文下方的“附件：”后应以图标方式嵌入“Word2.docx”，图标的说明文字为“管理办法”");
                        scorepoint.setSolution("");
                        scorepoint.setTotalScore(1.5);
                        scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint.setWrongInfoTemplet("当前未在“附件：”后以图标方式嵌入排版后的文档“Word2.docx”，图标的说明文字为“管理办法”");
                        data.Add(scorepoint.getResult());
                        totalScore += scorepoint.getUserScore();
                        foreach (string wrongitem in scorepoint.getWrongInfo())
                            wrongInfo.Add(wrongitem);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1.1异常" + e.Message);
                    }


                    try
                    {
                        // Compares all field codes of the first paragraph that contains the given
                        // text with those of the answer's matching paragraph. SHOW_ALL_FALSE mode
                        // reports every difference.
                        ScorePoint scorepoint = new ScorePoint("3.2.1", CheckPrs.CheckParagraphAllFieldCodes(ref user_doc_3, ref answer_doc_3, "中直机关各单位住房公积金管理部门", 1, CheckPrs.Mode.EQUAL));
                        scorepoint.setDescription("“Word1.docx”中，应在第1个蓝色文字【插入单位名称】处插入单位名称域");
                        scorepoint.setTotalScore(1);
                        scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorepoint.setWrongInfoTemplet("当前第1个蓝色文字未插入单位名称域");
                        data.Add(scorepoint.getResult());
                        totalScore += scorepoint.getUserScore();
                        foreach (string wrongitem in scorepoint.getWrongInfo())
                            wrongInfo.Add(wrongitem);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.1异常!(" + e.Message + ")");
                    }


                    try
                    {
                        // The three row-data points that follow differ only in the last number
                        // argument, which picks which row of table 1 is compared with the answer.
                        ScorePoint scorepoint = new ScorePoint("3.2.2", CheckPrs.CheckTableRowData(ref user_doc_3, ref answer_doc_3, "", 1, 1, CheckPrs.Mode.EQUAL));
                        scorepoint.setDescription("“Word1.docx”中，应在第2个蓝色文字【插入单位名称】处插入单位名称域");
                        scorepoint.setTotalScore(1);
                        scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint.setWrongInfoTemplet("当前第2个蓝色文字未插入单位名称域");
                        data.Add(scorepoint.getResult());
                        totalScore += scorepoint.getUserScore();
                        foreach (string wrongitem in scorepoint.getWrongInfo())
                            wrongInfo.Add(wrongitem);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.2异常!(" + e.Message + ")");
                    }


                    try
                    {
                        ScorePoint scorepoint = new ScorePoint("3.2.3", CheckPrs.CheckTableRowData(ref user_doc_3, ref answer_doc_3, "", 1, 2, CheckPrs.Mode.EQUAL));
                        scorepoint.setDescription("“Word1.docx”中，应在第3个蓝色文字【插入联系电话】处插入电话域");
                        scorepoint.setTotalScore(1);
                        scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint.setWrongInfoTemplet("当前第3个蓝色文字未插入电话域");
                        data.Add(scorepoint.getResult());
                        totalScore += scorepoint.getUserScore();
                        foreach (string wrongitem in scorepoint.getWrongInfo())
                            wrongInfo.Add(wrongitem);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.3异常!(" + e.Message + ")");
                    }


                    try
                    {
                        ScorePoint scorepoint = new ScorePoint("3.2.4", CheckPrs.CheckTableRowData(ref user_doc_3, ref answer_doc_3, "", 1, 3, CheckPrs.Mode.EQUAL));
                        scorepoint.setDescription("“Word1.docx”中，应在第4个蓝色文字【插入地址】处插入地址域");
                        scorepoint.setTotalScore(1);
                        scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint.setWrongInfoTemplet("当前第4个蓝色文字未插入地址域");
                        data.Add(scorepoint.getResult());
                        totalScore += scorepoint.getUserScore();
                        foreach (string wrongitem in scorepoint.getWrongInfo())
                            wrongInfo.Add(wrongitem);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.4异常!(" + e.Message + ")");
                    }


                    try
                    {
                        ScorePoint scorepoint = new ScorePoint("3.2.5", CheckPrs.CheckCustomProperties(ref user_doc_3, ref answer_doc_3, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Replaces values with the first field codes of one table-1 cell
                            // paragraph, chosen by the numeric arguments.
                            values = GetPrs.GetTableCellParagraphProperties(ref doc, 1, 4, 2, new List<string>() { "first_field_codes" });
                            if (values["first_field_codes"] != null)
                            {
                                // Applies TrimAll, as 1.5.1 does, before the comparison, so the
                                // user's and the answer's field instructions are compared after
                                // the same normalization.
                                values["first_field_codes"] = values["first_field_codes"].ToString().TrimAll();
                            }
                        },
                        CheckPrs.Mode.EQUAL));
                        scorepoint.setDescription("“Word1.docx”中，应在第5个蓝色文字【插入地图】处插入地图域");
                        scorepoint.setTotalScore(1.3);
                        scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint.setWrongInfoTemplet("当前第5个蓝色文字未插入图片域");
                        data.Add(scorepoint.getResult());
                        totalScore += scorepoint.getUserScore();
                        foreach (string wrongitem in scorepoint.getWrongInfo())
                            wrongInfo.Add(wrongitem);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.5异常!(" + e.Message + ")");
                    }
                    Common.Close(ref answer_doc_3);
                }
                Common.Close(ref user_doc_3);
            }
            // The fourth group holds a single point and is skipped when its file cannot be opened
            // in either folder.
            if (Common.Open(user_file_path, user_file_4, ref user_doc_4, ref openDocErrors))
            {
                if (Common.Open(answer_file_path, answer_file_4, ref answer_doc_4, ref openDocErrors))
                {


                    try
                    {
                        ScorePoint scorepoint = new ScorePoint("3.2.6", CheckPrs.CheckCustomProperties(ref user_doc_4, ref answer_doc_4, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Counts the body-level paragraphs whose text contains the given
                            // phrase. For example, a file with 21 such paragraphs gives 21, and it
                            // must equal the answer's count exactly.
                            values.Add("count", doc.MainDocumentPart.Document.Body.Elements<Paragraph>()
                            .Where(p => p.InnerText.Contains("关于转发")).Count());
                        },
                        CheckPrs.Mode.EQUAL));
                        scorepoint.setDescription("应存在“通知.docx”文档，并包含21份独立的通知文档");
                        scorepoint.setTotalScore(3);
                        scorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorepoint.setWrongInfoTemplet("当前未包含21份独立的通知文档");
                        data.Add(scorepoint.getResult());
                        totalScore += scorepoint.getUserScore();
                        foreach (string wrongitem in scorepoint.getWrongInfo())
                            wrongInfo.Add(wrongitem);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.6异常!(" + e.Message + ")");
                    }
                    Common.Close(ref answer_doc_4);
                }
                Common.Close(ref user_doc_4);
            }
            // data is added only when at least one point completed, while Count and Score are
            // always written. For example, if every group failed to open, the report has Count 0,
            // Score 0 and OpenDocErrors.
            if (data.HasValues) result.Add("data", data);
            // Open failures and point messages appear only when they exist, so a reader of the
            // report must allow for these keys to be absent.
            if (openDocErrors.Any()) result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) result.Add("WrongInfo", wrongInfo);
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            // The report always carries the same constant style value, whatever the results were.
            result.Add("Style", "Table");
            return result;
        }
    }
}
