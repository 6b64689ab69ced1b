/*
 * Grades a word-processing exercise by opening the user's files and the reference files with
 * Common.Open and running sixty fixed scoring points over them. Each point pairs a CheckPrs
 * comparison, or a lambda given to CheckPrs.CheckCustomProperties that fills a JObject from a
 * document, with a ScorePoint holding the description, weight, marking mode and message template.
 * Every point adds its result to data, its user score to totalScore and its messages to wrongInfo.
 * An exception in one point only adds a message, and the next point still runs. Two document pairs
 * are graded in turn, and all results are packed into one JObject at the end.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using Word.Utils;

namespace Word.Questions
{
    /// <summary>
    /// Holds the arrays and the running total that a grading pass fills. Check only appends to
    /// these fields and never resets them, so the reported score and messages cover every Check
    /// call made on the same instance.
    /// </summary>
    class question_143038
    {
        /// <summary>
        /// Output object, filled only at the very end of Check after every point has run. It gets
        /// the data, OpenDocErrors and WrongInfo arrays only when they are non-empty, and it gets
        /// Count, Score and Style on every call.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// One entry for each scoring point that reached data.Add. A point whose check or setters
        /// throw adds nothing here, so data.Count can be lower than the sixty points written in
        /// Check. For example, if the second user file does not open, at most 57 entries can
        /// appear.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Passed by ref to every Common.Open call. Open failures for any of the five documents
        /// therefore collect in this one array and are reported under OpenDocErrors.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Mixed message list. It holds the wrong-info strings each ScorePoint returns and the
        /// '评分点…异常!' strings built in the catch blocks from the exception message. Both kinds end
        /// up under WrongInfo in the result.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore across all points. The weights set in Check add up to 30:
        /// 28.0 for the points on the main user/answer pair, 0.6 for point 10.2 against the source
        /// file, and 1.4 for the three points on the second pair.
        /// </summary>
        double totalScore = 0;

        // 文档路径（改这里就可以啦）
        // 文件名
        const string user_file = "WPS文字.docx";
        const string source_file = "WPS文字素材.docx";
        /// <summary>
        /// Same file name as user_file. The user copy and the reference copy are told apart only by
        /// the directory passed to Common.Open, user_file_path versus answer_file_path.
        /// </summary>
        const string answer_file = "WPS文字.docx";
        /// <summary>
        /// The second pair is graded separately, after the first pair is closed. Its user file is
        /// opened even when the first pair failed to open.
        /// </summary>
        const string user_file_2 = "笔划顺序.docx";
        const string answer_file_2 = "笔划顺序.docx";
        // 定义文档
        DocumentFormat.OpenXml.Packaging.WordprocessingDocument user_doc;
        /// <summary>
        /// Each handle is filled by Common.Open through ref, handed by ref to the checks, and
        /// closed with Common.Close inside the branch that opened it. source_doc is opened only
        /// after answer_doc has been closed, and only for point 10.2.
        /// </summary>
        DocumentFormat.OpenXml.Packaging.WordprocessingDocument source_doc;
        DocumentFormat.OpenXml.Packaging.WordprocessingDocument answer_doc;
        DocumentFormat.OpenXml.Packaging.WordprocessingDocument user_doc_2;
        DocumentFormat.OpenXml.Packaging.WordprocessingDocument answer_doc_2;

        /// <summary>
        /// 判断此脚本是否有效
        /// </summary>
        /// <returns>"available" | "unavailable"；如果不添加Availability方法则默认为有效</returns>
        public string Availability()
        {
            // The constant "available" is returned on every call; nothing in the class changes it.
            return "available";
        }

        /// <summary>
        /// 对指定的文件进行评分，仅在评分时调用
        /// </summary>
        /// <param name="user_file_path">用户提供的文件路径</param>
        /// <param name="source_file_path">初始文件路径</param>
        /// <param name="answer_file_path">参考文件路径</param>
        /// <returns>评分结果，包含总分，得分点，注释等</returns>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {

            // 打开文档
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {
                // The answer document is opened only after the user document opened. If it fails,
                // every point from 1.1 to 10.1 is skipped, including the file-exists point. The
                // user document still stays open for point 10.2 below.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    // 判断文件是否存在
                    try
                    {
                        // Point 1.1 calls CheckFileExists with the path and file name rather than
                        // the open document. Because it sits inside this branch, it is only
                        // reached after both files have opened.
                        ScorePoint sp_1_1 = new ScorePoint("1.1", CheckPrs.CheckFileExists(user_file_path, user_file));
                        sp_1_1.setDescription($"应将“{source_file}”另存为“{user_file}”");
                        sp_1_1.setSolution($"");
                        sp_1_1.setTotalScore(0.3);
                        sp_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The template has no {key} placeholder, so the same message is produced
                        // whichever property fails.
                        sp_1_1.setWrongInfoTemplet($"当前未存在“{user_file}”");
                        // Each block ends with the same steps. getResult goes into data,
                        // getUserScore is added to totalScore, and each wrong-info string is
                        // copied into wrongInfo. A block that throws earlier contributes none of
                        // these.
                        data.Add(sp_1_1.getResult());
                        totalScore += sp_1_1.getUserScore();
                        foreach (string info in sp_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        // Catching per point keeps one failing check from aborting the rest. The
                        // exception text becomes a message, but no data entry and no score are
                        // recorded for this point.
                        wrongInfo.Add($"评分点1.1异常!({e.Message})");
                    }
                    // 评分点2.1……
                    try
                    {
                        // Section index -1 is passed, and only the top and bottom page margins are
                        // read from both documents and compared with CheckPrs.Mode.EQUAL. The
                        // required values therefore come from the answer file, not from numbers
                        // written here. If the answer's margins were edited, this point would
                        // follow them.
                        ScorePoint sp_2_1 = new ScorePoint("2.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_top", "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
                        sp_2_1.setDescription("“WPS文字.docx”中，文档上下页边距应均修改为“2.5cm”");
                        sp_2_1.setSolution($"");
                        sp_2_1.setTotalScore(0.5);
                        sp_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // {key} and {userValue} are placeholders in a plain string. The text 'cm'
                        // follows the user's value in the message.
                        sp_2_1.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                        data.Add(sp_2_1.getResult());
                        totalScore += sp_2_1.getUserScore();
                        foreach (string info in sp_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点2.1异常!({e.Message})");
                    }
                    // 评分点2.2……
                    try
                    {
                        // Same pattern as 2.1 with the left and right margins. It carries its own
                        // 0.5, so a user can earn one margin point without the other.
                        ScorePoint sp_2_2 = new ScorePoint("2.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_left", "pgMar_right" }, CheckPrs.Mode.EQUAL));
                        sp_2_2.setDescription("“WPS文字.docx”中，文档左右页边距应均修改为“3cm”");
                        sp_2_2.setSolution($"");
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
                        wrongInfo.Add($"评分点2.2异常!({e.Message})");
                    }
                    // 评分点3.1……
                    try
                    {
                        // Points 3.1 to 3.6 all locate the heading paragraph by the text "德国主要城市"
                        // with MatchMode.Text and the number 1, and each reads a different
                        // property set. Splitting them this way lets each formatting step earn its
                        // own 0.5 instead of one all-or-nothing point.
                        ScorePoint sp_3_1 = new ScorePoint("3.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "德国主要城市", 1, new List<string>() { "rFonts_eastAsia", "b" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp_3_1.setDescription("“WPS文字.docx”中，标题“德国主要城市”字体应修改为“微软雅黑”，且字形为“加粗”");
                        sp_3_1.setSolution($"");
                        sp_3_1.setTotalScore(0.5);
                        sp_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // The template is a JObject keyed by property name. The "b" key has its
                        // own fixed message naming the glyph style, and the "default" entry holds
                        // the {key} form used for the east-Asian font key.
                        sp_3_1.setWrongInfoTemplet(new JObject()
                        {
                            {"b","当前标题“德国主要城市”【字形】设置错误" },
                            {"default","当前标题“德国主要城市”{key}设置错误" }
                    });
                        data.Add(sp_3_1.getResult());
                        totalScore += sp_3_1.getUserScore();
                        foreach (string info in sp_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点3.1异常!({e.Message})");
                    }
                    // 评分点3.2……
                    try
                    {
                        ScorePoint sp_3_2 = new ScorePoint("3.2", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "德国主要城市", 1, new List<string>() { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp_3_2.setDescription("“WPS文字.docx”中，标题“德国主要城市”字号应修改为“小初”");
                        sp_3_2.setSolution($"");
                        sp_3_2.setTotalScore(0.5);
                        sp_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // In an interpolated string, {{key}} is an escaped brace pair. The stored
                        // template therefore holds the literal {key}, the same text the
                        // plain-string templates hold.
                        sp_3_2.setWrongInfoTemplet($"当前标题“德国主要城市”{{key}}设置错误");
                        data.Add(sp_3_2.getResult());
                        totalScore += sp_3_2.getUserScore();
                        foreach (string info in sp_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点3.2异常!({e.Message})");
                    }
                    // 评分点3.3……
                    try
                    {
                        // jc_val is the paragraph's horizontal justification, read from the same
                        // heading as 3.1. The expected value is whatever the answer heading
                        // carries.
                        ScorePoint sp_3_3 = new ScorePoint("3.3", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "德国主要城市", 1, new List<string>() { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp_3_3.setDescription("“WPS文字.docx”中，标题“德国主要城市”对齐方式应修改为“居中”");
                        sp_3_3.setSolution($"");
                        sp_3_3.setTotalScore(0.5);
                        sp_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp_3_3.setWrongInfoTemplet($"当前标题“德国主要城市”{{key}}设置错误");
                        data.Add(sp_3_3.getResult());
                        totalScore += sp_3_3.getUserScore();
                        foreach (string info in sp_3_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点3.3异常!({e.Message})");
                    }
                    // 评分点3.4……
                    try
                    {
                        // The text-effect point compares four keys together: colour value, theme
                        // colour, 3D material preset and top bevel preset. The template names no
                        // key and the FIRST_FALSE mode is used, so a mismatch in any of the four
                        // yields the one fixed message.
                        ScorePoint sp_3_4 = new ScorePoint("3.4", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "德国主要城市", 1, new List<string>() { "color_val", "color_themeColor", "props3d_prstMaterial", "props3d_bevelT_prst" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp_3_4.setDescription("“WPS文字.docx”中，标题“德国主要城市”文本效果应修改为“填充-深灰绿，着色3，粗糙”");
                        sp_3_4.setSolution($"");
                        sp_3_4.setTotalScore(0.5);
                        sp_3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_3_4.setWrongInfoTemplet($"当前标题“德国主要城市”文本效果设置错误");
                        data.Add(sp_3_4.getResult());
                        totalScore += sp_3_4.getUserScore();
                        foreach (string info in sp_3_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点3.4异常!({e.Message})");
                    }
                    // 评分点3.5……
                    try
                    {
                        // spacing_val is the run's character spacing. In the XML it is stored in
                        // twentieths of a point, so widening by 6 points appears as 120 if the
                        // value is read unconverted. Either way, the point passes only when it
                        // equals the answer's value.
                        ScorePoint sp_3_5 = new ScorePoint("3.5", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "德国主要城市", 1, new List<string>() { "spacing_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp_3_5.setDescription("“WPS文字.docx”中，标题“德国主要城市”字符间距应修改为“加宽6磅”");
                        sp_3_5.setSolution($"");
                        sp_3_5.setTotalScore(0.5);
                        sp_3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp_3_5.setWrongInfoTemplet($"当前标题“德国主要城市”字符间距设置错误");
                        data.Add(sp_3_5.getResult());
                        totalScore += sp_3_5.getUserScore();
                        foreach (string info in sp_3_5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点3.5异常!({e.Message})");
                    }
                    // 评分点3.6……
                    try
                    {
                        // Before and after spacing in line units are stored in hundredths of a
                        // line in the XML, so 1 line and 1.5 lines appear as 100 and 150. The
                        // template's {key} lets either side be reported on its own.
                        ScorePoint sp_3_6 = new ScorePoint("3.6", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "德国主要城市", 1, new List<string>() { "spacing_beforeLines", "spacing_afterLines" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp_3_6.setDescription("“WPS文字.docx”中，标题“德国主要城市”段前间距应修改为“1行”，段后间距为“1.5行”");
                        sp_3_6.setSolution($"");
                        sp_3_6.setTotalScore(0.5);
                        sp_3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp_3_6.setWrongInfoTemplet("当前标题“德国主要城市”的{key}设置错误");
                        data.Add(sp_3_6.getResult());
                        totalScore += sp_3_6.getUserScore();
                        foreach (string info in sp_3_6.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点3.6异常!({e.Message})");
                    }
                    // 评分点4.1.1……
                    try
                    {
                        // Table 1 is read in both documents, with the trailing true passed to
                        // CheckTableProperties. Both row_count and column_count must equal the
                        // answer table's counts. For example, a 4×2 table against a 4×2 answer
                        // passes, and 4×3 fails on column_count.
                        ScorePoint sp_4_1_1 = new ScorePoint("4.1.1", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "row_count", "column_count" }, CheckPrs.Mode.EQUAL, true));
                        sp_4_1_1.setDescription($"“WPS文字.docx”中，第1页中的绿色文字内容应转换为2列4行的表格");
                        sp_4_1_1.setSolution($"");
                        sp_4_1_1.setTotalScore(0.6);
                        sp_4_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_1_1.setWrongInfoTemplet($"当前未将文档第1页中的绿色文字内容转换为2列4行的表格");
                        data.Add(sp_4_1_1.getResult());
                        totalScore += sp_4_1_1.getUserScore();
                        foreach (string info in sp_4_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点4.1异常!({e.Message})");
                    }
                    // 评分点4.1.2……
                    try
                    {
                        // CheckCustomProperties is given both documents and this lambda. The
                        // lambda fills values from the document it is given, and the resulting
                        // objects are compared with EQUAL. Any key written for one document but
                        // not the other makes the two differ.
                        ScorePoint sp_4_1_2 = new ScorePoint("4.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Both the jc alignment and the tblpXSpec horizontal position of table
                            // 1 are read in one call. The trailing true matches the one used by
                            // the other table points.
                            JObject tablePrs = GetPrs.GetTableProperties(ref doc, 1, new List<string> { "jc_val", "tblpPr_tblpXSpec" }, true);
                            if (tablePrs["jc_val"] != null)
                            {
                                values["jc_val"] = tablePrs["jc_val"];
                            }
                            else
                            {
                                // A table placed through table positioning carries its horizontal
                                // placement in tblpPr rather than in jc. Its tblpXSpec value is
                                // stored under the same jc_val key, so centring by either route is
                                // compared under one name. When neither attribute exists, values
                                // gets no jc_val at all.
                                if (tablePrs["jc_val"] == null && tablePrs["tblpPr_tblpXSpec"] != null)
                                {
                                    values["jc_val"] = tablePrs["tblpPr_tblpXSpec"];
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp_4_1_2.setDescription("“WPS文字.docx”中，表格对齐方式应修改为“居中对齐”");
                        sp_4_1_2.setSolution($"");
                        sp_4_1_2.setTotalScore(0.5);
                        sp_4_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_1_2.setWrongInfoTemplet($"当前表格{{key}}设置错误");
                        data.Add(sp_4_1_2.getResult());
                        totalScore += sp_4_1_2.getUserScore();
                        foreach (string info in sp_4_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点4.1.2异常!({e.Message})");
                    }
                    // 评分点4.1.3……
                    try
                    {
                        // tblW_w and tblW_type are compared together. For a percentage width the
                        // XML stores w in fiftieths of a percent with type pct, so 80% appears as
                        // 4000. A width in absolute units has a different type and fails even if
                        // it looks the same on the page.
                        ScorePoint sp_4_1_3 = new ScorePoint("4.1.3", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "tblW_w", "tblW_type" }, CheckPrs.Mode.EQUAL, true));
                        sp_4_1_3.setDescription($"“WPS文字.docx”中，表格宽度应修改为页面的80%");
                        sp_4_1_3.setSolution($"");
                        sp_4_1_3.setTotalScore(0.5);
                        sp_4_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_1_3.setWrongInfoTemplet($"当前表格宽度设置错误");
                        data.Add(sp_4_1_3.getResult());
                        totalScore += sp_4_1_3.getUserScore();
                        foreach (string info in sp_4_1_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点4.1.3异常!({e.Message})");
                    }
                    // 评分点4.1.4……
                    try
                    {
                        // All six border values of table 1 are compared: the four outer edges plus
                        // the inside horizontal and vertical lines. Removing only the outer frame
                        // still leaves insideH and insideV unequal to the answer.
                        ScorePoint sp_4_1_4 = new ScorePoint("4.1.4", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "tblBorders_top_val", "tblBorders_left_val", "tblBorders_bottom_val", "tblBorders_right_val", "tblBorders_insideH_val", "tblBorders_insideV_val" }, CheckPrs.Mode.EQUAL, true));
                        sp_4_1_4.setDescription($"“WPS文字.docx”中，表格的所有框线应为“无框线”");
                        sp_4_1_4.setSolution($"");
                        sp_4_1_4.setTotalScore(0.5);
                        sp_4_1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_1_4.setWrongInfoTemplet($"当前未取消表格所有框线");
                        data.Add(sp_4_1_4.getResult());
                        totalScore += sp_4_1_4.getUserScore();
                        foreach (string info in sp_4_1_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点4.1.4异常!({e.Message})");
                    }
                    // 评分点4.2.1
                    try
                    {
                        // The three 1s select the cell in the same way as the
                        // Common.GetTableCell(ref doc, 1, 1, 1) calls in the lambdas below.
                        // lvlText_val and shape_bullet come from the numbering applied to that
                        // cell's paragraph, so a different bullet glyph fails here.
                        ScorePoint sp_4_2_1 = new ScorePoint("4.2.1", CheckPrs.CheckTableCellParagraphProperties(ref user_doc, ref answer_doc, 1, 1, 1,
                            new List<string>() { "lvlText_val", "shape_bullet" }, 1, CheckPrs.Mode.EQUAL));
                        sp_4_2_1.setDescription(@"“WPS文字.docx”中，表格中文字的项目符号应修改为与“表格效果.png”图片一致");
                        sp_4_2_1.setSolution($"");
                        sp_4_2_1.setTotalScore(0.6);
                        sp_4_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_2_1.setWrongInfoTemplet(@"当前表格中文字的项目符号字符设置错误");
                        data.Add(sp_4_2_1.getResult());
                        totalScore += sp_4_2_1.getUserScore();
                        foreach (string info in sp_4_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点4.2.1异常!({e.Message})");
                    }
                    // 评分点4.2.2
                    try
                    {
                        // numbering_sz_val is the size of the bullet itself, read through the
                        // numbering rather than the paragraph's text runs. sz is in half-points in
                        // the XML, so 小一, which is 24 points, appears as 48.
                        ScorePoint sp_4_2_2 = new ScorePoint("4.2.2", CheckPrs.CheckTableCellParagraphProperties(ref user_doc, ref answer_doc, 1, 1, 1,
                            new List<string>() { "numbering_sz_val" }, 1, CheckPrs.Mode.EQUAL));
                        sp_4_2_2.setDescription(@"“WPS文字.docx”中，表格的项目符号的字号应修改为“小一”");
                        sp_4_2_2.setSolution($"");
                        sp_4_2_2.setTotalScore(0.5);
                        sp_4_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_2_2.setWrongInfoTemplet(@"当前表格中文字的项目符号{key}设置错误");
                        data.Add(sp_4_2_2.getResult());
                        totalScore += sp_4_2_2.getUserScore();
                        foreach (string info in sp_4_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点4.2.2异常!({e.Message})");
                    }
                    // 评分点4.3.1
                    try
                    {
                        ScorePoint sp_4_3_1 = new ScorePoint("4.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Points 4.3.1 to 4.3.5 inspect only the first cell selected with 1,
                            // 1, 1, taking it as representative of the table text. When
                            // GetTableCell returns null, the lambda writes nothing, and values
                            // stays empty for that document.
                            DocumentFormat.OpenXml.Wordprocessing.TableCell tableCell = Common.GetTableCell(ref doc, 1, 1, 1);
                            if (tableCell != null)
                            {
                                var paragraphs = tableCell.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>();
                                if (paragraphs.Any())
                                {
                                    Paragraph paragraph = paragraphs.ElementAt(0);
                                    // The style-resolved value is read first. Then the last run
                                    // with non-empty text is read into the same values object and
                                    // key, so direct run formatting is taken after the style.
                                    Common.GetParagraphStyleProperties(ref doc, paragraph, new List<string> { "color_val" }, ref values);
                                    if (paragraph.Elements<Run>().Any())
                                    {
                                        // Runs whose InnerText is empty, such as a run holding
                                        // only a tab or a bookmark, are passed over. Only the last
                                        // run with visible characters stands for the paragraph's
                                        // text.
                                        Run run = paragraph.Elements<Run>().Where(r => r.InnerText.Length > 0).LastOrDefault();
                                        if (run.RunProperties != null)
                                        {
                                            Common.GetChildAttributes(run.RunProperties, new List<string>() { "color_val" }, ref values);
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp_4_3_1.setDescription("“WPS文字.docx”中，表格中的文字颜色应修改为“黑色”");
                        sp_4_3_1.setSolution($"");
                        sp_4_3_1.setTotalScore(0.5);
                        sp_4_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp_4_3_1.setWrongInfoTemplet($"当前表格中文字的{{key}}设置错误");
                        data.Add(sp_4_3_1.getResult());
                        totalScore += sp_4_3_1.getUserScore();
                        foreach (string info in sp_4_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点4.3.1异常!({e.Message})");
                    }
                    // 评分点4.3.2
                    try
                    {
                        ScorePoint sp_4_3_2 = new ScorePoint("4.3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            DocumentFormat.OpenXml.Wordprocessing.TableCell tableCell = Common.GetTableCell(ref doc, 1, 1, 1);
                            if (tableCell != null)
                            {
                                var paragraphs = tableCell.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>();
                                if (paragraphs.Any())
                                {
                                    Paragraph paragraph = paragraphs.ElementAt(0);
                                    // Same two-step read as 4.3.1, but for the east-Asian font
                                    // name. This is the attribute that applies to Chinese
                                    // characters, so changing only the Latin font does not satisfy
                                    // the point.
                                    Common.GetParagraphStyleProperties(ref doc, paragraph, new List<string> { "rFonts_eastAsia" }, ref values);
                                    if (paragraph.Elements<Run>().Any())
                                    {
                                        Run run = paragraph.Elements<Run>().Where(r => r.InnerText.Length > 0).LastOrDefault();
                                        if (run.RunProperties != null)
                                        {
                                            Common.GetChildAttributes(run.RunProperties, new List<string>() { "rFonts_eastAsia" }, ref values);
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp_4_3_2.setDescription("“WPS文字.docx”中，表格中的文字字体应修改为“方正姚体”");
                        sp_4_3_2.setSolution($"");
                        sp_4_3_2.setTotalScore(0.5);
                        sp_4_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp_4_3_2.setWrongInfoTemplet($"当前表格中文字的{{key}}设置错误");
                        data.Add(sp_4_3_2.getResult());
                        totalScore += sp_4_3_2.getUserScore();
                        foreach (string info in sp_4_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点4.3.2异常!({e.Message})");
                    }
                    // 评分点4.3.3
                    try
                    {
                        ScorePoint sp_4_3_3 = new ScorePoint("4.3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            DocumentFormat.OpenXml.Wordprocessing.TableCell tableCell = Common.GetTableCell(ref doc, 1, 1, 1);
                            if (tableCell != null)
                            {
                                var paragraphs = tableCell.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>();
                                if (paragraphs.Any())
                                {
                                    Paragraph paragraph = paragraphs.ElementAt(0);
                                    // Same two-step read for sz_val. 二号 is 22 points, which the
                                    // XML stores in half-points as 44.
                                    Common.GetParagraphStyleProperties(ref doc, paragraph, new List<string> { "sz_val" }, ref values);
                                    if (paragraph.Elements<Run>().Any())
                                    {
                                        Run run = paragraph.Elements<Run>().Where(r => r.InnerText.Length > 0).LastOrDefault();
                                        if (run.RunProperties != null)
                                        {
                                            Common.GetChildAttributes(run.RunProperties, new List<string>() { "sz_val" }, ref values);
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp_4_3_3.setDescription("“WPS文字.docx”中，表格中的文字字号应修改为“二号”");
                        sp_4_3_3.setSolution($"");
                        sp_4_3_3.setTotalScore(0.5);
                        sp_4_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp_4_3_3.setWrongInfoTemplet($"当前表格中文字的{{key}}设置错误");
                        data.Add(sp_4_3_3.getResult());
                        totalScore += sp_4_3_3.getUserScore();
                        foreach (string info in sp_4_3_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点4.3.3异常!({e.Message})");
                    }
                    // 评分点4.3.4
                    try
                    {
                        ScorePoint sp_4_3_4 = new ScorePoint("4.3.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            DocumentFormat.OpenXml.Wordprocessing.TableCell tableCell = Common.GetTableCell(ref doc, 1, 1, 1);
                            if (tableCell != null)
                            {
                                var paragraphs = tableCell.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>();
                                if (paragraphs.Any())
                                {
                                    Paragraph paragraph = paragraphs.ElementAt(0);
                                    // Alignment is a paragraph property, so only the
                                    // style-resolved paragraph value is read. There is no run
                                    // step.
                                    Common.GetParagraphStyleProperties(ref doc, paragraph, new List<string> { "jc_val" }, ref values);
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp_4_3_4.setDescription("“WPS文字.docx”中，表格中的文字对齐方式应修改在单元格内“中部两端对齐”");
                        sp_4_3_4.setSolution($"");
                        sp_4_3_4.setTotalScore(0.5);
                        sp_4_3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp_4_3_4.setWrongInfoTemplet($"当前表格中文字的{{key}}设置错误");
                        data.Add(sp_4_3_4.getResult());
                        totalScore += sp_4_3_4.getUserScore();
                        foreach (string info in sp_4_3_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点4.3.4异常!({e.Message})");
                    }
                    // 评分点4.3.5
                    try
                    {
                        ScorePoint sp_4_3_5 = new ScorePoint("4.3.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            DocumentFormat.OpenXml.Wordprocessing.TableCell tableCell = Common.GetTableCell(ref doc, 1, 1, 1);
                            if (tableCell != null)
                            {
                                var paragraphs = tableCell.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>();
                                if (paragraphs.Any())
                                {
                                    Paragraph paragraph = paragraphs.ElementAt(0);
                                    // ind_leftChars is the left indent in hundredths of a
                                    // character in the XML. An indent of 2.5 characters appears as
                                    // 250, while an indent set in absolute units does not fill
                                    // this key the same way.
                                    Common.GetParagraphStyleProperties(ref doc, paragraph, new List<string> { "ind_leftChars" }, ref values);
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp_4_3_5.setDescription("“WPS文字.docx”中，表格中的文字应修改为“文本之前缩进2.5字符”");
                        sp_4_3_5.setSolution($"");
                        sp_4_3_5.setTotalScore(0.5);
                        sp_4_3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp_4_3_5.setWrongInfoTemplet($"当前表格中文字的{{key}}设置错误");
                        data.Add(sp_4_3_5.getResult());
                        totalScore += sp_4_3_5.getUserScore();
                        foreach (string info in sp_4_3_5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点4.3.5异常!({e.Message})");
                    }
                    // 评分点4.4.1
                    try
                    {
                        // textAlignment_val is the paragraph's vertical alignment of text within
                        // its line. It is distinct from the horizontal jc_val checked in 4.3.4.
                        ScorePoint sp_4_4_1 = new ScorePoint("4.4.1", CheckPrs.CheckTableCellParagraphProperties(ref user_doc, ref answer_doc, 1, 1, 1,
                            new List<string>() { "textAlignment_val" }, 1, CheckPrs.Mode.EQUAL));
                        sp_4_4_1.setDescription(@"“WPS文字.docx”中，表格中段落格式文本对齐方式应修改为“居中对齐”");
                        sp_4_4_1.setSolution($"");
                        sp_4_4_1.setTotalScore(0.5);
                        sp_4_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_4_1.setWrongInfoTemplet(@"当前未将表格中文本对齐方式调整为居中对齐");
                        data.Add(sp_4_4_1.getResult());
                        totalScore += sp_4_4_1.getUserScore();
                        foreach (string info in sp_4_4_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点4.4.1异常!({e.Message})");
                    }
                    // 评分点4.5.1
                    try
                    {
                        // The anchor here is the table element itself, fetched with
                        // Common.GetTable for table 1 in each document before the call is made.
                        // The search goes Direction.Up looking for a VML 'line' element, and the
                        // result is compared with the answer's.
                        ScorePoint sp_4_5_1 = new ScorePoint("4.5.1", CheckPrs.CheckOpenXmlElementExists(ref user_doc, ref answer_doc, Common.GetTable(ref user_doc, 1), Common.GetTable(ref answer_doc, 1), Common.Direction.Up, new List<string>() { "line" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp_4_5_1.setDescription("“WPS文字.docx”中，参照“表格效果.png”图片，表格的上方应插入横线");
                        sp_4_5_1.setSolution($"");
                        sp_4_5_1.setTotalScore(0.5);
                        sp_4_5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_5_1.setWrongInfoTemplet("当前未在表格上方插入横线");
                        data.Add(sp_4_5_1.getResult());
                        totalScore += sp_4_5_1.getUserScore();
                        foreach (string info in sp_4_5_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点4.5.1异常!({e.Message})");
                    }
                    // 评分点4.5.2
                    try
                    {
                        // A line below the table is looked for by searching upward from the
                        // paragraph found for "柏林" with the number 2. Any line between the table
                        // and that heading therefore counts.
                        ScorePoint sp_4_5_2 = new ScorePoint("4.5.2", CheckPrs.CheckOpenXmlElementExists(ref user_doc, ref answer_doc, "柏林", 2, Common.Direction.Up, new List<string>() { "line" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp_4_5_2.setDescription("“WPS文字.docx”中，参照“表格效果.png”图片，表格的下方应插入横线");
                        sp_4_5_2.setSolution($"");
                        sp_4_5_2.setTotalScore(0.5);
                        sp_4_5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_5_2.setWrongInfoTemplet("当前未在表格下方插入横线");
                        data.Add(sp_4_5_2.getResult());
                        totalScore += sp_4_5_2.getUserScore();
                        foreach (string info in sp_4_5_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点4.5.2异常!({e.Message})");
                    }
                    // 评分点4.5.3
                    try
                    {
                        ScorePoint sp_4_5_3 = new ScorePoint("4.5.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Every VML line in the document is collected. When the collection
                            // comes back null, the lambda returns with values empty for that
                            // document.
                            List<MyOpenXmlElement> lines = MyOpenXmlElement.GetAll<DocumentFormat.OpenXml.Vml.Line>(ref doc);
                            if (lines == null)
                            {
                                return;
                            }
                            // Counts the lines whose first stroke child has a colour attribute
                            // differing from the given string. The count must equal the answer's
                            // count. For example, if the answer gives 0 and the user has two lines
                            // whose stroke colour matches, the user also gives 0 and passes. One
                            // line of another colour gives 1 and fails.
                            values["color"] = (lines.Where(myele => myele.Element("stroke", 1).Value("color") != "#4A7EBB [3204]").Count());
                        }, CheckPrs.Mode.EQUAL));
                        sp_4_5_3.setDescription("“WPS文字.docx”中，参照“表格效果.png”图片，表格上下方横线的颜色应与示例图片相似");
                        sp_4_5_3.setSolution($"");
                        sp_4_5_3.setTotalScore(0.5);
                        sp_4_5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_5_3.setWrongInfoTemplet("当前未在表格下方插入横线，或者横线颜色设置错误");
                        data.Add(sp_4_5_3.getResult());
                        totalScore += sp_4_5_3.getUserScore();
                        foreach (string info in sp_4_5_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点4.5.3异常!({e.Message})");
                    }
                    // 评分点4.6.1
                    try
                    {
                        // CheckBreakType receives the "柏林" paragraph with the number 2. The
                        // page-break arrangement around that heading is compared with the
                        // answer's, which places the body text on a new page.
                        ScorePoint sp_4_6_1 = new ScorePoint("4.6.1", CheckPrs.CheckBreakType(ref user_doc, ref answer_doc, "柏林", 2));
                        sp_4_6_1.setDescription("“WPS文字.docx”中，表格下方的横线后应插入“分页符”，使正文内容从新的页面开始");
                        sp_4_6_1.setSolution($"");
                        sp_4_6_1.setTotalScore(0.5);
                        sp_4_6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp_4_6_1.setWrongInfoTemplet("当前未在表格后插入分页符");
                        data.Add(sp_4_6_1.getResult());
                        totalScore += sp_4_6_1.getUserScore();
                        foreach (string info in sp_4_6_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点4.6.1异常!({e.Message})");
                    }
                    // 评分点5.1……
                    try
                    {
                        // Points 5.1 to 5.15 read properties of the style named 城市名称 in both
                        // documents, each passing true as the fourth argument. 5.1 reads only
                        // name_val, which fails when the user never created the style.
                        ScorePoint sp_5_1 = new ScorePoint("5.1", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市名称", new List<string>() { "name_val" }, true, CheckPrs.Mode.EQUAL));
                        sp_5_1.setDescription("“WPS文字.docx”中，应新建一个名为“城市名称”的样式");
                        sp_5_1.setSolution($"");
                        sp_5_1.setTotalScore(0.5);
                        sp_5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_5_1.setWrongInfoTemplet("当前未新建“城市名称”样式");
                        data.Add(sp_5_1.getResult());
                        totalScore += sp_5_1.getUserScore();
                        foreach (string info in sp_5_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点5.1异常!({e.Message})");
                    }
                    // 评分点5.2……
                    try
                    {
                        // Font and bold are compared on the style definition, not on paragraphs.
                        // Formatting a heading by hand without changing the style does not earn
                        // these points.
                        ScorePoint sp_5_2 = new ScorePoint("5.2", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市名称", new List<string>() { "rFonts_eastAsia", "b" }, true, CheckPrs.Mode.EQUAL));
                        sp_5_2.setDescription("“WPS文字.docx”中，“城市名称”样式的字体应修改为“微软雅黑”，字形为“加粗”");
                        sp_5_2.setSolution($"");
                        sp_5_2.setTotalScore(0.5);
                        sp_5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp_5_2.setWrongInfoTemplet(new JObject()
                        {
                            {"b","当前样式“城市名称”的【字形】设置错误" },
                            {"default","当前样式“城市名称”{key}设置错误" }
                    });
                        data.Add(sp_5_2.getResult());
                        totalScore += sp_5_2.getUserScore();
                        foreach (string info in sp_5_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点5.2异常!({e.Message})");
                    }
                    // 评分点5.3……
                    try
                    {
                        // Size and colour share one point. The JObject template gives sz_val its
                        // {key} message, while the "default" entry's fixed colour message covers
                        // both color_val and color_themeColor. 三号 is 16 points, stored as 32
                        // half-points.
                        ScorePoint sp_5_3 = new ScorePoint("5.3", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市名称", new List<string>() { "sz_val", "color_val", "color_themeColor" }, true, CheckPrs.Mode.EQUAL));
                        sp_5_3.setDescription("“WPS文字.docx”中，“城市名称”样式的字号应修改为“三号”，字体颜色为“暗板岩蓝，文本2”");
                        sp_5_3.setSolution($"");
                        sp_5_3.setTotalScore(0.5);
                        sp_5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_5_3.setWrongInfoTemplet(new JObject()
                        {
                            {"sz_val","当前样式“城市名称”的{key}设置错误" },
                            {"default","当前样式“城市名称”【字体颜色】设置错误" }
                    });
                        data.Add(sp_5_3.getResult());
                        totalScore += sp_5_3.getUserScore();
                        foreach (string info in sp_5_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点5.3异常!({e.Message})");
                    }
                    // 评分点5.4……
                    try
                    {
                        // Both sides in hundredths of a line in the XML: 0.5 line appears as 50
                        // for before and after.
                        ScorePoint sp_5_4 = new ScorePoint("5.4", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市名称", new List<string>() { "spacing_beforeLines", "spacing_afterLines" }, true, CheckPrs.Mode.EQUAL));
                        sp_5_4.setDescription("“WPS文字.docx”中，“城市名称”样式的段前、段后间距应均修改为“0.5行”");
                        sp_5_4.setSolution($"");
                        sp_5_4.setTotalScore(0.5);
                        sp_5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp_5_4.setWrongInfoTemplet($"当前样式“城市名称”的{{key}}设置错误");
                        data.Add(sp_5_4.getResult());
                        totalScore += sp_5_4.getUserScore();
                        foreach (string info in sp_5_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点5.4异常!({e.Message})");
                    }
                    // 评分点5.5……
                    try
                    {
                        ScorePoint sp_5_5 = new ScorePoint("5.5", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市名称", new List<string>() { "spacing_line", "spacing_lineRule" }, true, CheckPrs.Mode.EQUAL));
                        sp_5_5.setDescription("“WPS文字.docx”中，“城市名称”样式的行距应修改为“固定值-18磅”");
                        sp_5_5.setSolution($"");
                        sp_5_5.setTotalScore(0.5);
                        sp_5_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_5_5.setWrongInfoTemplet("当前样式“城市名称”的【行距】设置错误");
                        data.Add(sp_5_5.getResult());
                        totalScore += sp_5_5.getUserScore();
                        foreach (string info in sp_5_5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点5.5异常!({e.Message})");
                    }
                    // 评分点5.6……
                    try
                    {
                        // snapToGrid_val holds the style's snap-to-grid setting. Unticking the
                        // grid option writes a false value that the answer also carries.
                        ScorePoint sp_5_6 = new ScorePoint("5.6", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市名称", new List<string>() { "snapToGrid_val" }, true, CheckPrs.Mode.EQUAL));
                        sp_5_6.setDescription("“WPS文字.docx”中，“城市名称”样式的段落格式应取消相对于文档网格的对齐");
                        sp_5_6.setSolution($"");
                        sp_5_6.setTotalScore(0.5);
                        sp_5_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_5_6.setWrongInfoTemplet("当前样式“城市名称”未取消相对于文档网格的对齐");
                        data.Add(sp_5_6.getResult());
                        totalScore += sp_5_6.getUserScore();
                        foreach (string info in sp_5_6.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点5.6异常!({e.Message})");
                    }
                    // 评分点5.7……
                    try
                    {
                        // keepNext is the keep-with-next paragraph flag on the style, compared as
                        // read from each document.
                        ScorePoint sp_5_7 = new ScorePoint("5.7", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市名称", new List<string>() { "keepNext" }, true, CheckPrs.Mode.EQUAL));
                        sp_5_7.setDescription("“WPS文字.docx”中，“城市名称”样式的段落格式应设置“与下段同页”");
                        sp_5_7.setSolution($"");
                        sp_5_7.setTotalScore(0.5);
                        sp_5_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_5_7.setWrongInfoTemplet($"当前样式“城市名称”的{{key}}设置错误");
                        data.Add(sp_5_7.getResult());
                        totalScore += sp_5_7.getUserScore();
                        foreach (string info in sp_5_7.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点5.7异常!({e.Message})");
                    }
                    // 评分点5.8……
                    try
                    {
                        // outlineLvl is zero-based in the XML, so outline level 1 is stored as 0.
                        ScorePoint sp_5_8 = new ScorePoint("5.8", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市名称", new List<string>() { "outlineLvl_val" }, true, CheckPrs.Mode.EQUAL));
                        sp_5_8.setDescription("“WPS文字.docx”中，“城市名称”样式的大纲级别应修改为“1级”");
                        sp_5_8.setSolution($"");
                        sp_5_8.setTotalScore(0.5);
                        sp_5_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_5_8.setWrongInfoTemplet($"当前样式“城市名称”的{{key}}设置错误");
                        data.Add(sp_5_8.getResult());
                        totalScore += sp_5_8.getUserScore();
                        foreach (string info in sp_5_8.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点5.8异常!({e.Message})");
                    }
                    // 评分点5.9……
                    try
                    {
                        // Only the left border's colour keys are compared. The box type itself is
                        // not read here; the top, right, left and bottom edges are covered by
                        // points 5.10 to 5.13.
                        ScorePoint sp_5_9 = new ScorePoint("5.9", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市名称", new List<string>() {
                        "pBdr_left_color", "pBdr_left_themeColor","pBdr_left_themeShade"}, true, CheckPrs.Mode.EQUAL));

                        sp_5_9.setDescription("“WPS文字.docx”中，“城市名称”样式的边框类型应修改为“方框”，颜色为“暗板岩蓝，文本2”");
                        sp_5_9.setSolution($"");
                        sp_5_9.setTotalScore(0.5);
                        sp_5_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_5_9.setWrongInfoTemplet($"当前样式“城市名称”的{{key}}设置错误");
                        data.Add(sp_5_9.getResult());
                        totalScore += sp_5_9.getUserScore();
                        foreach (string info in sp_5_9.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点5.9异常!({e.Message})");
                    }
                    // 评分点5.10……
                    try
                    {
                        // A style lookup by name is done inside the lambda so that a missing style
                        // still produces a comparable value. If the user lacks the style, values
                        // holds 样式=false. The answer, which has the style, holds border keys
                        // instead, so the two objects differ.
                        ScorePoint sp_5_10 = new ScorePoint("5.10", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            DocumentFormat.OpenXml.Wordprocessing.Style style = Common.GetStyleByName(ref doc, "城市名称");
                            if (style != null)
                            {
                                // Only the top and right border values are read. Matching the
                                // answer here means those two edges look the same as in the answer
                                // style, while the left and bottom edges are checked by 5.11 and
                                // 5.12.
                                Common.GetStyleProperties(ref doc, style, new List<string> { "pBdr_top_val", "pBdr_right_val" }, ref values, true);
                            }
                            else
                            {
                                values["样式"] = false;
                            }

                        }, CheckPrs.Mode.EQUAL));
                        sp_5_10.setDescription("“WPS文字.docx”中，“城市名称”样式的边框应不存在上方和右侧框线");
                        sp_5_10.setSolution($"");
                        sp_5_10.setTotalScore(0.5);
                        sp_5_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_5_10.setWrongInfoTemplet($"当前样式“城市名称”的{{key}}设置错误");
                        data.Add(sp_5_10.getResult());
                        totalScore += sp_5_10.getUserScore();
                        foreach (string info in sp_5_10.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点5.10异常!({e.Message})");
                    }
                    // 评分点5.11……
                    try
                    {
                        // Border sz is in eighths of a point in the XML, so a 4.5-point left
                        // border appears as 36.
                        ScorePoint sp_5_11 = new ScorePoint("5.11", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市名称", new List<string>() { "pBdr_left_sz" }, true, CheckPrs.Mode.EQUAL));
                        sp_5_11.setDescription("“WPS文字.docx”中，“城市名称”样式的左框线宽度应修改为“4.5磅”");
                        sp_5_11.setSolution($"");
                        sp_5_11.setTotalScore(0.5);
                        sp_5_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_5_11.setWrongInfoTemplet($"当前样式“城市名称”的{{key}}设置错误");
                        data.Add(sp_5_11.getResult());
                        totalScore += sp_5_11.getUserScore();
                        foreach (string info in sp_5_11.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点5.11异常!({e.Message})");
                    }
                    // 评分点5.12……
                    try
                    {
                        // Same unit as 5.11: a 1-point bottom border appears as 8.
                        ScorePoint sp_5_12 = new ScorePoint("5.12", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市名称", new List<string>() { "pBdr_bottom_sz" }, true, CheckPrs.Mode.EQUAL));
                        sp_5_12.setDescription("“WPS文字.docx”中，“城市名称”样式的下框线宽度应修改为“1磅”");
                        sp_5_12.setSolution($"");
                        sp_5_12.setTotalScore(0.5);
                        sp_5_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_5_12.setWrongInfoTemplet($"当前样式“城市名称”的{{key}}设置错误");
                        data.Add(sp_5_12.getResult());
                        totalScore += sp_5_12.getUserScore();
                        foreach (string info in sp_5_12.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点5.12异常!({e.Message})");
                    }
                    // 评分点5.13……
                    try
                    {
                        // All four border-to-text distances are compared at once. They are stored
                        // in points, so the required 0 appears as 0 on each side.
                        ScorePoint sp_5_13 = new ScorePoint("5.13", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市名称", new List<string>() { "pBdr_top_space", "pBdr_right_space", "pBdr_left_space", "pBdr_bottom_space" }, true, CheckPrs.Mode.EQUAL));
                        sp_5_13.setDescription("“WPS文字.docx”中，“城市名称”样式框线距正文间距（上、下、左、右）应均修改为“0”");
                        sp_5_13.setSolution($"");
                        sp_5_13.setTotalScore(0.5);
                        sp_5_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp_5_13.setWrongInfoTemplet($"当前样式“城市名称”的{{key}}设置错误");
                        data.Add(sp_5_13.getResult());
                        totalScore += sp_5_13.getUserScore();
                        foreach (string info in sp_5_13.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点5.13异常!({e.Message})");
                    }
                    // 评分点5.14……
                    try
                    {
                        // The snippet reads the shading fill, theme fill and tint of the style
                        // 城市名称. It then maps each of two accepted fill values to the combined
                        // token "DBE5F1 DCE6F2", and each of two accepted tints to "33 32". For
                        // example, a user fill of DCE6F2 and an answer fill of DBE5F1 both become
                        // "DBE5F1 DCE6F2" and compare equal. A fill outside the pair keeps its raw
                        // value and differs.
                        string sqlStr = @"values = GetPrs.GetStyleProperties(ref doc, ""城市名称"", new List<string> { ""shd_fill"", ""shd_themeFill"", ""shd_themeFillTint"" }, true); if (values[""shd_fill""] != null) { if (values[""shd_fill""].ToString() == ""DBE5F1"" || values[""shd_fill""].ToString() == ""DCE6F2"") values[""shd_fill""] = ""DBE5F1 DCE6F2"";} if (values[""shd_themeFillTint""] != null) { if (values[""shd_themeFillTint""].ToString() == ""33"" || values[""shd_themeFillTint""].ToString() == ""32"") values[""shd_themeFillTint""] = ""33 32""; }";
                        // The documents go in by value here, not by ref as in the other calls,
                        // together with the snippet text and a null argument.
                        ScorePoint sp_5_14 = new ScorePoint("5.14", CheckPrs.CheckOpenXmlElementProperties(user_doc, answer_doc, "", sqlStr, null, CheckPrs.Mode.EQUAL));
                        sp_5_14.setDescription("“WPS文字.docx”中，“城市名称”样式的底纹填充颜色应修改为“钢蓝，着色1，淡色80%”");
                        sp_5_14.setSolution($"");
                        sp_5_14.setTotalScore(0.5);
                        sp_5_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_5_14.setWrongInfoTemplet("当前样式“城市名称”的【底纹填充颜色】设置错误");
                        data.Add(sp_5_14.getResult());
                        totalScore += sp_5_14.getUserScore();
                        foreach (string info in sp_5_14.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点5.14异常!({e.Message})");
                    }
                    // 评分点5.15……
                    try
                    {
                        // shd_val is the shading pattern and shd_color its pattern colour. A 5%
                        // pattern is written as pct5 and the automatic colour as auto in the XML.
                        ScorePoint sp_5_15 = new ScorePoint("5.15", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市名称", new List<string>() {
                        "shd_val", "shd_color"}, true, CheckPrs.Mode.EQUAL));
                        sp_5_15.setDescription("“WPS文字.docx”中，“城市名称”样式的底纹图案样式应修改为“5%”，颜色为“自动”");
                        sp_5_15.setSolution($"");
                        sp_5_15.setTotalScore(0.5);
                        sp_5_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_5_15.setWrongInfoTemplet($"当前样式“城市名称”的{{key}}设置错误");
                        data.Add(sp_5_15.getResult());
                        totalScore += sp_5_15.getUserScore();
                        foreach (string info in sp_5_15.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点5.15异常!({e.Message})");
                    }
                    // 评分点5.16
                    try
                    {
                        // Maps each heading text to the number handed on with it to
                        // CheckParagraphsStyleProperties. 魏玛 carries 3 and every other city
                        // carries 2. Keys are the texts, so adding a city means adding one line
                        // here.
                        JObject paras = new JObject();
                        paras.Add("柏林", 2);
                        paras.Add("法兰克福", 2);
                        paras.Add("波恩", 2);
                        paras.Add("海德堡", 2);
                        paras.Add("德累斯顿", 2);
                        paras.Add("魏玛", 3);
                        paras.Add("慕尼黑", 2);
                        paras.Add("波斯坦", 2);
                        // name_val of each listed paragraph's style is compared with the answer.
                        // Keys are paragraph texts, so the {key} in the template places the city
                        // name into the message, for example naming 波恩 when that heading lacks the
                        // style.
                        ScorePoint sp_5_16 = new ScorePoint("5.16", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp_5_16.setDescription("“WPS文字.docx”中，应为文档中所有红色文字内容应用“城市名称”样式");
                        sp_5_16.setSolution($"");
                        sp_5_16.setTotalScore(0.5);
                        sp_5_16.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_5_16.setWrongInfoTemplet("当前段落“{key}”未应用样式“城市名称”");
                        data.Add(sp_5_16.getResult());
                        totalScore += sp_5_16.getUserScore();
                        foreach (string info in sp_5_16.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点5.16异常!({e.Message})");
                    }
                    // 评分点6.1……
                    try
                    {
                        // Points 6.1 to 6.6 repeat the style checks for 城市介绍 with the same fourth
                        // argument true. 6.1 checks only that a style of this name exists.
                        ScorePoint sp_6_1 = new ScorePoint("6.1", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市介绍", new List<string>() { "name_val" }, true, CheckPrs.Mode.EQUAL));
                        sp_6_1.setDescription("“WPS文字.docx”中，应新建一个名为“城市介绍”的样式");
                        sp_6_1.setSolution($"");
                        sp_6_1.setTotalScore(0.5);
                        sp_6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_6_1.setWrongInfoTemplet("当前未新建“城市介绍”样式");
                        data.Add(sp_6_1.getResult());
                        totalScore += sp_6_1.getUserScore();
                        foreach (string info in sp_6_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点6.1异常!({e.Message})");
                    }
                    // 评分点6.2……
                    try
                    {
                        // 小四 is 12 points, stored as 24 half-points in sz.
                        ScorePoint sp_6_2 = new ScorePoint("6.2", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市介绍", new List<string>() { "sz_val" }, true, CheckPrs.Mode.EQUAL));
                        sp_6_2.setDescription("“WPS文字.docx”中，“城市介绍”样式的字号应修改为“小四”");
                        sp_6_2.setSolution($"");
                        sp_6_2.setTotalScore(0.5);
                        sp_6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_6_2.setWrongInfoTemplet($"当前样式“城市介绍”的{{key}}设置错误");
                        data.Add(sp_6_2.getResult());
                        totalScore += sp_6_2.getUserScore();
                        foreach (string info in sp_6_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点6.2异常!({e.Message})");
                    }
                    // 评分点6.3……
                    try
                    {
                        // Justify both sides is written as "both" in the XML jc value. This is a
                        // property of the style, not of individual paragraphs.
                        ScorePoint sp_6_3 = new ScorePoint("6.3", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市介绍", new List<string>() { "jc_val" }, true, CheckPrs.Mode.EQUAL));
                        sp_6_3.setDescription("“WPS文字.docx”中，“城市介绍”样式的段落对齐方式应为“两端对齐”");
                        sp_6_3.setSolution($"");
                        sp_6_3.setTotalScore(0.5);
                        sp_6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_6_3.setWrongInfoTemplet($"当前样式“城市介绍”的{{key}}设置错误");
                        data.Add(sp_6_3.getResult());
                        totalScore += sp_6_3.getUserScore();
                        foreach (string info in sp_6_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点6.3异常!({e.Message})");
                    }
                    // 评分点6.4……
                    try
                    {
                        // ind_firstLineChars is in hundredths of a character, so a first-line
                        // indent of 2 characters appears as 200. An indent in absolute units
                        // leaves this key unequal.
                        ScorePoint sp_6_4 = new ScorePoint("6.4", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市介绍", new List<string>() { "ind_firstLineChars" }, true, CheckPrs.Mode.EQUAL));
                        sp_6_4.setDescription("“WPS文字.docx”中，“城市介绍”样式的段落格式应修改为“首行缩进2字符”");
                        sp_6_4.setSolution($"");
                        sp_6_4.setTotalScore(0.5);
                        sp_6_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_6_4.setWrongInfoTemplet($"当前样式“城市介绍”的{{key}}设置错误");
                        data.Add(sp_6_4.getResult());
                        totalScore += sp_6_4.getUserScore();
                        foreach (string info in sp_6_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点6.4异常!({e.Message})");
                    }
                    // 评分点6.5……
                    try
                    {
                        // Same as 5.4 but on 城市介绍: 0.5 line before and after appears as 50 each.
                        ScorePoint sp_6_5 = new ScorePoint("6.5", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市介绍", new List<string>() { "spacing_beforeLines", "spacing_afterLines" }, true, CheckPrs.Mode.EQUAL));
                        sp_6_5.setDescription("“WPS文字.docx”中，“城市介绍”样式的段前、段后间距应均修改为“0.5行”");
                        sp_6_5.setSolution($"");
                        sp_6_5.setTotalScore(0.5);
                        sp_6_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp_6_5.setWrongInfoTemplet($"当前样式“城市介绍”的{{key}}设置错误");
                        data.Add(sp_6_5.getResult());
                        totalScore += sp_6_5.getUserScore();
                        foreach (string info in sp_6_5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点6.5异常!({e.Message})");
                    }
                    // 评分点6.6……
                    try
                    {
                        ScorePoint sp_6_6 = new ScorePoint("6.6", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市介绍", new List<string>() { "snapToGrid_val" }, true, CheckPrs.Mode.EQUAL));
                        sp_6_6.setDescription("“WPS文字.docx”中，“城市介绍”样式的段落格式应取消相对于文档网格的对齐");
                        sp_6_6.setSolution($"");
                        sp_6_6.setTotalScore(0.5);
                        sp_6_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp_6_6.setWrongInfoTemplet("当前样式“城市介绍”未取消相对于文档网格的对齐");
                        data.Add(sp_6_6.getResult());
                        totalScore += sp_6_6.getUserScore();
                        foreach (string info in sp_6_6.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点6.6异常!({e.Message})");
                    }
                    // 评分点6.7……
                    try
                    {
                        // Keys are the opening fragments of the body paragraphs, each paired with
                        // 1, and are matched with MatchMode.Text. The template appends "..." after
                        // {key} because a key is only the start of its paragraph.
                        JObject paras = new JObject();
                        paras.Add("柏林（Berlin），是德国首都、最大的城市，政治、经济中心", 1);
                        paras.Add("柏林是德国十六个联邦州之一", 1);
                        paras.Add("第二次世界大战后，城市被分割", 1);
                        paras.Add("柏林无论是从文化、政治、传媒还是科学上讲都称的上是世界级城市", 1);
                        paras.Add("法兰克福（Frankfurt），正式全名为", 1);
                        paras.Add("法兰克福拥有德国最大的航空枢纽、铁路枢纽", 1);
                        paras.Add("法兰克福是德国乃至欧洲重要的工商业", 1);
                        paras.Add("法兰克福大学是德国排名前列的国际顶尖高校", 1);
                        paras.Add("波恩（德语：Bonn）是德国北莱茵-威斯特法伦南部莱茵河畔的一个城市", 1);
                        paras.Add("拥有2000年历史的波恩是德国最古老的城市之一", 1);
                        paras.Add("1949年到1990年波恩是联邦德国（西德）首都", 1);
                        paras.Add("波恩是一座拥有2000多年历史的文化古城", 1);
                        paras.Add("秀美的海德堡是内卡河畔的文化古城和大学城", 1);
                        paras.Add("海德堡是一个充满活力的传统和现代混合体", 1);
                        paras.Add("海德堡不仅有着引以为荣的中世纪城堡", 1);
                        paras.Add("德累斯顿（德语：Dresden，意为河边森林的人们）", 1);
                        paras.Add("德累斯顿是德国重要的文化、政治和经济中心", 1);
                        paras.Add("历史上，德累斯顿曾长期是萨克森王国的首都", 1);
                        paras.Add("德累斯顿在二战前是欧洲消费水平最高的城市", 1);
                        paras.Add("魏玛有6万4千居民，是一座田园般的小城市", 1);
                        paras.Add("一个重要的景点是歌德的花园房", 1);
                        paras.Add("魏玛被深深刻上了德国古典主义", 1);
                        paras.Add("魏玛有着22所历史建筑和文学纪念馆", 1);
                        paras.Add("就像雅典曾是欧洲文化的心脏一样", 1);
                        paras.Add("慕尼黑分为老城与新城两部分", 1);
                        paras.Add("慕尼黑位于德国南部阿尔卑斯山北麓的伊萨尔河畔", 1);
                        paras.Add("慕尼黑是德国第二大金融中心", 1);
                        paras.Add("波斯坦（德文：Potsdam）是勃兰登堡州的首府", 1);
                        paras.Add("波斯坦是波斯坦会议召开所在地", 1);
                        // name_val of every listed paragraph must equal the answer's, which is
                        // 城市介绍. The FIRST_FALSE mode reports one paragraph from the 29 listed.
                        ScorePoint sp_6_7 = new ScorePoint("6.7", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp_6_7.setDescription("“WPS文字.docx”中，应为文档中除蓝色的所有文本应用“城市介绍”样式");
                        sp_6_7.setSolution($"");
                        sp_6_7.setTotalScore(0.5);
                        sp_6_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_6_7.setWrongInfoTemplet($"当前段落“{{key}}...”未应用样式“城市介绍”");
                        data.Add(sp_6_7.getResult());
                        totalScore += sp_6_7.getUserScore();
                        foreach (string info in sp_6_7.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点6.7异常!({e.Message})");
                    }
                    // 评分点7.1
                    try
                    {
                        // Only these five labels of the blue info block are checked for
                        // hyperlinks. Each is looked up as a paragraph by its text with the number
                        // 1.
                        var paras = new List<string>() { "中文名称", "外文名称", "行政区类别", "地理位置", "人口密度" };
                        ScorePoint sp_7_1 = new ScorePoint("7.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            foreach (string p in paras)
                            {
                                // The paragraph is wrapped in MyOpenXmlElement so a failed lookup
                                // can be tested with isNull rather than a null check on the raw
                                // paragraph.
                                MyOpenXmlElement myp = new MyOpenXmlElement(Common.GetParagraph(ref doc, p, 1, Common.MatchMode.Text));
                                //是否有超链接元素
                                if (!myp.isNull() && myp.HasElement("hyperlink"))
                                {
                                    // An inline hyperlink element points at its target through a
                                    // relationship id. The id is resolved through
                                    // MainDocumentPart.HyperlinkRelationships to get the target
                                    // Uri.
                                    string rId = myp.Element("hyperlink", 1).Value("id");
                                    var fHyperlink = doc.MainDocumentPart.HyperlinkRelationships.Where(h => h.Id == rId).FirstOrDefault();
                                    // Trailing slashes are trimmed, so the same target written
                                    // with or without a final '/' yields one value in both
                                    // documents.
                                    values[p] = fHyperlink.Uri.ToString().TrimEnd(new char[] { '/' });
                                }
                                else
                                {
                                    // Without a hyperlink element, the paragraph's field codes are
                                    // joined, and the HYPERLINK keyword and all braces are
                                    // removed. This keeps a field-based link comparable too. Once
                                    // the links are removed in both documents, both sides yield
                                    // the same remainder.
                                    string sqlStr = Common.GetParagraphAllFieldCodes(myp.OpenXmlElement as Paragraph);
                                    sqlStr = sqlStr.Replace("HYPERLINK", "").Replace("{", "").Replace("}", "");
                                    values[p] = sqlStr;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp_7_1.setDescription("“WPS文字.docx”中，标题“柏林”下方蓝色文本段落中的所有超链接应取消");
                        sp_7_1.setSolution($"");
                        sp_7_1.setTotalScore(0.5);
                        sp_7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_7_1.setWrongInfoTemplet("当前未取消段落“{key}...”中的超链接");
                        data.Add(sp_7_1.getResult());
                        totalScore += sp_7_1.getUserScore();
                        foreach (string info in sp_7_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点7.1异常!({e.Message})");
                    }
                    // 评分点7.2
                    try
                    {
                        ScorePoint sp_7_2 = new ScorePoint("7.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // A JObject is used only for its keys in the loop below. Points 7.2 to
                            // 7.4 share this list of seven label paragraphs and differ only in
                            // which tab stop they read.
                            JObject tabStrs = new JObject();
                            tabStrs.Add("中文名称",1);
                            tabStrs.Add("外文名称", 1);
                            tabStrs.Add("行政区类别", 1);
                            tabStrs.Add("地理位置", 1);
                            tabStrs.Add("面积", 1);
                            tabStrs.Add("人口", 1);
                            tabStrs.Add("人口密度", 1);
                            foreach (KeyValuePair<string, JToken> tabStr in tabStrs)
                            {
                                MyParagraph myp = new MyParagraph(Common.GetParagraph(ref doc, tabStr.Key, 1, Common.MatchMode.Text));
                                // myp.Element("tab", 1) takes the first tab stop element of the
                                // paragraph. Its val, leader and pos attributes are stored as one
                                // nested object under the label.
                                MyOpenXmlElement mytab = myp.Element("tab", 1);
                                // Storing all three attributes in one nested object makes
                                // alignment, leader and position pass or fail together for each
                                // paragraph. For example, the right position with a wrong leader
                                // still fails that label.
                                values[tabStr.Key] = new JObject { { "val", mytab.Value("val") }, { "leader", mytab.Value("leader") }, { "pos", mytab.Value("pos") } };
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            // This block uses property initialisers instead of the set methods
                            // used above. The same description, weight, marking mode and template
                            // are supplied, though no solution is set.
                            Description = "“WPS文字.docx”中，应为蓝色文本段落设置第一个制表位，制表位位置为“8字符”，对齐方式为“左对齐”，前导符为“5……”",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前段落“{key}”的第1个制表位设置错误"
                        };
                        data.Add(sp_7_2.getResult());
                        totalScore += sp_7_2.getUserScore();
                        foreach (string info in sp_7_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点7.2异常!({e.Message})");
                    }
                    // 评分点7.3
                    try
                    {
                        ScorePoint sp_7_3 = new ScorePoint("7.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            JObject tabStrs = new JObject();
                            tabStrs.Add("中文名称", 1);
                            tabStrs.Add("外文名称", 1);
                            tabStrs.Add("行政区类别", 1);
                            tabStrs.Add("地理位置", 1);
                            tabStrs.Add("面积", 1);
                            tabStrs.Add("人口", 1);
                            tabStrs.Add("人口密度", 1);
                            foreach (KeyValuePair<string, JToken> tabStr in tabStrs)
                            {
                                MyParagraph myp = new MyParagraph(Common.GetParagraph(ref doc, tabStr.Key, 1, Common.MatchMode.Text));
                                // Index 2 selects the second tab stop element, so stops defined in
                                // a different order in the user file shift which one is compared.
                                MyOpenXmlElement mytab = myp.Element("tab", 2);
                                values[tabStr.Key] = new JObject { { "val", mytab.Value("val") }, { "leader", mytab.Value("leader") }, { "pos", mytab.Value("pos") } };
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "“WPS文字.docx”中，应为蓝色文本段落设置第二个制表位，制表位位置为“18字符”，对齐方式为“左对齐”，前导符为“1无”",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前段落“{key}”的第2个制表位设置错误"
                        };
                        data.Add(sp_7_3.getResult());
                        totalScore += sp_7_3.getUserScore();
                        foreach (string info in sp_7_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点7.3异常!({e.Message})");
                    }
                    // 评分点7.4
                    try
                    {
                        ScorePoint sp_7_4 = new ScorePoint("7.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            JObject tabStrs = new JObject();
                            tabStrs.Add("中文名称", 1);
                            tabStrs.Add("外文名称", 1);
                            tabStrs.Add("行政区类别", 1);
                            tabStrs.Add("地理位置", 1);
                            tabStrs.Add("面积", 1);
                            tabStrs.Add("人口", 1);
                            tabStrs.Add("人口密度", 1);
                            foreach (KeyValuePair<string, JToken> tabStr in tabStrs)
                            {
                                MyParagraph myp = new MyParagraph(Common.GetParagraph(ref doc, tabStr.Key, 1, Common.MatchMode.Text));
                                // Index 3 selects the third tab stop element with the same val,
                                // leader and pos triple as 7.2 and 7.3.
                                MyOpenXmlElement mytab = myp.Element("tab", 3);
                                values[tabStr.Key] = new JObject { { "val", mytab.Value("val") }, { "leader", mytab.Value("leader") }, { "pos", mytab.Value("pos") } };
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "“WPS文字.docx”中，应为蓝色文本段落设置第三个制表位，制表位位置为“28字符”，对齐方式为“左对齐”，前导符为“5……”",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前段落“{key}”的第3个制表位设置错误"
                        };
                        data.Add(sp_7_4.getResult());
                        totalScore += sp_7_4.getUserScore();
                        foreach (string info in sp_7_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点7.4异常!({e.Message})");
                    }
                    // 评分点7.5
                    try
                    {
                        ScorePoint sp_7_5 = new ScorePoint("7.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            List<string> tabStrs = new List<string>();
                            // Search strings are the paragraph texts with nothing between the
                            // cells. A TabChar has empty InnerText, so InnerText.Contains finds
                            // the paragraph whatever tabs it holds.
                            tabStrs.Add("中文名称柏林气候条件温带大陆性气候");
                            tabStrs.Add("外文名称Berlin著名景点国会大厦，勃兰登堡门等");
                            tabStrs.Add("行政区类别首都机场柏林泰格尔机场");
                            tabStrs.Add("地理位置德国东北部火车站柏林中央火车站");
                            tabStrs.Add("面积891.85 Km2时区UTC+1");
                            tabStrs.Add("人口356万(2014年末）夏令时间UTC+2");
                            tabStrs.Add("人口密度4000人/Km2著名大学洪堡大学、自由大学");
                            // Only direct body paragraphs are searched. Text inside a table or
                            // text box is not looked at here.
                            var mypars = doc.MainDocumentPart.Document.Body.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>();
                            foreach (string tabStr in tabStrs)
                            {
                                Paragraph p = mypars.Where(h => h.InnerText.Contains(tabStr)).FirstOrDefault();
                                string ps = "";
                                if (p != null)
                                {
                                    // Rebuilds each found paragraph as text with "tab" at each
                                    // tab. Every run contributes its first Text, then "tab" if it
                                    // holds a TabChar. For example, runs "中文名称", a tab run, "柏林"
                                    // give "中文名称tab柏林". A run holding text and a tab always adds
                                    // its text first.
                                    foreach (DocumentFormat.OpenXml.Wordprocessing.Run r in p.Descendants<DocumentFormat.OpenXml.Wordprocessing.Run>())
                                    {
                                        ps += r.Elements<DocumentFormat.OpenXml.Wordprocessing.Text>()?.FirstOrDefault()?.InnerText;
                                        if (r.Elements<DocumentFormat.OpenXml.Wordprocessing.TabChar>().Any())
                                        {

                                            ps += "tab";
                                        }
                                    }
                                    // The rebuilt string itself is the key, set to true. Tabs
                                    // placed differently from the answer produce different keys,
                                    // and the two objects then differ in their key sets. A
                                    // paragraph not found adds no key.
                                    values[ps] = true;
                                }

                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "“WPS文字.docx”中，应在参考样例图在适当位置设置制表位",
                            TotalScore = 0.4,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前未在适当位置设置制表符"
                        };
                        data.Add(sp_7_5.getResult());
                        totalScore += sp_7_5.getUserScore();
                        foreach (string info in sp_7_5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点7.5异常!({e.Message})");
                    }
                    // 评分点8.1
                    try
                    {
                        // Reads the paragraph found for "慕尼黑" with the number 3 and compares its
                        // text with the answer's. The empty string is the final argument.
                        ScorePoint sp_8_1 = new ScorePoint("8.1", CheckPrs.CheckParagraphText(ref user_doc, ref answer_doc, "慕尼黑", 3, Common.MatchMode.Text, CheckPrs.Mode.EQUAL, ""));
                        sp_8_1.setDescription("“WPS文字.docx”中，标题“慕尼黑”下方的文本“Muenchen”应修改为“München”");
                        sp_8_1.setSolution($"");
                        sp_8_1.setTotalScore(0.6);
                        sp_8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_8_1.setWrongInfoTemplet("当前未将标题“慕尼黑”下方的文本“Muenchen”修改为“München”");
                        data.Add(sp_8_1.getResult());
                        totalScore += sp_8_1.getUserScore();
                        foreach (string info in sp_8_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点8.1异常!({e.Message})");
                    }
                    // 评分点9.1
                    try
                    {
                        // docPr_hidden is the hidden flag on the drawing's properties for the
                        // picture named 会议图片. A shown picture must match the answer's flag.
                        ScorePoint sp_9_1 = new ScorePoint("9.1", CheckPrs.CheckDrawingPictureProperties(ref user_doc, ref answer_doc, "会议图片", 1, new List<string>() { "docPr_hidden" }));
                        sp_9_1.setDescription("“WPS文字.docx”中，标题“波斯坦”下方，应显示名为“会议图片”的图片");
                        sp_9_1.setSolution($"");
                        sp_9_1.setTotalScore(0.5);
                        sp_9_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_9_1.setWrongInfoTemplet("当前未显示标题“波斯坦”下方名为“会议图片”的隐藏图片");
                        data.Add(sp_9_1.getResult());
                        totalScore += sp_9_1.getUserScore();
                        foreach (string info in sp_9_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点9.1异常!({e.Message})");
                    }
                    // 评分点10.1……
                    try
                    {
                        // Every page border edge must match in both style and size. sz is in
                        // eighths of a point, so 1 point appears as 8 on each of the four edges.
                        ScorePoint sp_10_1 = new ScorePoint("10.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgBorders_top_val", "pgBorders_top_sz", "pgBorders_left_val", "pgBorders_left_sz", "pgBorders_bottom_val", "pgBorders_bottom_sz", "pgBorders_right_val", "pgBorders_right_sz" }, CheckPrs.Mode.EQUAL));
                        sp_10_1.setDescription("“WPS文字.docx”中，应为文档设置“方框”型页面边框，且宽度为“1磅”");
                        sp_10_1.setSolution($"");
                        sp_10_1.setTotalScore(0.5);
                        sp_10_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_10_1.setWrongInfoTemplet("当前文档未正确设置宽度为1磅的“方框”");
                        data.Add(sp_10_1.getResult());
                        totalScore += sp_10_1.getUserScore();
                        foreach (string info in sp_10_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点10.1异常!({e.Message})");
                    }
                    // Closed before the source file is opened, so at most two documents of this
                    // pair are open at once. user_doc remains open for point 10.2.
                    Common.Close(ref answer_doc);
                }
                // 评分点10.2
                if (Common.Open(source_file_path, source_file, ref source_doc, ref openDocErrors, false))
                {
                    try
                    {
                        // The user document is compared with the source file, not the answer,
                        // using CheckPrs.Mode.NOT_EQUAL and the AT_LEAST_ONE_TRUE marking mode on
                        // the background colour and theme colour. The setting that page colour
                        // appears in print is not read here.
                        ScorePoint sp_10_2 = new ScorePoint("10.2", CheckPrs.CheckDocumentBackgroundProperties(ref user_doc, ref source_doc, new List<string>() {
                        "background_color", "background_themeColor"}, CheckPrs.Mode.NOT_EQUAL));
                        sp_10_2.setDescription("“WPS文字.docx”中，应为文档设置一种页面颜色，且在打印时可以显示");
                        sp_10_2.setSolution($"");
                        sp_10_2.setTotalScore(0.6);
                        sp_10_2.setMarkingMode(ScorePoint.Mode.AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_10_2.setWrongInfoTemplet("当前文档未设置恰当的页面颜色");
                        data.Add(sp_10_2.getResult());
                        totalScore += sp_10_2.getUserScore();
                        foreach (string info in sp_10_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点10.2异常!({e.Message})");
                    }
                    // The source document is closed inside its own branch. The user document is
                    // closed after it, once both the answer-based and the source-based points are
                    // done.
                    Common.Close(ref source_doc);
                }
                Common.Close(ref user_doc);
            }

            // The second pair is opened whether or not the first pair opened. Its points add to
            // the same data, totalScore and wrongInfo.
            if (Common.Open(user_file_path, user_file_2, ref user_doc_2, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, answer_file_2, ref answer_doc_2, ref openDocErrors, false))
                {
                    // 判断文件是否存在
                    try
                    {
                        // Same file-exists pattern as 1.1, and likewise reached only after both
                        // documents of this pair opened.
                        ScorePoint sp_11_1 = new ScorePoint("11.1", CheckPrs.CheckFileExists(user_file_path, user_file_2));
                        sp_11_1.setDescription($"应存在“{user_file_2}”文档");
                        sp_11_1.setSolution($"");
                        sp_11_1.setTotalScore(0.3);
                        sp_11_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp_11_1.setWrongInfoTemplet($"当前未存在文档“{user_file_2}”");
                        data.Add(sp_11_1.getResult());
                        totalScore += sp_11_1.getUserScore();
                        foreach (string info in sp_11_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        // This message is built by concatenation, without the parentheses the
                        // other catch blocks use.
                        wrongInfo.Add("评分点11.1异常" + e.Message);
                    }
                    try
                    {
                        ScorePoint sp_11_2 = new ScorePoint("11.2", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Looks up the 城市名称 style by name and compares paragraph IDs with its
                            // StyleId. A paragraph linked to a different style of the same look
                            // does not count. When the style is missing, values stays empty.
                            DocumentFormat.OpenXml.Wordprocessing.Style style = Common.GetStyleByName(ref doc, "城市名称");
                            if (style != null)
                            {
                                string styleId = style.StyleId.ToString();
                                // Only direct body paragraphs with some text are scanned, in
                                // document order. index counts only the heading paragraphs that
                                // pass the filters, so keys run 1, 2, 3 without gaps.
                                System.Collections.Generic.IEnumerable<Paragraph> desc_paras = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Length > 0);
                                int index = 1;
                                foreach (Paragraph p in desc_paras)
                                {
                                    if (p.ParagraphProperties != null && p.ParagraphProperties.ParagraphStyleId != null && p.ParagraphProperties.ParagraphStyleId.Val.ToString().Equals(styleId))
                                    {
                                        // Only runs containing Text elements are joined, so runs
                                        // holding just a tab or drawing add nothing. The result is
                                        // trimmed with TrimAll before it is stored.
                                        var runs = p.Descendants<Run>().Where(r => r.Elements<DocumentFormat.OpenXml.Wordprocessing.Text>().Any());
                                        string pStr = "";
                                        foreach (Run run in runs)
                                        {
                                            pStr += run.InnerText;
                                        }
                                        if (pStr.Length > 0)
                                        {
                                            // Keying by position makes the comparison about order.
                                            // For example, if the answer has heading A under key
                                            // "1" and heading B under "2", a user file with B
                                            // first has "1" = B and fails. values.Add would throw
                                            // on a repeated key, but the index increment prevents
                                            // repeats.
                                            values.Add(index.ToString(), pStr.TrimAll());
                                            index++;
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp_11_2.setDescription("“笔划顺序.docx”中，应将所有的城市名称标题(包含下方的介绍文字)按照笔划顺序升序排列");
                        sp_11_2.setSolution($"");
                        sp_11_2.setTotalScore(0.6);
                        sp_11_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_11_2.setWrongInfoTemplet("城市名称标题(包含下方的介绍文字)未按照笔划顺序升序排列");
                        data.Add(sp_11_2.getResult());
                        totalScore += sp_11_2.getUserScore();
                        foreach (string info in sp_11_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点11.2异常!({e.Message})");
                    }
                    //11.3
                    try
                    {
                        // Looks downward from the heading "德国主要城市" for a tbl element and compares
                        // what is found with the answer. In the answer the first-page table has
                        // been deleted.
                        ScorePoint sp_11_3 = new ScorePoint("11.3", CheckPrs.CheckOpenXmlElementExists(ref user_doc_2, ref answer_doc_2, "德国主要城市", 1, Common.Direction.Down, new List<string>() { "tbl" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp_11_3.setDescription("“笔划顺序.docx”中，应删除第一页中的表格对象");
                        sp_11_3.setSolution($"");
                        sp_11_3.setTotalScore(0.5);
                        sp_11_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_11_3.setWrongInfoTemplet("当前未删除文档第一页中的表格对象");
                        data.Add(sp_11_3.getResult());
                        totalScore += sp_11_3.getUserScore();
                        foreach (string info in sp_11_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点11.3异常!({e.Message})");
                    }
                    // Closed inside the branch that opened it. user_doc_2 is closed afterwards
                    // whether or not the answer opened.
                    Common.Close(ref answer_doc_2);
                }
                Common.Close(ref user_doc_2);

            }

            // The three arrays are added only when non-empty, so a result where nothing opened has
            // just Count, Score and Style.
            if (data.Any())
            {
                result.Add("data", data);
            }
            if (openDocErrors.Where(e => true).Any())
            {
                result.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Where(e => true).Any())
            {
                result.Add("WrongInfo", wrongInfo);
            }
            // Count is the number of points that reached data.Add, and Score is the running total
            // whose maximum weight sum is 30. Style is always "Table".
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            return result;
        }


    }
}
