/*
 * Scores a Word editing task by running a fixed sequence of score points against the user's
 * document and an answer document, and collects the results into one JSON report. Check opens the
 * user file first and the answer file only if that succeeds; the score points run only when both
 * are open. Each point has its own try block. A CheckPrs helper extracts properties, and a
 * ScorePoint wraps them with a description, a maximum score and a message template. The block then
 * appends the result, adds the earned score and copies the error lines into instance fields that
 * Check turns into the returned object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using static Word.Common;
using Newtonsoft.Json;

namespace Word.Questions
{
    /// <summary>
    /// Keeps the state of one Check run in instance fields. Availability and Check are its two
    /// methods, and all grading happens inside Check. Nothing resets the fields, so each instance
    /// serves one Check call: a second call would append to the same arrays.
    /// </summary>
    class question_154686
    {
        /// <summary>
        /// The object Check returns. It stays empty until the end of Check, when the collected
        /// arrays, the count, the score and the style tag are added to it.
        /// </summary>
        private JObject result = new JObject();
        /// <summary>
        /// Gets one entry per score point that ran to completion, taken from ScorePoint.getResult.
        /// Its size becomes the report's Count, and a point that threw is absent from it.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Passed by ref to both Common.Open calls. Whatever they place in it is copied into the
        /// report under OpenDocErrors, and only when it is non-empty.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Shared by all score points, in the order they run. It gets every point's wrong-info
        /// tokens, plus one line for each point whose block threw an exception.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over the points that completed. The setTotalScore values
        /// across all forty points add up to 30.
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// File name passed along with the user path to Common.Open. user_file and answer_file hold
        /// the same name, so both calls receive the same second argument.
        /// </summary>
        private const string user_file = "Word.docx";
        private const string source_file = "Word素材.docx";
        private const string answer_file = "Word.docx";
        /// <summary>
        /// Set by the first Common.Open call and passed by ref to every check. It is closed last,
        /// after answer_doc.
        /// </summary>
        private WordprocessingDocument user_doc = null;
        private WordprocessingDocument source_doc = null;
        /// <summary>
        /// Opened only after user_doc has opened, and used as the second document in the
        /// comparisons. It is closed inside the same branch that opened it.
        /// </summary>
        private WordprocessingDocument answer_doc = null;

        /// <summary>
        /// Returns a fixed string whatever the object's state, and opens no files.
        /// </summary>
        public string Availability() { return "available"; }

        /// <summary>
        /// Runs the forty score points in a fixed order and returns the report. The first and third
        /// path arguments go to Common.Open; the opened documents then flow by ref into every
        /// CheckPrs call.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The boolean result gates everything. If the user file does not open, no score point
            // runs, and the report still carries Count 0, Score 0 and Style, plus any open errors.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, true))
            {
                // If the answer file does not open, all score points are skipped, but user_doc is
                // still closed further down.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    // 评分点2.1，封面页内文本框内容
                    try
                    {
                        // C# statements kept as text and handed to CheckOpenXmlElementProperties.
                        // They use element and values, which they do not declare. The
                        // pre-increment numbers paragraphs from 1, so a text box with two
                        // paragraphs yields the keys "1" and "2", each holding that paragraph's
                        // InnerText. An element with no TextBoxContent yields no keys.
                        string elements_text = @"
                                        if (element.Descendants<TextBoxContent>().Any())
                                        {
                                            TextBoxContent txbxContent = element.Descendants<TextBoxContent>().First();
                                            int index = 0;
                                            foreach (Paragraph p in txbxContent.Elements<Paragraph>())
                                                values.Add((++index).ToString(), p.InnerText);
                                        }";
                        // Both documents are searched with the same label and index, so the user's
                        // drawing and the answer's drawing are picked the same way.
                        var ele_list = Common.GetDrawing(ref user_doc, "文本框", 1);
                        var answer_list = Common.GetDrawing(ref answer_doc, "文本框", 1);
                        // The property-name list is empty, so the comparison in EQUAL mode rests
                        // only on the numbered keys the snippet writes.
                        ScorePoint scorePoint_2_1 = new ScorePoint("2.1", CheckPrs.CheckOpenXmlElementProperties(ele_list, answer_list, "", elements_text, new List<string>(), CheckPrs.Mode.EQUAL));
                        scorePoint_2_1.setDescription("Word.docx中，封面页内文本框里的内容应参照“封面效果.docx”图片，包含论文题目、作者姓名和作者专业");
                        scorePoint_2_1.setSolution("");
                        // This point has a maximum of 1.6, the largest single weight in this
                        // class. Most points use 0.7.
                        scorePoint_2_1.setTotalScore(1.6);
                        scorePoint_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_2_1.setWrongInfoTemplet("当前文本框未插入文字");
                        // The "no text inserted" message is kept only when the user result is
                        // empty. Once the snippet produced any line, the template switches to a
                        // per-line message, whose {key} slot lines up with the paragraph numbers
                        // the snippet writes.
                        if (scorePoint_2_1.getUserData().HasValues)
                        {
                            scorePoint_2_1.setWrongInfoTemplet("当前文本框第{key}行，插入内容为“{userValue}”");
                        }
                        // Every block ends the same way: the result goes into data, the earned
                        // score into totalScore, and each wrong-info token into the shared
                        // wrongInfo. If anything earlier in the block throws, all three steps are
                        // skipped. The catch then adds one exception line, so the point is missing
                        // from data and Count.
                        data.Add(scorePoint_2_1.getResult());
                        totalScore += scorePoint_2_1.getUserScore();
                        // Each token is copied one by one, so wrongInfo stays a flat array rather
                        // than an array of arrays.
                        foreach (JToken value in scorePoint_2_1.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")"); }

                    // 评分点2.2，封面页内文本框居中对齐
                    try
                    {
                        // Uses the same paragraph numbering as 2.1. Here each value is the result
                        // of Common.GetParagraphStyleProperties for that paragraph, called with
                        // ele_list, rather than its text.
                        string elements_text = @"
                                        if (element.Descendants<TextBoxContent>().Any())
                                        {
                                            TextBoxContent txbxContent = element.Descendants<TextBoxContent>().First();
                                            int index = 0;
                                            foreach (Paragraph p in txbxContent.Elements<Paragraph>())
                                                values.Add((++index).ToString(), Common.GetParagraphStyleProperties(p, ele_list));
                                        }";
                        // Declared after the snippet string, which only mentions ele_list by name.
                        // This list, holding just the justification key, is the property list
                        // passed to the checker.
                        List<string> ele_list = new List<string> { "jc_val" };
                        // Calls GetDrawing afresh on both documents instead of reusing the
                        // drawings fetched in 2.1. The user and answer sides again use the same
                        // label and index.
                        ScorePoint scorePoint_2_2 = new ScorePoint("2.2", CheckPrs.CheckOpenXmlElementProperties(Common.GetDrawing(ref user_doc, "文本框", 1), Common.GetDrawing(ref answer_doc, "文本框", 1), "", elements_text, ele_list, CheckPrs.Mode.EQUAL));
                        scorePoint_2_2.setDescription("Word.docx中，封面页内文本框里的文本对齐方式应修改为“居中”");
                        scorePoint_2_2.setSolution("");
                        scorePoint_2_2.setTotalScore(0.7);
                        scorePoint_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // {key} takes the paragraph number the snippet produced; for example, key
                        // "2" names the second line of the text box.
                        scorePoint_2_2.setWrongInfoTemplet("当前封面文本框第{key}行文本未居中对齐");
                        scorePoint_2_2.getUserData();
                        data.Add(scorePoint_2_2.getResult());
                        totalScore += scorePoint_2_2.getUserScore();
                        foreach (JToken value in scorePoint_2_2.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.2异常!(" + ex.Message + ")"); }

                    // 评分点2.3，封面页内文本框水平对齐（居中+相对页面）
                    try
                    {
                        // The lambda fills values for whichever document it is given through its
                        // ref parameter. It sets one jc_val flag: true when the text box has
                        // explicit centre alignment, or when its offset and width place it centred
                        // within the text width of the last section.
                        ScorePoint scorePoint_2_3 = new ScorePoint("2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Looks only at sectPr elements that are direct children of the body,
                            // and takes the last one. Null-conditional access means a missing part
                            // leaves section null, and sectionWidth then stays 0.
                            var section = doc?.MainDocumentPart?.Document?.Body?.Elements<SectionProperties>()?.LastOrDefault();
                            // offset stays 0 unless both the position offset and the extent width
                            // are found further down.
                            int sectionWidth = 0, offset = 0;
                            if (section != null)
                            {
                                double tmpWidth = 0;
                                // Width and margins are read from the first PageSize and
                                // PageMargin children and parsed from their string forms. A
                                // missing element or attribute throws at this point.
                                int pageWidth = int.Parse(section.Elements<PageSize>().First().Width.ToString());
                                int pageMarginLeft = int.Parse(section.Elements<PageMargin>().First().Left.ToString());
                                int pageMarginRight = int.Parse(section.Elements<PageMargin>().First().Right.ToString());
                                // Converts the text width from twips to EMUs through centimetres,
                                // using about 567 twips and 360000 EMUs per centimetre. For
                                // example, width 11906 with margins of 1800 on each side gives
                                // 8306 twips, and 8306 / 567 * 360000 ≈ 5273650.8.
                                tmpWidth = (pageWidth - pageMarginLeft - pageMarginRight) / 567d * 360000;
                                // The cast truncates toward zero, so 5273650.8 becomes 5273650.
                                sectionWidth = (int)tmpWidth;
                            }
                            // GetDrawing gets the same arguments as in 2.1, so the same drawing is
                            // examined. If it returns null, jc_val is never set and values stays
                            // empty for this document.
                            var draws = Common.GetDrawing(ref doc, "文本框", 1);
                            if (draws != null)
                            {
                                // An explicit "center" horizontal alignment sets the flag to true,
                                // and the offset arithmetic is skipped.
                                if (draws.Anchor?.HorizontalPosition?.HorizontalAlignment?.InnerText?.ToString() == "center")
                                    values["jc_val"] = true;
                                else
                                {
                                    // Without explicit alignment, centring is judged from the
                                    // absolute position offset and the extent width cx, both in
                                    // EMUs. If either is null or empty, offset stays 0.
                                    var temp1 = draws.Anchor?.HorizontalPosition?.PositionOffset?.InnerText?.ToString();
                                    var temp2 = draws.Anchor?.Extent?.Cx?.ToString();
                                    if (temp1 != null && temp2 != null && temp1 != "" && temp2 != "")
                                    {
                                        int drawoffset = int.Parse(temp1), drawwidth = int.Parse(temp2);
                                        // A box centred in the text width has equal space on the
                                        // left and right, so offset + width + offset should equal
                                        // sectionWidth. For example, width 3000000 and offset
                                        // 1136825 give 2273650 + 3000000 = 5273650.
                                        offset = drawoffset * 2 + drawwidth;
                                    }
                                    // A gap under 36000 EMUs, which is 1 mm, still counts as
                                    // centred. With the numbers above the gap is 0. An offset of
                                    // 1200000 instead gives 5400000, a gap of 126350, and jc_val
                                    // false.
                                    if (Math.Abs(sectionWidth - offset) < 36000)
                                        values["jc_val"] = true;
                                    else values["jc_val"] = false;
                                }
                            }

                        }, CheckPrs.Mode.EQUAL));
                        // As in the other blocks, description, solution, maximum, marking mode and
                        // template are all set before the result and score are read.
                        scorePoint_2_3.setDescription("Word.docx中，封面页内文本框的水平对齐方式应修改为“居中”，相对位置为“页面”");
                        scorePoint_2_3.setSolution("");
                        scorePoint_2_3.setTotalScore(0.7);
                        scorePoint_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_2_3.setWrongInfoTemplet("当前封面页内文本框对齐方式未修改");
                        // The "not changed" message stays for an empty user result. Any collected
                        // jc_val switches it to the message about not being centred relative to
                        // the page.
                        if (scorePoint_2_3.getUserData().HasValues)
                        {
                            scorePoint_2_3.setWrongInfoTemplet("当前封面页内文本框未设置为相对“页面”居中");
                        }
                        data.Add(scorePoint_2_3.getResult());
                        totalScore += scorePoint_2_3.getUserScore();
                        foreach (JToken value in scorePoint_2_3.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.3异常!(" + ex.Message + ")"); }

                    // 评分点2.4，文本框的环绕方式应修改为“四周型”
                    try
                    {
                        // Checks the first text-box drawing on both documents through a single
                        // property key, wrapSquare_wrapText, compared in EQUAL mode.
                        ScorePoint scorePoint_2_4 = new ScorePoint("2.4", CheckPrs.CheckDrawingProperties(ref user_doc, ref answer_doc, "文本框", 1, new List<string> { "wrapSquare_wrapText" }, CheckPrs.Mode.EQUAL));
                        scorePoint_2_4.setDescription("Word.docx中，文本框的环绕方式应修改为“四周型”");
                        scorePoint_2_4.setSolution("");
                        scorePoint_2_4.setTotalScore(0.7);
                        scorePoint_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_2_4.setWrongInfoTemplet("当前文本框环绕方式未修改");
                        // Same pattern as 2.3: an empty user result means the wrap setting was not
                        // found, and any value switches to the "not square wrap" message.
                        if (scorePoint_2_4.getUserData().HasValues)
                        {
                            scorePoint_2_4.setWrongInfoTemplet("当前文本框环绕方式未设置为“四周型”");
                        }
                        data.Add(scorePoint_2_4.getResult());
                        totalScore += scorePoint_2_4.getUserScore();
                        foreach (JToken value in scorePoint_2_4.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.4异常!(" + ex.Message + ")"); }

                    // 评分点2.5，插入图片图片1.jpg
                    try
                    {
                        // The first picture on each side is compared by a single image_hash
                        // property, with no comparison mode argument.
                        ScorePoint scorePoint_2_5 = new ScorePoint("2.5", CheckPrs.CheckDrawingPictureProperties(ref user_doc, ref answer_doc, "图片", 1, new List<string> { "image_hash" }));
                        scorePoint_2_5.setDescription("Word.docx中，封面页下方应插入“图片1.jpg”图片");
                        scorePoint_2_5.setSolution("");
                        scorePoint_2_5.setTotalScore(0.6);
                        scorePoint_2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_2_5.setWrongInfoTemplet("当前封面页未插入未插入“图片1.jpg”");
                        // This point never refines its template, so the one message serves every
                        // failure.
                        data.Add(scorePoint_2_5.getResult());
                        totalScore += scorePoint_2_5.getUserScore();
                        foreach (JToken value in scorePoint_2_5.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.5异常!(" + ex.Message + ")"); }

                    // 评分点2.6，图片环绕方式紧密型
                    try
                    {
                        // Same drawing-property check as 2.4, but on the first picture, with the
                        // tight-wrap key in place of the square-wrap key.
                        ScorePoint scorePoint_2_6 = new ScorePoint("2.6", CheckPrs.CheckDrawingProperties(ref user_doc, ref answer_doc, "图片", 1, new List<string> { "wrapTight_wrapText" }, CheckPrs.Mode.EQUAL));
                        scorePoint_2_6.setDescription("Word.docx中，“图片1.jpg”环绕方式应修改为“紧密型”");
                        scorePoint_2_6.setSolution("");
                        scorePoint_2_6.setTotalScore(0.7);
                        scorePoint_2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_2_6.setWrongInfoTemplet("当前图片环绕方式未修改");
                        // When a wrap setting was collected but differs, the more specific "not
                        // tight" message replaces the "not changed" one.
                        if (scorePoint_2_6.getUserData().HasValues)
                        {
                            scorePoint_2_6.setWrongInfoTemplet("当前图片环绕方式未设置为“紧密型”");
                        }
                        data.Add(scorePoint_2_6.getResult());
                        totalScore += scorePoint_2_6.getUserScore();
                        foreach (JToken value in scorePoint_2_6.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.6异常!(" + ex.Message + ")"); }

                    // 评分点2.7图片映像效果
                    try
                    {
                        // Only the user's picture is examined for reflection descendants. The
                        // second element argument is null, and the mode is HASVALUES rather than
                        // the EQUAL used by most points.
                        ScorePoint scorePoint_2_7 = new ScorePoint("2.7", CheckPrs.CheckOpenXmlElementDescendants(GetDrawingPicture(ref user_doc, "图片", 1), null, new List<string> { "reflection" }, CheckPrs.Mode.HASVALUES));
                        scorePoint_2_7.setDescription("Word.docx中，应为“图片1.jpg”应用一种映像效果");
                        scorePoint_2_7.setSolution("");
                        scorePoint_2_7.setTotalScore(0.7);
                        scorePoint_2_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // No conditional refinement follows, so the single template covers every
                        // outcome of this point.
                        scorePoint_2_7.setWrongInfoTemplet("当前“图片1.jpg”未设置映像效果");
                        data.Add(scorePoint_2_7.getResult());
                        totalScore += scorePoint_2_7.getUserScore();
                        foreach (JToken value in scorePoint_2_7.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.7异常!(" + ex.Message + ")"); }

                    // 评分点3.1，文字“目录”分节符且都从新的一页开始
                    try
                    {
                        // A text snippet, repeated unchanged in 3.2 to 3.10. Each time it runs for
                        // an element, it records sectPr as true, so a found section element
                        // contributes that key. It then copies the listed attributes (here
                        // type_val) into values through Common.GetChildAttributes.
                        string elements_text = @"values.Add(""sectPr"", true);Common.GetChildAttributes(element, ele_list, ref values);";
                        // Both sides are located with the same helper and the same trailing
                        // arguments ("sectPr", 1, Direction.Up); the text and index arguments
                        // differ.
                        ScorePoint scorePoint_3_1 = new ScorePoint("3.1", CheckPrs.CheckOpenXmlElementProperties(GetElementStartWithParagraph(ref user_doc, "目录", 1, "sectPr", 1, Direction.Up), GetElementStartWithParagraph(ref answer_doc, "图表目录", 1, "sectPr", 1, Direction.Up), "", elements_text, new List<string> { "type_val" }, CheckPrs.Mode.EQUAL));
                        scorePoint_3_1.setDescription("Word.docx中，文字“目录”前应插入“分节符”，且每节都从新的一页开始");
                        scorePoint_3_1.setSolution("");
                        scorePoint_3_1.setTotalScore(0.7);
                        scorePoint_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // One message per snippet key: sectPr is the section break itself, and
                        // type_val is the requirement that the part start on a new page. This lets
                        // the marking mode report whichever property fails first.
                        JObject wrongInfo1 = new JObject { { "sectPr", "当前“目录”前未插入分节符" }, { "type_val", "当前“目录”部分的内容未从新的一页开始" } };
                        // This overload receives a whole JObject of messages rather than one
                        // string, unlike 2.x.
                        scorePoint_3_1.setWrongInfoTemplet(wrongInfo1);
                        data.Add(scorePoint_3_1.getResult());
                        totalScore += scorePoint_3_1.getUserScore();
                        foreach (JToken value in scorePoint_3_1.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")"); }

                    // 评分点3.2，文字“图表目录”分节符且都从新的一页开始
                    try
                    {
                        string elements_text = @"values.Add(""sectPr"", true);Common.GetChildAttributes(element, ele_list, ref values);";
                        // From here on the user-side lookups use index -1 instead of the 1 used in
                        // 3.1; the snippet and keyed messages stay the same.
                        ScorePoint scorePoint_3_2 = new ScorePoint("3.2", CheckPrs.CheckOpenXmlElementProperties(GetElementStartWithParagraph(ref user_doc, "图表目录", -1, "sectPr", 1, Direction.Up), GetElementStartWithParagraph(ref answer_doc, "摘要", -1, "sectPr", 1, Direction.Up), "", elements_text, new List<string> { "type_val" }, CheckPrs.Mode.EQUAL));
                        scorePoint_3_2.setDescription("Word.docx中，文字“图表目录”前应插入“分节符”，且每节都从新的一页开始");
                        scorePoint_3_2.setSolution("");
                        scorePoint_3_2.setTotalScore(0.7);
                        scorePoint_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject wrongInfo1 = new JObject { { "sectPr", "当前“图表目录”前未插入分节符" }, { "type_val", "当前“图表目录”部分的内容未从新的一页开始" } };
                        scorePoint_3_2.setWrongInfoTemplet(wrongInfo1);
                        data.Add(scorePoint_3_2.getResult());
                        totalScore += scorePoint_3_2.getUserScore();
                        foreach (JToken value in scorePoint_3_2.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.2异常!(" + ex.Message + ")"); }

                    // 评分点3.3，文字“摘要”分节符且都从新的一页开始
                    try
                    {
                        string elements_text = @"values.Add(""sectPr"", true);Common.GetChildAttributes(element, ele_list, ref values);";
                        // Same comparison as 3.2, with the heading text passed to both lookups
                        // changed.
                        ScorePoint scorePoint_3_3 = new ScorePoint("3.3", CheckPrs.CheckOpenXmlElementProperties(GetElementStartWithParagraph(ref user_doc, "摘要", -1, "sectPr", 1, Direction.Up), GetElementStartWithParagraph(ref answer_doc, "引言", -1, "sectPr", 1, Direction.Up), "", elements_text, new List<string> { "type_val" }, CheckPrs.Mode.EQUAL));
                        scorePoint_3_3.setDescription("Word.docx中，文字“摘要”前应插入“分节符”，且每节都从新的一页开始");
                        scorePoint_3_3.setSolution("");
                        scorePoint_3_3.setTotalScore(0.7);
                        scorePoint_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject wrongInfo1 = new JObject { { "sectPr", "当前“摘要”前未插入分节符" }, { "type_val", "当前“摘要”部分的内容未从新的一页开始" } };
                        scorePoint_3_3.setWrongInfoTemplet(wrongInfo1);
                        data.Add(scorePoint_3_3.getResult());
                        totalScore += scorePoint_3_3.getUserScore();
                        foreach (JToken value in scorePoint_3_3.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.3异常!(" + ex.Message + ")"); }

                    // 评分点3.4 文字“引言“分节符且都从新的一页开始
                    try
                    {
                        string elements_text = @"values.Add(""sectPr"", true);Common.GetChildAttributes(element, ele_list, ref values);";
                        // The description and messages show the heading with its "1." prefix,
                        // while the lookup passes the text without it.
                        ScorePoint scorePoint_3_4 = new ScorePoint("3.4", CheckPrs.CheckOpenXmlElementProperties(GetElementStartWithParagraph(ref user_doc, "引言", -1, "sectPr", 1, Direction.Up), GetElementStartWithParagraph(ref answer_doc, "库存管理的原理和方法", -1, "sectPr", 1, Direction.Up), "", elements_text, new List<string> { "type_val" }, CheckPrs.Mode.EQUAL));
                        scorePoint_3_4.setDescription("Word.docx中，文字“1.引言”前应插入“分节符”，且每节都从新的一页开始");
                        scorePoint_3_4.setSolution("");
                        scorePoint_3_4.setTotalScore(0.7);
                        scorePoint_3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject wrongInfo1 = new JObject { { "sectPr", "当前“1.引言”前未插入分节符" }, { "type_val", "当前“1.引言”部分的内容未从新的一页开始" } };
                        scorePoint_3_4.setWrongInfoTemplet(wrongInfo1);
                        data.Add(scorePoint_3_4.getResult());
                        totalScore += scorePoint_3_4.getUserScore();
                        foreach (JToken value in scorePoint_3_4.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.4异常!(" + ex.Message + ")"); }

                    // 评分点3.5 文字“库存管理的原理和方法“分节符且都从新的一页开始
                    try
                    {
                        string elements_text = @"values.Add(""sectPr"", true);Common.GetChildAttributes(element, ele_list, ref values);";
                        // The lookup text again omits the "2." prefix shown in the description and
                        // messages.
                        ScorePoint scorePoint_3_5 = new ScorePoint("3.5", CheckPrs.CheckOpenXmlElementProperties(GetElementStartWithParagraph(ref user_doc, "库存管理的原理和方法", -1, "sectPr", 1, Direction.Up), GetElementStartWithParagraph(ref answer_doc, "传统库存管理存在的问题", -1, "sectPr", 1, Direction.Up), "", elements_text, new List<string> { "type_val" }, CheckPrs.Mode.EQUAL));
                        scorePoint_3_5.setDescription("Word.docx中，文字“2.库存管理的原理和方法”前应插入“分节符”，且每节都从新的一页开始");
                        scorePoint_3_5.setSolution("");
                        scorePoint_3_5.setTotalScore(0.7);
                        scorePoint_3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject wrongInfo1 = new JObject { { "sectPr", "当前“2.库存管理的原理和方法”前未插入分节符" }, { "type_val", "当前“2.库存管理的原理和方法”部分的内容未从新的一页开始" } };
                        scorePoint_3_5.setWrongInfoTemplet(wrongInfo1);
                        data.Add(scorePoint_3_5.getResult());
                        totalScore += scorePoint_3_5.getUserScore();
                        foreach (JToken value in scorePoint_3_5.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.5异常!(" + ex.Message + ")"); }

                    // 评分点3.6，文字“传统库存管理存在的问题”分节符且都从新的一页开始
                    try
                    {
                        string elements_text = @"values.Add(""sectPr"", true);Common.GetChildAttributes(element, ele_list, ref values);";
                        // Same structure as 3.5; only the heading strings differ.
                        ScorePoint scorePoint_3_6 = new ScorePoint("3.6", CheckPrs.CheckOpenXmlElementProperties(GetElementStartWithParagraph(ref user_doc, "传统库存管理存在的问题", -1, "sectPr", 1, Direction.Up), GetElementStartWithParagraph(ref answer_doc, "供应链管理环境下的常用库存管理方法", -1, "sectPr", 1, Direction.Up), "", elements_text, new List<string> { "type_val" }, CheckPrs.Mode.EQUAL));
                        scorePoint_3_6.setDescription("Word.docx中，文字“3.传统库存管理存在的问题”前应插入“分节符”，且每节都从新的一页开始");
                        scorePoint_3_6.setSolution("");
                        scorePoint_3_6.setTotalScore(0.7);
                        scorePoint_3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject wrongInfo1 = new JObject { { "sectPr", "当前“3.传统库存管理存在的问题”前未插入分节符" }, { "type_val", "当前“3.传统库存管理存在的问题”部分的内容未从新的一页开始" } };
                        scorePoint_3_6.setWrongInfoTemplet(wrongInfo1);
                        data.Add(scorePoint_3_6.getResult());
                        totalScore += scorePoint_3_6.getUserScore();
                        foreach (JToken value in scorePoint_3_6.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.6异常!(" + ex.Message + ")"); }

                    // 评分点3.7，文字“供应链管理环境下的常用库存管理方法”分节符且都从新的一页开始
                    try
                    {
                        string elements_text = @"values.Add(""sectPr"", true);Common.GetChildAttributes(element, ele_list, ref values);";
                        // Here the answer-side lookup uses index -2, the only -2 among 3.1 to 3.7.
                        ScorePoint scorePoint_3_7 = new ScorePoint("3.7", CheckPrs.CheckOpenXmlElementProperties(GetElementStartWithParagraph(ref user_doc, "管理环境下的常用库存管理方法", -1, "sectPr", 1, Direction.Up), GetElementStartWithParagraph(ref answer_doc, "结论", -2, "sectPr", 1, Direction.Up), "", elements_text, new List<string> { "type_val" }, CheckPrs.Mode.EQUAL));
                        scorePoint_3_7.setDescription("Word.docx中，文字“4.供应链管理环境下的常用库存管理方法”前应插入“分节符”，且每节都从新的一页开始");
                        scorePoint_3_7.setSolution("");
                        scorePoint_3_7.setTotalScore(0.7);
                        scorePoint_3_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject wrongInfo1 = new JObject { { "sectPr", "当前“4.供应链管理环境下的常用库存管理方法”前未插入分节符" }, { "type_val", "当前“4.供应链管理环境下的常用库存管理方法”部分的内容未从新的一页开始" } };
                        scorePoint_3_7.setWrongInfoTemplet(wrongInfo1);
                        data.Add(scorePoint_3_7.getResult());
                        totalScore += scorePoint_3_7.getUserScore();
                        foreach (JToken value in scorePoint_3_7.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.7异常!(" + ex.Message + ")"); }

                    // 评分点3.8，文字“结论”分节符且都从新的一页开始
                    try
                    {
                        string elements_text = @"values.Add(""sectPr"", true);Common.GetChildAttributes(element, ele_list, ref values);";
                        // Here the user side also uses index -2, the same index the answer side
                        // uses for this text in 3.7.
                        ScorePoint scorePoint_3_8 = new ScorePoint("3.8", CheckPrs.CheckOpenXmlElementProperties(GetElementStartWithParagraph(ref user_doc, "结论", -2, "sectPr", 1, Direction.Up), GetElementStartWithParagraph(ref answer_doc, "参考书目", -1, "sectPr", 1, Direction.Up), "", elements_text, new List<string> { "type_val" }, CheckPrs.Mode.EQUAL));
                        scorePoint_3_8.setDescription("Word.docx中，文字“5.结论”前应插入“分节符”，且每节都从新的一页开始");
                        scorePoint_3_8.setSolution("");
                        scorePoint_3_8.setTotalScore(0.7);
                        scorePoint_3_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject wrongInfo1 = new JObject { { "sectPr", "当前“5.结论”前未插入分节符" }, { "type_val", "当前“5.结论”部分的内容未从新的一页开始" } };
                        scorePoint_3_8.setWrongInfoTemplet(wrongInfo1);
                        data.Add(scorePoint_3_8.getResult());
                        totalScore += scorePoint_3_8.getUserScore();
                        foreach (JToken value in scorePoint_3_8.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.8异常!(" + ex.Message + ")"); }

                    // 评分点3.9，文字“参考书目”分节符且都从新的一页开始
                    try
                    {
                        string elements_text = @"values.Add(""sectPr"", true);Common.GetChildAttributes(element, ele_list, ref values);";
                        // Both sides use the same text and index in this point and in 3.10.
                        ScorePoint scorePoint_3_9 = new ScorePoint("3.9", CheckPrs.CheckOpenXmlElementProperties(GetElementStartWithParagraph(ref user_doc, "参考书目", -1, "sectPr", 1, Direction.Up), GetElementStartWithParagraph(ref answer_doc, "参考书目", -1, "sectPr", 1, Direction.Up), "", elements_text, new List<string> { "type_val" }, CheckPrs.Mode.EQUAL));
                        scorePoint_3_9.setDescription("Word.docx中，文字“参考书目”前应插入“分节符”，且每节都从新的一页开始");
                        scorePoint_3_9.setSolution("");
                        scorePoint_3_9.setTotalScore(0.7);
                        scorePoint_3_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject wrongInfo1 = new JObject { { "sectPr", "当前“参考书目”前未插入分节符" }, { "type_val", "当前“参考书目”部分的内容未从新的一页开始" } };
                        scorePoint_3_9.setWrongInfoTemplet(wrongInfo1);
                        data.Add(scorePoint_3_9.getResult());
                        totalScore += scorePoint_3_9.getUserScore();
                        foreach (JToken value in scorePoint_3_9.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.9异常!(" + ex.Message + ")"); }

                    // 评分点3.10，文字“专业词汇索引”分节符且都从新的一页开始
                    try
                    {
                        string elements_text = @"values.Add(""sectPr"", true);Common.GetChildAttributes(element, ele_list, ref values);";
                        // Last of the section-break points. After it, totalScore holds at most the
                        // 5.7 of the 2.x points plus 7.0 from the ten 3.x points.
                        ScorePoint scorePoint_3_10 = new ScorePoint("3.10", CheckPrs.CheckOpenXmlElementProperties(GetElementStartWithParagraph(ref user_doc, "专业词汇索引", -1, "sectPr", 1, Direction.Up), GetElementStartWithParagraph(ref answer_doc, "专业词汇索引", -1, "sectPr", 1, Direction.Up), "", elements_text, new List<string> { "type_val" }, CheckPrs.Mode.EQUAL));
                        scorePoint_3_10.setDescription("Word.docx中，文字“专业词汇索引”前应插入“分节符”，且每节都从新的一页开始");
                        scorePoint_3_10.setSolution("");
                        scorePoint_3_10.setTotalScore(0.7);
                        scorePoint_3_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject wrongInfo1 = new JObject { { "sectPr", "当前“专业词汇索引”前未插入分节符" }, { "type_val", "当前“专业词汇索引”部分的内容未从新的一页开始" } };
                        scorePoint_3_10.setWrongInfoTemplet(wrongInfo1);
                        data.Add(scorePoint_3_10.getResult());
                        totalScore += scorePoint_3_10.getUserScore();
                        foreach (JToken value in scorePoint_3_10.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.10异常!(" + ex.Message + ")"); }

                    // 评分点4.1，修改正文文字样式“首行缩进2字符，段前、段后间距0.5”
                    try
                    {
                        // Compares three paragraph properties of the style named "正文文字" against
                        // the answer document: first-line indent in characters, and spacing before
                        // and after in lines.
                        ScorePoint scorePoint_4_1 = new ScorePoint("4.1", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "正文文字", new List<string> { "ind_firstLineChars", "spacing_beforeLines", "spacing_afterLines" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint_4_1.setDescription("Word.docx中，“正文文字”样式的段落格式应修改为“首行缩进2字符”，段前和段后的间距为“0.5行”");
                        scorePoint_4_1.setSolution("");
                        scorePoint_4_1.setTotalScore(0.7);
                        scorePoint_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_4_1.setWrongInfoTemplet("当前段落格式未修改");
                        // The user's own values are read back to build a detailed message, used
                        // only when there are any.
                        JObject append = scorePoint_4_1.getUserData();
                        if (append.HasValues)
                        {
                            string s = "当前段落格式错误";
                            // Each property adds one clause: its value when it is present and
                            // differs from the expected string, or a "not changed" clause when it
                            // is absent. A matching value adds nothing. For example, indent "0",
                            // no before-spacing key and after-spacing "0.5" give the base text
                            // plus the indent clause and the before-spacing clause.
                            if (append["ind_firstLineChars"] != null && append["ind_firstLineChars"].ToString() != "2")
                                s += string.Format("，首行缩进为{0}字符", append["ind_firstLineChars"]);
                            else if (append["ind_firstLineChars"] == null)
                                s += "，缩进格式未修改";
                            // The comparison is on string form, so only exactly "0.5" passes. A
                            // value rendered as "0.50" would still add a clause.
                            if (append["spacing_beforeLines"] != null && append["spacing_beforeLines"].ToString() != "0.5")
                                s += string.Format("，段前间距为{0}行", append["spacing_beforeLines"]);
                            else if (append["spacing_beforeLines"] == null)
                                s += "，段前间距未修改";
                            if (append["spacing_afterLines"] != null && append["spacing_afterLines"].ToString() != "0.5")
                                s += string.Format("，段后间距为{0}行", append["spacing_afterLines"]);
                            else if (append["spacing_afterLines"] == null)
                                s += "，段后间距未修改";
                            // The assembled sentence becomes the template. If all three values
                            // match, it is only the base "format wrong" text.
                            scorePoint_4_1.setWrongInfoTemplet(s);
                        }
                        data.Add(scorePoint_4_1.getResult());
                        totalScore += scorePoint_4_1.getUserScore();
                        foreach (JToken value in scorePoint_4_1.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.1异常!(" + ex.Message + ")"); }

                    // 评分点4.2，标题1样式自动编号“第1章，第2章，第3章......”
                    try
                    {
                        // Numbering settings of the heading 1 style: start value, number format
                        // and level text. The boolean argument here is false, unlike the true used
                        // in 4.1.
                        ScorePoint scorePoint_4_2 = new ScorePoint("4.2", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "start_val", "numFmt_val", "lvlText_val" }, false, CheckPrs.Mode.EQUAL));
                        scorePoint_4_2.setDescription("Word.docx中，“标题1”样式的自动编号应修改为“第1章，第2章，第3章......”格式");
                        scorePoint_4_2.setSolution("");
                        scorePoint_4_2.setTotalScore(0.7);
                        scorePoint_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_4_2.setWrongInfoTemplet("当前“标题1”样式的自动编号未修改");
                        JObject append = scorePoint_4_2.getUserData();
                        if (append.HasValues)
                        {
                            // The message changes to "set incorrectly" only when some present
                            // value differs from "1", "decimal" or "1.". Absent keys are ignored
                            // in this test, so user data with all values matching or absent keeps
                            // the "not changed" message.
                            if ((append["start_val"] != null && append["start_val"].ToString() != "1") || (append["numFmt_val"] != null && append["numFmt_val"].ToString() != "decimal") || (append["lvlText_val"] != null && append["lvlText_val"].ToString() != "1."))
                            {
                                scorePoint_4_2.setWrongInfoTemplet("当前“标题1”样式的自动编号未设置正确");
                            }
                        }
                        data.Add(scorePoint_4_2.getResult());
                        totalScore += scorePoint_4_2.getUserScore();
                        foreach (JToken value in scorePoint_4_2.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.2异常!(" + ex.Message + ")"); }

                    // 评分点4.3，标题2.1.2下方编号列表为自动编号“1）、2）、3）......”
                    try
                    {
                        // Paragraphs are found by their text (MatchMode.Text). Each text is paired
                        // with the number 1 and passed in one JObject.
                        JObject para_list = new JObject { { "满足不确定的顾客需求", 1 }, { "调节供需平衡", 1 }, { "分离生产过程中的作业", 1 }, { "降低单位订购费用与生产准备费用", 1 }, { "利用数量折扣", 1 }, { "避免价格上涨", 1 } };
                        ScorePoint scorePoint_4_3 = new ScorePoint("4.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, para_list, new List<string> { "start_val", "numFmt_val", "lvlText_val" }, MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint_4_3.setDescription("Word.docx中，标题2.1.2下方的编号列表应修改为自动编号，样式为“1)、2)、3)......”");
                        scorePoint_4_3.setSolution("");
                        scorePoint_4_3.setTotalScore(0.7);
                        scorePoint_4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_4_3.setWrongInfoTemplet("当前标题2.1.2下方编号列表未修改");
                        // Only the first user-data entry shapes the message, because both branches
                        // break. With no entries the loop does not run and the default message
                        // stays.
                        foreach (KeyValuePair<string, JToken> kvp in scorePoint_4_3.getUserData())
                        {
                            // An entry that prints as "{}" is an empty object for that paragraph,
                            // and gets the "no automatic numbering" message. Any other value gets
                            // the "numbering incorrect" message.
                            if (kvp.Value.ToString() == "{}")
                            {
                                scorePoint_4_3.setWrongInfoTemplet("当前段落“" + kvp.Key + "”未设置自动编号");
                                break;
                            }
                            else
                            {
                                scorePoint_4_3.setWrongInfoTemplet("当前段落“" + kvp.Key + "”自动编号未设置正确");

                                break;
                            }
                        }
                        data.Add(scorePoint_4_3.getResult());
                        totalScore += scorePoint_4_3.getUserScore();
                        foreach (JToken value in scorePoint_4_3.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.3异常!(" + ex.Message + ")"); }

                    // 评分点4.4，应存在“项目符号列表.docx”文档中的“项目符号列表”样式
                    try
                    {
                        // Compares four properties of the "项目符号列表" style: spacing before and
                        // after, number format and the bullet-shape key.
                        ScorePoint scorePoint_4_4 = new ScorePoint("4.4", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "项目符号列表", new List<string> { "spacing_beforeLines", "spacing_afterLines", "numFmt_val", "shape_bullet" }, false, CheckPrs.Mode.EQUAL));
                        scorePoint_4_4.setDescription("Word.docx中，应存在“项目符号列表.docx”文档中的“项目符号列表”样式");
                        scorePoint_4_4.setSolution("");
                        scorePoint_4_4.setTotalScore(0.7);
                        scorePoint_4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_4_4.setWrongInfoTemplet("当前文档中不存在“项目符号列表”样式");
                        // The "style absent" message stays for an empty user result. Any collected
                        // property switches it to "style wrong".
                        if (scorePoint_4_4.getUserData().HasValues)
                        {
                            scorePoint_4_4.setWrongInfoTemplet("当前文档中的“项目符号列表”样式错误");
                        }
                        data.Add(scorePoint_4_4.getResult());
                        totalScore += scorePoint_4_4.getUserScore();
                        foreach (JToken value in scorePoint_4_4.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.4异常!(" + ex.Message + ")"); }

                    // 评分点4.5，标题2.2.1下方项目符号列表应用“项目符号列表”样式
                    try
                    {
                        JObject para_list = new JObject { { "订货成本", 1 }, { "库存持有成本", 1 }, { "缺货成本", 1 } };
                        // For each of the three list paragraphs, the applied style's name_val is
                        // compared with the answer.
                        ScorePoint scorePoint_4_5 = new ScorePoint("4.5", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, para_list, new List<string> { "name_val" }, MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint_4_5.setDescription("Word.docx中，标题2.2.1下方的项目符号列表应修改为“项目符号列表”样式");
                        scorePoint_4_5.setSolution("");
                        scorePoint_4_5.setTotalScore(0.7);
                        scorePoint_4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_4_5.setWrongInfoTemplet("当前所有段落应用样式未修改");
                        // Only the first entry decides the message. A value that reads exactly
                        // "footnote text" gives "style not changed"; anything else gives "style
                        // not applied".
                        foreach (KeyValuePair<string, JToken> kvp in scorePoint_4_5.getUserData())
                        {
                            if (kvp.Value.ToString() == "footnote text")
                            {
                                scorePoint_4_5.setWrongInfoTemplet("当前段落“" + kvp.Key + "”应用样式未修改");
                                break;
                            }
                            else
                            {
                                scorePoint_4_5.setWrongInfoTemplet("当前段落“" + kvp.Key + "”未应用样式“项目符号列表”");
                                break;
                            }
                        }
                        data.Add(scorePoint_4_5.getResult());
                        totalScore += scorePoint_4_5.getUserScore();
                        foreach (JToken value in scorePoint_4_5.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.5异常!(" + ex.Message + ")"); }

                    // 评分点5.1，文档所有脚注转换成了尾注
                    try
                    {
                        // The lambda stores two nested objects per document. Endnotes holds the
                        // endnote field codes and field results, and Pos holds the endnote
                        // position setting. They match the keys of the message object below.
                        ScorePoint scorePoint_5_1 = new ScorePoint("5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            JObject apend = GetPrs.GetEndnotesParagraphProperties(ref doc, new List<string>
                            {
                                "all_field_codes","all_field_result"
                            });
                            // The whole object from GetEndnotesParagraphProperties goes in under
                            // one key, so every requested endnote value is compared as a unit.
                            values.Add("Endnotes", apend);
                            // The position comes from the document settings, not from a section,
                            // so one value covers the whole document.
                            values.Add("Pos", GetPrs.GetSettings(ref doc, new List<string> { "endnotePr_pos_val" }));
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint_5_1.setDescription("Word.docx中，应将文档中的所有脚注转换为尾注，且位于每节的末尾");
                        scorePoint_5_1.setSolution("");
                        scorePoint_5_1.setTotalScore(0.7);
                        scorePoint_5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject wrongInfo1 = new JObject { { "Endnotes", "当前所有脚注未转换为尾注" }, { "Pos", "当前尾注位置设置错误" } };
                        scorePoint_5_1.setWrongInfoTemplet(wrongInfo1);
                        data.Add(scorePoint_5_1.getResult());
                        totalScore += scorePoint_5_1.getUserScore();
                        foreach (JToken value in scorePoint_5_1.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点5.1异常!(" + ex.Message + ")"); }

                    // 评分点5.2，“摘要”段落大纲级别
                    try
                    {
                        // Compares the outline level of the "摘要" paragraph, found by text with
                        // index -1, against the answer document.
                        ScorePoint scorePoint_5_2 = new ScorePoint("5.2", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "摘要", -1, new List<string> { "outlineLvl_val" }, MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint_5_2.setDescription("Word.docx中，段落“摘要”的大纲级别应修改为“1级”");
                        scorePoint_5_2.setSolution("");
                        scorePoint_5_2.setTotalScore(0.6);
                        scorePoint_5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_5_2.setWrongInfoTemplet("当前段落“摘要”大纲级别未修改");
                        JObject getUserData = scorePoint_5_2.getUserData();
                        if (getUserData.HasValues)
                        {
                            // One is added before display, so a stored 0 is reported as level 1
                            // and a stored 8 as level 9.
                            int temp = int.Parse(getUserData["outlineLvl_val"].ToString()) + 1;
                            scorePoint_5_2.setWrongInfoTemplet(string.Format("当前段落“摘要”大纲级别为“{0}”", temp));
                        }
                        data.Add(scorePoint_5_2.getResult());
                        totalScore += scorePoint_5_2.getUserScore();
                        foreach (JToken value in scorePoint_5_2.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点5.2异常!(" + ex.Message + ")"); }

                    // 评分点5.3，“参考书目”段落大纲级别
                    try
                    {
                        // Same outline-level check as 5.2, applied to the "参考书目" paragraph.
                        ScorePoint scorePoint_5_3 = new ScorePoint("5.3", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "参考书目", -1, new List<string> { "outlineLvl_val" }, MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint_5_3.setDescription("Word.docx中，段落“参考书目”的大纲级别应修改为“1级”");
                        scorePoint_5_3.setSolution("");
                        scorePoint_5_3.setTotalScore(0.6);
                        scorePoint_5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_5_3.setWrongInfoTemplet("当前段落“参考书目”大纲级别未修改");
                        JObject getUserData = scorePoint_5_3.getUserData();
                        if (getUserData.HasValues)
                        {
                            int temp = int.Parse(getUserData["outlineLvl_val"].ToString()) + 1;
                            scorePoint_5_3.setWrongInfoTemplet(string.Format("当前段落“参考书目”大纲级别为“{0}”", temp));
                        }
                        data.Add(scorePoint_5_3.getResult());
                        totalScore += scorePoint_5_3.getUserScore();
                        foreach (JToken value in scorePoint_5_3.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点5.3异常!(" + ex.Message + ")"); }

                    // 评分点5.4，“专业词汇索引”段落大纲级别
                    try
                    {
                        // Same outline-level check again, for the "专业词汇索引" paragraph.
                        ScorePoint scorePoint_5_4 = new ScorePoint("5.4", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "专业词汇索引", -1, new List<string> { "outlineLvl_val" }, MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint_5_4.setDescription("Word.docx中，段落“专业词汇索引”的大纲级别应修改为“1级”");
                        scorePoint_5_4.setSolution("");
                        scorePoint_5_4.setTotalScore(0.6);
                        scorePoint_5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_5_4.setWrongInfoTemplet("当前段落“专业词汇索引”大纲级别未修改");
                        JObject getUserData = scorePoint_5_4.getUserData();
                        if (getUserData.HasValues)
                        {
                            int temp = int.Parse(getUserData["outlineLvl_val"].ToString()) + 1;
                            scorePoint_5_4.setWrongInfoTemplet(string.Format("当前段落“专业词汇索引”大纲级别为“{0}”", temp));
                        }
                        data.Add(scorePoint_5_4.getResult());
                        totalScore += scorePoint_5_4.getUserScore();
                        foreach (JToken value in scorePoint_5_4.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点5.4异常!(" + ex.Message + ")"); }


                    // 评分点5.5，目录页插入目录，目录级别为“4”
                    try
                    {
                        // The table-of-contents check gets a paragraph text and an index here. 6.2
                        // calls the same helper with a TOC field-code string instead.
                        ScorePoint scorePoint_5_5 = new ScorePoint("5.5", CheckPrs.CheckCatalogFieldCodes(ref user_doc, ref answer_doc, "摘要", 1, CheckPrs.Mode.EQUAL));
                        scorePoint_5_5.setDescription("Word.docx中，目录页应存在“流行”格式的目录，目录显示级别应修改为“4”");
                        scorePoint_5_5.setSolution("");
                        // This point weighs 1.2, the largest among the 5.x points.
                        scorePoint_5_5.setTotalScore(1.2);
                        scorePoint_5_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_5_5.setWrongInfoTemplet("当前未正确插入目录");
                        // The "not inserted" message stays for an empty user result. Otherwise the
                        // message blames the displayed level.
                        if (scorePoint_5_5.getUserData().HasValues)
                        {
                            scorePoint_5_5.setWrongInfoTemplet("当前插入的目录级别未设置正确");
                        }
                        data.Add(scorePoint_5_5.getResult());
                        totalScore += scorePoint_5_5.getUserScore();
                        foreach (JToken value in scorePoint_5_5.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点5.5异常!(" + ex.Message + ")"); }

                    // 评分点6.1，图片是按要求使用正确编号标题
                    try
                    {
                        // Seven caption texts, each paired with -1, are checked through the first
                        // field code of their paragraph.
                        JObject para_list = new JObject { { "库存的分类", -1 }, { "最优订货批量", -1 }, { "库存水平的周期性变动", -1 }, { "库存的ABC分类法", -1 }, { "供应链中的库存波动", -1 }, { "VMI管理模式", -1 }, { "JMI的管理模式", -1 } };
                        ScorePoint scorePoint_6_1 = new ScorePoint("6.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, para_list, new List<string> { "first_field_codes" }, MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint_6_1.setDescription("Word.docx中，所有图片下方的标题编号应修改为“题注”");
                        scorePoint_6_1.setSolution("");
                        scorePoint_6_1.setTotalScore(1);
                        scorePoint_6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // {key} takes one of the caption texts listed above.
                        scorePoint_6_1.setWrongInfoTemplet("当前图片题注“{key}”设置错误");
                        data.Add(scorePoint_6_1.getResult());
                        totalScore += scorePoint_6_1.getUserScore();
                        foreach (JToken value in scorePoint_6_1.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点6.1异常!(" + ex.Message + ")"); }

                    // 评分点6.2，TOC \h \z \c
                    try
                    {
                        // A TOC field string with the \h, \z and \c switches, written with escaped
                        // backslashes. In Word's field syntax, \c builds the list from a caption
                        // label.
                        ScorePoint scorePoint_6_2 = new ScorePoint("6.2", CheckPrs.CheckCatalogFieldCodes(ref user_doc, ref answer_doc, "TOC \\h \\z \\c", 1, CheckPrs.Mode.EQUAL));
                        scorePoint_6_2.setDescription("Word.docx中，“图表目录”节中应插入格式为“正式”的图表目录");
                        scorePoint_6_2.setSolution("");
                        scorePoint_6_2.setTotalScore(0.7);
                        scorePoint_6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_6_2.setWrongInfoTemplet("当前未插入图表目录");
                        if (scorePoint_6_2.getUserData().HasValues)
                        {
                            scorePoint_6_2.setWrongInfoTemplet("当前图表目录插入错误");
                        }
                        data.Add(scorePoint_6_2.getResult());
                        totalScore += scorePoint_6_2.getUserScore();
                        foreach (JToken value in scorePoint_6_2.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点6.2异常!(" + ex.Message + ")"); }

                    // 评分点6.3，正文引用图表编号
                    try
                    {
                        // Body paragraphs are identified by their opening words, each paired with
                        // 1.
                        JObject para_list = new JObject
                        {
                            { "库存是企业生产经营过程中一个不可缺少的重要环节", 1 }, {"通常这三种成本的关系可以用",1},
                            {"对于企业而言，理想状态是，在库存量降低到某个临界点的时候",1},{"对企业的库存而言",1},
                            {"如订货提前期",1},{"一般来说，在以下的情况下适合实施VMI策略",1},{"近年来",1}
                        };
                        // Compares the result of the last field in each listed paragraph against
                        // the answer.
                        ScorePoint scorePoint_6_3 = new ScorePoint("6.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, para_list, new List<string> { "last_field_result" }, MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint_6_3.setDescription("Word.docx中，应为正文中用了黄色底纹标的所有文字设置交叉引用且引用类型为“图”，引用内容为“只有标签和编号”");
                        scorePoint_6_3.setSolution("");
                        scorePoint_6_3.setTotalScore(1);
                        scorePoint_6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // {key} takes the opening words from para_list, and the six dots show that
                        // the paragraph text is cut short.
                        scorePoint_6_3.setWrongInfoTemplet("当前段落“{key}......”图表标题编号引用设置错误");
                        data.Add(scorePoint_6_3.getResult());
                        totalScore += scorePoint_6_3.getUserScore();
                        foreach (JToken value in scorePoint_6_3.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点6.3异常!(" + ex.Message + ")"); }

                    // 评分点7.1，标记《ABC分类法》为索引项
                    try
                    {
                        // Five paragraphs with their indexes (4 for the first, -1 for the caption)
                        // are compared through the first field code of each, as in 6.1.
                        JObject para_list = new JObject { { "ABC分类法", 4 }, { "对企业的库存而言", 1 }, { "库存的ABC分类法", -1 }, { "主要依据", 1 }, { "通过研究分析，得出以下结论", 1 } };
                        ScorePoint scorePoint_7_1 = new ScorePoint("7.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, para_list, new List<string> { "first_field_codes" }, MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint_7_1.setDescription("Word.docx中，应将文档中所有的文本“ABC分类法”都标记为索引项");
                        scorePoint_7_1.setSolution("");
                        scorePoint_7_1.setTotalScore(0.7);
                        scorePoint_7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_7_1.setWrongInfoTemplet("当前未将文档中所有的文本“ABC分类法”都标记为索引项");
                        data.Add(scorePoint_7_1.getResult());
                        totalScore += scorePoint_7_1.getUserScore();
                        foreach (JToken value in scorePoint_7_1.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点7.1异常!(" + ex.Message + ")"); }

                    // 评分点7.2，删除文档中文本“供应链”的索引项标记，并更新索引
                    try
                    {
                        // The 19 listed paragraphs mention the term whose index marks are to be
                        // removed. Their first field codes are compared with the answer's.
                        JObject para_list = new JObject { { "关键词", 1 }, { "2000年发生在飞利浦", 1 }, { "随着科技的进步和经济的发展", 1 }, { "库存是整个供应链上各个成员之间联系的纽带", 1 }, { "库存不仅影响单一企业的综合成本", 1 }, { "没有供应链的整体观念", -1 }, { "供应链中，各个节点和部门都是各自独立的单元", 1 }, { "供应链管理的绩效好坏应该由用户来评价", 1 }, { "在供应链中，各个供应链节点企业之间的需求预测", 1 }, { "供应链是一个整体，需要协调各方活动", 1 }, { "供应链运作中存在诸多的不确定因素", 1 }, { "供应链管理环境下的常用库存管理方法", -1 }, { "针对供应链库存管理中存在的问题，人们进行了大量的研究", 1 }, { "是指一种在客户和供应商之间的合作性策略", 1 }, { "近年来，在供应链企业之间的合作关系中", 1 }, { "JMI系统把供应链系统管理进一步集成为上游和下游两个协调管理中心", 1 }, { "为了发挥联合管理库存的作用，在供应链库存管理中", 1 }, { "快速响应系统目的在于减少供应链中从原材料到用户过程的时间和库存", 1 }, { "是供应链集成的一种技术手段", 1 } };
                        ScorePoint scorePoint_7_2 = new ScorePoint("7.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, para_list, new List<string> { "first_field_codes" }, MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint_7_2.setDescription("Word.docx中，应删除文档中文本“供应链”的索引项标记，并更新索引");
                        scorePoint_7_2.setSolution("");
                        scorePoint_7_2.setTotalScore(1.3);
                        scorePoint_7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        // One message covers all 19 paragraphs. The marking mode shows whichever
                        // property fails first.
                        scorePoint_7_2.setWrongInfoTemplet("当前未完全删除文档中文本“供应链”的索引项标记");
                        data.Add(scorePoint_7_2.getResult());
                        totalScore += scorePoint_7_2.getUserScore();
                        foreach (JToken value in scorePoint_7_2.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点7.2异常!(" + ex.Message + ")"); }

                    // 评分点8.1，第2节起各节页脚应有页码
                    try
                    {
                        // The lambda checks each document's footers from the second section onward
                        // and stops at the first one that fails. With fewer than two sections it
                        // adds no key.
                        ScorePoint scorePoint_8_1 = new ScorePoint("8.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Descendants also counts section breaks held inside paragraph
                            // properties, not only the body's final sectPr.
                            IEnumerable<SectionProperties> sectionPropertyses = doc.MainDocumentPart.Document.Body.Descendants<SectionProperties>();
                            // Sections are numbered from 1 when passed to GetFooterProperties, so
                            // five sectPr descendants mean the default footers of sections 2 to 5
                            // are checked. Count() enumerates the descendants again on every loop
                            // test.
                            for (int i = 2; i <= sectionPropertyses.Count(); i++)
                            {
                                JObject footer = GetPrs.GetFooterProperties(ref doc, i, "default", new List<string> { "all_field_codes" });
                                // A footer with no field codes at all, or whose codes are something
                                // other than exactly "{PAGE}", adds the failing key.
                                if (footer["all_field_codes"] == null || footer["all_field_codes"].ToString() != "{PAGE}")
                                {
                                    // The one key is added only at the first failing section; a
                                    // document whose footers all pass leaves values empty.
                                    values.Add("codes", false);
                                    break;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint_8_1.setDescription("Word.docx中，文档页脚正中位置应存在页码");
                        scorePoint_8_1.setSolution("");
                        scorePoint_8_1.setTotalScore(0.6);
                        scorePoint_8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_8_1.setWrongInfoTemplet("当前文档页脚正中位置页码设置错误");
                        data.Add(scorePoint_8_1.getResult());
                        totalScore += scorePoint_8_1.getUserScore();
                        foreach (JToken value in scorePoint_8_1.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点8.1异常!(" + ex.Message + ")"); }

                    // 评分点8.2，封面页页脚不应该有页码
                    try
                    {
                        // Compares the field codes of section 1's first-page footer.
                        ScorePoint scorePoint_8_2 = new ScorePoint("8.2", CheckPrs.CheckFooterProperties(ref user_doc, ref answer_doc, 1, "first", new List<string> { "all_field_codes" }, CheckPrs.Mode.EQUAL));
                        scorePoint_8_2.setDescription("Word.docx中，封面页应没有页码");
                        scorePoint_8_2.setSolution("");
                        scorePoint_8_2.setTotalScore(0.6);
                        scorePoint_8_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_8_2.setWrongInfoTemplet("当前封面页设置错误");
                        data.Add(scorePoint_8_2.getResult());
                        totalScore += scorePoint_8_2.getUserScore();
                        foreach (JToken value in scorePoint_8_2.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点8.2异常!(" + ex.Message + ")"); }

                    // 评分点8.3，目录页和图表目录的页码用罗马字符格式
                    try
                    {
                        ScorePoint scorePoint_8_3 = new ScorePoint("8.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            MatchMode mtMode = MatchMode.Text;
                            // Reads the page-number format and start of the sections found through
                            // the two headings, and stores them as the nested objects type1 and
                            // type2.
                            JObject p1 = GetPrs.GetSectionProperties(ref doc, "目录", 1, new List<string> { "pgNumType_fmt", "pgNumType_start" }, mtMode);
                            JObject p2 = GetPrs.GetSectionProperties(ref doc, "图表目录", 1, new List<string> { "pgNumType_fmt", "pgNumType_start" }, mtMode);
                            values.Add("type1", p1); values.Add("type2", p2);
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint_8_3.setDescription("Word.docx中，目录和图表目录两部分页脚的页码应连续编号，且为“Ⅰ、Ⅱ、Ⅲ......”格式");
                        scorePoint_8_3.setSolution("");
                        scorePoint_8_3.setTotalScore(0.7);
                        scorePoint_8_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_8_3.setWrongInfoTemplet("当前目录和图表目录未设置页码格式");
                        JObject obj = scorePoint_8_3.getUserData();
                        // An empty JObject prints as "{}", so this test asks whether both lookups
                        // returned any page-number attribute.
                        if (obj["type1"].ToString() != "{}" && obj["type2"].ToString() != "{}")
                        {
                            scorePoint_8_3.setWrongInfoTemplet("当前目录和图表目录未设置页码格式");
                        }
                        else
                        {
                            scorePoint_8_3.setWrongInfoTemplet("当前目录和图表目录未设置正确");
                        }
                        data.Add(scorePoint_8_3.getResult());
                        totalScore += scorePoint_8_3.getUserScore();
                        foreach (JToken value in scorePoint_8_3.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点8.3异常!(" + ex.Message + ")"); }

                    // 评分点8.4，摘要、正文、参考书目、专业词汇索引页码样式
                    try
                    {
                        ScorePoint scorePoint_8_4 = new ScorePoint("8.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            MatchMode mtMode = MatchMode.Text;
                            // Both lookups use "摘要" with index -1. The footer lookup asks for the
                            // default footer's text.
                            JObject footer = GetPrs.GetFooterProperties(ref doc, "摘要", -1, "default", new List<string> { "text" });
                            JObject section = GetPrs.GetSectionProperties(ref doc, "摘要", -1, new List<string> { "pgNumType_start", "pgNumType_fmt" }, mtMode);
                            // Keys are added only when present, so a section with no restart or
                            // format simply lacks those keys in values.
                            if (section["pgNumType_start"] != null)
                                values.Add("pgNumType_start", section["pgNumType_start"].ToString());
                            if (section["pgNumType_fmt"] != null)
                                values.Add("pgNumType_fmt", section["pgNumType_fmt"].ToString());
                            if (footer["text"] != null)
                            {
                                // Only the text before the first 'T' is kept, or the whole text if
                                // there is none; for example, "5Txyz" becomes "5".
                                values.Add("text", footer["text"].ToString().Split('T').First());
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint_8_4.setDescription("Word.docx中，摘要、正文以及参考书目和专业词汇索引部分页脚的页码应连续编号，且为“1、2、3......”格式");
                        scorePoint_8_4.setSolution("");
                        scorePoint_8_4.setTotalScore(0.7);
                        scorePoint_8_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_8_4.setWrongInfoTemplet("当前页码未设置正确");
                        data.Add(scorePoint_8_4.getResult());
                        totalScore += scorePoint_8_4.getUserScore();
                        foreach (JToken value in scorePoint_8_4.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点8.4异常!(" + ex.Message + ")"); }

                    // 评分点9.1，文档所有空行
                    try
                    {
                        // A blank-line count check with the value 2 and the SMALLER mode, the only
                        // point here using that mode.
                        ScorePoint scorePoint_9_1 = new ScorePoint("9.1", CheckPrs.CheckBlankLineCounts(ref user_doc, ref answer_doc, 2, CheckPrs.Mode.SMALLER));
                        scorePoint_9_1.setDescription("Word.docx中，应删除文档中的所有空行");
                        scorePoint_9_1.setSolution("");
                        scorePoint_9_1.setTotalScore(0.7);
                        scorePoint_9_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_9_1.setWrongInfoTemplet("当前未删除文档中的所有空行");
                        data.Add(scorePoint_9_1.getResult());
                        totalScore += scorePoint_9_1.getUserScore();
                        foreach (JToken value in scorePoint_9_1.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点9.1异常!(" + ex.Message + ")"); }

                    // 评分点9.2，更新目录
                    try
                    {
                        // Maps each heading text to the index GetParagraph uses to fetch its
                        // paragraph.
                        Dictionary<string, int> para_list = new Dictionary<string, int> { { "摘要", 1 }, { "专业词汇索引", 1 } };
                        ScorePoint scorePoint_9_2 = new ScorePoint("9.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            foreach (KeyValuePair<string, int> kvp in para_list)
                            {
                                // If a paragraph is not found, its key is never set, so values
                                // lacks that heading.
                                Paragraph para = GetParagraph(ref doc, kvp.Key, kvp.Value, MatchMode.Text);
                                if (para != null)
                                {
                                    // The heading text must be followed at once by a digit in the
                                    // trimmed run text; for example, "摘要1" matches and "摘要" alone
                                    // does not. The text is used as a regex pattern, and none of
                                    // these texts contain pattern characters.
                                    values[kvp.Key] = Regex.IsMatch(GetParagraphRunText(para).TrimAll(), kvp.Key + "[0-9]");
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint_9_2.setDescription("Word.docx中，应更新目录");
                        scorePoint_9_2.setSolution("");
                        scorePoint_9_2.setTotalScore(0.7);
                        scorePoint_9_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_9_2.setWrongInfoTemplet("当前未更新目录");
                        data.Add(scorePoint_9_2.getResult());
                        totalScore += scorePoint_9_2.getUserScore();
                        foreach (JToken value in scorePoint_9_2.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点9.2异常!(" + ex.Message + ")"); }

                    // 评分点9.3，更新图表目录
                    try
                    {
                        // Same check as 9.2, for two figure captions; the first is looked up with
                        // index 2.
                        Dictionary<string, int> para_list = new Dictionary<string, int> { { "库存的分类", 2 }, { "JMI的管理模式", 1 } };
                        ScorePoint scorePoint_9_3 = new ScorePoint("9.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            foreach (KeyValuePair<string, int> kvp in para_list)
                            {
                                Paragraph para = GetParagraph(ref doc, kvp.Key, kvp.Value, MatchMode.Text);
                                if (para != null)
                                {
                                    // The indexer assigns rather than adds, so a repeated key
                                    // would overwrite instead of throwing.
                                    values[kvp.Key] = Regex.IsMatch(GetParagraphRunText(para).TrimAll(), kvp.Key + "[0-9]");
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint_9_3.setDescription("Word.docx中，应更新图表目录");
                        scorePoint_9_3.setSolution("");
                        scorePoint_9_3.setTotalScore(0.7);
                        scorePoint_9_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_9_3.setWrongInfoTemplet("当前未更新图表目录");
                        data.Add(scorePoint_9_3.getResult());
                        totalScore += scorePoint_9_3.getUserScore();
                        foreach (JToken value in scorePoint_9_3.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点9.3异常!(" + ex.Message + ")"); }

                    // 评分点9.4，更新索引
                    try
                    {
                        ScorePoint scorePoint_9_4 = new ScorePoint("9.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // The lambda collects the tail of the body's text and compares it with
                            // a fixed expected string.
                            string str = "";
                            List<Paragraph> paras = new List<Paragraph>();
                            // Only direct body paragraphs are visited, from the end backwards, and
                            // paragraphs with empty InnerText are skipped.
                            foreach (Paragraph para in doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Reverse())
                            {
                                if (para.InnerText.Length > 0)
                                {
                                    paras.Add(para);
                                    // Collection stops after, and includes, the first paragraph
                                    // from the end that contains the term. If none contains it,
                                    // every non-empty body paragraph is collected.
                                    if (para.InnerText.Contains("ABC分类法"))
                                        break;
                                }
                            }
                            // Restores document order before the texts are joined.
                            paras.Reverse();
                            foreach (Paragraph para in paras)
                            {
                                str += para.InnerText.ToString();
                            }
                            // The joined text must equal this literal exactly, with nothing
                            // between paragraphs. Any difference, even one extra space, adds
                            // update = true.
                            if (str != "ABC分类法4安全库存4, 6, 11Ｄ第三方物流10, 11订货成本3订货点4, 5, 9, 11定量订货法5定期订货法5Ｇ供应链1, 5, 6, 7, 9, 10, 11供应商管理库存7, 8Ｋ库存持有成本3Ｌ联合库存管理9Ｎ牛鞭效应6, 9Ｑ缺货成本4")
                                values.Add("update", true);
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint_9_4.setDescription("Word.docx中，应更新索引");
                        scorePoint_9_4.setSolution("");
                        scorePoint_9_4.setTotalScore(0.7);
                        scorePoint_9_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_9_4.setWrongInfoTemplet("当前未更新索引");
                        data.Add(scorePoint_9_4.getResult());
                        totalScore += scorePoint_9_4.getUserScore();
                        foreach (JToken value in scorePoint_9_4.getWrongInfo())
                            wrongInfo.Add(value);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点9.4异常!(" + ex.Message + ")"); }
                    // The answer document is closed inside the branch that opened it; user_doc is
                    // closed after it.
                    Common.Close(ref answer_doc);
                }
                Common.Close(ref user_doc);
            }
            // data, OpenDocErrors and WrongInfo are added only when non-empty, while Count, Score
            // and Style are always added. For example, if the user file does not open, the report
            // holds only any open errors, Count 0, Score 0 and Style.
            if (data.Any()) result.Add("data", data);
            if (openDocErrors.Any()) result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) result.Add("WrongInfo", wrongInfo);
            // The number of points that reached data.Add, at most 40 here.
            result.Add("Count", data.Count);
            // The summed user score. The maximums set above total 30.
            result.Add("Score", totalScore);
            // A fixed tag added to every report, whatever the outcome.
            result.Add("Style", "Table");
            return result;
        }
    }
}
