/*
 * Grades a student's edited Word document for one exercise by opening it next to a reference
 * answer and, for a few points, an unedited source copy, then running a fixed sequence of 47
 * scoring points against them. Each point builds a ScorePoint from a CheckPrs comparison, often
 * driven by an inline delegate that extracts values from a WordprocessingDocument, then sets its
 * description, weight and message template, appends its result to data and adds its user score to
 * totalScore. The user document stays open for the whole run and the answer document for points
 * 1.1 through 11.3. The source document is opened and closed again around each of the three points
 * that use it. Every point has its own try/catch, so a failing point adds one error line to
 * wrongInfo and the others still run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Validation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Word.Utils;
using DocumentFormat.OpenXml.Office.Word;
using DocumentFormat.OpenXml.Office2013;

namespace Word.Questions
{
    /// <summary>
    /// Keeps all per-run state (open documents, running score and the result arrays) in instance
    /// fields that Check fills but never resets. One instance therefore serves one Check call: a
    /// second call would append to the same arrays, keep adding to totalScore, and reach result.Add
    /// with keys that already exist, which JObject.Add rejects with an exception.
    /// </summary>
    internal class question_141412
    {
        /// <summary>
        /// Sums getUserScore over every point whose block completes. The weights set in Check add
        /// up to 30. A point whose try block throws before the addition contributes nothing.
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// Entry name that Open resolves under user_file_path. Point 1.1 passes the same name to
        /// its existence check, so both look for the same file.
        /// </summary>
        private const string user_file = "Word.docx";                                        //学生文件
        /// <summary>
        /// Name of the unedited document. It is opened only for points 3.2, 9.2 and 12.1, which
        /// compare the student's values with the starting file instead of the answer.
        /// </summary>
        private const string source_file = "Word素材.docx";                               //源文件
        /// <summary>
        /// Same name as user_file. The two are told apart only by the folder argument that each
        /// Open call receives.
        /// </summary>
        private const string answer_file = "Word.docx";                                     //标准答案文件

        /// <summary>
        /// Passed by ref into every CheckPrs helper and into every custom delegate. It is closed at
        /// the very end of the outer branch, after 12.1 has used it.
        /// </summary>
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument user_doc;           //本题在评分过程中始终代表学生文件,退出时关闭
        /// <summary>
        /// Each source-based block opens this document, scores one point and closes it. Between
        /// those blocks it is not held open.
        /// </summary>
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument source_doc;         //本题在评分结束前始终存在源文档,退出时关闭
        /// <summary>
        /// Opened once, right after the user file. If that open fails, points 1.1 through 11.3 are
        /// skipped as a group, but 12.1 still runs because it needs only user and source.
        /// </summary>
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument answer_doc;         //本题在评分结束前始终存在答案文档,退出时关闭

        //是否可以评分
        public string Availability()
        {
            // Returns a constant, so the question reports itself gradable whatever files exist.
            return "available";
        }

        /// <summary>
        /// Scoring runs only when the user file opens. Otherwise control goes straight to packing
        /// the result, which then holds Count 0, Score 0, Style Table and whatever the Open call
        /// placed in openDocErrors. The three path arguments are folders paired with the fixed file
        /// names above.
        /// </summary>
        public JObject Check(String user_file_path, String source_file_path, String answer_file_path)
        {
            // Every Open in this method passes checkEdited false and shares openDocErrors by ref,
            // so messages from all attempted opens, including the later source reopenings, collect
            // in one array.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, checkEdited: false))       //拿到学生答案文件
            {
                // Everything nested under this test needs both user and answer documents. The
                // answer document is closed at the end of this block, before the footer point
                // runs.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, checkEdited: false))
                {
                    #region 1.1 题目要求查验：学生答案文件是否存在
                    // Reached only after the user file has already opened, so this point checks
                    // the file by path and name rather than relying on the open result.
                    try
                    {
                        // 考察文件是否存在
                        ScorePoint sp_1_1 = new ScorePoint("1.1", CheckPrs.CheckFileExists(user_file_path, user_file));
                        sp_1_1.setDescription("应存在“Word.docx”文档");
                        sp_1_1.setSolution("");
                        sp_1_1.setTotalScore(0.3);
                        sp_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_1_1.setWrongInfoTemplet("当前未存在“Word.docx”");
                        // The result goes into data before the score is added. An exception from
                        // getUserScore or getWrongInfo would therefore still leave this point's
                        // result in data, while the catch logs the error.
                        data.Add(sp_1_1.getResult());

                        // The same closing steps end every block below: append the result, add the
                        // user score, then copy each wrong-info line into the shared array.
                        totalScore += sp_1_1.getUserScore();
                        foreach (string info in sp_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        // The catch records the point id together with e.Message. The
                        // student-facing message list therefore also carries the helper's
                        // exception text, and nothing is added to data or totalScore for that
                        // point.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 2.1 纸张变更
                    try
                    {
                        // Compares page-size width and height of the section picked by index -1
                        // with the same section of the answer. The check has no paper name to
                        // test, only the two numbers the answer document holds, so A4 is whatever
                        // size the answer carries.
                        ScorePoint sp_2_1 = new ScorePoint("2.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgSz_w", "pgSz_h" }, CheckPrs.Mode.EQUAL));
                        sp_2_1.setDescription("“Word.docx”中，纸张大小应修改为“A4”");
                        sp_2_1.setSolution("");
                        sp_2_1.setTotalScore(0.5);
                        sp_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_2_1.setWrongInfoTemplet("当前纸张大小未修改为“A4”");
                        data.Add(sp_2_1.getResult());

                        totalScore += sp_2_1.getUserScore();
                        foreach (string info in sp_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 2.2 文档页面上下边距
                    try
                    {
                        // Reads the top and bottom pgMar values of the section at index -1 and
                        // compares them with the answer's in EQUAL mode. The template has {key}
                        // and {userValue} slots, with cm appended after the value.
                        ScorePoint sp_2_2 = new ScorePoint("2.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_top", "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
                        sp_2_2.setDescription("“Word.docx”中，文档上下页边距应均修改为“2.5cm”");
                        sp_2_2.setSolution("");
                        sp_2_2.setTotalScore(0.5);
                        sp_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp_2_2.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                        data.Add(sp_2_2.getResult());

                        totalScore += sp_2_2.getUserScore();
                        foreach (string info in sp_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 2.3 文档页面左右边距
                    try
                    {
                        // Same shape as 2.2, but for the right and left pgMar keys. Both are
                        // compared with the answer's values in EQUAL mode.
                        ScorePoint sp_2_3 = new ScorePoint("2.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_right", "pgMar_left" }, CheckPrs.Mode.EQUAL));
                        sp_2_3.setDescription("“Word.docx”中，文档左右页边距应均修改为“3cm”");
                        sp_2_3.setSolution("");
                        sp_2_3.setTotalScore(0.5);
                        sp_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp_2_3.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                        data.Add(sp_2_3.getResult());

                        totalScore += sp_2_3.getUserScore();
                        foreach (string info in sp_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 3.1 文本框段落
                    try
                    {
                        // Passes the drawing name 矩形 with the number 1 to the text-box content
                        // check against the answer. Point 3.2 reaches the same drawing through
                        // Common.GetDrawing with the same pair.
                        ScorePoint sp_3_1 = new ScorePoint("3.1", CheckPrs.CheckDrawingTextBoxContent(ref user_doc, ref answer_doc, "矩形", 1));                     
                        sp_3_1.setDescription("“Word.docx”中，应将段落“巧克力（英语：,,,)...”移动至上方文本框中");
                        sp_3_1.setSolution("");
                        sp_3_1.setTotalScore(0.5);
                        sp_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_3_1.setWrongInfoTemplet("当前文本框内容设置错误");
                        data.Add(sp_3_1.getResult());

                        totalScore += sp_3_1.getUserScore();
                        foreach (string info in sp_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 3.2 段落样式修改
                    // The source file is opened only for this point. If it cannot be opened, the
                    // whole 3.2 block is left out of data and wrongInfo; only what Open itself
                    // adds to openDocErrors remains.
                    if (Common.Open(source_file_path, source_file, ref source_doc, ref openDocErrors, checkEdited: false))
                    {
                        try
                        {
                            // Compares the user document with the source rather than the answer,
                            // in NOT_EQUAL mode. The delegate extracts the east-Asian font name
                            // and the size of the paragraph that holds 粤港澳译为：朱古力.
                            ScorePoint sp_3_2= new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref source_doc,
                                (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // First tries the paragraph inside the first 矩形 drawing,
                                    // matching it by substring. Its font and size are written into
                                    // values through ref.
                                    Drawing drawing = Common.GetDrawing(ref doc, "矩形", 1);
                                    if (drawing != null)
                                    {
                                        Paragraph paragraph = drawing.Descendants<Paragraph>().Where(p => p.InnerText.Contains("粤港澳译为：朱古力")).FirstOrDefault();
                                        if (paragraph != null)
                                        {
                                            Common.GetParagraphStyleProperties(ref doc, paragraph, new List<string> { "rFonts_eastAsia", "sz_val" }, ref values);
                                        }
                                    }
                                    // Falls back to a plain text search through the document, and
                                    // only while values is still empty. This covers documents where
                                    // the paragraph was never moved into a text box.
                                    if (values == null || !values.HasValues) //没有文本框
                                    {
                                        // Replaces values entirely with the style properties of
                                        // the first paragraph matched by text anywhere in the
                                        // document, for the same two keys.
                                        values = GetPrs.GetParagraphStyleProperties(ref doc, "粤港澳译为：朱古力", 1, new List<string> { "rFonts_eastAsia", "sz_val" }, Common.MatchMode.Text);
                                    }
                                }, CheckPrs.Mode.NOT_EQUAL));
                            sp_3_2.setDescription("“Word.docx”中，应参考“首页.png”图片，适当修改文本框内的字体与字号");
                            sp_3_2.setSolution("");
                            sp_3_2.setTotalScore(0.6);
                            sp_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            sp_3_2.setWrongInfoTemplet("当前未适当修改文本框内的字体与字号");
                            data.Add(sp_3_2.getResult());

                            totalScore += sp_3_2.getUserScore();
                            foreach (string info in sp_3_2.getWrongInfo())
                            {
                                wrongInfo.Add(info);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                        }
                        // Sits after the catch, so the source document is closed whether 3.2
                        // succeeded or threw. Points 9.2 and 12.1 each reopen the same path.
                        Common.Close(ref source_doc);
                    }
                    #endregion

                    #region 4.1 标题文本字体、字号、效果修改
                    try
                    {
                        // Collects font and size for the title run 巧克力 from user and answer.
                        // Paragraph-level values are gathered first, and the run's own properties
                        // are then written over them.
                        ScorePoint sp_4_1_1 = new ScorePoint("4.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // A separate holder lets the paragraph lookup also fetch
                                    // rPr_sz_val. That value is used only for the test against 56
                                    // below and is never copied into values.
                                    JObject paragraphValues = new JObject();
                                    // The filter text passed to GetRun reads: run text ends with
                                    // 力, and the run either has no TextBoxContent ancestor or has
                                    // no next sibling. The search text is 巧克力, with the number 1
                                    // given twice.
                                    Run run = Common.GetRun(ref doc, "巧克力", 1, "r.InnerText.EndsWith(\"力\") && (!r.Ancestors<TextBoxContent>().Any() || r.NextSibling() == null)", 1);
                                    if (run == null)
                                    {
                                        // With no matching run the delegate returns before
                                        // touching values, so that document contributes no keys at
                                        // all.
                                        return;
                                    }
                                    Paragraph pragraph = run.Ancestors<Paragraph>().FirstOrDefault();
                                    if (pragraph != null)
                                    {
                                        Common.GetParagraphStyleProperties(ref doc, pragraph, new List<string> { "sz_val", "rPr_sz_val", "rFonts_eastAsia" }, ref paragraphValues);
                                    }

                                    // When rPr_sz_val is exactly the string 56, sz_val is
                                    // overwritten with the text 28磅, whatever it held. For
                                    // example, sz_val 44 with rPr_sz_val 56 becomes 28磅. The run's
                                    // own size, read below, can still replace it.
                                    if (paragraphValues["rPr_sz_val"] != null && paragraphValues["rPr_sz_val"].ToString() == "56")
                                    {
                                        paragraphValues["sz_val"] = "28磅";
                                    }

                                    // Only sz_val and rFonts_eastAsia are carried over from the
                                    // paragraph lookup into the compared values.
                                    values["sz_val"] = paragraphValues["sz_val"];
                                    values["rFonts_eastAsia"] = paragraphValues["rFonts_eastAsia"];

                                    if (run.RunProperties != null) //优先以自身为准
                                    {
                                        Common.GetChildAttributes(run.RunProperties, new List<string> { "sz_val", "rFonts_eastAsia" }, ref values);
                                    }

                                }, CheckPrs.Mode.EQUAL));
                        sp_4_1_1.setDescription("“Word.docx”中，标题文本“巧克力”字体应修改为“微软雅黑”，字号为“28”");
                        sp_4_1_1.setSolution("");
                        sp_4_1_1.setTotalScore(0.6);
                        sp_4_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp_4_1_1.setWrongInfoTemplet("当前标题文本“巧克力” {key}设置错误");
                        data.Add(sp_4_1_1.getResult());

                        totalScore += sp_4_1_1.getUserScore();
                        foreach (string info in sp_4_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Repeats the exact GetRun call of 4.1.1, but on the user document only:
                        // no answer is consulted, and the second argument is null. With HASVALUES
                        // and the at-least-one marking mode, any one of shadow, textOutline or
                        // textFill can earn the point.
                        ScorePoint sp_4_1_2 = new ScorePoint("4.1.2", CheckPrs.CheckOpenXmlElementDescendants(Common.GetRun(ref user_doc, "巧克力", 1, "r.InnerText.EndsWith(\"力\") && (!r.Ancestors<TextBoxContent>().Any() || r.NextSibling() == null)", 1),
                                            null, 
                                            new List<string> { "shadow", "textOutline", "textFill" }, 
                                            CheckPrs.Mode.HASVALUES));
                        sp_4_1_2.setDescription("“Word.docx”中，应为标题文本“巧克力”应用一种文本效果");
                        sp_4_1_2.setSolution("");
                        sp_4_1_2.setTotalScore(0.6);
                        sp_4_1_2.setMarkingMode(ScorePoint.Mode.AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_1_2.setWrongInfoTemplet("当前标题文本“巧克力”未应用一种文本效果");
                        data.Add(sp_4_1_2.getResult());

                        totalScore += sp_4_1_2.getUserScore();
                        foreach (string info in sp_4_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 4.2 段落底纹颜色修改
                    try
                    {
                        // The nine heading texts whose shading and font colour are compared. Each
                        // is matched by text in both documents and paired with the number 1.
                        JObject tmp_values = new JObject
                        {
                            {"基本介绍", 1},
                            {"历史发展", 1},
                            {"巧克力王国", 1},
                            {"主要分类", 1},
                            {"加工过程", 1},
                            {"营养介绍", 1},
                            {"饮食文化", 1},
                            {"关于误解", 1},
                            {"自制巧克力", 1}
                        };

                        // Theme fill, theme tint and theme colour are compared alongside the plain
                        // fill and colour values, each against the answer's in EQUAL mode.
                        ScorePoint sp_4_2_1 = new ScorePoint("4.2.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc,  tmp_values,
                                new List<string> { "shd_fill", "shd_themeFill", "shd_themeFillTint", "color_val", "color_themeColor" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp_4_2_1.setDescription("“Word.docx”中，“标题1”样式的文本段落底纹颜色应为“黑色，文字1，淡色35%”，文字颜色为“白色，背景1”");
                        sp_4_2_1.setSolution("");
                        sp_4_2_1.setTotalScore(0.7);
                        sp_4_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_2_1.setWrongInfoTemplet("当前段落“{key}”的颜色格式设置错误");
                        data.Add(sp_4_2_1.getResult());

                        totalScore += sp_4_2_1.getUserScore();
                        foreach (string info in sp_4_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 4.3 段落边框及缩进格式修改
                    try
                    {
                        // Builds one nested object per heading-2 paragraph, keyed by its text.
                        // Each object holds that paragraph's left border type, colour, theme
                        // colour, theme tint and size.
                        ScorePoint sp_4_3_1 = new ScorePoint("4.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // The style is looked up by name and then matched by StyleId
                                    // below, because paragraphs refer to styles by id. A document
                                    // with no style named heading 2 leaves values empty.
                                    Style style = Common.GetStyleByName(ref doc, "heading 2");
                                    if (style != null)
                                    {
                                        string styleid = style.StyleId;
                                        // Elements rather than Descendants: only paragraphs that
                                        // are direct children of the body are visited, so headings
                                        // inside tables or text boxes are not seen. Paragraphs
                                        // with empty text are skipped.
                                        foreach (Paragraph paragraph in doc.MainDocumentPart.Document.Body.Elements<Paragraph>()
                                            .Where(p => p.InnerText.Length > 0))
                                        {
                                            // Only an explicit pStyle equal to the heading-2 id
                                            // counts. A paragraph that looks like a heading only
                                            // through direct formatting is not collected.
                                            if (paragraph.ParagraphProperties != null && paragraph.ParagraphProperties.ParagraphStyleId != null
                                                && paragraph.ParagraphProperties.ParagraphStyleId.Val.ToString().Equals(styleid))
                                            {
                                                JObject pBdr = new JObject();
                                                Common.GetParagraphStyleProperties(ref doc, paragraph, new List<string> { "pBdr_left_val", "pBdr_left_color", "pBdr_left_themeColor", "pBdr_left_themeTint" ,"pBdr_left_sz" }, ref pBdr);
                                                // values.Add throws when the key already exists, so
                                                // two heading-2 paragraphs with identical text make
                                                // the delegate throw.
                                                values.Add(paragraph.InnerText, pBdr);
                                            }
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL));
                        sp_4_3_1.setDescription("“Word.docx”中，“标题2”样式的文本段落应添加颜色为“黑色，文字1，淡色35%”，宽度为“6磅”的左边框");
                        sp_4_3_1.setSolution("");
                        sp_4_3_1.setTotalScore(0.7);
                        sp_4_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_3_1.setWrongInfoTemplet("当前段落“{key}”【边框格式】设置错误");
                        data.Add(sp_4_3_1.getResult());

                        totalScore += sp_4_3_1.getUserScore();
                        foreach (string info in sp_4_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same traversal and key scheme as 4.3.1, collecting only ind_leftChars
                        // for each heading-2 paragraph.
                        ScorePoint sp_4_3_2 = new ScorePoint("4.3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                                {
                                    Style style = Common.GetStyleByName(ref doc, "heading 2");
                                    if (style != null)
                                    {
                                        string styleid = style.StyleId;
                                        foreach (Paragraph paragraph in doc.MainDocumentPart.Document.Body.Elements<Paragraph>()
                                            .Where(p => p.InnerText.Length > 0))
                                        {
                                            if (paragraph.ParagraphProperties != null && paragraph.ParagraphProperties.ParagraphStyleId != null
                                                && paragraph.ParagraphProperties.ParagraphStyleId.Val.ToString().Equals(styleid))
                                            {
                                                JObject p = new JObject();
                                                Common.GetParagraphStyleProperties(ref doc, paragraph, new List<string> { "ind_leftChars" }, ref p);
                                                values.Add(paragraph.InnerText, p);
                                            }
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL));
                        sp_4_3_2.setDescription("“Word.docx”中，“标题2”样式的文本段落左缩进应修改为“1字符”");
                        sp_4_3_2.setSolution("");
                        sp_4_3_2.setTotalScore(0.6);
                        sp_4_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_3_2.setWrongInfoTemplet("当前段落“{key}”【缩进格式】设置错误");
                        data.Add(sp_4_3_2.getResult());

                        totalScore += sp_4_3_2.getUserScore();
                        foreach (string info in sp_4_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 5.1 制表位设置
                    try
                    {
                        // The six lines under the title, each mapped to a number that is passed
                        // through unchanged: 成分 and 主要原料 use 4, and the rest use 1.
                        JObject tmp_values = new JObject
                        {
                            {"主料", 1},
                            {"成分", 4},
                            {"形态", 1},
                            {"英文名", 1},
                            {"主要原料", 4},
                            {"别名", 1}
                        };
                        // Tab stops of each listed paragraph are compared with the answer's in
                        // EQUAL mode. No key list is passed here, so which tab attributes count is
                        // left to the helper.
                        ScorePoint sp_5_1_1 = new ScorePoint("5.1.1", CheckPrs.CheckParagraphsTabsProperties(ref user_doc, ref answer_doc, tmp_values, CheckPrs.Mode.EQUAL));
                        sp_5_1_1.setDescription("“Word.docx”中，标题“巧克力”下方的6行文字应添加制表位，且制表位置为“40”，对齐方式为“右对齐”，前导符为“3---”");
                        sp_5_1_1.setSolution("");
                        sp_5_1_1.setTotalScore(0.7);
                        sp_5_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_5_1_1.setWrongInfoTemplet("当前段落“{key}”制表位设置错误");
                        data.Add(sp_5_1_1.getResult());

                        totalScore += sp_5_1_1.getUserScore();
                        foreach (string info in sp_5_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 5.2 文字宽度修改
                    try
                    {
                        // The same table as 5.1 without 主要原料, so only five lines have their text
                        // width checked.
                        JObject tmp_values = new JObject
                        {
                            {"主料", 1},
                            {"成分", 4},
                            {"形态", 1},
                            {"英文名", 1},
                            {"别名", 1}
                        };

                        // Compares the text width of the listed paragraphs with the answer. Unlike
                        // most checks in this method, no mode argument is passed.
                        ScorePoint sp_5_2_1 = new ScorePoint("5.2.1", CheckPrs.CheckParagraphsTextWidth(ref user_doc, ref answer_doc, tmp_values));
                        sp_5_2_1.setDescription("“Word.docx”中，前导符左侧文字的宽度应修改为“4字符”");
                        sp_5_2_1.setSolution("");
                        sp_5_2_1.setTotalScore(0.7);
                        sp_5_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_5_2_1.setWrongInfoTemplet("当前段落“{key}”文字宽度设置错误");
                        data.Add(sp_5_2_1.getResult());

                        totalScore += sp_5_2_1.getUserScore();
                        foreach (string info in sp_5_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 6.1 项目符号转换为SmartArt
                    try
                    {
                        // Identifies the SmartArt both by its layout and by the texts of its data
                        // points, so the layout choice and the converted list items are compared
                        // with the answer together.
                        ScorePoint sp_6_1 = new ScorePoint("6.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument document, ref JObject values) =>
                                {
                                    // values is replaced by the layout info of the first 图示
                                    // drawing. The point texts are then added onto that same
                                    // object.
                                    JObject info = GetPrs.GetDiagramLayout(ref document, "图示", 1);
                                    values = info;

                                    Drawing drawing = Common.GetDrawing(ref document, "图示", 1);
                                    // The dgm relationship-ids element is needed to reach the data
                                    // part. A drawing without it keeps only the layout keys.
                                    if (drawing != null && drawing.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds>().Any())
                                    {
                                        DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds relationshipIds = drawing.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds>().First();
                                        if (relationshipIds.DataPart != null)
                                        {
                                            // The data part is resolved by relationship id through
                                            // the main document part and cast explicitly. A part
                                            // of another type would make the cast throw.
                                            DocumentFormat.OpenXml.Packaging.DiagramDataPart diagramDataPart = (DocumentFormat.OpenXml.Packaging.DiagramDataPart)document.MainDocumentPart.GetPartById(relationshipIds.DataPart);
                                            if (diagramDataPart != null && diagramDataPart.DataModelRoot != null && diagramDataPart.DataModelRoot.PointList != null)
                                            {
                                                foreach (DocumentFormat.OpenXml.Drawing.Diagrams.Point point in diagramDataPart.DataModelRoot.PointList.Elements<DocumentFormat.OpenXml.Drawing.Diagrams.Point>())
                                                {
                                                    // Every point with non-empty text becomes a key set
                                                    // to true, with trailing whitespace trimmed from the
                                                    // key only. A text that repeats across points sets
                                                    // the same key again and leaves a single entry.
                                                    if(point.TextBody != null && !point.TextBody.InnerText.Equals(""))
                                                    {
                                                        values[point.TextBody.InnerText.TrimEnd()] = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL));
                        sp_6_1.setDescription("“Word.docx”中，标题“历史发展”下方的项目符号列表应转换为“重复蛇形流程”的SmartArt图形");
                        sp_6_1.setSolution("");
                        sp_6_1.setTotalScore(0.7);
                        sp_6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_6_1.setWrongInfoTemplet("当前未将标题“历史发展”下方的项目符号列表应转换为“重复蛇形流程”的SmartArt图形");
                        data.Add(sp_6_1.getResult());

                        totalScore += sp_6_1.getUserScore();
                        foreach (string info in sp_6_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 6.2 SmartArt箭头形状
                    try
                    {
                        // Reads the line tail-end type from the shapes of diagram 1 and compares
                        // it with the answer's.
                        ScorePoint sp_6_2 = new ScorePoint("6.2", CheckPrs.CheckDiagramDrawingShapeProperties(ref user_doc, ref answer_doc, 1, new List<string> { "ln_tailEnd_type" }));
                        sp_6_2.setDescription("“Word.docx”中，SmartArt图形的箭头应修改为“燕尾箭头”");
                        sp_6_2.setSolution("");
                        sp_6_2.setTotalScore(0.6);
                        sp_6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_6_2.setWrongInfoTemplet("当前SmartArt图形中箭头的形状未改为“燕尾箭头”(该题为易错点，建议观看视频解析)");
                        data.Add(sp_6_2.getResult());

                        totalScore += sp_6_2.getUserScore();
                        foreach (string info in sp_6_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 6.3 SmartArt图形样式
                    try
                    {
                        ScorePoint sp_6_3 = new ScorePoint("6.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument document, ref JObject values) =>
                                {
                                    // Any style entry whose value is not simple_10100 sets type to
                                    // true. If every entry equals that value, or there are no
                                    // entries, values stays empty.
                                    foreach (KeyValuePair<string, JToken> temp in GetPrs.GetDiagramStyle(ref document, "图示", 1))
                                    {
                                        if (temp.Value.ToString() != "simple_10100")
                                        {
                                            // The key is fixed, so this records only whether some
                                            // entry differs, not which style was chosen.
                                            values["type"] = true;
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL));
                        sp_6_3.setDescription("“Word.docx”中，应适当调整SmartArt图形样式");
                        sp_6_3.setSolution("");
                        sp_6_3.setTotalScore(0.6);
                        sp_6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_6_3.setWrongInfoTemplet("当前SmartArt图形的样式未适当更改");
                        data.Add(sp_6_3.getResult());

                        totalScore += sp_6_3.getUserScore();
                        foreach (string info in sp_6_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 6.4 SmartArt文本对齐方式
                    try
                    {
                        // The five step texts of the SmartArt. Each one is searched as a substring
                        // among the drawing paragraphs below.
                        List<string> paras = new List<string>() {
                            "1642年，巧克力被作为药品引入法国，由天主教人士食用",
                            "1765年，巧克力进入美国，被托马斯·杰斐逊赞为“具有健康和营养的甜点”",
                            "1847年，巧克力饮料中被加入可可脂，制成如今人们熟知的可咀嚼巧克力块",
                            "1875年，瑞士发明了制造牛奶巧克力的方法，从而有了所看到的巧克力",
                            "1914年，第一次世界大战刺激了巧克力的生产，巧克力被运到战场分发给士兵"
                        };
                        ScorePoint sp_6_4 = new ScorePoint("6.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                delegate (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values)
                                {
                                    // Takes the first diagram persist-layout part of the main
                                    // part, not one looked up from the 图示 drawing, so with several
                                    // diagrams the collection's order decides which one is read.
                                    DiagramPersistLayoutPart diagramPersistLayoutPart = doc.MainDocumentPart.DiagramPersistLayoutParts.FirstOrDefault();
                                    if (diagramPersistLayoutPart != null && diagramPersistLayoutPart.Drawing != null)
                                    {
                                        foreach (string para in paras)
                                        {
                                            DocumentFormat.OpenXml.Drawing.Paragraph paragraph = diagramPersistLayoutPart.Drawing.Descendants<DocumentFormat.OpenXml.Drawing.Paragraph>().Where(p => p.InnerText.Contains(para)).FirstOrDefault();
                                            // A text counts only when its paragraph has an
                                            // explicit alignment that is not Center. A paragraph
                                            // with no alignment element adds no key, and neither
                                            // does a text that is not found.
                                            if (paragraph != null && paragraph.ParagraphProperties != null &&
                                                paragraph.ParagraphProperties.Alignment != null &&
                                                paragraph.ParagraphProperties.Alignment.Value.ToString() != "Center")
                                            {
                                                // values.Add cannot meet an existing key here,
                                                // because the five texts in paras are distinct.
                                                values.Add(para, true);
                                            }
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL));
                        sp_6_4.setDescription("“Word.docx”中，应适当调整SmartArt图形文字对齐方式");
                        sp_6_4.setSolution("");
                        sp_6_4.setTotalScore(0.6);
                        sp_6_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_6_4.setWrongInfoTemplet("当前SmartArt图形文本对齐方式未修改");
                        data.Add(sp_6_4.getResult());

                        totalScore += sp_6_4.getUserScore();
                        foreach (string info in sp_6_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.4异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 7.1 分页符
                    try
                    {
                        // 营养介绍 together with the headings on either side of it in the 4.2.1 list.
                        // They are handed to the section check with MatchMode.Text.
                        JObject tmp_values = new JObject
                        {
                            {"加工过程", 1},
                            {"营养介绍", 1},
                            {"饮食文化", 1},
                        };
                        // Compares, with the answer in EQUAL mode, how the three headings fall
                        // into sections.
                        ScorePoint sp_7_1 = new ScorePoint("7.1", CheckPrs.CheckIsParagraphsInDifferentSection(ref user_doc, ref answer_doc, tmp_values, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp_7_1.setDescription("“Word.docx”中，标题“营养介绍”及其所属内容应位于独立一页中");
                        sp_7_1.setSolution("");
                        sp_7_1.setTotalScore(0.7);
                        sp_7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_7_1.setWrongInfoTemplet("当前标题“营养介绍”及其所属内容未单独位于一页中");
                        data.Add(sp_7_1.getResult());

                        totalScore += sp_7_1.getUserScore();
                        foreach (string info in sp_7_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 7.2 页面方向
                    try
                    {
                        // The section holding the first paragraph that matches 营养介绍 by text has
                        // its pgSz orientation compared with the answer's. This overload is given
                        // no mode argument.
                        ScorePoint sp_7_2 = new ScorePoint("7.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "营养介绍", 1, new List<string> { "pgSz_orient" }, Common.MatchMode.Text));
                        sp_7_2.setDescription("“Word.docx”中，标题“营养介绍”及其所属内容页纸张方向应修改为“横向”");
                        sp_7_2.setSolution("");
                        sp_7_2.setTotalScore(0.6);
                        sp_7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_7_2.setWrongInfoTemplet("当前标题“营养介绍”所在页面纸张方向未设置为横向");
                        data.Add(sp_7_2.getResult());

                        totalScore += sp_7_2.getUserScore();
                        foreach (string info in sp_7_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 7.3 分页符
                    try
                    {
                        // Same pattern as 7.1, centred on 关于误解 between 饮食文化 and 自制巧克力.
                        JObject tmp_values = new JObject
                        {
                            {"饮食文化", 1},
                            {"关于误解", 1},
                            {"自制巧克力", 1}
                        };
                        ScorePoint sp_7_3 = new ScorePoint("7.3", CheckPrs.CheckIsParagraphsInDifferentSection(ref user_doc, ref answer_doc, tmp_values, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp_7_3.setDescription("“Word.docx”中，标题“关于误解”及其所属内容应位于独立一页中");
                        sp_7_3.setSolution("同上。");
                        sp_7_3.setTotalScore(0.7);
                        sp_7_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_7_3.setWrongInfoTemplet("当前标题“关于误解”及其所属内容未单独位于一页中");
                        data.Add(sp_7_3.getResult());

                        totalScore += sp_7_3.getUserScore();
                        foreach (string info in sp_7_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 7.4 页面方向
                    try
                    {
                        // Same check as 7.2, for the section that holds the first paragraph
                        // matching 关于误解.
                        ScorePoint sp_7_4 = new ScorePoint("7.4", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "关于误解", 1, new List<string> { "pgSz_orient" }, Common.MatchMode.Text));
                        sp_7_4.setDescription("“Word.docx”中，标题“关于误解”及其所属内容页纸张方向应修改为“横向”");
                        sp_7_4.setSolution("");
                        sp_7_4.setTotalScore(0.6);
                        sp_7_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_7_4.setWrongInfoTemplet("当前标题“关于误解”所在页面纸张方向未设置为横向");
                        data.Add(sp_7_4.getResult());

                        totalScore += sp_7_4.getUserScore();
                        foreach (string info in sp_7_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.4异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 8.1 图表类型
                    try
                    {
                        // The chart type and its data source are judged as one point: bar grouping
                        // and bar direction for chart 1, plus its category-axis data.
                        ScorePoint sp_8_1 = new ScorePoint("8.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // values is replaced by the chart's property object. The
                                    // category data is then added to it under the key data.
                                    JObject info = GetPrs.GetChartProperties(ref doc, 1, new List<string> { "barChart_grouping_val", "barChart_barDir_val" });
                                    values = info;
                                    values.Add("data", GetPrs.GetChartCategoryAxisData(ref doc, 1));
                                }, CheckPrs.Mode.EQUAL));
                        sp_8_1.setDescription("“Word.docx”中，“营养介绍”页应存在“簇状柱形图”的图表，数据来源为“营养介绍”下方表格从“微量元素”行开始的内容");
                        sp_8_1.setSolution("");
                        sp_8_1.setTotalScore(0.7);
                        sp_8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_8_1.setWrongInfoTemplet("当前未存在“簇状柱形图”，或者数据来源错误");
                        data.Add(sp_8_1.getResult());

                        totalScore += sp_8_1.getUserScore();
                        foreach (string info in sp_8_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 8.2 图表标题
                    try
                    {
                        // Only the title key of chart 1 is compared with the answer.
                        ScorePoint sp_8_2 = new ScorePoint("8.2", CheckPrs.CheckChartProperties(ref user_doc, ref answer_doc, 1, new List<string> { "title" }));
                        sp_8_2.setDescription("“Word.docx”中，“营养介绍”页图表标题应修改为“微量元素含量（毫克）”");
                        sp_8_2.setSolution("");
                        sp_8_2.setTotalScore(0.6);
                        sp_8_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp_8_2.setWrongInfoTemplet("当前图表标题设置错误");
                        data.Add(sp_8_2.getResult());

                        totalScore += sp_8_2.getUserScore();
                        foreach (string info in sp_8_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 8.3 图表水平轴标签
                    try
                    {
                        // Compares chart 1's category-axis data with the answer's. The ascending
                        // label order asked for in the description has to show up in that data to
                        // earn the point.
                        ScorePoint sp_8_3 = new ScorePoint("8.3", CheckPrs.CheckChartCategoryAxisData(ref user_doc, ref answer_doc, 1, CheckPrs.Mode.EQUAL));
                        sp_8_3.setDescription("“Word.docx”中，“营养介绍”页图表水平轴标签排列顺序应为“升序”与样例“表格和图表,png”一致");
                        sp_8_3.setSolution("");
                        sp_8_3.setTotalScore(0.7);
                        sp_8_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_8_3.setWrongInfoTemplet("当前图表水平轴标签设置错误");
                        data.Add(sp_8_3.getResult());

                        totalScore += sp_8_3.getUserScore();
                        foreach (string info in sp_8_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 8.4 纵坐标轴数据与格式
                    try
                    {
                        ScorePoint sp_8_4 = new ScorePoint("8.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // Reads the value-axis maximum, minimum and logarithm base of
                                    // chart 1. values is replaced by the result before the
                                    // defaults below are applied.
                                    JObject info = GetPrs.GetChartProperties(ref doc, 1, new List<string> { "valAx_scaling_max_val", "valAx_scaling_min_val", "valAx_scaling_logBase_val" });
                                    values = info;
                                    // A missing max becomes 256 and a missing min becomes 0.125,
                                    // so leaving either unset compares the same as setting it to
                                    // those numbers. For example, a chart with only logBase 2
                                    // yields max 256, min 0.125 and logBase 2. No default is
                                    // supplied for logBase.
                                    if(values["valAx_scaling_max_val"] == null)
                                    {
                                        values["valAx_scaling_max_val"] = "256";
                                    }
                                    if (values["valAx_scaling_min_val"] == null)
                                    {
                                        values["valAx_scaling_min_val"] = "0.125";
                                    }
                                }, CheckPrs.Mode.EQUAL));
                        sp_8_4.setDescription("“Word.docx”中，“营养介绍”页图表的纵坐标轴最小值应为“0.125”，最大值为“256”，对数刻度基准为“2”");
                        sp_8_4.setSolution("同上。");
                        sp_8_4.setTotalScore(0.7);
                        sp_8_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // A per-key template object gives each of the three scaling keys its own
                        // message instead of one shared sentence.
                        sp_8_4.setWrongInfoTemplet(new JObject { 
                            { "valAx_scaling_max_val", "当前图表纵坐标最大值设置错误" },
                            { "valAx_scaling_min_val", "当前图表纵坐标最小值设置错误" },
                            { "valAx_scaling_logBase_val", "当前图表纵坐标对数刻度基准设置错误" } });
                        data.Add(sp_8_4.getResult());

                        totalScore += sp_8_4.getUserScore();
                        foreach (string info in sp_8_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.4异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 8.5 横坐标轴交叉
                    try
                    {
                        // Only catAx crossesAt of chart 1 is compared. The 0.125 in the
                        // description is met only when it equals the answer document's value.
                        ScorePoint sp_8_5 = new ScorePoint("8.5", CheckPrs.CheckChartProperties(ref user_doc, ref answer_doc, 1, new List<string> { "catAx_crossesAt_val" }));
                        sp_8_5.setDescription("“Word.docx”中，“营养介绍”页图表“横坐标轴交叉”的“坐标轴值”应为“0.125”");
                        sp_8_5.setSolution("同上。");
                        sp_8_5.setTotalScore(0.6);
                        sp_8_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_8_5.setWrongInfoTemplet("当前图表“横坐标轴交叉”的“坐标轴值”未设置为“0.125”");
                        data.Add(sp_8_5.getResult());

                        totalScore += sp_8_5.getUserScore();
                        foreach (string info in sp_8_5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.5异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 8.6 横坐标轴刻度线类型
                    try
                    {
                        // Compares the major tick mark setting of chart 1's category axis with the
                        // answer's.
                        ScorePoint sp_8_6 = new ScorePoint("8.6", CheckPrs.CheckChartProperties(ref user_doc, ref answer_doc, 1, new List<string> { "catAx_majorTickMark_val" }));
                        sp_8_6.setDescription("“Word.docx”中，“营养介绍”页图表的横纵坐标轴刻度线类型应为“外部”");
                        sp_8_6.setSolution("同上。");
                        sp_8_6.setTotalScore(0.6);
                        sp_8_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_8_6.setWrongInfoTemplet("当前图表横坐标轴刻度线类型设置错误");
                        data.Add(sp_8_6.getResult());

                        totalScore += sp_8_6.getUserScore();
                        foreach (string info in sp_8_6.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.6异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 8.7 数据系列分类间距
                    try
                    {
                        // Compares the bar chart gap width of chart 1 with the answer's.
                        ScorePoint sp_8_7 = new ScorePoint("8.7", CheckPrs.CheckChartProperties(ref user_doc, ref answer_doc, 1, new List<string> { "barChart_gapWidth_val" }));
                        sp_8_7.setDescription("“Word.docx”中，“营养介绍”页图表的数据系列分类间距应为“60%”");
                        sp_8_7.setSolution("同上。");
                        sp_8_7.setTotalScore(0.6);
                        sp_8_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_8_7.setWrongInfoTemplet("当前图表的数据系列分类间距设置错误");
                        data.Add(sp_8_7.getResult());

                        totalScore += sp_8_7.getUserScore();
                        foreach (string info in sp_8_7.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.7异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 8.8 图表样式
                    try
                    {
                        // Marks a chart as styled when the first chart style part of its chart
                        // part has an id. Which style it is does not enter values.
                        ScorePoint sp_8_8 = new ScorePoint("8.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                                {
                                    Drawing drawing = Common.GetDrawing(ref doc, "图表", 1);
                                    if (drawing != null)
                                    {
                                        // The chart reference inside the first 图表 drawing supplies
                                        // the relationship id that leads to the ChartPart.
                                        DocumentFormat.OpenXml.Drawing.Charts.ChartReference chartReference = drawing.Descendants<DocumentFormat.OpenXml.Drawing.Charts.ChartReference>().FirstOrDefault();
                                        if (chartReference != null && chartReference.Id != null)
                                        {
                                            // 获取图表样式
                                            DocumentFormat.OpenXml.Packaging.ChartPart part = (DocumentFormat.OpenXml.Packaging.ChartPart)doc.MainDocumentPart.GetPartById(chartReference.Id);
                                            if (part != null)
                                            {
                                                // Reads the chart style from the first chart style
                                                // part attached to that chart part.
                                                DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.ChartStyle chartStyle = part.ChartStyleParts.FirstOrDefault().ChartStyle;
                                                if (chartStyle.Id != null)
                                                {
                                                    // The key is the element's local name with _id
                                                    // appended, and its value is always true, so any id
                                                    // counts the same.
                                                    values.Add(chartStyle.LocalName + "_id", true);
                                                }
                                            }
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL));
                        sp_8_8.setDescription("“Word.docx”中，应为“营养介绍”页图表应用一种样式");
                        sp_8_8.setSolution("同上。");
                        sp_8_8.setTotalScore(0.6);
                        sp_8_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_8_8.setWrongInfoTemplet("当前图表未应用一种样式");
                        data.Add(sp_8_8.getResult());

                        totalScore += sp_8_8.getUserScore();
                        foreach (string info in sp_8_8.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.8异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 8.9 图例
                    try
                    {
                        // Collects legendPos_val from the chart, then its legend, then its plot
                        // area, all into the same values object.
                        ScorePoint sp_8_9 = new ScorePoint("8.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                                {
                                    Drawing drawing = Common.GetDrawing(ref doc, "图表", 1);
                                    if (drawing != null)
                                    {
                                        DocumentFormat.OpenXml.Drawing.Charts.ChartReference chartReference = drawing.Descendants<DocumentFormat.OpenXml.Drawing.Charts.ChartReference>().FirstOrDefault();
                                        if (chartReference != null && chartReference.Id != null)
                                        {
                                            // The chart is fetched by the chart reference's
                                            // relationship id as a string.
                                            DocumentFormat.OpenXml.Drawing.Charts.Chart chart = Common.GetChart(ref doc, chartReference.Id.ToString());
                                            if (chart != null)
                                            {
                                                // chart
                                                Common.GetChildAttributes(chart, new List<string> { "legendPos_val" }, ref values);
                                                // legend
                                                if (chart.Legend != null)
                                                {
                                                    Common.GetChildAttributes(chart.Legend, new List<string> { "legendPos_val" }, ref values);
                                                }
                                                // plotarea
                                                if (chart.PlotArea != null)
                                                {
                                                    Common.GetChildAttributes(chart.PlotArea, new List<string> { "legendPos_val" }, ref values);
                                                }
                                            }
                                            else
                                            {
                                                // Each missing link (chart, chart reference,
                                                // drawing) records result false, so such a document
                                                // produces a key rather than an empty object.
                                                values["result"] = false;
                                            }
                                        }
                                        else
                                        {
                                            values["result"] = false;
                                        }
                                    }
                                    else
                                    {
                                        values["result"] = false;
                                    }
                                }, CheckPrs.Mode.EQUAL));
                        sp_8_9.setDescription("“Word.docx”中，“营养介绍”页图表的图例应修改为“无”");
                        sp_8_9.setSolution("同上。");
                        sp_8_9.setTotalScore(0.6);
                        sp_8_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_8_9.setWrongInfoTemplet("当前图表的图例设置错误");
                        data.Add(sp_8_9.getResult());

                        totalScore += sp_8_9.getUserScore();
                        foreach (string info in sp_8_9.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.9异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 8.10 图表网格线
                    try
                    {
                        // Compares the gridlines of chart 1 with the answer's in EQUAL mode.
                        ScorePoint sp_8_10 = new ScorePoint("8.10", CheckPrs.CheckChartGridlines(ref user_doc, ref answer_doc, 1, CheckPrs.Mode.EQUAL));
                        sp_8_10.setDescription("“Word.docx”中，“营养介绍”页图表的网格线应修改为“无”");
                        sp_8_10.setSolution("");
                        sp_8_10.setTotalScore(0.6);
                        sp_8_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_8_10.setWrongInfoTemplet("当前未删除图表的{key}");
                        data.Add(sp_8_10.getResult());

                        totalScore += sp_8_10.getUserScore();
                        foreach (string info in sp_8_10.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.10异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 9.1 表格样式
                    try
                    {
                        // Sets style to true when the first top-level body table uses a table
                        // style whose name is anything other than Table Grid.
                        ScorePoint sp_9_1 = new ScorePoint("9.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // The null-conditional chain gives a null table, and so an
                                    // empty values, when the main part, document or body is
                                    // missing. Elements limits the search to tables that are
                                    // direct children of the body.
                                    DocumentFormat.OpenXml.Wordprocessing.Table table = doc.MainDocumentPart?.Document?.Body?.Elements<DocumentFormat.OpenXml.Wordprocessing.Table>().FirstOrDefault();
                                    if (table != null)
                                    {
                                        // Descendants could also reach nested tables, but the
                                        // first match is taken, which in document order is the
                                        // outer table's own style when it has one.
                                        TableStyle tableStyle = table.Descendants<TableStyle>().FirstOrDefault();
                                        if (tableStyle != null && tableStyle.Val != null)
                                        {
                                            string styleid = tableStyle.Val;
                                            // The id is resolved to a style so the test can use
                                            // its display name. A table with no style, or with
                                            // Table Grid, leaves values empty.
                                            Style style = Common.GetStyleById(ref doc, styleid);
                                            if (style != null && style.StyleName != null)
                                            {
                                                string stylename = style.StyleName.Val;
                                                if (stylename != null && stylename != "Table Grid")
                                                {
                                                    values["style"] = true;
                                                }
                                            }                                            
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL));
                        sp_9_1.setDescription("“Word.docx”中，应适当调整“营养介绍”页表格的格式");
                        sp_9_1.setSolution("");
                        sp_9_1.setTotalScore(0.6);
                        sp_9_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_9_1.setWrongInfoTemplet("当前未适当调整表格样式");
                        data.Add(sp_9_1.getResult());

                        totalScore += sp_9_1.getUserScore();
                        foreach (string info in sp_9_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 9.2 表格宽度
                    // Second opening of the source file. As with 3.2, it is closed right after
                    // this point, and a failed open drops 9.2 from data.
                    if (Common.Open(source_file_path, source_file, ref source_doc, ref openDocErrors, checkEdited: false))
                    {
                        try
                        {
                            // Compared with the source in SMALLER mode. The value taken from each
                            // document is the summed width of one table's grid columns.
                            ScorePoint sp_9_2 = new ScorePoint("9.2", CheckPrs.CheckCustomProperties(ref user_doc, ref source_doc,
                                    (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                                    {
                                        double width = 0;
                                        // Common.GetTable with 1 picks the table here, whereas 9.1
                                        // takes the first top-level body table directly.
                                        DocumentFormat.OpenXml.Wordprocessing.Table table = Common.GetTable(ref doc, 1);
                                        if (table != null)
                                        {
                                            IEnumerable<GridColumn> gridcols = table.Descendants<GridColumn>();
                                            if (gridcols != null)
                                            {
                                                foreach (GridColumn col in gridcols)
                                                {
                                                    // Each gridCol width, read as twips, is turned into
                                                    // centimetres and rounded to two places before it is
                                                    // added. For example, 2880 gives 2880 / 1440 × 2.54
                                                    // = 5.08, and two such columns sum to 10.16.
                                                    width += Math.Round((double.Parse(col.Width.ToString()) / 1440) * 2.54, 2);
                                                }
                                                // Set only when a table was found. For a table
                                                // without grid columns the loop does nothing, so
                                                // width stays 0.
                                                values["width"] = width;
                                            }
                                        }                                        
                                    }, CheckPrs.Mode.SMALLER));
                            sp_9_2.setDescription("“Word.docx”中，应适当缩小“营养介绍”页表格的宽度");
                            sp_9_2.setSolution("");
                            sp_9_2.setTotalScore(0.6);
                            sp_9_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            sp_9_2.setWrongInfoTemplet("当前表格未适当调整宽度");
                            data.Add(sp_9_2.getResult());

                            totalScore += sp_9_2.getUserScore();
                            foreach (string info in sp_9_2.getWrongInfo())
                            {
                                wrongInfo.Add(info);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
                        }
                        // Sits after the catch, so the source document is released whether the
                        // point scored or threw.
                        Common.Close(ref source_doc);
                    }
                    #endregion

                    #region 9.3 文字环绕方式
                    try
                    {
                        // Counts the chart's text wrapping as changed when the first 图表 drawing
                        // has tight, square or through wrap, or when any 图表 drawing is anchored
                        // with behindDoc 0.
                        ScorePoint sp_9_3 = new ScorePoint("9.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // behinddoc is the first Drawing whose docPr name contains 图表
                                    // and whose anchor reports behindDoc as 0. It is null when no
                                    // drawing meets both conditions.
                                    MyOpenXmlElement behinddoc = MyOpenXmlElement.GetAll<Drawing>(ref doc).Where(myele => myele.Element("docPr").Value("name").Contains("图表") && myele.Element("anchor").Value("behindDoc") == "0").FirstOrDefault();
                                    JObject p = GetPrs.GetDrawingProperties(ref doc, "图表", 1, new List<string> { "wrapTight_wrapText", "wrapSquare_wrapText", "wrapThrough_wrapText" });
                                    // Any one of the four conditions is enough. values gets a
                                    // single key, so user and answer are compared only on this
                                    // yes-or-no.
                                    if (p["wrapTight_wrapText"] != null || p["wrapSquare_wrapText"] != null || p["wrapThrough_wrapText"] != null || behinddoc != null)
                                    {
                                        values["环绕"] = true;
                                    }
                                }, CheckPrs.Mode.EQUAL));
                        sp_9_3.setDescription("“Word.docx”中，应调整“营养介绍”页图表的文字环绕方式");
                        sp_9_3.setSolution("");
                        sp_9_3.setTotalScore(0.6);
                        sp_9_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_9_3.setWrongInfoTemplet("当前图表的文字环绕方式未适当调整");
                        data.Add(sp_9_3.getResult());

                        totalScore += sp_9_3.getUserScore();
                        foreach (string info in sp_9_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 9.4 表格与图表布局
                    try
                    {
                        ScorePoint sp_9_4 = new ScorePoint("9.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // values is replaced by the width extent of the first 图表
                                    // drawing.
                                    values = GetPrs.GetDrawingProperties(ref doc, "图表", 1, new List<string> { "extent_cx" });
                                    // Any width other than 5486400 becomes true, while a width of
                                    // exactly that value stays as it is and a missing width stays
                                    // missing. For example, 4000000 turns into true.
                                    if(values["extent_cx"] != null && values["extent_cx"].ToString() != "5486400")
                                    {
                                        values["extent_cx"] = true;
                                    }
                                }, CheckPrs.Mode.EQUAL));
                        sp_9_4.setDescription("“Word.docx”中，参照“表格和图表,png”，调整表格与图表宽度使其并排位于页面左侧和右侧");
                        sp_9_4.setSolution("");
                        sp_9_4.setTotalScore(0.6);
                        sp_9_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_9_4.setWrongInfoTemplet("当前未调整表格与图表宽度使其并排位于页面左侧和右侧");
                        data.Add(sp_9_4.getResult());

                        totalScore += sp_9_4.getUserScore();
                        foreach (string info in sp_9_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.4异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 10.1 栏格式修改
                    try
                    {
                        // The section is found through the first paragraph that matches 吃巧克力会长胖,
                        // not through the heading 关于误解. Its column count and separator flag are
                        // compared with the answer's.
                        ScorePoint sp_10_1 = new ScorePoint("10.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "吃巧克力会长胖", 1, new List<string> { "cols_num", "cols_sep" }, Common.MatchMode.Text));
                        sp_10_1.setDescription("“Word.docx”中，“关于误解”页所属内容应设置栏数为“三栏”，且使用分隔线");
                        sp_10_1.setSolution("");
                        sp_10_1.setTotalScore(0.6);
                        sp_10_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_10_1.setWrongInfoTemplet("当前标题“关于误解”所在页面分栏设置错误");
                        data.Add(sp_10_1.getResult());

                        totalScore += sp_10_1.getUserScore();
                        foreach (string info in sp_10_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 10.2 分栏符
                    try
                    {
                        // Paragraph texts paired with numbers. GetBreakType is asked only about
                        // these two, and each result is stored under its text.
                        Dictionary<string, int> paras = new Dictionary<string, int>() 
                        {
                            {"巧克力是没有营养的糖类食品", 1},
                            { "巧克力含有大量咖啡因而导致", 1},
                        };
                        ScorePoint sp_10_2 = new ScorePoint("10.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, 
                            (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                            {
                                foreach (KeyValuePair<string, int> kv in paras)
                                {
                                    values.Add(kv.Key, GetPrs.GetBreakType(ref doc, kv.Key, kv.Value));
                                }
                            }, CheckPrs.Mode.EQUAL));
                        sp_10_2.setDescription("“Word.docx”中，“关于误解”页“吃巧克力会长胖”、“巧克力是......”、“巧克力含有......”及其所属内容应分别位于一栏中");
                        sp_10_2.setSolution("");
                        // 1.8 is the largest weight in the question, three times the 0.6 that most
                        // points carry.
                        sp_10_2.setTotalScore(1.8);
                        sp_10_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_10_2.setWrongInfoTemplet("当前“吃巧克力会长胖”、“巧克力是......”、“巧克力含有......”及其所属内容未分别位于一栏中");
                        data.Add(sp_10_2.getResult());

                        totalScore += sp_10_2.getUserScore();
                        foreach (string info in sp_10_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 11.1 环绕方式
                    try
                    {
                        // Reads tight wrapping and both size extents for the first 图片 drawing,
                        // then reduces the size to a yes-or-no flag.
                        ScorePoint sp_11_1_1 = new ScorePoint("11.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                                {
                                    JObject picture = GetPrs.GetDrawingPictureProperties(ref doc, "图片", 1, new List<string> { "wrapTight_wrapText", "extent_cx", "extent_cy" });
                                    // Both extents must be present before the size is judged. A
                                    // picture missing either one gets no size key.
                                    if (picture["extent_cx"] != null && picture["extent_cy"] != null)
                                    {
                                        // Picture 1 counts as resized whenever its extents differ
                                        // from this exact pair. Any other size, larger or smaller,
                                        // sets size to true.
                                        if (int.Parse(picture["extent_cx"].ToString()) != 2520564 || int.Parse(picture["extent_cy"].ToString()) != 1890423)
                                        {
                                            values.Add("size", true);
                                        }
                                    }
                                    if (picture["wrapTight_wrapText"] != null)
                                    {
                                        // Copied only when present, so a picture without tight
                                        // wrap has no wrapTight_wrapText key.
                                        values["wrapTight_wrapText"] = picture["wrapTight_wrapText"];
                                    }
                                }, CheckPrs.Mode.EQUAL));
                        sp_11_1_1.setDescription("“Word.docx”中，标题“历史发展”下方的图片文字环绕方式应修改为“紧密型”，且适当调整大小和位置");
                        sp_11_1_1.setSolution("");
                        sp_11_1_1.setTotalScore(0.6);
                        sp_11_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_11_1_1.setWrongInfoTemplet("当前“历史发展”下方的图片环绕方式设置错误，或者未适当调整大小和位置");
                        data.Add(sp_11_1_1.getResult());

                        totalScore += sp_11_1_1.getUserScore();
                        foreach (string info in sp_11_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp_11_1_2 = new ScorePoint("11.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // Same extraction as 11.1.1, applied to the second 图片 drawing.
                                    JObject picture = GetPrs.GetDrawingPictureProperties(ref doc, "图片", 2, new List<string> { "wrapTight_wrapText", "extent_cx", "extent_cy" });
                                    if (picture["extent_cx"] != null && picture["extent_cy"] != null)
                                    {
                                        // Here the test is a lower bound: size is set when the
                                        // width is below 3900000 or the height is below 2600000.
                                        // For example, width 3800000 sets it whatever the height.
                                        if (int.Parse(picture["extent_cx"].ToString()) < 3900000 || int.Parse(picture["extent_cy"].ToString()) < 2600000)
                                        {
                                            values.Add("size", true);
                                        }
                                    }
                                    if (picture["wrapTight_wrapText"] != null)
                                    {
                                        values["wrapTight_wrapText"] = picture["wrapTight_wrapText"];
                                    }
                                }, CheckPrs.Mode.EQUAL));
                        sp_11_1_2.setDescription("“Word.docx”中，标题“加工过程”下方的图片文字环绕方式应修改为“紧密型”，且适当调整大小和位置");
                        sp_11_1_2.setSolution("");
                        sp_11_1_2.setTotalScore(0.6);
                        sp_11_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_11_1_2.setWrongInfoTemplet("当前“加工过程”下方的图片环绕方式设置错误，或者未适当调整大小和位置");
                        data.Add(sp_11_1_2.getResult());

                        totalScore += sp_11_1_2.getUserScore();
                        foreach (string info in sp_11_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.1.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp_11_1_3 = new ScorePoint("11.1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // Same extraction, applied to the third 图片 drawing.
                                    JObject picture = GetPrs.GetDrawingPictureProperties(ref doc, "图片", 3, new List<string> { "wrapTight_wrapText", "extent_cx", "extent_cy" });
                                    if (picture["extent_cx"] != null && picture["extent_cy"] != null)
                                    {
                                        // The bounds are the other way round from 11.1.2: size is
                                        // set when the width is below 2600000 or the height is
                                        // below 3900000.
                                        if (int.Parse(picture["extent_cx"].ToString()) < 2600000 || int.Parse(picture["extent_cy"].ToString()) < 3900000)
                                        {
                                            values.Add("size", true);
                                        }
                                    }
                                    if (picture["wrapTight_wrapText"] != null)
                                    {
                                        values["wrapTight_wrapText"] = picture["wrapTight_wrapText"];
                                    }
                                }, CheckPrs.Mode.EQUAL));
                        sp_11_1_3.setDescription("“Word.docx”中，标题“饮食文化”下方的图片文字环绕方式应修改为“紧密型”，且适当调整大小和位置");
                        sp_11_1_3.setSolution("");
                        sp_11_1_3.setTotalScore(0.6);
                        sp_11_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_11_1_3.setWrongInfoTemplet("当前“饮食文化”下方的图片环绕方式设置错误，或者未适当调整大小和位置");
                        data.Add(sp_11_1_3.getResult());

                        totalScore += sp_11_1_3.getUserScore();
                        foreach (string info in sp_11_1_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.1.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 11.2 图片锁定
                    try
                    {
                        // Compares the anchor_locked value of the first 图片 drawing with the
                        // answer's. The next two blocks do the same for the second and third
                        // pictures.
                        ScorePoint sp_11_2_1 = new ScorePoint("11.2.1", CheckPrs.CheckDrawingPictureProperties(ref user_doc, ref answer_doc, "图片", 1, new List<string> { "anchor_locked" }));
                        sp_11_2_1.setDescription("“Word.docx”中，应为标题“历史发展”下方的图片设置“锁定标记”");
                        sp_11_2_1.setSolution("");
                        sp_11_2_1.setTotalScore(0.6);
                        sp_11_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_11_2_1.setWrongInfoTemplet("当前“历史发展”下的图片未锁定");
                        data.Add(sp_11_2_1.getResult());

                        totalScore += sp_11_2_1.getUserScore();
                        foreach (string info in sp_11_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.2.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp_11_2_2 = new ScorePoint("11.2.2", CheckPrs.CheckDrawingPictureProperties(ref user_doc, ref answer_doc, "图片", 2, new List<string> { "anchor_locked" }));
                        sp_11_2_2.setDescription("“Word.docx”中，应为标题“加工过程”下方的图片设置“锁定标记”");
                        sp_11_2_2.setSolution("");
                        sp_11_2_2.setTotalScore(0.6);
                        sp_11_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_11_2_2.setWrongInfoTemplet("当前“加工过程”下的图片未锁定");
                        data.Add(sp_11_2_2.getResult());

                        totalScore += sp_11_2_2.getUserScore();
                        foreach (string info in sp_11_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.2.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp_11_2_3 = new ScorePoint("11.2.3", CheckPrs.CheckDrawingPictureProperties(ref user_doc, ref answer_doc, "图片", 3, new List<string> { "anchor_locked" }));
                        sp_11_2_3.setDescription("“Word.docx”中，应为标题“饮食文化”下方的图片设置“锁定标记”");
                        sp_11_2_3.setSolution("");
                        sp_11_2_3.setTotalScore(0.6);
                        sp_11_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_11_2_3.setWrongInfoTemplet("当前“饮食文化”下的图片未锁定");
                        data.Add(sp_11_2_3.getResult());

                        totalScore += sp_11_2_3.getUserScore();
                        foreach (string info in sp_11_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.2.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 11.3 题注编号
                    try
                    {
                        // Finds the caption paragraph by its text and compares its field codes
                        // with the answer's. The third argument, 1, 2 or 3 across these blocks,
                        // follows the caption order.
                        ScorePoint sp_11_3_1 = new ScorePoint("11.3.1", CheckPrs.CheckParagraphFieldCodes(ref user_doc, ref answer_doc, "巧克力的玛雅文写法", 1, "1", CheckPrs.Mode.EQUAL));
                        sp_11_3_1.setDescription("“Word.docx”中，应为标题“历史发展”下方的图片设置自动更新的题注“图1巧克力的玛雅文写法”");
                        sp_11_3_1.setSolution("");
                        sp_11_3_1.setTotalScore(0.7);
                        sp_11_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_11_3_1.setWrongInfoTemplet("当前“历史发展”下的图片的题注设置错误");
                        data.Add(sp_11_3_1.getResult());

                        totalScore += sp_11_3_1.getUserScore();
                        foreach (string info in sp_11_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.3.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp_11_3_2 = new ScorePoint("11.3.2", CheckPrs.CheckParagraphFieldCodes(ref user_doc, ref answer_doc, "烘焙过的可可豆", 1, "2", CheckPrs.Mode.EQUAL));
                        sp_11_3_2.setDescription("“Word.docx”中，应为标题“加工过程”下方的图片设置自动更新的题注“图2烘焙过的可可豆”");
                        sp_11_3_2.setSolution("");
                        sp_11_3_2.setTotalScore(0.7);
                        sp_11_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_11_3_2.setWrongInfoTemplet("当前“加工过程”下的图片的题注设置错误");
                        data.Add(sp_11_3_2.getResult());

                        totalScore += sp_11_3_2.getUserScore();
                        foreach (string info in sp_11_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.3.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp_11_3_3 = new ScorePoint("11.3.3", CheckPrs.CheckParagraphFieldCodes(ref user_doc, ref answer_doc, "可可树与可可豆", 1, "3", CheckPrs.Mode.EQUAL));
                        sp_11_3_3.setDescription("“Word.docx”中，应为标题“饮食文化”下方的图片设置自动更新的题注“图3可可树与可可豆”");
                        sp_11_3_3.setSolution("");
                        sp_11_3_3.setTotalScore(0.7);
                        sp_11_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_11_3_3.setWrongInfoTemplet("当前“饮食文化”下的图片的题注设置错误");
                        data.Add(sp_11_3_3.getResult());

                        totalScore += sp_11_3_3.getUserScore();
                        foreach (string info in sp_11_3_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.3.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    // Closes the answer document once every answer-based point has run. The footer
                    // point below uses only user and source.
                    Common.Close(ref answer_doc);
                }

                #region 12.1 页脚页码信息
                // Runs whenever the user file opened, even if the answer file did not. This is the
                // third separate opening of the source file.
                if (Common.Open(source_file_path, source_file, ref source_doc, ref openDocErrors, checkEdited: false))
                {
                    try
                    {
                        // Reads all field codes of the default footer at section index -1 and
                        // compares them with the source in NOT_EQUAL mode, together with the
                        // at-least-one marking mode.
                        ScorePoint sp_12_1 = new ScorePoint("12.1", CheckPrs.CheckFooterProperties(ref user_doc, ref source_doc, -1, "default", new List<string> { "all_field_codes" }, CheckPrs.Mode.NOT_EQUAL));
                        sp_12_1.setDescription("在页面底端，为文档添加适当的页码");
                        sp_12_1.setSolution("");
                        sp_12_1.setTotalScore(0.6);
                        sp_12_1.setMarkingMode(ScorePoint.Mode.AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_12_1.setWrongInfoTemplet("当前未在页面底端添加适当的页码");
                        data.Add(sp_12_1.getResult());

                        totalScore += sp_12_1.getUserScore();
                        foreach (string info in sp_12_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点12.1异常!(" + e.Message + ")");
                    }
                    // Closes the source document after 12.1, reached whether the point scored or
                    // threw.
                    Common.Close(ref source_doc);
                }
                #endregion
                // Closed last, after every point that reads the user file.
                Common.Close(ref user_doc);
            }

            // data, OpenDocErrors and WrongInfo are added only when they are non-empty, so a
            // consumer must allow for them to be missing. Count, Score and Style are always
            // present.
            if (data.Any())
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
            // Count is the number of results actually appended. It is lower than 47 when a block
            // threw before appending or when a document failed to open.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            return result;
        }

        #region attribute
        /// <summary>
        /// Created once per instance and returned by Check itself, so the caller receives the very
        /// object this class goes on holding.
        /// </summary>
        private JObject result = new JObject();
        /// <summary>
        /// One getResult entry per point that reached its append step, kept in the order the points
        /// run.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Passed by ref into every Common.Open call, so errors from the user, answer and repeated
        /// source openings all land here.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects wrong-info lines from every point, plus one line for each point whose block
        /// threw.
        /// </summary>
        private JArray wrongInfo = new JArray();
        #endregion
    }
}
