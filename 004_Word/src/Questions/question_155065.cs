/*
 * Grades two submitted Word files for one exercise by comparing them, point by point, with the
 * matching answer files, and returns a JSON summary. Check opens the user and answer copies of
 * WORD1.docx, builds each scoring point from a CheckPrs comparison wrapped in a ScorePoint, then
 * closes both copies and repeats the same steps for WORD2.docx. Every point that completes appends
 * its result object to data, its user score to totalScore and its messages to wrongInfo; these
 * instance fields are the only state the points share. A point that throws adds one error line to
 * wrongInfo and nothing else, so the remaining points still run. At the end the collected arrays
 * and totals are packed into result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static Word.Common;
using Run = DocumentFormat.OpenXml.Wordprocessing.Run;
using Table = DocumentFormat.OpenXml.Wordprocessing.Table;

namespace Word.Questions
{
    /// <summary>
    /// 试题155065的操作
    /// </summary>
    class question_155065
    {
        /// <summary>
        /// Running sum of getUserScore() over every point that completed without an exception; it
        /// becomes "Score" in the result. Check only adds to it and never resets it, so on a reused
        /// instance it includes the points of every earlier call.
        /// </summary>
        double totalScore = 0;                              // 总分
        /// <summary>
        /// Passed to Open beside the user path. The user, source and answer names are the same
        /// string, so the three WORD1 documents differ only in the path argument they are opened
        /// with.
        /// </summary>
        private const string user_file_1 = "WORD1.docx";            // 用户需要上传的文件1
        private const string source_file_1 = "WORD1.docx";          // 对应于用户文件1的初始文件
        private const string answer_file_1 = "WORD1.docx";          // 对应于用户文件1的结果文件

        /// <summary>
        /// WORD2 counterparts of the names above, used in the same way when the second file's
        /// points run.
        /// </summary>
        private const string user_file_2 = "WORD2.docx";            // 用户需要上传的文件2
        private const string source_file_2 = "WORD2.docx";          // 对应于用户文件2的初始文件
        private const string answer_file_2 = "WORD2.docx";          // 对应于用户文件2的结果文件

        /// <summary>
        /// Filled by Open through ref and released by Close. They are usable only between those two
        /// calls inside Check, and each point's extractor receives them by ref.
        /// </summary>
        WordprocessingDocument user_doc_1;                          // 用户需要上传的文件1
        WordprocessingDocument source_doc_1;                        // 对应于用户文件1的初始文件
        WordprocessingDocument answer_doc_1;                        // 对应于用户文件1的结果文件
        /// <summary>
        /// Opened only after both WORD1 handles are closed, so at most one user/answer pair is open
        /// at any time.
        /// </summary>
        WordprocessingDocument user_doc_2;                          // 用户需要上传的文件2
        WordprocessingDocument source_doc_2;                        // 对应于用户文件2的初始文件
        WordprocessingDocument answer_doc_2;                        // 对应于用户文件2的结果文件

        /// <summary>
        /// Assembled only at the end of Check from data, openDocErrors, wrongInfo and totalScore.
        /// </summary>
        JObject result = new JObject();                             // 返回的结果
        /// <summary>
        /// Holds one getResult() object per point that finished without an exception; its size is
        /// written out as "Count".
        /// </summary>
        JArray data = new JArray();                                 // 评分点数据
        /// <summary>
        /// Handed to every Open call by ref; written to the result as "OpenDocErrors" only when it
        /// is non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();                        // 打开文件的错误
        /// <summary>
        /// Receives each point's getWrongInfo() items one by one, plus a single line for every
        /// point that threw, so it stays a flat array of strings.
        /// </summary>
        JArray wrongInfo = new JArray();                            // 错误信息


        /// <summary>
        /// 程序可用性检测
        /// </summary>
        public string Availability()
        {
            // A fixed string; no document is opened or read, so this only tells the caller the
            // class can be reached.
            return "available";
        }

        /// <summary>
        /// 检查器
        /// </summary>
        /// <param name="user_file_path">用户文件的路径</param>
        /// <param name="source_file_path">初始文件的路径</param>
        /// <param name="answer_file_path">结果文件的路径</param>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            #region Prs1
            // The WORD1 points run only if both the user copy and the answer copy open. If the
            // answer copy fails, the user copy is still closed and no WORD1 entry reaches data, so
            // "Count" is lower by the number of WORD1 points.
            if (Open(user_file_path, user_file_1, ref user_doc_1, ref openDocErrors))
            {
                // The answer copy is opened inside the user block, so its Close comes first and
                // the user copy is closed last.
                if (Open(answer_file_path, answer_file_1, ref answer_doc_1, ref openDocErrors))
                {
                    #region 评分点1_1_1
                    // Each point sits in its own try, so a throw from a comparison or an extractor
                    // skips only that point's data entry and score. The catch records "评分点" with
                    // the point number, then "异常" and the exception message; some catches wrap the
                    // message in "!(" and ")".
                    try
                    {
                        // Extractor for 1.1.1: joins the TrimAll result of every paragraph
                        // directly under the body whose text is non-empty into one "text" value.
                        // No separator is inserted, so only the sequence of characters counts. For
                        // example, paragraphs whose trimmed texts are "ab" and "cd" give "abcd",
                        // the same as a single paragraph "abcd".
                        ScorePoint scorePoint1_1_1 = new ScorePoint("1.1.1",
                            CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                                (ref WordprocessingDocument doc, ref JObject values) =>
                                {
                                    string text = "";
                                    Body body = doc.MainDocumentPart.Document.Body;
                                    // A missing body skips the loop, but "text" is still added
                                    // below as an empty string.
                                    if (body != null)
                                    {
                                        // The Where filter drops paragraphs whose InnerText is
                                        // empty before trimming. A paragraph of only spaces passes
                                        // the filter and adds whatever TrimAll leaves of it.
                                        foreach (Paragraph p in body.Elements<Paragraph>().
                                            Where(p => p.InnerText.Length > 0))
                                        {
                                            text += p.InnerText.TrimAll();
                                        }
                                    }
                                    // Added on every run of this extractor, so the comparison
                                    // always finds a "text" key, even if it is empty.
                                    values.Add("text", text);
                                }, CheckPrs.Mode.EQUAL));
                        // Every block configures its point the same way before reading it: a
                        // description, the weight for setTotalScore, the marking mode and a
                        // wrong-info template. Only then are getResult, getUserScore and
                        // getWrongInfo called.
                        scorePoint1_1_1.setDescription("WORD1.docx，应对文中所有内容进行繁简转换");
                        scorePoint1_1_1.setSolution("");
                        scorePoint1_1_1.setTotalScore(0.6);
                        scorePoint1_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_1_1.setWrongInfoTemplet("当前未将所有内容进行繁简转换");
                        // The point's result object is stored whether or not the user passed, so
                        // data holds one entry for each point that did not throw.
                        data.Add(scorePoint1_1_1.getResult());
                        // Adds this point's earned score. The weight given to setTotalScore is the
                        // most it can add, 0.6 here.
                        totalScore += scorePoint1_1_1.getUserScore();
                        // Items are copied one at a time so that wrongInfo stays a flat list
                        // instead of nesting each point's array.
                        foreach (var item in scorePoint1_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.1.1异常" + ex.Message); }
                    #endregion

                    #region 评分点1_1_2
                    try
                    {
                        // Compares textDirection_val of the section properties in the user and
                        // answer documents. This call passes -1 as the third argument, as points
                        // 1.1.3 to 1.1.6 do, while points 1.1.9 onward pass 1.
                        ScorePoint scorePoint1_1_2 = new ScorePoint("1.1.2", CheckPrs.CheckSectionProperties(ref user_doc_1, ref answer_doc_1, -1, new List<string> { "textDirection_val" }, CheckPrs.Mode.EQUAL));
                        scorePoint1_1_2.setDescription("WORD1.docx，应调整文字方向为“水平”");
                        scorePoint1_1_2.setSolution("");
                        scorePoint1_1_2.setTotalScore(0.5);
                        scorePoint1_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_1_2.setWrongInfoTemplet("当前未调整文字方向为“水平”");
                        data.Add(scorePoint1_1_2.getResult());
                        totalScore += scorePoint1_1_2.getUserScore();
                        foreach (var item in scorePoint1_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.1.2异常" + ex.Message); }
                    #endregion

                    #region 评分点1_1_3
                    try
                    {
                        // Same section comparison as 1.1.2 with pgSz_orient, the page orientation
                        // attribute.
                        ScorePoint scorePoint1_1_3 = new ScorePoint("1.1.3", CheckPrs.CheckSectionProperties(ref user_doc_1, ref answer_doc_1, -1, new List<string> { "pgSz_orient" }, CheckPrs.Mode.EQUAL));
                        scorePoint1_1_3.setDescription("WORD1.docx，纸张方向应为“纵向”");
                        scorePoint1_1_3.setSolution("");
                        scorePoint1_1_3.setTotalScore(0.4);
                        scorePoint1_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_1_3.setWrongInfoTemplet("当前纸张方向未设置为“纵向”");
                        data.Add(scorePoint1_1_3.getResult());
                        totalScore += scorePoint1_1_3.getUserScore();
                        foreach (var item in scorePoint1_1_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.1.3异常" + ex.Message); }
                    #endregion

                    #region 评分点1_1_4
                    try
                    {
                        // Width and height are compared in one point, so either one alone being
                        // wrong fails it. The template's {key} and {userValue} placeholders let
                        // the message name the dimension and show the user's value, labelled in
                        // centimetres.
                        ScorePoint scorePoint1_1_4 = new ScorePoint("1.1.4", CheckPrs.CheckSectionProperties(ref user_doc_1, ref answer_doc_1, -1, new List<string> { "pgSz_w", "pgSz_h" }, CheckPrs.Mode.EQUAL));
                        scorePoint1_1_4.setDescription("WORD1.docx，纸张大小应为“16厘米×24厘米”(宽度×高度)");
                        scorePoint1_1_4.setSolution("");
                        scorePoint1_1_4.setTotalScore(0.4);
                        scorePoint1_1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_1_4.setWrongInfoTemplet("当前纸张{key}设置错误，当前为{userValue}厘米");
                        data.Add(scorePoint1_1_4.getResult());
                        totalScore += scorePoint1_1_4.getUserScore();
                        foreach (var item in scorePoint1_1_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.1.4异常" + ex.Message); }
                    #endregion

                    #region 评分点1_1_5
                    try
                    {
                        // Top margin through pgMar_top. The template reuses the {key}/{userValue}
                        // pattern of 1.1.4.
                        ScorePoint scorePoint1_1_5 = new ScorePoint("1.1.5", CheckPrs.CheckSectionProperties(ref user_doc_1, ref answer_doc_1, -1, new List<string> { "pgMar_top" }, CheckPrs.Mode.EQUAL));
                        scorePoint1_1_5.setDescription("WORD1.docx，上页边距应为3.1厘米");
                        scorePoint1_1_5.setSolution("");
                        scorePoint1_1_5.setTotalScore(0.4);
                        scorePoint1_1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_1_5.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}厘米");
                        data.Add(scorePoint1_1_5.getResult());
                        totalScore += scorePoint1_1_5.getUserScore();
                        foreach (var item in scorePoint1_1_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.1.5异常" + ex.Message); }
                    #endregion

                    #region 评分点1_1_6
                    try
                    {
                        // Bottom margin through pgMar_bottom, otherwise the same as 1.1.5.
                        ScorePoint scorePoint1_1_6 = new ScorePoint("1.1.6", CheckPrs.CheckSectionProperties(ref user_doc_1, ref answer_doc_1, -1, new List<string> { "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
                        scorePoint1_1_6.setDescription("WORD1.docx，下页边距应为3.1厘米");
                        scorePoint1_1_6.setSolution("");
                        scorePoint1_1_6.setTotalScore(0.4);
                        scorePoint1_1_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_1_6.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}厘米");
                        data.Add(scorePoint1_1_6.getResult());
                        totalScore += scorePoint1_1_6.getUserScore();
                        foreach (var item in scorePoint1_1_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.1.6异常" + ex.Message); }
                    #endregion

                    #region 评分点1_1_7
                    try
                    {
                        // Extractor for 1.1.7: looks in the header that GetHeader returns for
                        // arguments 1 and "default". It sets "sdt" to true only if some SdtAlias
                        // descendant of that header has Val text "备注". With no such header or no
                        // such alias, values stays empty, so a missing field compares unequal to
                        // an answer that has it.
                        ScorePoint scorePoint1_1_7 = new ScorePoint("1.1.7", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                Header header = GetHeader(ref doc, 1, "default");
                                if (header == null) return;
                                if (header.Descendants<SdtAlias>().Where(s => s.Val.InnerText == "备注").FirstOrDefault() != null)
                                {
                                    values.Add("sdt", true);
                                }
                            }, CheckPrs.Mode.EQUAL));
                        scorePoint1_1_7.setDescription("WORD1.docx，页眉处应利用“文档部件”插入文档的“备注”信息");
                        scorePoint1_1_7.setSolution("");
                        scorePoint1_1_7.setTotalScore(0.8);
                        scorePoint1_1_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_1_7.setWrongInfoTemplet("当前页眉处未利用“文档部件”插入文档的“备注”信息");
                        data.Add(scorePoint1_1_7.getResult());
                        totalScore += scorePoint1_1_7.getUserScore();
                        foreach (var item in scorePoint1_1_7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.1.7异常" + ex.Message); }
                    #endregion

                    #region 评分点1_1_8
                    try
                    {
                        // Extractor for 1.1.8: confirms the footer holds a bottom-of-page number
                        // gallery with a drawing, then copies three drawing attributes: the
                        // DrawingML extent cx and cy and the preset geometry name. Comparing these
                        // matches both the shape's size and its kind.
                        ScorePoint scorePoint1_1_8 = new ScorePoint("1.1.8", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                JObject tempvalues = new JObject();
                                List<string> keys = new List<string>()
                                {
                                    "extent_cx",
                                    "extent_cy",
                                    "graphic_graphicData_wsp_spPr_prstGeom_prst"
                                };
                                // Each early return below leaves values empty. This happens when
                                // there is no default footer for -1, no SdtBlock as a direct child
                                // of the footer, no DocPartGallery in it, a gallery value other
                                // than "Page Numbers (Bottom of Page)", or no Drawing whose text
                                // contains "PAGE".
                                Footer footer = GetFooter(ref doc, -1, "default");
                                if (footer == null) return;
                                // Only the first SdtBlock directly under the footer is inspected.
                                // A page number nested deeper, or in a later block, is not found
                                // here.
                                SdtBlock sdtBlock = footer.Elements<SdtBlock>().FirstOrDefault();
                                if (sdtBlock == null || !sdtBlock.Descendants<DocPartGallery>().Any()) return;
                                // The ?. turns a missing Val into null, which is not equal to the
                                // gallery name, so that case also returns early.
                                if (sdtBlock.Descendants<DocPartGallery>().First().Val?.ToString() != "Page Numbers (Bottom of Page)") return;
                                // Only the first Drawing in the block is used, and it must carry
                                // the PAGE field in its text.
                                Drawing drawing = sdtBlock.Descendants<Drawing>().FirstOrDefault();
                                if (drawing == null || !drawing.InnerText.Contains("PAGE")) return;
                                // GetChildAttributes fills tempvalues from the drawing, starting
                                // with an empty list as its second argument. The keys it produces
                                // are then searched by substring, not by exact name.
                                GetChildAttributes(drawing, new List<string>(), ref tempvalues);
                                // If the drawing produced no attributes, values stays empty and
                                // the point compares as not found.
                                if (tempvalues.HasValues)
                                {
                                    // For each wanted key, the first tempvalues entry whose name
                                    // contains it is copied under the short key. For example, with
                                    // entries "x_extent_cx" and "y_extent_cx", only the first is
                                    // taken. The break after a successful Add also keeps
                                    // JObject.Add from throwing on a second match for the same
                                    // key.
                                    foreach (var key in keys)
                                    {
                                        foreach (KeyValuePair<string, JToken> temp in tempvalues)
                                        {
                                            if (temp.Key.Contains(key))
                                            {
                                                values.Add(key, temp.Value);
                                            }
                                            if (values[key] != null) break;
                                        }
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                        scorePoint1_1_8.setDescription("WORD1.docx，页脚应插入“带状物”型页码");
                        scorePoint1_1_8.setSolution("");
                        scorePoint1_1_8.setTotalScore(0.6);
                        scorePoint1_1_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_1_8.setWrongInfoTemplet("当前未在页脚插入“带状物”样式的页码");
                        data.Add(scorePoint1_1_8.getResult());
                        totalScore += scorePoint1_1_8.getUserScore();
                        foreach (var item in scorePoint1_1_8.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.1.8异常!(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点1_1_9
                    try
                    {
                        // Page number format through pgNumType_fmt. From here on the section calls
                        // pass 1 instead of -1.
                        ScorePoint scorePoint1_1_9 = new ScorePoint("1.1.9", CheckPrs.CheckSectionProperties(ref user_doc_1, ref answer_doc_1, 1, new List<string> { "pgNumType_fmt" }, CheckPrs.Mode.EQUAL));
                        scorePoint1_1_9.setDescription("WORD1.docx，页脚页码编号格式应为“Ⅰ，Ⅱ，Ⅲ，…”");
                        scorePoint1_1_9.setSolution("");
                        scorePoint1_1_9.setTotalScore(0.6);
                        scorePoint1_1_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_1_9.setWrongInfoTemplet("当前页码格式设置错误");
                        data.Add(scorePoint1_1_9.getResult());
                        totalScore += scorePoint1_1_9.getUserScore();
                        foreach (var item in scorePoint1_1_9.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.1.9异常" + ex.Message); }
                    #endregion

                    #region 评分点1_1_10
                    try
                    {
                        // Format and start value are compared together, so a correct starting
                        // number with the wrong numbering format still fails this point.
                        ScorePoint scorePoint1_1_10 = new ScorePoint("1.1.10", CheckPrs.CheckSectionProperties(ref user_doc_1, ref answer_doc_1, 1, new List<string> { "pgNumType_fmt", "pgNumType_start" }, CheckPrs.Mode.EQUAL));
                        scorePoint1_1_10.setDescription("WORD1.docx，页脚起始页码应为“Ⅳ”");
                        scorePoint1_1_10.setSolution("");
                        scorePoint1_1_10.setTotalScore(0.6);
                        scorePoint1_1_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_1_10.setWrongInfoTemplet("当前页脚起始页码设置错误");
                        data.Add(scorePoint1_1_10.getResult());
                        totalScore += scorePoint1_1_10.getUserScore();
                        foreach (var item in scorePoint1_1_10.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.1.10异常" + ex.Message); }
                    #endregion

                    #region 评分点1_1_11
                    try
                    {
                        // Compares the background fill's title and type from the document
                        // background. This block sets its values through properties instead of the
                        // set methods and sets no solution text.
                        ScorePoint scorePoint1_1_11 = new ScorePoint("1.1.11", CheckPrs.CheckDocumentBackgroundProperties(ref user_doc_1, ref answer_doc_1, new List<string>() { "background_fill_title", "background_fill_type" }, CheckPrs.Mode.EQUAL));
                        scorePoint1_1_11.Description = "WORD1.docx，页面颜色的填充效果应为“纹理/羊皮纸”";
                        scorePoint1_1_11.TotalScore = 0.6;
                        scorePoint1_1_11.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint1_1_11.WrongInfoTemplate = "当前页面颜色设置错误";
                        data.Add(scorePoint1_1_11.getResult());
                        totalScore += scorePoint1_1_11.getUserScore();
                        foreach (var item in scorePoint1_1_11.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.1.11异常!(" + ex.Message + ")"); }
                    #endregion 

                    #region 评分点1_1_12
                    try
                    {
                        // Left page border style through pgBorders_left_val. 1.1.13 checks its
                        // width separately with its own weight.
                        ScorePoint scorePoint1_1_12 = new ScorePoint("1.1.12", CheckPrs.CheckSectionProperties(ref user_doc_1, ref answer_doc_1, 1, new List<string> { "pgBorders_left_val" }, CheckPrs.Mode.EQUAL));
                        scorePoint1_1_12.setDescription("WORD1.docx，页面左侧应添加红果样式的艺术型边框");
                        scorePoint1_1_12.setSolution("");
                        scorePoint1_1_12.setTotalScore(0.6);
                        scorePoint1_1_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_1_12.setWrongInfoTemplet("当前页面左侧未添加红果样式的艺术型边框");
                        data.Add(scorePoint1_1_12.getResult());
                        totalScore += scorePoint1_1_12.getUserScore();
                        foreach (var item in scorePoint1_1_12.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.1.12异常" + ex.Message); }
                    #endregion

                    #region 评分点1_1_13
                    try
                    {
                        // Left page border width through pgBorders_left_sz, compared as stored
                        // with the answer's value.
                        ScorePoint scorePoint1_1_13 = new ScorePoint("1.1.13", CheckPrs.CheckSectionProperties(ref user_doc_1, ref answer_doc_1, 1, new List<string> { "pgBorders_left_sz" }, CheckPrs.Mode.EQUAL));
                        scorePoint1_1_13.setDescription("WORD1.docx，页面左侧边框应为20磅宽");
                        scorePoint1_1_13.setSolution("");
                        scorePoint1_1_13.setTotalScore(0.5);
                        scorePoint1_1_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_1_13.setWrongInfoTemplet("当前页面左侧边框宽度未设置正确");
                        data.Add(scorePoint1_1_13.getResult());
                        totalScore += scorePoint1_1_13.getUserScore();
                        foreach (var item in scorePoint1_1_13.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.1.13异常" + ex.Message); }
                    #endregion

                    #region 评分点1_1_14
                    try
                    {
                        // Right border style, mirroring 1.1.12 for the right edge.
                        ScorePoint scorePoint1_1_14 = new ScorePoint("1.1.14", CheckPrs.CheckSectionProperties(ref user_doc_1, ref answer_doc_1, 1, new List<string> { "pgBorders_right_val" }, CheckPrs.Mode.EQUAL));
                        scorePoint1_1_14.setDescription("WORD1.docx，页面右侧应添加红果样式的艺术型边框");
                        scorePoint1_1_14.setSolution("");
                        scorePoint1_1_14.setTotalScore(0.6);
                        scorePoint1_1_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_1_14.setWrongInfoTemplet("当前页面右侧未添加红果样式的艺术型边框");
                        data.Add(scorePoint1_1_14.getResult());
                        totalScore += scorePoint1_1_14.getUserScore();
                        foreach (var item in scorePoint1_1_14.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.1.14异常" + ex.Message); }
                    #endregion

                    #region 评分点1_1_15
                    try
                    {
                        // Right border width, mirroring 1.1.13.
                        ScorePoint scorePoint1_1_15 = new ScorePoint("1.1.15", CheckPrs.CheckSectionProperties(ref user_doc_1, ref answer_doc_1, 1, new List<string> { "pgBorders_right_sz" }, CheckPrs.Mode.EQUAL));
                        scorePoint1_1_15.setDescription("WORD1.docx，页面右侧边框应为20磅宽");
                        scorePoint1_1_15.setSolution("");
                        scorePoint1_1_15.setTotalScore(0.5);
                        scorePoint1_1_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_1_15.setWrongInfoTemplet("当前页面右侧边框宽度未设置正确");
                        data.Add(scorePoint1_1_15.getResult());
                        totalScore += scorePoint1_1_15.getUserScore();
                        foreach (var item in scorePoint1_1_15.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.1.15异常" + ex.Message); }
                    #endregion

                    #region 评分点1_2_1
                    try
                    {
                        // Points 1.2.1 to 1.2.7 all find the title paragraph by the text "信息与计算机",
                        // the argument 1 and Common.MatchMode.Text. Each compares a different
                        // property list, so font size, font, bold, spacing, alignment, space after
                        // and text effect score separately.
                        ScorePoint scorePoint1_2_1 = new ScorePoint("1.2.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc_1, ref answer_doc_1, "信息与计算机", 1, new List<string> { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint1_2_1.setDescription("WORD1.docx，标题段文字（“信息与计算机”）应为二号");
                        scorePoint1_2_1.setSolution("");
                        scorePoint1_2_1.setTotalScore(0.4);
                        scorePoint1_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_2_1.setWrongInfoTemplet("当前标题段文字（“信息与计算机”）{key}未设置正确");
                        data.Add(scorePoint1_2_1.getResult());
                        totalScore += scorePoint1_2_1.getUserScore();
                        foreach (var item in scorePoint1_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.2.1异常" + ex.Message); }
                    #endregion

                    #region 评分点1_2_2
                    try
                    {
                        // rFonts_eastAsia is the WordprocessingML font slot used for East Asian
                        // characters, which is where a Chinese font such as the required one is
                        // recorded.
                        ScorePoint scorePoint1_2_2 = new ScorePoint("1.2.2", CheckPrs.CheckParagraphStyleProperties(ref user_doc_1, ref answer_doc_1, "信息与计算机", 1, new List<string> { "rFonts_eastAsia" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint1_2_2.setDescription("WORD1.docx，标题段文字应为黑体");
                        scorePoint1_2_2.setSolution("");
                        scorePoint1_2_2.setTotalScore(0.4);
                        scorePoint1_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_2_2.setWrongInfoTemplet("当前标题段文字（“信息与计算机”）{key}未设置正确");
                        data.Add(scorePoint1_2_2.getResult());
                        totalScore += scorePoint1_2_2.getUserScore();
                        foreach (var item in scorePoint1_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.2.2异常" + ex.Message); }
                    #endregion

                    #region 评分点1_2_3
                    try
                    {
                        // Bold is compared through the "b" property alone.
                        ScorePoint scorePoint1_2_3 = new ScorePoint("1.2.3", CheckPrs.CheckParagraphStyleProperties(ref user_doc_1, ref answer_doc_1, "信息与计算机", 1, new List<string> { "b" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint1_2_3.setDescription("WORD1.docx，标题段文字应为加粗");
                        scorePoint1_2_3.setSolution("");
                        scorePoint1_2_3.setTotalScore(0.4);
                        scorePoint1_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_2_3.setWrongInfoTemplet("当前标题段文字（“信息与计算机”）{key}未设置正确");
                        data.Add(scorePoint1_2_3.getResult());
                        totalScore += scorePoint1_2_3.getUserScore();
                        foreach (var item in scorePoint1_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.2.3异常" + ex.Message); }
                    #endregion

                    #region 评分点1_2_4
                    try
                    {
                        // spacing_val is the character spacing value of the run properties,
                        // compared raw with the answer's.
                        ScorePoint scorePoint1_2_4 = new ScorePoint("1.2.4", CheckPrs.CheckParagraphStyleProperties(ref user_doc_1, ref answer_doc_1, "信息与计算机", 1, new List<string> { "spacing_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint1_2_4.setDescription("WORD1.docx，标题段文字字符间距应加宽3磅");
                        scorePoint1_2_4.setSolution("");
                        scorePoint1_2_4.setTotalScore(0.5);
                        scorePoint1_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_2_4.setWrongInfoTemplet("当前标题段文字（“信息与计算机”）{key}未设置正确");
                        data.Add(scorePoint1_2_4.getResult());
                        totalScore += scorePoint1_2_4.getUserScore();
                        foreach (var item in scorePoint1_2_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.2.4异常" + ex.Message); }
                    #endregion

                    #region 评分点1_2_5
                    try
                    {
                        // jc_val is the paragraph justification, compared with the answer's value.
                        ScorePoint scorePoint1_2_5 = new ScorePoint("1.2.5", CheckPrs.CheckParagraphStyleProperties(ref user_doc_1, ref answer_doc_1, "信息与计算机", 1, new List<string> { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint1_2_5.setDescription("WORD1.docx，标题段文字应居中");
                        scorePoint1_2_5.setSolution("");
                        scorePoint1_2_5.setTotalScore(0.4);
                        scorePoint1_2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_2_5.setWrongInfoTemplet("当前标题段文字（“信息与计算机”）{key}未设置正确");
                        data.Add(scorePoint1_2_5.getResult());
                        totalScore += scorePoint1_2_5.getUserScore();
                        foreach (var item in scorePoint1_2_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.2.5异常" + ex.Message); }
                    #endregion

                    #region 评分点1_2_6
                    try
                    {
                        // In WordprocessingML, afterLines is stored in hundredths of a line, so
                        // the required 1 line is 100 if the raw attribute is compared.
                        ScorePoint scorePoint1_2_6 = new ScorePoint("1.2.6", CheckPrs.CheckParagraphStyleProperties(ref user_doc_1, ref answer_doc_1, "信息与计算机", 1, new List<string> { "spacing_afterLines" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint1_2_6.setDescription("WORD1.docx，标题段文字段后间距应为1行");
                        scorePoint1_2_6.setSolution("");
                        scorePoint1_2_6.setTotalScore(0.4);
                        scorePoint1_2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_2_6.setWrongInfoTemplet("当前标题段文字（“信息与计算机”）{key}未设置正确");
                        data.Add(scorePoint1_2_6.getResult());
                        totalScore += scorePoint1_2_6.getUserScore();
                        foreach (var item in scorePoint1_2_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.2.6异常" + ex.Message); }
                    #endregion

                    #region 评分点1_2_7
                    try
                    {
                        // Five keys are compared in one point: text colour value and theme colour,
                        // plus shadow distance, direction and scheme colour. The template has no
                        // {key}, so the message is the same whichever key differs.
                        ScorePoint scorePoint1_2_7 = new ScorePoint("1.2.7", CheckPrs.CheckParagraphStyleProperties(ref user_doc_1, ref answer_doc_1, "信息与计算机", 1, new List<string> { "color_val", "color_themeColor",
                                "shadow_dist", "shadow_dir", "shadow_schemeClr_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint1_2_7.setDescription("WORD1.docx，标题段文本效果应为“填充-白色，轮廓-着色2，清晰阴影-着色2”");
                        scorePoint1_2_7.setSolution("");
                        scorePoint1_2_7.setTotalScore(0.5);
                        scorePoint1_2_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_2_7.setWrongInfoTemplet("当前标题段文字【文本效果】未设置正确");
                        data.Add(scorePoint1_2_7.getResult());
                        totalScore += scorePoint1_2_7.getUserScore();
                        foreach (var item in scorePoint1_2_7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.2.7异常" + ex.Message); }
                    #endregion

                    #region 评分点1_3_1
                    try
                    {
                        // Maps a leading text fragment of each body paragraph to 1. The same four
                        // entries are rebuilt in each of points 1.3.1 to 1.3.4 because each map is
                        // local to its own try block.
                        JObject paras = new JObject
                        {
                            { "进入新世纪的时候", 1 },
                            { "人类过去所创造", 1 },
                            { "计算机的出现和迅速发展", 1 },
                            { "计算机要处理的是信息", 1 }
                        };

                        // CheckParagraphsStyleProperties receives the whole map with a single
                        // property list. The template's {key} is shaped to hold one of the
                        // paragraph fragments above.
                        ScorePoint scorePoint1_3_1 = new ScorePoint("1.3.1",
                            CheckPrs.CheckParagraphsStyleProperties(ref user_doc_1, ref answer_doc_1,
                                paras, new List<string> { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint1_3_1.setDescription("WORD1.docx，正文各段落（“在进入……发展着。”）应为四号");
                        scorePoint1_3_1.setSolution("");
                        scorePoint1_3_1.setTotalScore(0.4);
                        scorePoint1_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_3_1.setWrongInfoTemplet("当前正文段落“{key}……”【字号】设置错误");
                        data.Add(scorePoint1_3_1.getResult());
                        totalScore += scorePoint1_3_1.getUserScore();
                        foreach (var item in scorePoint1_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.3.1异常!(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点1_3_2
                    try
                    {
                        JObject paras = new JObject
                        {
                            { "进入新世纪的时候", 1 },
                            { "人类过去所创造", 1 },
                            { "计算机的出现和迅速发展", 1 },
                            { "计算机要处理的是信息", 1 }
                        };

                        // Same four paragraphs, comparing the East Asian font slot.
                        ScorePoint scorePoint1_3_2 = new ScorePoint("1.3.2",
                            CheckPrs.CheckParagraphsStyleProperties(ref user_doc_1, ref answer_doc_1,
                                paras, new List<string> { "rFonts_eastAsia" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint1_3_2.setDescription("WORD1.docx，正文各段落应为微软雅黑");
                        scorePoint1_3_2.setSolution("");
                        scorePoint1_3_2.setTotalScore(0.4);
                        scorePoint1_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_3_2.setWrongInfoTemplet("当前正文段落“{key}……”【字体】设置错误");
                        data.Add(scorePoint1_3_2.getResult());
                        totalScore += scorePoint1_3_2.getUserScore();
                        foreach (var item in scorePoint1_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.3.2异常!(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点1_3_3
                    try
                    {
                        JObject paras = new JObject
                        {
                            { "进入新世纪的时候", 1 },
                            { "人类过去所创造", 1 },
                            { "计算机的出现和迅速发展", 1 },
                            { "计算机要处理的是信息", 1 }
                        };

                        // In WordprocessingML, automatic line spacing is stored in 240ths of a
                        // line, so 1.25 times is 1.25 × 240 = 300 in the raw attribute.
                        ScorePoint scorePoint1_3_3 = new ScorePoint("1.3.3",
                            CheckPrs.CheckParagraphsStyleProperties(ref user_doc_1, ref answer_doc_1,
                                paras, new List<string> { "spacing_line" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint1_3_3.setDescription("WORD1.docx，正文各段落格式应为1.25倍行距");
                        scorePoint1_3_3.setSolution("");
                        scorePoint1_3_3.setTotalScore(0.4);
                        scorePoint1_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_3_3.setWrongInfoTemplet("当前正文段落“{key}……”【行距】设置错误");
                        data.Add(scorePoint1_3_3.getResult());
                        totalScore += scorePoint1_3_3.getUserScore();
                        foreach (var item in scorePoint1_3_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.3.3异常!(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点1_3_4
                    try
                    {
                        JObject paras = new JObject
                        {
                            { "进入新世纪的时候", 1 },
                            { "人类过去所创造", 1 },
                            { "计算机的出现和迅速发展", 1 },
                            { "计算机要处理的是信息", 1 }
                        };

                        // beforeLines uses hundredths of a line, so the required 0.5 line is 50 in
                        // the raw attribute.
                        ScorePoint scorePoint1_3_4 = new ScorePoint("1.3.4",
                            CheckPrs.CheckParagraphsStyleProperties(ref user_doc_1, ref answer_doc_1,
                                paras, new List<string> { "spacing_beforeLines" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint1_3_4.setDescription("WORD1.docx，正文各段落段前间距应0.5行");
                        scorePoint1_3_4.setSolution("");
                        scorePoint1_3_4.setTotalScore(0.4);
                        scorePoint1_3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_3_4.setWrongInfoTemplet("当前正文段落“{key}……”【段前间距】设置错误");
                        data.Add(scorePoint1_3_4.getResult());
                        totalScore += scorePoint1_3_4.getUserScore();
                        foreach (var item in scorePoint1_3_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.3.4异常!(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点1_3_5
                    try
                    {
                        // The first body paragraph is found by the single character "在" with the
                        // argument 1. Drop-cap kind and line count are compared together from the
                        // frame properties.
                        ScorePoint scorePoint1_3_5 = new ScorePoint("1.3.5", CheckPrs.CheckParagraphStyleProperties(ref user_doc_1, ref answer_doc_1, "在", 1, new List<string> { "framePr_lines", "framePr_dropCap" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint1_3_5.setDescription("WORD1.docx，正文第一段（“在进入……发明之一。”）应首字下沉2行");
                        scorePoint1_3_5.setSolution("");
                        scorePoint1_3_5.setTotalScore(0.5);
                        scorePoint1_3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_3_5.setWrongInfoTemplet("当前正文第一段未设置首字下沉2行");
                        data.Add(scorePoint1_3_5.getResult());
                        totalScore += scorePoint1_3_5.getUserScore();
                        foreach (var item in scorePoint1_3_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.3.5异常" + ex.Message); }
                    #endregion

                    #region 评分点1_3_6
                    try
                    {
                        // framePr hSpace is stored in twentieths of a point. 0.2 cm is 0.2 / 2.54
                        // × 1440 ≈ 113.4, so a value near 113 is expected for the stated distance
                        // if raw values are compared.
                        ScorePoint scorePoint1_3_6 = new ScorePoint("1.3.6", CheckPrs.CheckParagraphStyleProperties(ref user_doc_1, ref answer_doc_1, "在", 1, new List<string> { "framePr_hSpace" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint1_3_6.setDescription("WORD1.docx，正文第一段首字下沉应距正文0.2厘米");
                        scorePoint1_3_6.setSolution("");
                        scorePoint1_3_6.setTotalScore(0.5);
                        scorePoint1_3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_3_6.setWrongInfoTemplet("当前未设置首字下沉，或者未距正文0.2厘米");
                        data.Add(scorePoint1_3_6.getResult());
                        totalScore += scorePoint1_3_6.getUserScore();
                        foreach (var item in scorePoint1_3_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.3.6异常" + ex.Message); }
                    #endregion

                    #region 评分点1_3_7
                    try
                    {
                        // The three paragraphs after the first, keyed by their leading text, with
                        // the same 1 argument used in the other lookups.
                        var paras = new Dictionary<string, int>()
                        {
                            { "人类过去所创造", 1 },
                            { "计算机的出现和迅速发展", 1 },
                            { "计算机要处理的是信息", 1 }
                        };
                        void art(ref WordprocessingDocument doc, ref JObject values)
                        {
                            JObject prs = new JObject();
                            // The lvlText strings accepted as the required bullet. Any one of them
                            // counts, so different stored forms of the bullet compare as the same.
                            List<string> bullets = new List<string>
                            {
                                "&#9632;",
                                "&#9642;",
                                "&#61600;",
                                "&#61601;",
                                "&#61602;",
                                "&#61607;",
                                "&#61630;",
                                "&#61550;"
                            };
                            // A paragraph whose bullet text is missing or not in the list never
                            // gets a key, so it compares as different from an answer paragraph
                            // that has the key.
                            foreach (var para in paras)
                            {
                                // Only the numbering format and level text are fetched for each
                                // paragraph. prs is reassigned on every pass, so each stored
                                // object belongs to one paragraph.
                                prs = GetPrs.GetParagraphStyleProperties(ref doc, para.Key, para.Value, new List<string> { "numFmt_val", "lvlText_val" });
                                foreach (var bullet in bullets)
                                {
                                    // The null check comes before ToString. A matching string is
                                    // replaced by true, so both sides compare equal whichever
                                    // accepted bullet string was used, while numFmt_val is kept as
                                    // fetched.
                                    if (prs["lvlText_val"] != null && prs["lvlText_val"].ToString().Equals(bullet))
                                    {
                                        prs["lvlText_val"] = true;
                                        values.Add(para.Key, prs);
                                        // Leaving the bullet loop after the first match keeps the
                                        // Add from running twice for the same paragraph key, which
                                        // JObject.Add would reject.
                                        break;
                                    }
                                }
                            }
                        }
                        ScorePoint scorePoint1_3_7 = new ScorePoint("1.3.7", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, art, CheckPrs.Mode.EQUAL));
                        scorePoint1_3_7.setDescription("WORD1.docx，正文其余段落（“人类……发展着。”）应添加“■”项目符号");
                        scorePoint1_3_7.setSolution("");
                        scorePoint1_3_7.setTotalScore(0.5);
                        scorePoint1_3_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_3_7.setWrongInfoTemplet("当前正文段落“{key}……”未添加“■”项目符号");
                        data.Add(scorePoint1_3_7.getResult());
                        totalScore += scorePoint1_3_7.getUserScore();
                        foreach (var item in scorePoint1_3_7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.3.7异常!(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点1_3_8
                    try
                    {
                        // Extractor for 1.3.8: sets "pageBreak" only when the first page break in
                        // the body falls between the second and third paragraphs.
                        ScorePoint scorePoint1_3_8 = new ScorePoint("1.3.8", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                Body body = doc.MainDocumentPart.Document.Body;
                                // Only breaks whose type text is "page" count, so line or column
                                // breaks are ignored. Only the first such break in document order
                                // is checked.
                                Break brk = body?.Descendants<Break>().Where(b => { return b.Type != null && b.Type.InnerText == "page"; }).FirstOrDefault();
                                if (brk == null) return;
                                // The break is located by the paragraph that contains it. A break
                                // outside any paragraph gives null and returns with values empty.
                                Paragraph p1 = brk.Ancestors<Paragraph>().FirstOrDefault();
                                Paragraph p2 = GetParagraph(ref doc, "人类过去所创造", 1);
                                Paragraph p3 = GetParagraph(ref doc, "计算机的出现和迅速发展", 1);
                                if (p1 == null) return;
                                if (p2 != null && p3 != null)
                                {
                                    // IsAfter and IsBefore compare document order. The break
                                    // passes when it sits in the second paragraph itself, in the
                                    // third paragraph itself, or in any paragraph between them.
                                    // For example, a break at the end of the second paragraph
                                    // passes (p1 == p2), while one inside the first paragraph
                                    // fails.
                                    if ((p1 == p2 || p1.IsAfter(p2)) && (p1 == p3 || p1.IsBefore(p3)))
                                    {
                                        values.Add("pageBreak", true);
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                        scorePoint1_3_8.setDescription("WORD1.docx，正文第二段和第三段之间应插入分页符");
                        scorePoint1_3_8.setSolution("");
                        scorePoint1_3_8.setTotalScore(0.5);
                        scorePoint1_3_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_3_8.setWrongInfoTemplet("当前未在第二段和第三段之间插入分页符");
                        data.Add(scorePoint1_3_8.getResult());
                        totalScore += scorePoint1_3_8.getUserScore();
                        foreach (var item in scorePoint1_3_8.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.3.8异常" + ex.Message); }
                    #endregion
                    // The answer copy is closed before the user copy, the reverse of the order
                    // they were opened in.
                    Close(ref answer_doc_1);
                }
                // Reached whether or not the answer copy opened, so the user copy is released in
                // both cases.
                Close(ref user_doc_1);
            }
            #endregion

            #region Prs2
            // The WORD2 points follow the same gating as WORD1: both copies must open or none of
            // these points is recorded.
            if (Open(user_file_path, user_file_2, ref user_doc_2, ref openDocErrors))
            {
                if (Open(answer_file_path, answer_file_2, ref answer_doc_2, ref openDocErrors))
                {
                    #region 评分点2_1_1
                    try
                    {
                        // Extractor for 2.1.1: copies the row count as a string and turns an
                        // acceptable column count into true.
                        ScorePoint scorePoint2_1_1 = new ScorePoint("2.1.1",
                            CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,
                                (ref WordprocessingDocument doc, ref JObject values) =>
                                {
                                    JObject tempValues = GetPrs.GetTableProperties(ref doc, 1,
                                        new List<string>() { "row_count", "column_count" });
                                    foreach (KeyValuePair<string, JToken> temp in tempValues)
                                    {
                                        // Keys are matched by substring. A column count of 3 or 4
                                        // is stored as true, so both the original three-column
                                        // table and the table after 2.1.2's added column score
                                        // alike. Any other count leaves the key absent.
                                        if (temp.Key.Contains("column_count"))
                                        {
                                            // int.Parse throws on a non-integer value, and the
                                            // surrounding catch turns that into a wrongInfo line
                                            // for 2.1.1.
                                            int count = int.Parse(temp.Value.ToString());
                                            if (count == 3 || count == 4)
                                            {
                                                values.Add(temp.Key, true);
                                            }
                                        }
                                        else
                                        {
                                            // Every other returned key, here the row count, is
                                            // compared as its string form, so the row count must
                                            // equal the answer's exactly.
                                            values.Add(temp.Key, temp.Value.ToString());
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL));
                        scorePoint2_1_1.setDescription("WORD2.docx，文中后7行文字应转换成一个7行3列的表格");
                        scorePoint2_1_1.setSolution("");
                        scorePoint2_1_1.setTotalScore(0.5);
                        scorePoint2_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint2_1_1.setWrongInfoTemplet("当前未将最后7行文字转换为7行3列的表格");
                        data.Add(scorePoint2_1_1.getResult());
                        totalScore += scorePoint2_1_1.getUserScore();
                        foreach (var item in scorePoint2_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.1.1异常!(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点2_1_2
                    try
                    {
                        ScorePoint scorePoint2_1_2 = new ScorePoint("2.1.2",
                            CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,
                                (ref WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // The ref parameter itself is replaced by the table-property
                                    // object, so the caller sees this new object. Unlike 2.1.1,
                                    // the column count is compared raw here and must equal the
                                    // answer's.
                                    values = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "column_count" });
                                    // The texts of the first-row cells in R1C1:R1C3 are added next
                                    // to the column count, so the original headers must also still
                                    // match.
                                    foreach (KeyValuePair<string, JToken> temp in GetPrs.GetTableCellsParagraphProperties(ref doc, 1,
                                        new List<string>() { "text" }, "R1C1:R1C3"))
                                    {
                                        values.Add(temp.Key, temp.Value);
                                    }
                                }, CheckPrs.Mode.EQUAL));
                        scorePoint2_1_2.setDescription("WORD2.docx，表格右侧应增加一列");
                        scorePoint2_1_2.setSolution("");
                        scorePoint2_1_2.setTotalScore(0.4);
                        scorePoint2_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint2_1_2.setWrongInfoTemplet("当前未在表格最右侧增加一列");
                        data.Add(scorePoint2_1_2.getResult());
                        totalScore += scorePoint2_1_2.getUserScore();
                        foreach (var item in scorePoint2_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.1.2异常!(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点2_1_3
                    try
                    {
                        // Compares cell text between the user and answer tables, using the integer
                        // arguments exactly as given.
                        ScorePoint scorePoint2_1_3 = new ScorePoint("2.1.3",
                            CheckPrs.CheckTableCellText(
                                ref user_doc_2, ref answer_doc_2, 1, 1, 4, 1, 4));
                        scorePoint2_1_3.setDescription("WORD2.docx，表格最右侧列应输入列标题“涨跌幅（%）”");
                        scorePoint2_1_3.setSolution("");
                        scorePoint2_1_3.setTotalScore(0.4);
                        scorePoint2_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint2_1_3.setWrongInfoTemplet("当前表格最右侧列标题内容错误");
                        data.Add(scorePoint2_1_3.getResult());
                        totalScore += scorePoint2_1_3.getUserScore();
                        foreach (var item in scorePoint2_1_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.1.3异常!(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点2_1_4
                    try
                    {
                        ScorePoint scorePoint2_1_4 = new ScorePoint("2.1.4",
                            CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,
                                (ref WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // Without a first table the extractor returns with values
                                    // empty.
                                    if (GetTable(ref doc, 1) == null) return;
                                    // Reads column 4 of rows 2 to 7 and stores each under a key
                                    // built from its row position. Because the keys are
                                    // positional, the right numbers in the wrong row order fail,
                                    // which is how the descending sort is checked.
                                    for (int i = 2; i <= 7; i++)
                                    {
                                        string text = "";
                                        // This local double shadows the data field inside the
                                        // lambda. It holds the parsed number, not the JArray of
                                        // results.
                                        double data = 0.00;
                                        TableCell cell = GetTableCell(ref doc, 1, i, 4);
                                        if (cell != null)
                                        {
                                            // Only runs that have Text elements and non-empty text
                                            // are joined. Each is trimmed and has "%" removed, so
                                            // "12.5%" and "12.5" read the same.
                                            foreach (Run run in cell.Descendants<Run>().
                                                Where(r => r.Elements<Text>().Any() && r.InnerText.Length > 0))
                                            {
                                                text += run.InnerText.TrimAll().Replace("%", "");
                                            }
                                            if (text != "")
                                            {
                                                // If TryParse fails, data is set to 0, and empty
                                                // text also leaves it at 0. A parsed value is
                                                // rounded to two places, so "3.14159%" is stored as
                                                // 3.14.
                                                if (double.TryParse(text, out data))
                                                {
                                                    data = Math.Round(data, 2);
                                                }
                                            }
                                            // The value is added even when it is 0. A missing
                                            // cell, by contrast, leaves its key absent.
                                            values.Add($"{i}行4列", data);
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL));
                        scorePoint2_1_4.setDescription("WORD2.docx，应按公式在新增列相应单元格内填入涨跌幅，“涨跌幅（%）”列应依据“数字”类型降序排列");
                        scorePoint2_1_4.setSolution("");
                        scorePoint2_1_4.setTotalScore(1.6);
                        scorePoint2_1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint2_1_4.setWrongInfoTemplet("当前第{key}单元格内容错误");
                        data.Add(scorePoint2_1_4.getResult());
                        totalScore += scorePoint2_1_4.getUserScore();
                        foreach (var item in scorePoint2_1_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.1.4异常!(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点2_1_5
                    try
                    {
                        ScorePoint scorePoint2_1_5 = new ScorePoint("2.1.5",
                            CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,
                                (ref WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // Extractor for 2.1.5: reads the table's justification and its
                                    // floating X position under a single key, "jc_val".
                                    JObject tempValues = GetPrs.GetTableProperties(ref doc, 1,
                                        new List<string>() { "jc_val", "tblpPr_tblpXSpec" });
                                    if (tempValues["jc_val"] != null)
                                    {
                                        values["jc_val"] = tempValues["jc_val"];
                                    }
                                    // If both are present, the floating X position overwrites the
                                    // justification. Either way, one value is compared under
                                    // "jc_val".
                                    if (tempValues["tblpPr_tblpXSpec"] != null)
                                    {
                                        values["jc_val"] = tempValues["tblpPr_tblpXSpec"];
                                    }
                                }, CheckPrs.Mode.EQUAL));
                        scorePoint2_1_5.setDescription("WORD2.docx，表格应居中");
                        scorePoint2_1_5.setSolution("");
                        scorePoint2_1_5.setTotalScore(0.5);
                        scorePoint2_1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint2_1_5.setWrongInfoTemplet("当前表格未设置为居中");
                        data.Add(scorePoint2_1_5.getResult());
                        totalScore += scorePoint2_1_5.getUserScore();
                        foreach (var item in scorePoint2_1_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.1.5异常!(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点2_1_6
                    try
                    {
                        // Compares jc_val of the paragraphs in each cell of the range R1C1:R1C4,
                        // the header row.
                        ScorePoint scorePoint2_1_6 = new ScorePoint("2.1.6", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc_2, ref answer_doc_2, 1, new List<string>() { "jc_val" }, CheckPrs.Mode.EQUAL, "R1C1:R1C4"));
                        scorePoint2_1_6.setDescription("WORD2.docx，表格中第一行文字应水平居中");
                        scorePoint2_1_6.setSolution("");
                        scorePoint2_1_6.setTotalScore(0.4);
                        scorePoint2_1_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint2_1_6.setWrongInfoTemplet("当前表格第{key}单元格内容未设置为水平居中");
                        data.Add(scorePoint2_1_6.getResult());
                        totalScore += scorePoint2_1_6.getUserScore();
                        foreach (var item in scorePoint2_1_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.1.6异常!(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点2_1_7
                    try
                    {
                        // The same paragraph comparison down the range R1C1:R7C1, the first
                        // column.
                        ScorePoint scorePoint2_1_7 = new ScorePoint("2.1.7", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc_2, ref answer_doc_2, 1, new List<string>() { "jc_val" }, CheckPrs.Mode.EQUAL, "R1C1:R7C1"));
                        scorePoint2_1_7.setDescription("WORD2.docx，表格中第一列文字应水平居中");
                        scorePoint2_1_7.setSolution("");
                        scorePoint2_1_7.setTotalScore(0.4);
                        scorePoint2_1_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint2_1_7.setWrongInfoTemplet("当前表格第{key}单元格内容未设置为水平居中");
                        data.Add(scorePoint2_1_7.getResult());
                        totalScore += scorePoint2_1_7.getUserScore();
                        foreach (var item in scorePoint2_1_7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.1.7异常!(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点2_1_8
                    try
                    {
                        // The range R2C2:R7C4 leaves out the header row and the first column. Both
                        // the cell's vertical alignment and jc_val must match in every cell.
                        ScorePoint scorePoint2_1_8 = new ScorePoint("2.1.8", CheckPrs.CheckTableCellsProperties(ref user_doc_2, ref answer_doc_2, 1, new List<string>() { "vAlign_val","jc_val" }, CheckPrs.Mode.EQUAL, "R2C2:R7C4"));
                        scorePoint2_1_8.setDescription("WORD2.docx，表格中其余文字应中部右对齐");
                        scorePoint2_1_8.setSolution("");
                        scorePoint2_1_8.setTotalScore(0.4);
                        scorePoint2_1_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint2_1_8.setWrongInfoTemplet("当前表格第{key}单元格内容未设置为中部右对齐");
                        data.Add(scorePoint2_1_8.getResult());
                        totalScore += scorePoint2_1_8.getUserScore();
                        foreach (var item in scorePoint2_1_8.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.1.8异常!(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点2_2_1
                    try
                    {
                        // Compares the width of column 1 only, through CheckTableColumnWidth with
                        // a one-element column list.
                        ScorePoint scorePoint2_2_1 = new ScorePoint("2.2.1", CheckPrs.CheckTableColumnWidth(ref user_doc_2, ref answer_doc_2, 1, new List<int> { 1 }));
                        scorePoint2_2_1.setDescription("WORD2.docx，表格第一列列宽应为3厘米");
                        scorePoint2_2_1.setSolution("");
                        scorePoint2_2_1.setTotalScore(0.4);
                        scorePoint2_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint2_2_1.setWrongInfoTemplet("当前第1列列宽设置错误");
                        data.Add(scorePoint2_2_1.getResult());
                        totalScore += scorePoint2_2_1.getUserScore();
                        foreach (var item in scorePoint2_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.2.1异常!(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点2_2_2
                    try
                    {
                        // Columns 2, 3 and 4 are checked in one point; the template's {key} names
                        // the failing entry.
                        ScorePoint scorePoint2_2_2 = new ScorePoint("2.2.2", CheckPrs.CheckTableColumnWidth(ref user_doc_2, ref answer_doc_2, 1, new List<int> { 2, 3, 4 }));
                        scorePoint2_2_2.setDescription("WORD2.docx，表格其余列宽应为2.7厘米");
                        scorePoint2_2_2.setSolution("");
                        scorePoint2_2_2.setTotalScore(0.4);
                        scorePoint2_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint2_2_2.setWrongInfoTemplet("当前{key}设置错误");
                        data.Add(scorePoint2_2_2.getResult());
                        totalScore += scorePoint2_2_2.getUserScore();
                        foreach (var item in scorePoint2_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.2.2异常!(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点2_2_3
                    try
                    {
                        // All seven rows are listed, so a single row with a different trHeight_val
                        // is enough to fail the point.
                        ScorePoint scorePoint2_2_3 = new ScorePoint("2.2.3",
                            CheckPrs.CheckTableRowProperties(ref user_doc_2, ref answer_doc_2, 1,
                                new List<int> { 1, 2, 3, 4, 5, 6, 7 },
                                new List<string>() { "trHeight_val" }, CheckPrs.Mode.EQUAL));
                        scorePoint2_2_3.setDescription("表格行高应为0.7厘米");
                        scorePoint2_2_3.setSolution("");
                        scorePoint2_2_3.setTotalScore(0.4);
                        scorePoint2_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint2_2_3.setWrongInfoTemplet("当前表格第{key}行行高设置错误");
                        data.Add(scorePoint2_2_3.getResult());
                        totalScore += scorePoint2_2_3.getUserScore();
                        foreach (var item in scorePoint2_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.2.3异常!(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点2_2_4
                    try
                    {
                        // Compares the table-level left cell margin width, passing the extra
                        // boolean true as given.
                        ScorePoint scorePoint2_2_4 = new ScorePoint("2.2.4",
                            CheckPrs.CheckTableProperties(ref user_doc_2, ref answer_doc_2, 1,
                                new List<string>() { "tblCellMar_left_w" },
                                CheckPrs.Mode.EQUAL, true));
                        scorePoint2_2_4.setDescription("WORD2.docx，表格单元格的左边距应为0.3厘米");
                        scorePoint2_2_4.setSolution("");
                        scorePoint2_2_4.setTotalScore(0.4);
                        scorePoint2_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint2_2_4.setWrongInfoTemplet("当前表格单元格的【左边距】设置错误");
                        data.Add(scorePoint2_2_4.getResult());
                        totalScore += scorePoint2_2_4.getUserScore();
                        foreach (var item in scorePoint2_2_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.2.4异常!(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点2_2_5
                    try
                    {
                        // The right cell margin, compared the same way as 2.2.4.
                        ScorePoint scorePoint2_2_5 = new ScorePoint("2.2.5",
                            CheckPrs.CheckTableProperties(ref user_doc_2, ref answer_doc_2, 1,
                                new List<string>() { "tblCellMar_right_w" },
                                CheckPrs.Mode.EQUAL, true));
                        scorePoint2_2_5.setDescription("WORD2.docx，表格单元格的右边距应为0.3厘米");
                        scorePoint2_2_5.setSolution("");
                        scorePoint2_2_5.setTotalScore(0.4);
                        scorePoint2_2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint2_2_5.setWrongInfoTemplet("当前表格单元格的【右边距】设置错误");
                        data.Add(scorePoint2_2_5.getResult());
                        totalScore += scorePoint2_2_5.getUserScore();
                        foreach (var item in scorePoint2_2_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.2.5异常!(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点2_2_6
                    try
                    {
                        ScorePoint scorePoint2_2_6 = new ScorePoint("2.2.6",
                            CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,
                                (ref WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // Extractor for 2.2.6: the outer top and bottom borders are
                                    // read from cells, with the table-level borders as the
                                    // fallback.
                                    JObject tempValues = GetPrs.GetTableProperties(ref doc, 1,
                                        new List<string>() { "tblBorders_top_val", "tblBorders_top_sz", "tblBorders_bottom_val", "tblBorders_bottom_sz" });
                                    // Only the top of cell row 1, column 1 and the bottom of cell
                                    // row 7, column 1 are sampled, so the rest of the frame is not
                                    // read by this point.
                                    JObject valueTop = GetPrs.GetTableCellProperties(ref doc, 1, 1, 1,
                                        new List<string>() { "tcBorders_top_val", "tcBorders_top_sz" });
                                    JObject valueBottom = GetPrs.GetTableCellProperties(ref doc, 1, 7, 1,
                                        new List<string>() { "tcBorders_bottom_val", "tcBorders_bottom_sz" });
                                    // A cell-level value always wins. The table-level value is
                                    // used only when the cell has none.
                                    if (valueTop["tcBorders_top_val"] == null && tempValues["tblBorders_top_val"] != null)
                                    {
                                        valueTop["tcBorders_top_val"] = tempValues["tblBorders_top_val"];
                                    }
                                    if (valueTop["tcBorders_top_sz"] == null && tempValues["tblBorders_top_sz"] != null)
                                    {
                                        // WordprocessingML stores border sz in eighths of a point,
                                        // so the table value is divided by 8; for example "4"
                                        // becomes 0.5. double.Parse throws on a non-numeric value,
                                        // which the catch records.
                                        valueTop["tcBorders_top_sz"] = double.Parse(tempValues["tblBorders_top_sz"].ToString()) / 8.00;
                                    }
                                    // The top and bottom results are nested under "TOP" and
                                    // "Bottom", so each side is compared as its own object.
                                    values.Add("TOP", valueTop);
                                    if (valueBottom["tcBorders_bottom_val"] == null && tempValues["tblBorders_bottom_val"] != null)
                                    {
                                        valueBottom["tcBorders_bottom_val"] = tempValues["tblBorders_bottom_val"];
                                    }
                                    if (valueBottom["tcBorders_bottom_sz"] == null && tempValues["tblBorders_bottom_sz"] != null)
                                    {
                                        valueBottom["tcBorders_bottom_sz"] = double.Parse(tempValues["tblBorders_bottom_sz"].ToString()) / 8.00;
                                    }
                                    values.Add("Bottom", valueBottom);
                                }, CheckPrs.Mode.EQUAL));
                        scorePoint2_2_6.setDescription("WORD2.docx，表格外框线应为0.5磅双窄线");
                        scorePoint2_2_6.setSolution("");
                        scorePoint2_2_6.setTotalScore(0.5);
                        scorePoint2_2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint2_2_6.setWrongInfoTemplet("当前表格外框线设置错误");
                        data.Add(scorePoint2_2_6.getResult());
                        totalScore += scorePoint2_2_6.getUserScore();
                        foreach (var item in scorePoint2_2_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.2.6异常" + ex.Message); }
                    #endregion

                    #region 评分点2_2_7
                    try
                    {
                        ScorePoint scorePoint2_2_7 = new ScorePoint("2.2.7",
                            CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,
                                (ref WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // Extractor for 2.2.7: the same cells and fallback as 2.2.6,
                                    // but for colours, so the values are copied without
                                    // conversion.
                                    JObject tempValues = GetPrs.GetTableProperties(ref doc, 1,
                                        new List<string>() { "tblBorders_top_color", "tblBorders_bottom_color" });
                                    JObject valueTop = GetPrs.GetTableCellProperties(ref doc, 1, 1, 1,
                                        new List<string>() { "tcBorders_top_color" });
                                    JObject valueBottom = GetPrs.GetTableCellProperties(ref doc, 1, 7, 1,
                                        new List<string>() { "tcBorders_bottom_color" });
                                    if (valueTop["tcBorders_top_color"] == null && tempValues["tblBorders_top_color"] != null)
                                    {
                                        valueTop["tcBorders_top_color"] = tempValues["tblBorders_top_color"];
                                    }
                                    values.Add("TOP", valueTop);
                                    if (valueBottom["tcBorders_bottom_color"] == null && tempValues["tblBorders_bottom_color"] != null)
                                    {
                                        valueBottom["tcBorders_bottom_color"] = tempValues["tblBorders_bottom_color"];
                                    }
                                    values.Add("Bottom", valueBottom);
                                }, CheckPrs.Mode.EQUAL));
                        scorePoint2_2_7.setDescription("WORD2.docx，表格外框线应为红色（标准色）");
                        scorePoint2_2_7.setSolution("");
                        scorePoint2_2_7.setTotalScore(0.4);
                        scorePoint2_2_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint2_2_7.setWrongInfoTemplet("当前表格外框线颜色设置错误");
                        data.Add(scorePoint2_2_7.getResult());
                        totalScore += scorePoint2_2_7.getUserScore();
                        foreach (var item in scorePoint2_2_7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.2.7异常" + ex.Message); }
                    #endregion

                    #region 评分点2_2_8
                    try
                    {
                        // Bottom border style and size of every cell in the range R1C1:R1C4, the
                        // line between the first and second rows, compared cell by cell.
                        ScorePoint scorePoint2_2_8 = new ScorePoint("2.2.8",
                            CheckPrs.CheckTableCellsProperties(ref user_doc_2, ref answer_doc_2, 1, new List<string>() { "tcBorders_bottom_val", "tcBorders_bottom_sz" }, CheckPrs.Mode.EQUAL, "R1C1:R1C4"));
                        scorePoint2_2_8.setDescription("WORD2.docx，表格第一、二行间的内框线应为0.5磅双窄线");
                        scorePoint2_2_8.setSolution("");
                        scorePoint2_2_8.setTotalScore(0.5);
                        scorePoint2_2_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint2_2_8.setWrongInfoTemplet("当前表格第一、二行间的内框线未全部设置正确");
                        data.Add(scorePoint2_2_8.getResult());
                        totalScore += scorePoint2_2_8.getUserScore();
                        foreach (var item in scorePoint2_2_8.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.2.8异常!(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点2_2_9
                    try
                    {
                        ScorePoint scorePoint2_2_9 = new ScorePoint("2.2.9",
                            CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,
                                (ref WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // Extractor for 2.2.9: the outer loop runs only for row 1.
                                    // Each of its four cells takes its bottom colour, falling back
                                    // to the table's bottom border colour when the cell has none.
                                    JObject prs = new JObject();
                                    JObject temPrs = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "tblBorders_bottom_color" });
                                    for (int i = 1; i <= 1; i++)
                                    {
                                        for (int j = 1; j <= 4; j++)
                                        {
                                            prs = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<string>() { "tcBorders_bottom_color" });
                                            if (prs["tcBorders_bottom_color"] == null && temPrs["tblBorders_bottom_color"] != null)
                                            {
                                                prs["tcBorders_bottom_color"] = temPrs["tblBorders_bottom_color"];
                                            }
                                            // Each cell's result is stored under a key built from
                                            // its row and column, so the template's {key} can name
                                            // the failing cell.
                                            values.Add($"{i}行{j}列", prs);
                                        }
                                    }

                                }, CheckPrs.Mode.EQUAL));
                        scorePoint2_2_9.setDescription("WORD2.docx，表格第一、二行间的内框线应为红色（标准色）");
                        scorePoint2_2_9.setSolution("");
                        scorePoint2_2_9.setTotalScore(0.4);
                        scorePoint2_2_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint2_2_9.setWrongInfoTemplet("当前表格第一、二行间的内框线颜色未全部设置正确");
                        data.Add(scorePoint2_2_9.getResult());
                        totalScore += scorePoint2_2_9.getUserScore();
                        foreach (var item in scorePoint2_2_9.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.2.9异常!(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点2_2_10
                    try
                    {
                        ScorePoint scorePoint2_2_10 = new ScorePoint("2.2.10",
                            CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,
                                (ref WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // Extractor for 2.2.10: collects the right and bottom inner
                                    // lines cell by cell, with the table's insideV and insideH
                                    // borders as fallbacks.
                                    JObject prs = new JObject();
                                    JObject temPrs = GetPrs.GetTableProperties(ref doc, 1, new List<string>() {
                                        "tblBorders_insideH_color", "tblBorders_insideH_val", "tblBorders_insideH_sz",
                                        "tblBorders_insideV_val", "tblBorders_insideV_sz" });
                                    // In row 1 only the right edges of columns 1 to 3 are read.
                                    // The bottom of row 1 is covered by 2.2.8, and column 4's
                                    // right edge belongs to the outer frame.
                                    for (int i = 1; i <= 3; i++)
                                    {
                                        prs = GetPrs.GetTableCellProperties(ref doc, 1, 1, i,
                                            new List<string>() { "tcBorders_right_val", "tcBorders_right_sz" });
                                        if (prs["tcBorders_right_val"] == null && temPrs["tblBorders_insideV_val"] != null)
                                        {
                                            prs["tcBorders_right_val"] = temPrs["tblBorders_insideV_val"];
                                        }
                                        if (prs["tcBorders_right_sz"] == null && temPrs["tblBorders_insideV_sz"] != null)
                                        {
                                            // The table-level size goes through String2Double and
                                            // is divided by 8, matching the eighths-of-a-point
                                            // scaling used in 2.2.6.
                                            prs["tcBorders_right_sz"] = String2Double(temPrs["tblBorders_insideV_sz"].ToString()) / 8.00;
                                        }
                                        values.Add($"1行{i}列", prs);
                                    }
                                    // Rows 2 to 6 and columns 1 to 3 contribute both the bottom
                                    // and the right line. Row 7 and column 4 cells are not read in
                                    // this point.
                                    for (int i = 2; i <= 6; i++)
                                    {
                                        for (int j = 1; j <= 3; j++)
                                        {
                                            prs = GetPrs.GetTableCellProperties(ref doc, 1, i, j,
                                                new List<string>() { "tcBorders_bottom_val", "tcBorders_bottom_sz",
                                                "tcBorders_right_val", "tcBorders_right_sz"});
                                            if (prs["tcBorders_bottom_val"] == null && temPrs["tblBorders_insideH_val"] != null)
                                            {
                                                prs["tcBorders_bottom_val"] = temPrs["tblBorders_insideH_val"];
                                            }
                                            if (prs["tcBorders_bottom_sz"] == null && temPrs["tblBorders_insideH_sz"] != null)
                                            {
                                                prs["tcBorders_bottom_sz"] = String2Double(temPrs["tblBorders_insideH_sz"].ToString()) / 8.00;
                                            }
                                            if (prs["tcBorders_right_val"] == null && temPrs["tblBorders_insideV_val"] != null)
                                            {
                                                prs["tcBorders_right_val"] = temPrs["tblBorders_insideV_val"];
                                            }
                                            if (prs["tcBorders_right_sz"] == null && temPrs["tblBorders_insideV_sz"] != null)
                                            {
                                                prs["tcBorders_right_sz"] = String2Double(temPrs["tblBorders_insideV_sz"].ToString()) / 8.00;
                                            }
                                            // Each cell gets its own key, and each prs object
                                            // holds that cell's merged values.
                                            values.Add($"{i}行{j}列", prs);
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL));
                        scorePoint2_2_10.setDescription("WORD2.docx，其余内框线应为0.5磅单实线");
                        scorePoint2_2_10.setSolution("");
                        scorePoint2_2_10.setTotalScore(0.5);
                        scorePoint2_2_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint2_2_10.setWrongInfoTemplet("当前表格其余内部框线未全部设置正确");
                        data.Add(scorePoint2_2_10.getResult());
                        totalScore += scorePoint2_2_10.getUserScore();
                        foreach (var item in scorePoint2_2_10.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.2.10异常" + ex.Message); }
                    #endregion

                    #region 评分点2_2_11
                    try
                    {
                        ScorePoint scorePoint2_2_11 = new ScorePoint("2.2.11",
                            CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,
                                (ref WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // Extractor for 2.2.11: colours of the same bottom and right
                                    // lines as 2.2.10 over rows 2 to 6 and columns 1 to 3, with
                                    // the table's insideH and insideV colours as fallbacks. Row
                                    // 1's right edges are not read here.
                                    JObject prs = new JObject();
                                    JObject temPrs = GetPrs.GetTableProperties(ref doc, 1, new List<string>() {
                                        "tblBorders_insideH_color", "tblBorders_insideV_color" });
                                    for (int i = 2; i <= 6; i++)
                                    {
                                        for (int j = 1; j <= 3; j++)
                                        {
                                            prs = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<string>() { "tcBorders_bottom_color", "tcBorders_right_color" });
                                            if (prs["tcBorders_bottom_color"] == null && temPrs["tblBorders_insideH_color"] != null)
                                            {
                                                prs["tcBorders_bottom_color"] = temPrs["tblBorders_insideH_color"];
                                            }
                                            if (prs["tcBorders_right_color"] == null && temPrs["tblBorders_insideV_color"] != null)
                                            {
                                                prs["tcBorders_right_color"] = temPrs["tblBorders_insideV_color"];
                                            }
                                            values.Add($"{i}行{j}列", prs);
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL));
                        scorePoint2_2_11.setDescription("WORD2.docx，其余内框线应为红色（标准色）");
                        scorePoint2_2_11.setSolution("");
                        scorePoint2_2_11.setTotalScore(0.4);
                        scorePoint2_2_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint2_2_11.setWrongInfoTemplet("当前表格其余内部框线颜色未全部设置正确");
                        data.Add(scorePoint2_2_11.getResult());
                        totalScore += scorePoint2_2_11.getUserScore();
                        foreach (var item in scorePoint2_2_11.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.2.11异常" + ex.Message); }
                    #endregion

                    #region 评分点2_2_12
                    try
                    {
                        // Fill and theme fill of the shading are compared in every cell of the
                        // range R1C1:R1C4.
                        ScorePoint scorePoint2_2_12 = new ScorePoint("2.2.12",
                            CheckPrs.CheckTableCellsProperties(ref user_doc_2, ref answer_doc_2, 1, new List<string>() { "shd_fill", "shd_themeFill" }, CheckPrs.Mode.EQUAL, "R1C1:R1C4"));
                        scorePoint2_2_12.setDescription("WORD2.docx，表格第一行应添加“红色，个性色2，淡色60%”的底纹");
                        scorePoint2_2_12.setSolution("");
                        scorePoint2_2_12.setTotalScore(0.5);
                        scorePoint2_2_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint2_2_12.setWrongInfoTemplet("当前表格第{key}单元格未添加“红色，个性色2，淡色60%”的底纹");
                        data.Add(scorePoint2_2_12.getResult());
                        totalScore += scorePoint2_2_12.getUserScore();
                        foreach (var item in scorePoint2_2_12.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.2.12异常!(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点2_2_13
                    try
                    {
                        // Pattern value and pattern colour of the shading are compared in every
                        // cell of the range R2C1:R7C4, the rows below the header.
                        ScorePoint scorePoint2_2_13 = new ScorePoint("2.2.13",
                            CheckPrs.CheckTableCellsProperties(ref user_doc_2, ref answer_doc_2, 1, new List<string>() { "shd_val", "shd_color" }, CheckPrs.Mode.EQUAL, "R2C1:R7C4"));
                        scorePoint2_2_13.setDescription("WORD2.docx，其余行应添加图案样式为“15%”、黄色（标准色）的底纹");
                        scorePoint2_2_13.setSolution("");
                        scorePoint2_2_13.setTotalScore(0.5);
                        scorePoint2_2_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint2_2_13.setWrongInfoTemplet("当前表格第{key}单元格未添加图案样式为“15%”、黄色（标准色）的底纹");
                        data.Add(scorePoint2_2_13.getResult());
                        totalScore += scorePoint2_2_13.getUserScore();
                        foreach (var item in scorePoint2_2_13.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.2.13异常!(" + ex.Message + ")"); }
                    #endregion
                    // Closes the WORD2 answer copy before the user copy, as in the WORD1 block.
                    Close(ref answer_doc_2);
                }
                Close(ref user_doc_2);
            }
            #endregion

            // 填充返回的JSON数据
            if (data.Any())
                result.Add("data", data);

            // The OpenDocErrors and WrongInfo keys appear only when their arrays hold something,
            // so callers must handle them being absent.
            if (openDocErrors.Any())
                result.Add("OpenDocErrors", openDocErrors);

            if (wrongInfo.Any())
                result.Add("WrongInfo", wrongInfo);

            // Count and Score are always written. If neither pair of files opened, both are 0 and
            // there is no data key.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            // A fixed Style value, set on every call.
            result.Add("Style", "Table");

            // The same result object is returned on each call; Check only adds keys to it.
            return result;
        }
    }
}
