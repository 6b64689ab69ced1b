/*
 * Grades a submitted Word document for one exercise by comparing its formatting with a reference
 * answer document, and returns a JSON report. Check opens the user document first and then the
 * answer document. Only when both open does it run fifty score points in a fixed order. Each point
 * wraps a CheckPrs comparison or a custom lambda extractor in a ScorePoint, appends its result to
 * data, adds its user score to totalScore and copies its wrong-info messages, all inside its own
 * try/catch so one failing point does not stop the rest. Afterwards the answer document is closed,
 * then the user document, and the shared arrays and total are assembled into the returned object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using A = DocumentFormat.OpenXml.Drawing;


namespace Word.Questions
{
    /// <summary>
    /// Keeps the state of one grading run in instance fields and exposes Check as the entry point;
    /// Availability reports a fixed status string.
    /// </summary>
    class question_155020 
    {
        /// <summary>
        /// The object Check returns. It is filled only at the very end, after every score point has
        /// run, from data, openDocErrors, wrongInfo and totalScore, plus the constant Style tag.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// Holds one getResult() object per score point that reached its data.Add call. Its length
        /// becomes the Count value in the result, so a point that threw before data.Add leaves no
        /// entry here.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Passed by ref to Common.Open for both documents, so any errors that Open reports land
        /// here. It is emitted under OpenDocErrors only when it is non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Gathers every message from ScorePoint.getWrongInfo() plus a line for each exception
        /// caught while building a point. Messages keep the order in which the points run.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore() across points. None of these fields is reset inside Check,
        /// so calling Check twice on one instance appends to the same arrays and adds to the same
        /// total, and result.Add then meets keys that already exist, which JObject.Add rejects by
        /// throwing. Use a fresh instance for each grading.
        /// </summary>
        double totalScore = 0;
       
        /// <summary>
        /// Expected file names, passed to Common.Open next to each path. The user and answer names
        /// are the same string.
        /// </summary>
        private const string user_file = "Word.docx";
        private const string source_file = "Word素材.docx";
        private const string answer_file = "Word.docx";
        /// <summary>
        /// Document handles filled by Common.Open through ref and released by Common.Close near the
        /// end of Check. Every check method takes them by ref as well.
        /// </summary>
        private WordprocessingDocument user_doc;
        private WordprocessingDocument source_doc;
        private WordprocessingDocument answer_doc;

        /// <summary>
        /// Returns a constant status string without touching any file or document.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs the whole grading pass. The returned object always carries Count, Score and Style,
        /// while data, OpenDocErrors and WrongInfo appear only when they have entries.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            bool flag;

            // The user document is opened first. If Common.Open returns false, nothing else is
            // opened and no point runs, so the result holds Count 0 and Score 0 plus whatever Open
            // wrote into openDocErrors.
            flag = Common.Open(user_file_path, question_155020.user_file, ref user_doc, ref openDocErrors, false);

            #region  open docs
            if (flag)
            {
                // The answer document is opened only after the user document succeeded. All fifty
                // points sit inside this branch because each of them needs both documents.
                flag = Common.Open(answer_file_path, question_155020.answer_file, ref answer_doc, ref openDocErrors, false);
                if (flag)
                {
                    ///1.1
                    try
                    {
                        // CheckCustomProperties receives a lambda that gets a document and a
                        // values object by ref and writes into values the properties to compare,
                        // with EQUAL as the mode. Here the single property is how many runs still
                        // contain the wrong word.
                        ScorePoint time1_1 = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Only Run elements whose own InnerText contains the two-character
                                // word are counted. A word split across two runs is therefore not
                                // found, and a run holding the word twice counts once; a document
                                // with three such runs yields 3.
                                Run[] runs = doc.MainDocumentPart.Document.Body?.Descendants<Run>()
                                    .Where(c => c.InnerText.Contains("经纪")).ToArray();
                                // Because of the ?. on Body, runs is null only when the document
                                // has no body. In that case no count key is written at all,
                                // instead of a count of 0.
                                if (runs != null) values.Add("count", runs.Count());
                            }, CheckPrs.Mode.EQUAL));
                        time1_1.setDescription("应将文中所有错词“经纪”替换为“经济”");
                        time1_1.setSolution("同上。");
                        time1_1.setTotalScore(0.5);
                        // With this marking mode every recorded property must match for the point
                        // to score. Only the first mismatching property is turned into wrong info.
                        time1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        time1_1.setWrongInfoTemplet("当前未将错词“经纪”替换为“经济”");
                        // Order matters. The result goes into data, the user score is added and
                        // then the messages are copied. An exception while constructing the
                        // ScorePoint skips all three, so such a point neither counts nor scores.
                        data.Add(time1_1.getResult());
                        totalScore += time1_1.getUserScore();
                        foreach (string wrongtext in time1_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        // Any exception from this point becomes one wrong-info line carrying the
                        // exception message, and Check goes on with the next point.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The JObject maps the heading's text to the number 1, the same number the
                        // single-paragraph variant takes as a separate argument.
                        // CheckParagraphsStyleProperties finds paragraphs by text (MatchMode.Text)
                        // and compares only the keys in the list, here sz_val for the heading
                        // size.
                        JObject t2_1 = new JObject();
                        t2_1.Add("六指标凸显60多年中国经济变化", 1);
                        ScorePoint time1_2 = new ScorePoint("1.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, t2_1, new List<string>() { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        // This point is configured through properties instead of the set-methods
                        // used by other points; both styles appear throughout Check.
                        time1_2.Description = "标题段文字“六指标凸显60多年中国经济变化”应为小二号";
                        time1_2.TotalScore = 0.5;
                        time1_2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time1_2.WrongInfoTemplate = "当前标题段文字未修改为小二号";
                        data.Add(time1_2.getResult());
                        totalScore += time1_2.getUserScore();
                        foreach (string wrongText in time1_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrongText);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }

                    /// 1.3                   
                    try
                    {
                        JObject t3_1 = new JObject();
                        t3_1.Add("六指标凸显60多年中国经济变化", 1);
                        // Same heading lookup as the size point, now comparing only color_val, so
                        // a wrong size does not affect this point's score.
                        ScorePoint time1_3 = new ScorePoint("1.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, t3_1, new List<string>() { "color_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        time1_3.Description = "标题段文字应为红色（标准色）";
                        time1_3.TotalScore = 0.5;
                        time1_3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time1_3.WrongInfoTemplate = "当前标题段文字未修改为红色";
                        data.Add(time1_3.getResult());
                        totalScore += time1_3.getUserScore();
                        foreach (string wrongText in time1_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrongText);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }

                    /// 1.4                   
                    try
                    {
                        JObject t4_1 = new JObject();
                        t4_1.Add("六指标凸显60多年中国经济变化", 1);
                        // Only rFonts_eastAsia is compared for the heading typeface; other font
                        // keys are outside this point.
                        ScorePoint time1_4 = new ScorePoint("1.4", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, t4_1, new List<string>() { "rFonts_eastAsia" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        time1_4.Description = "标题段文字应为黑体";
                        time1_4.TotalScore = 0.5;
                        time1_4.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time1_4.WrongInfoTemplate = "当前标题段的字体颜色未修改为黑体";
                        data.Add(time1_4.getResult());
                        totalScore += time1_4.getUserScore();
                        foreach (string wrongText in time1_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrongText);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }

                    /// 1.5                   
                    try
                    {
                        JObject t5_1 = new JObject();
                        t5_1.Add("六指标凸显60多年中国经济变化", 1);
                        // Bold is compared through the b key alone, independent of the size, color
                        // and font points before it.
                        ScorePoint time1_5 = new ScorePoint("1.5", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, 
                            t5_1, new List<string>() { "b" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        time1_5.Description = "标题段文字应加粗";
                        time1_5.TotalScore = 0.5;
                        time1_5.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time1_5.WrongInfoTemplate = "当前标题段的文字未加粗";
                        data.Add(time1_5.getResult());
                        totalScore += time1_5.getUserScore();
                        foreach (string wrongText in time1_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrongText);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
                    }

                    ///1.6
                    try
                    {
                        // The singular CheckParagraphStyleProperties takes the paragraph text and
                        // the 1 as separate arguments instead of a JObject; jc_val is the key
                        // compared.
                        ScorePoint time1_6 = new ScorePoint("1.6", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "六指标凸显60多年中国经济变化", 1, new List<string>() { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        time1_6.Description = "标题段文字应居中";
                        time1_6.TotalScore = 0.5;
                        // Unlike its neighbours, this point uses the mode that lists every false
                        // property in wrong info rather than just the first.
                        time1_6.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        time1_6.WrongInfoTemplate = "当前标题段未居中对齐";
                        data.Add(time1_6.getResult());
                        totalScore += time1_6.getUserScore();
                        foreach (string wrongText in time1_6.getWrongInfo())
                        {
                            wrongInfo.Add(wrongText);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常" + e.Message);
                    }

                    ///1.7
                    try
                    {
                        // Character spacing is compared via spacing_val on the same heading
                        // paragraph located by its text.
                        ScorePoint time1_7 = new ScorePoint("1.7", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "六指标凸显60多年中国经济变化", 1, new List<string>() { "spacing_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        time1_7.Description = "标题段文字应间距加宽2磅";
                        time1_7.TotalScore = 0.5;
                        time1_7.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time1_7.WrongInfoTemplate = "当前标题段文字间距未加宽2磅";
                        data.Add(time1_7.getResult());
                        totalScore += time1_7.getUserScore();
                        foreach (string wrongText in time1_7.getWrongInfo())
                        {
                            wrongInfo.Add(wrongText);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.13异常!(" + e.Message + ")");
                    }

                    ///1.8
                    try
                    {
                        JObject t8_1 = new JObject();
                        t8_1.Add("六指标凸显60多年中国经济变化", 1);
                        // spacing_afterLines holds the space after the paragraph in line units,
                        // which fits a requirement stated in lines rather than points.
                        ScorePoint time1_8 = new ScorePoint("1.8", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, t8_1, new List<string>() { "spacing_afterLines" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        time1_8.Description = "标题段文字应段后间距1行";
                        time1_8.TotalScore = 0.5;
                        time1_8.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time1_8.WrongInfoTemplate = "当前标题段文字段后间距设置错误";
                        data.Add(time1_8.getResult());
                        totalScore += time1_8.getUserScore();
                        foreach (string wrongText in time1_8.getWrongInfo())
                        {
                            wrongInfo.Add(wrongText);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + e.Message + ")");
                    }

                    ///1.9
                    try
                    {
                        JObject t9_1 = new JObject();
                        t9_1.Add("六指标凸显60多年中国经济变化", 1);
                        // Underline style is compared through u_val. Underline color is a separate
                        // point, so a wrong color with the right style loses only that one.
                        ScorePoint time1_9 = new ScorePoint("1.9", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, t9_1, new List<string>() { "u_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        time1_9.Description = "标题段文字应添加双波浪下划线";
                        time1_9.TotalScore = 0.5;
                        time1_9.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time1_9.WrongInfoTemplate = "当前标题段文字未添加双波浪下划线";
                        data.Add(time1_9.getResult());
                        totalScore += time1_9.getUserScore();
                        foreach (string wrongText in time1_9.getWrongInfo())
                        {
                            wrongInfo.Add(wrongText);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + e.Message + ")");
                    }

                    /// 1.10                   
                    try
                    {
                        JObject t10_1 = new JObject();
                        t10_1.Add("六指标凸显60多年中国经济变化", 1);
                        // u_color is compared alone, so this point checks the underline color
                        // whatever the underline style is.
                        ScorePoint time1_10 = new ScorePoint("1.10", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, t10_1, new List<string>() { "u_color" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        time1_10.Description = "标题段文字的下划线应是蓝色（标准色）";
                        time1_10.TotalScore = 0.5;
                        time1_10.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time1_10.WrongInfoTemplate = "当前标题段文字未添加双波浪下划线或下划线颜色设置错误";
                        data.Add(time1_10.getResult());
                        totalScore += time1_10.getUserScore();
                        foreach (string wrongText in time1_10.getWrongInfo())
                        {
                            wrongInfo.Add(wrongText);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + e.Message + ")");
                    }

                    ///1.11
                    try
                    {
                        JObject t11_1 = new JObject();
                        t11_1.Add("六指标凸显60多年中国经济变化", 1);
                        // The heading's shadow is judged only by shadow_algn; other shadow
                        // settings do not enter the comparison.
                        ScorePoint time1_11 = new ScorePoint("1.11", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, t11_1, new List<string>() { "shadow_algn" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        time1_11.Description = "标题段文字的阴影效果应为“向右偏移”";
                        time1_11.TotalScore = 0.5;
                        time1_11.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time1_11.WrongInfoTemplate = "当前标题段阴影效果设置错误";
                        data.Add(time1_11.getResult());
                        totalScore += time1_11.getUserScore();
                        foreach (string wrongText in time1_11.getWrongInfo())
                        {
                            wrongInfo.Add(wrongText);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + e.Message + ")");
                    }



                    try
                    {
                        // Only these three body paragraphs, found by their opening text, are
                        // sampled for the first-line indent. Other body paragraphs are not
                        // examined by this point.
                        JObject t12_1 = new JObject();
                        t12_1.Add("对于中国经济总量在世界上的份量和排行，不同的经济学家", 1);
                        t12_1.Add("国家统计局用六大指标凸显中国经济六十多年来不寻常的变化：", 1);                       
                        t12_1.Add("中国经济六十年之变数据、事例，枚不胜举。", 1);                      
                        // ind_firstLineChars is the key compared. In WordprocessingML,
                        // firstLineChars is in hundredths of a character, so a two-character
                        // indent is stored as 200.
                        ScorePoint time1_14 = new ScorePoint("2.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, t12_1, new List<string>() { "ind_firstLineChars" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        time1_14.setDescription("正文各段落（“对于......很长的路要走。”）应首行缩进2字符");
                        time1_14.setSolution("");
                        time1_14.setTotalScore(0.5);
                        time1_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        time1_14.setWrongInfoTemplet("当前正文中非标题样式段落首行缩进设置错误");
                        data.Add(time1_14.getResult());
                        totalScore += time1_14.getUserScore();
                        foreach (string wrongtext in time1_14.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.14异常!(" + e.Message + ")");
                    }

                    try
                    {
                        JObject t13_1 = new JObject();
                        t13_1.Add("对于中国经济总量在世界上的份量和排行，不同的经济学家", 1);
                        t13_1.Add("国家统计局用六大指标凸显中国经济六十多年来不寻常的变化：", 1);                   
                        t13_1.Add("中国经济六十年之变数据、事例，枚不胜举。", 1);                   
                        // The same three paragraphs are checked for spacing_line. In raw
                        // WordprocessingML, auto line spacing counts 240 per line, so 1.25 lines
                        // is stored as 300.
                        ScorePoint time1_15 = new ScorePoint("2.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, t13_1, new List<string>() { "spacing_line" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        time1_15.setDescription("正文各段落行距应为1.25倍");
                        time1_15.setSolution("");
                        time1_15.setTotalScore(0.5);
                        time1_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        time1_15.setWrongInfoTemplet("当前正文中段落行距设置错误");
                        data.Add(time1_15.getResult());
                        totalScore += time1_15.getUserScore();
                        foreach (string wrongtext in time1_15.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.14异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Six list paragraphs are identified by their full text. The split literal
                        // below is one key, joined before it is added.
                        JObject paras = new JObject();
                        paras.Add("综合国力实现由弱到强巨变，国际地位和影响力显著提高", 1);
                        paras.Add("商品和服务实现由严重短缺到丰富充裕的巨变，主要工农业产品的供给能力名列世界" +
                                "前茅", 1);
                        paras.Add("经济结构实现由低到高、不均衡到相对均衡的巨大调整，经济发展的协调性明显增强", 1);
                        paras.Add("基础设施和基础产业实现由薄弱到明显增强的巨大飞跃，对经济发展的支撑能力显著增强", 1);
                        paras.Add("对外经济实现从封闭半封闭到全方位开放转折，对外贸易和利用外资规模均跃居世界前列", 1);
                        paras.Add("人民生活实现由贫困到总体小康的历史性跨越，正向全面小康目标迈进", 1);
                        ScorePoint time1_16 = new ScorePoint("2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // values is replaced wholesale by the per-paragraph result, so it
                                // becomes an object keyed by paragraph text whose entries hold
                                // start_val, numFmt_val and lvlText_val where found. The lambda
                                // uses paras from the enclosing scope.
                                values = GetPrs.GetParagraphsStyleProperties(ref doc, paras, new List<string>() { "start_val", "numFmt_val", "lvlText_val" }, Common.MatchMode.Text);
                                foreach (KeyValuePair<string, JToken> para in paras)
                                {
                                    // Each paragraph text is looked up in values. If the result
                                    // lacks an entry for a text, the second indexer runs on null
                                    // and throws, and the outer catch turns that into a wrong-info
                                    // line.
                                    if (values[para.Key.ToString()]["lvlText_val"] != null)
                                    {
                                        // Both the full-width and the ASCII closing-bracket forms
                                        // of the level text become true. A list built with either
                                        // bracket then compares equal to an answer using either,
                                        // while a text such as "1." stays a string and differs.
                                        if (values[para.Key.ToString()]["lvlText_val"].ToString() == "1）"
                                            || values[para.Key.ToString()]["lvlText_val"].ToString() == "1)")
                                        {
                                            values[para.Key.ToString()]["lvlText_val"] = true;
                                        }
                                    }
                                
                                }
                            }, CheckPrs.Mode.EQUAL));
                        time1_16.setDescription("正文第三段至第八段应添加“1)、2)、3)、......”样式的自动编号");
                        time1_16.setSolution("");
                        time1_16.setTotalScore(0.5);
                        time1_16.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        time1_16.setWrongInfoTemplet("当前正文第三段至第八段添加自动编号错误");
                        data.Add(time1_16.getResult());
                        totalScore += time1_16.getUserScore();
                        foreach (string wrongtext in time1_16.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.13异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The section is found through the text of the ninth paragraph. cols_num
                        // and cols_equalWidth are compared together, so two columns of unequal
                        // width fail this point.
                        ScorePoint time1_17 = new ScorePoint("2.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                           (ref WordprocessingDocument doc, ref JObject values) =>
                           {
                               values = GetPrs.GetSectionProperties(ref doc, "中国还远没有自大自满的资格", 1, new List<string>() { "cols_num", "cols_equalWidth" }, Common.MatchMode.Text);
                               // If the result carries cols_space, its text is parsed as a double
                               // and truncated by the int cast, so "425.6" becomes 425 and both
                               // documents present a whole number.
                               if (values["cols_space"] != null)
                               {
                                   int pt = (int)double.Parse(values["cols_space"].ToString());
                                   values["cols_space"] = pt;
                               }
                           }, CheckPrs.Mode.EQUAL));
                        time1_17.setDescription("正文第九段应分为等宽的两栏");
                        time1_17.setSolution("");
                        time1_17.setTotalScore(0.5);
                        time1_17.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        time1_17.setWrongInfoTemplet("当前正文第九段未分为等宽两栏");
                        data.Add(time1_17.getResult());
                        totalScore += time1_17.getUserScore();
                        foreach (string wrongtext in time1_17.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The column separator flag cols_sep is read from the section holding the
                        // paragraph located by this text; it is the only key compared.
                        ScorePoint time1_18 = new ScorePoint("2.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                           (ref WordprocessingDocument doc, ref JObject values) =>
                           {
                               values = GetPrs.GetSectionProperties(ref doc, "中国经济六十年之变数据、事例，枚不胜举", 1, new List<string>() { "cols_sep" }, Common.MatchMode.Text);
                           }, CheckPrs.Mode.EQUAL));
                        time1_18.setDescription("正文第九段栏间应添加分隔线");
                        time1_18.setSolution("");
                        time1_18.setTotalScore(0.5);
                        time1_18.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        time1_18.setWrongInfoTemplet("当前正文第九段未添加分隔线");
                        data.Add(time1_18.getResult());
                        totalScore += time1_18.getUserScore();
                        foreach (string wrongtext in time1_18.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint time1_19 = new ScorePoint("2.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // GetParagraphTextFootnote returns a JSON token for footnotes on
                                // the table-title paragraph. HasValues treats an empty token as no
                                // footnote.
                                if (GetPrs.GetParagraphTextFootnote(ref doc, "2016年GDP排名前10位的国家", 1).HasValues)
                                {
                                    // foot is written only when a footnote exists. Without one,
                                    // values stays empty instead of holding false.
                                    values.Add("foot", true);
                                }
                            }, CheckPrs.Mode.EQUAL));
                        time1_19.setDescription("应为表格标题添加脚注");
                        time1_19.setSolution("");
                        time1_19.setTotalScore(0.5);
                        // This point lists all false properties in wrong info; with the single
                        // foot key that is at most one message.
                        time1_19.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        time1_19.setWrongInfoTemplet("当前表格标题未添加脚注");
                        data.Add(time1_19.getResult());
                        totalScore += time1_19.getUserScore();
                        foreach (string wrongtext in time1_19.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常" + e.Message);
                    }

                    try
                    {
                        // CheckParagraphTextFootnote takes no Mode argument and compares the
                        // footnote of the same title paragraph, whose existence the previous point
                        // already tests on its own.
                        ScorePoint time1_20 = new ScorePoint("2.7", CheckPrs.CheckParagraphTextFootnote(ref user_doc,
                            ref answer_doc, "2016年GDP排名前10位的国家", 1));
                        time1_20.setDescription("表格标题的脚注内容应为“来源：世界银行资料”");
                        time1_20.setSolution("");
                        time1_20.setTotalScore(0.5);
                        time1_20.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        time1_20.setWrongInfoTemplet("当前表格标题的脚注内容错误");
                        data.Add(time1_20.getResult());
                        totalScore += time1_20.getUserScore();
                        foreach (string wrongtext in time1_20.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Section 1's pgMar_left is compared alone. The next point does the same
                        // for pgMar_right, so each margin scores separately.
                        ScorePoint time1_21 = new ScorePoint("3.1", CheckPrs.CheckSectionProperties(ref user_doc,
                            ref answer_doc, 1, new List<string>() { "pgMar_left" }, CheckPrs.Mode.EQUAL));
                        time1_21.Description = "页面左边距应为3.5厘米";
                        time1_21.TotalScore = 0.5;
                        time1_21.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        // This template holds the {key} and {userValue} placeholders and ends with
                        // the centimetre unit, unlike the fixed messages of most other points.
                        time1_21.WrongInfoTemplate = "{key}设置错误，当前为{userValue}厘米";
                        data.Add(time1_21.getResult());
                        totalScore += time1_21.getUserScore();
                        foreach (string wrongtext in time1_21.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint time1_22 = new ScorePoint("3.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc,
                            1, new List<string>() { "pgMar_right" }, CheckPrs.Mode.EQUAL));
                        time1_22.Description = "页面右边距应为3.5厘米";
                        time1_22.TotalScore = 0.5;
                        time1_22.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time1_22.WrongInfoTemplate = "{key}设置错误，当前为{userValue}厘米";
                        data.Add(time1_22.getResult());
                        totalScore += time1_22.getUserScore();
                        foreach (string wrongtext in time1_22.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Gutter width and gutter side are recorded as two keys, so both must
                        // match the answer for the point to score.
                        ScorePoint time2_1 = new ScorePoint("3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // The section argument is -1 here, while the other section reads
                                // pass 1. The gutter result is nested as an object under gutter
                                // instead of being merged into values.
                                JObject values2 = GetPrs.GetSectionProperties(ref doc, -1, new List<string>() { "pgMar_gutter" });
                                values.Add("gutter", values2);
                                // In WordprocessingML the gutter is on the left unless the
                                // settings contain gutterAtTop. An absent element records
                                // left=true and a present one left=false; if Settings itself is
                                // null, ?. yields null and left is also true.
                                if (doc.MainDocumentPart.DocumentSettingsPart.Settings?.GutterAtTop == null)
                                    values.Add("left", true);
                                else
                                    values.Add("left", false);
                            }, CheckPrs.Mode.EQUAL));
                        time2_1.setDescription("装订线应位于左侧1厘米处");
                        time2_1.setSolution("");
                        time2_1.setTotalScore(0.5);
                        time2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        time2_1.setWrongInfoTemplet("当前装订线设置错误 ");
                        data.Add(time2_1.getResult());
                        totalScore += time2_1.getUserScore();
                        foreach (string wrongtext in time2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常" + e.Message);
                    }

                    try
                    {
                        ScorePoint time2_2 = new ScorePoint("3.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // The default footer for section 1 is fetched with an empty text
                                // argument. When there is no such footer nothing is recorded and
                                // values stays empty.
                                Footer footer = Common.GetFooter(ref doc, "", 1, "default");
                                if (footer != null)
                                {
                                    // Only the first paragraph of the footer is scanned for field
                                    // codes, so a page field in a later paragraph is not seen. An
                                    // empty footer leaves the field key out.
                                    Paragraph para = footer.Descendants<Paragraph>().FirstOrDefault();
                                    if (para != null)
                                    {
                                        values.Add("field", Common.GetParagraphAllFieldCodes(para));
                                    }
                                    DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor anchor = footer.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor>().FirstOrDefault();
                                    // DocPartGallery carries the building-block gallery name of a
                                    // content control in the footer. The first one found is
                                    // recorded under docpr; if it is absent or has no value, the
                                    // key is left out.
                                    DocPartGallery gall = footer.Descendants<DocPartGallery>().FirstOrDefault();
                                    if (gall != null && gall.Val?.ToString() != null)
                                    {
                                        values.Add("docpr", gall.Val?.ToString());
                                    }
                                }

                            }, CheckPrs.Mode.EQUAL));
                        time2_2.setDescription("在页脚应插入“普通数字2”样式页码");
                        time2_2.setTotalScore(0.5);
                        time2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        time2_2.setWrongInfoTemplet("当前未插入“普通数字2”样式页码");
                        data.Add(time2_2.getResult());
                        totalScore += time2_2.getUserScore();
                        foreach (string wrongtext in time2_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Page-number format is recorded through a custom extractor, so the
                        // compared structure is the two nested objects built below rather than a
                        // flat key list.
                        ScorePoint time2_3 = new ScorePoint("3.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                Common.MatchMode mcode = Common.MatchMode.Text;
                                // Both values1 and values2 come from GetSectionProperties with
                                // empty text and section 1, reading pgNumType_fmt. They are nested
                                // under type1 and type2.
                                JObject values1 = GetPrs.GetSectionProperties(ref doc, "", 1, new List<string>() { "pgNumType_fmt" }, mcode);
                                JObject values2 = GetPrs.GetSectionProperties(ref doc, "", 1, new List<string>() { "pgNumType_fmt" }, mcode);
                                values.Add("type1", values1);
                                values.Add("type2", values2);
                            }, CheckPrs.Mode.EQUAL));
                        time2_3.setDescription("页脚编号格式应为“ⅰ、ⅱ、ⅲ、......”");
                        time2_3.setSolution("");
                        time2_3.setTotalScore(0.5);
                        time2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        time2_3.setWrongInfoTemplet("当前页脚编号格式设置错误");
                        data.Add(time2_3.getResult());
                        totalScore += time2_3.getUserScore();
                        foreach (string wrongtext in time2_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.3异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Start number and format are compared together: a first page number shown
                        // as ⅲ needs both the start value and the roman format to match the
                        // answer.
                        ScorePoint time2_4 = new ScorePoint("3.6", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "pgNumType_start", "pgNumType_fmt" }, CheckPrs.Mode.EQUAL));
                        time2_4.setDescription("页脚起始页码应为“ⅲ”");
                        time2_4.setSolution("");
                        time2_4.setTotalScore(0.5);
                        time2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        time2_4.setWrongInfoTemplet("当前文档起始页码设置错误");
                        data.Add(time2_4.getResult());
                        totalScore += time2_4.getUserScore();
                        foreach (string wrongtext in time2_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Word stores a text watermark as a VML shape in the header, so
                        // CheckHeaderOrFooterProperties inspects the default part with -1 as its
                        // index and compares textpath_string, the watermark text.
                        ScorePoint time2_5 = new ScorePoint("3.7", CheckPrs.CheckHeaderOrFooterProperties(ref user_doc, ref answer_doc, -1, "default", new List<string>() { "textpath_string" }, CheckPrs.Mode.EQUAL));
                        time2_5.Description = "应添加文字水印“伟大祖国”";
                        time2_5.TotalScore = 0.5;
                        time2_5.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time2_5.WrongInfoTemplate = "当前未添加文字水印“伟大祖国”";
                        data.Add(time2_5.getResult());
                        totalScore += time2_5.getUserScore();
                        foreach (string wrongText in time2_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrongText);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.10异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Same header lookup as the watermark text point, comparing
                        // shape_fillcolor, which holds the watermark's colour.
                        ScorePoint time2_6 = new ScorePoint("3.8", CheckPrs.CheckHeaderOrFooterProperties(ref user_doc, ref answer_doc, -1, "default", new List<string>() { "shape_fillcolor" }, CheckPrs.Mode.EQUAL));
                        time2_6.Description = "文字水印的颜色应为红色（标准色）";
                        time2_6.TotalScore = 0.5;
                        time2_6.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time2_6.WrongInfoTemplate = "当前文字水印字体颜色错误";
                        data.Add(time2_6.getResult());
                        totalScore += time2_6.getUserScore();
                        foreach (string wrongText in time2_6.getWrongInfo())
                        {
                            wrongInfo.Add(wrongText);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint time1_1 = new ScorePoint("4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Every cell key of table 1 is set to true and the cell text is
                                // discarded. The comparison therefore sees only which cell keys
                                // exist, so a table with a different number of rows or columns
                                // produces a different key set. With no table the object stays
                                // empty.
                                foreach (KeyValuePair<string, JToken> cell in GetPrs.GetAllTableCellText(ref doc, 1))
                                {
                                    values[cell.Key] = true;
                                }
                            }, CheckPrs.Mode.EQUAL));
                        time1_1.Description = "文中最后11行文字应转换为11行4列的表格";
                        time1_1.setSolution("");
                        time1_1.TotalScore = 0.5;
                        time1_1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time1_1.WrongInfoTemplate = "当前未将最后11行文字转换为11行4列的表格";
                        data.Add(time1_1.getResult());
                        totalScore += time1_1.getUserScore();
                        foreach (string wrongtext in time1_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint time3_2 = new ScorePoint("4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // A centred table can be expressed either by jc on the table or, for a
                            // floating table, by the horizontal position in tblpPr. Both are
                            // funnelled into the single key jc_val.
                            JObject tablePro = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "jc_val", "tblpPr_tblpXSpec" }, true);
                            if (tablePro["jc_val"] != null)
                            {
                                values["jc_val"] = tablePro["jc_val"];
                            }
                            else if (tablePro["jc_val"] == null && tablePro["tblpPr_tblpXSpec"] != null)
                            {
                                // The fallback applies only when jc_val is absent. If neither
                                // value exists, jc_val is not written and values stays empty.
                                values["jc_val"] = tablePro["tblpPr_tblpXSpec"];
                            }
                        }, CheckPrs.Mode.EQUAL));
                        time3_2.Description = "表格应居中";
                        time3_2.setSolution("");
                        time3_2.TotalScore = 0.5;
                        time3_2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time3_2.setWrongInfoTemplet("当前表格未居中");
                        data.Add(time3_2.getResult());
                        totalScore += time3_2.getUserScore();
                        foreach (string wrongtext in time3_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint time3_3 = new ScorePoint("4.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Only the first table that is a direct child of the body is used; a
                            // table nested inside another element is not found by
                            // Elements<Table>().
                            Table table = doc.MainDocumentPart?.Document?.Body?.Elements<Table>().FirstOrDefault();
                            if (table != null)
                            {
                                IEnumerable<TableRow> rows = table.Elements<TableRow>();
                                if (rows != null)
                                {
                                    // The row loop stops after index 0, so this point covers only
                                    // the first row, with all of its cells visited.
                                    for (int row = 0; row < 1; row++)
                                    {
                                        // ElementAt on a table with no rows throws, and the outer
                                        // catch records the message.
                                        IEnumerable<TableCell> cells = rows.ElementAt(row).Elements<TableCell>();
                                        for (int col = 0; col < cells.Count(); col++)
                                        {
                                            // Each cell is searched, paragraph properties
                                            // included, for a vertical-alignment element and a
                                            // justification element, taking the first of each.
                                            TableCellVerticalAlignment align = cells.ElementAt(col).Descendants<TableCellVerticalAlignment>().FirstOrDefault();
                                            Justification jcali = cells.ElementAt(col).Descendants<Justification>().FirstOrDefault();
                                            // Presence alone marks the cell true. Val?.ToString()
                                            // is null when Val is unset, and null differs from "",
                                            // so any alignment element of any value counts. Only a
                                            // cell with neither element gets false.
                                            if (align != null && align.Val?.ToString() != "")
                                            {
                                                // Keys use zero-based row and column, so the third
                                                // cell of the first row becomes 0行2列：对齐方式. Each pair
                                                // is visited once, so JObject.Add never meets an
                                                // existing key.
                                                values.Add(string.Format("{0}行{1}列：对齐方式", row, col), true);
                                            }
                                            else if (jcali != null && jcali.Val?.ToString() != "")
                                            {
                                                values.Add(string.Format("{0}行{1}列：对齐方式", row, col), true);
                                            }
                                            else
                                            {
                                                values.Add(string.Format("{0}行{1}列：对齐方式", row, col), false);
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        time3_3.Description = "表格第一行的内容应水平居中";
                        time3_3.setSolution("");
                        time3_3.TotalScore = 0.5;
                        time3_3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time3_3.setWrongInfoTemplet("当前表格第一行的内容未水平居中");
                        data.Add(time3_3.getResult());
                        totalScore += time3_3.getUserScore();
                        foreach (string wrongtext in time3_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.4异常" + e.Message);
                    }
                    try
                    {
                        ScorePoint time3_4 = new ScorePoint("4.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            Table table = doc.MainDocumentPart?.Document?.Body?.Elements<Table>().FirstOrDefault();
                            if (table != null)
                            {
                                IEnumerable<TableRow> rows = table.Elements<TableRow>();
                                if (rows != null)
                                {
                                    // Every row is visited, while the column loop covers only
                                    // index 0. This point therefore looks at the first column,
                                    // with keys running from 0行0列 to the last row's index.
                                    for (int row = 0; row < rows.Count(); row++)
                                    {
                                        IEnumerable<TableCell> cells = rows.ElementAt(row).Elements<TableCell>();
                                        for (int col = 0; col < 1; col++)
                                        {
                                            TableCellVerticalAlignment align = cells.ElementAt(col).Descendants<TableCellVerticalAlignment>().FirstOrDefault();
                                            Justification jcali = cells.ElementAt(col).Descendants<Justification>().FirstOrDefault();
                                            if (align != null && align.Val?.ToString() != "")
                                            {
                                                values.Add(string.Format("{0}行{1}列：对齐方式", row, col), true);
                                            }
                                            else if (jcali != null && jcali.Val?.ToString() != "")
                                            {
                                                values.Add(string.Format("{0}行{1}列：对齐方式", row, col), true);
                                            }
                                            else
                                            {
                                                values.Add(string.Format("{0}行{1}列：对齐方式", row, col), false);
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        time3_4.Description = "表格第一列的内容应水平居中";
                        time3_4.setSolution("");
                        time3_4.TotalScore = 0.5;
                        time3_4.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time3_4.setWrongInfoTemplet("当前表格第一列的内容未水平居中");
                        data.Add(time3_4.getResult());
                        totalScore += time3_4.getUserScore();
                        foreach (string wrongtext in time3_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.4异常" + e.Message);
                    }

                    try
                    {
                        ScorePoint time3_5 = new ScorePoint("4.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            Table table = doc.MainDocumentPart?.Document?.Body?.Elements<Table>().FirstOrDefault();
                            if (table != null)
                            {
                                IEnumerable<TableRow> rows = table.Elements<TableRow>();
                                if (rows != null)
                                {
                                    for (int row = 0; row < rows.Count(); row++)
                                    {
                                        IEnumerable<TableCell> cells = rows.ElementAt(row).Elements<TableCell>();
                                        // The column loop runs once, at index 1, the second
                                        // column. A row with fewer than two cells makes ElementAt
                                        // throw, and the catch records it.
                                        for (int col = 1; col < 2; col++)
                                        {
                                            TableCellVerticalAlignment align = cells.ElementAt(col).Descendants<TableCellVerticalAlignment>().FirstOrDefault();
                                            Justification jcali = cells.ElementAt(col).Descendants<Justification>().FirstOrDefault();
                                            if (align != null && align.Val?.ToString() != "")
                                            {
                                                values.Add(string.Format("{0}行{1}列：对齐方式", row, col), true);
                                            }
                                            else if (jcali != null && jcali.Val?.ToString() != "")
                                            {
                                                values.Add(string.Format("{0}行{1}列：对齐方式", row, col), true);
                                            }
                                            else
                                            {
                                                values.Add(string.Format("{0}行{1}列：对齐方式", row, col), false);
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        time3_5.Description = "表格第二列的内容应水平居中";
                        time3_5.setSolution("");
                        time3_5.TotalScore = 0.5;
                        time3_5.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time3_5.setWrongInfoTemplet("当前表格第二列的内容未水平居中");
                        data.Add(time3_5.getResult());
                        totalScore += time3_5.getUserScore();
                        foreach (string wrongtext in time3_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.4异常" + e.Message);
                    }

                    try
                    {
                        // jc_val and vAlign_val are compared together, so both horizontal and
                        // vertical alignment must match the answer for the cells
                        // CheckTableCellsProperties covers.
                        ScorePoint time3_6 = new ScorePoint("4.6", CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, 2, 3, 11, 4, new List<string>() { "jc_val", "vAlign_val" }, CheckPrs.Mode.EQUAL));
                        time3_6.Description = "其余内容应中部右对齐";
                        time3_6.setSolution("");
                        time3_6.TotalScore = 0.5;
                        time3_6.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time3_6.setWrongInfoTemplet("当前表格其余单元格内容未右对齐");
                        data.Add(time3_6.getResult());
                        totalScore += time3_6.getUserScore();
                        foreach (string wrongtext in time3_6.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3.1异常" + e.Message);
                    }

                    try
                    {
                        // Each column width is its own point because the list holds one column
                        // number. The four points check columns 1 to 4 separately, so one wrong
                        // column costs only its own 0.5.
                        ScorePoint time3_7 = new ScorePoint("4.7", CheckPrs.CheckTableColumnWidth(ref user_doc, ref answer_doc, 1, new List<int>() { 1 }));
                        time3_7.Description = "第1列的列宽应为2厘米";
                        time3_7.setSolution("");
                        time3_7.TotalScore = 0.5;
                        time3_7.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time3_7.setWrongInfoTemplet("当前表格第1列的列宽设置错误”");
                        data.Add(time3_7.getResult());
                        totalScore += time3_7.getUserScore();
                        foreach (string wrongtext in time3_7.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.7异常" + e.Message);
                    }

                    try
                    {
                        ScorePoint time3_8 = new ScorePoint("4.8", CheckPrs.CheckTableColumnWidth(ref user_doc, ref answer_doc, 1, new List<int>() { 2 }));
                        time3_8.Description = "第2列的列宽应为2厘米";
                        time3_8.setSolution("");
                        time3_8.TotalScore = 0.5;
                        time3_8.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time3_8.setWrongInfoTemplet("当前表格第2列的列宽设置错误”");
                        data.Add(time3_8.getResult());
                        totalScore += time3_8.getUserScore();
                        foreach (string wrongtext in time3_8.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.7异常" + e.Message);
                    }
                                        
                    try
                    {
                        ScorePoint time3_9 = new ScorePoint("4.9", CheckPrs.CheckTableColumnWidth(ref user_doc, ref answer_doc, 1, new List<int>() { 3 }));
                        time3_9.Description = "第3列的列宽应为3厘米";
                        time3_9.setSolution("");
                        time3_9.TotalScore = 0.5;
                        time3_9.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time3_9.setWrongInfoTemplet("当前表格第3列的列宽设置错误”");
                        data.Add(time3_9.getResult());
                        totalScore += time3_9.getUserScore();
                        foreach (string wrongtext in time3_9.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.7异常" + e.Message);
                    }


                    try
                    {
                        ScorePoint time3_10 = new ScorePoint("4.10", CheckPrs.CheckTableColumnWidth(ref user_doc, ref answer_doc, 1, new List<int>() { 4 }));
                        time3_10.Description = "第4列的列宽应为3厘米";
                        time3_10.setSolution("");
                        time3_10.TotalScore = 0.5;
                        time3_10.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time3_10.setWrongInfoTemplet("当前表格第4列的列宽设置错误”");
                        data.Add(time3_10.getResult());
                        totalScore += time3_10.getUserScore();
                        foreach (string wrongtext in time3_10.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.7异常" + e.Message);
                    }

                    try
                    {
                        ScorePoint time4_1 = new ScorePoint("4.11", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            JObject jne = new JObject();
                            // Rows 1 to 10 of table 1 are read one at a time. jne serves as
                            // scratch space and is overwritten on each pass.
                            foreach (int i in new List<int>() { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 })
                            {
                                jne["trHeight_val"] = GetPrs.GetTableRowProperties(ref doc, 1, i, new List<string>() { "trHeight_val" })["trHeight_val"];
                                // Rows without a height, or with an empty height string, are
                                // skipped and leave values untouched.
                                if (jne["trHeight_val"] != null && jne["trHeight_val"].ToString() != "")
                                {
                                    // The height text is parsed and compared exactly with 0.6, the
                                    // centimetre figure in the description. "0.6" and "0.60" both
                                    // pass, and "0.59" fails.
                                    if (double.Parse(jne["trHeight_val"].ToString()) == 0.6)
                                    {
                                        values["trHeight_val"] = true;
                                    }
                                    else
                                    {
                                        // The first row with a different height sets false and
                                        // ends the loop, so a later row cannot flip it back. If
                                        // every row with a height is 0.6, values ends true; if no
                                        // row has a height, the key is never written.
                                        values["trHeight_val"] = false;
                                        break;
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        time4_1.Description = "表格行高应为0.6厘米";
                        time4_1.setSolution("");
                        time4_1.TotalScore = 0.5;
                        time4_1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time4_1.setWrongInfoTemplet("当前表格行高设置错误");
                        data.Add(time4_1.getResult());
                        totalScore += time4_1.getUserScore();
                        foreach (string wrongtext in time4_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常" + e.Message);
                    }

                    try
                    {
                        // The left cell margin is read at table level through tblCellMar_left_w.
                        // The next point reads the right margin the same way, scored separately.
                        ScorePoint time4_1_1 = new ScorePoint("4.12", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "tblCellMar_left_w" }, CheckPrs.Mode.EQUAL, true));
                        time4_1_1.Description = "表格单元格的左边距为0.1厘米";
                        time4_1_1.setSolution("");
                        time4_1_1.TotalScore = 0.5;
                        time4_1_1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time4_1_1.setWrongInfoTemplet("当前表格的左边距设置错误");
                        data.Add(time4_1_1.getResult());
                        totalScore += time4_1_1.getUserScore();
                        foreach (string wrongtext in time4_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint time4_2 = new ScorePoint("4.13", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "tblCellMar_right_w" }, CheckPrs.Mode.EQUAL, true));
                        time4_2.Description = "表格单元格的右边距应为0.4厘米";
                        time4_2.setSolution("");
                        time4_2.TotalScore = 0.5;
                        time4_2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time4_2.setWrongInfoTemplet("当前表格的右边距设置错误");
                        data.Add(time4_2.getResult());
                        totalScore += time4_2.getUserScore();
                        foreach (string wrongtext in time4_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1.1异常!(" + e.Message + ")");
                    }

                    ///5.1
                    try
                    {
                        // Row 1 of table 1 is checked for tblHeader, the repeat-header-row flag,
                        // with only that key compared.
                        ScorePoint time5_1 = new ScorePoint("5.1", CheckPrs.CheckTableRowProperties(ref user_doc, ref answer_doc, 1, 1, new List<string>() { "tblHeader" }, CheckPrs.Mode.EQUAL));
                        time5_1.Description = "表格第一行应设置“重复标题行”";
                        time5_1.setSolution("同上。");
                        time5_1.TotalScore = 0.5;
                        time5_1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time5_1.setWrongInfoTemplet("当前表格未设置自动重复标题行");
                        data.Add(time5_1.getResult());
                        totalScore += time5_1.getUserScore();
                        foreach (string wrongtext in time5_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3.7异常!(" + e.Message + ")");
                    }

                    ///5.2
                    try
                    {
                        ScorePoint time5_2 = new ScorePoint("5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // All cell texts of table 1 are compared, so after sorting, row order
                            // is what this point tests.
                            JObject jne = GetPrs.GetAllTableCellText(ref doc, 1);
                            foreach (KeyValuePair<string, JToken> j in jne)
                            {
                                // Full-width parentheses are turned into ASCII ones before
                                // comparison, so 人均GDP（美元） and 人均GDP(美元) give the same string.
                                // Other characters are left as they are.
                                values.Add(j.Key, j.Value.ToString().Replace("（", "(").Replace("）", ")"));
                            }
                        }, CheckPrs.Mode.EQUAL));
                        time5_2.Description = "表格应按主要关键字“人均GDP(美元)”列依据“数字”类型降序排列";
                        time5_2.setSolution("同上。");
                        time5_2.TotalScore = 0.5;
                        time5_2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time5_2.setWrongInfoTemplet("当前表格内容排序错误");
                        data.Add(time5_2.getResult());
                        totalScore += time5_2.getUserScore();
                        foreach (string wrongtext in time5_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                    }

                    ///5.3
                    try
                    {
                        ScorePoint time5_3 = new ScorePoint("5.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                           (ref WordprocessingDocument doc, ref JObject values) =>
                           {
                               JObject jne = new JObject();
                               // The outer border type is read from the first cell's top edge. The
                               // cell's own value wins, and only when the cell has none does the
                               // table-level top border value stand in.
                               JObject tblBorders = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "tblBorders_top_val", "tblBorders_bottom_val" }, true);
                               for (int i = 1; i <= 1; i++)
                               {
                                   for (int j = 1; j <= 1; j++)
                                   {
                                       jne = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<string>() { "tcBorders_top_val" });
                                       if (jne["tcBorders_top_val"] == null && tblBorders["tblBorders_top_val"] != null)
                                       {
                                           jne["tcBorders_top_val"] = tblBorders["tblBorders_top_val"];
                                       }
                                       // The single cell result is nested under 1行1列, so the
                                       // compared structure is an object whose entries are
                                       // themselves objects.
                                       values.Add(i.ToString() + "行" + j.ToString() + "列", jne);
                                   }
                               }
                           }, CheckPrs.Mode.EQUAL));
                        time5_3.Description = "表格外框线应为单实线";
                        time5_3.setSolution("");
                        time5_3.TotalScore = 0.5;
                        time5_3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time5_3.setWrongInfoTemplet("当前表格外框线设置错误");
                        data.Add(time5_3.getResult());
                        totalScore += time5_3.getUserScore();
                        foreach (string wrongtext in time5_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4.1异常" + e.Message);
                    }

                    /// 5.4                   
                    try
                    {
                        ScorePoint time5_4 = new ScorePoint("5.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                           (ref WordprocessingDocument doc, ref JObject values) =>
                           {
                               JObject jne = new JObject();
                               // Same scheme for the outer border width. The table-level size is
                               // copied unchanged when the first cell has no top size of its own.
                               JObject tblBorders = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "tblBorders_top_sz", "tblBorders_bottom_sz" }, true);
                               for (int i = 1; i <= 1; i++)
                               {
                                   for (int j = 1; j <= 1; j++)
                                   {
                                       jne = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<string>() { "tcBorders_top_sz" });
                                       if (jne["tcBorders_top_sz"] == null && tblBorders["tblBorders_top_sz"] != null)
                                       {
                                           jne["tcBorders_top_sz"] = tblBorders["tblBorders_top_sz"];
                                       }
                                       values.Add(i.ToString() + "行" + j.ToString() + "列", jne);
                                   }
                               }
                           }, CheckPrs.Mode.EQUAL));
                        time5_4.Description = "表格外框线应为1.5磅";
                        time5_4.setSolution("");
                        time5_4.TotalScore = 0.5;
                        time5_4.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time5_4.setWrongInfoTemplet("当前表格外框线设置错误");
                        data.Add(time5_4.getResult());
                        totalScore += time5_4.getUserScore();
                        foreach (string wrongtext in time5_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4.1异常" + e.Message);
                    }

                    /// 5.5                   
                    try
                    {
                        ScorePoint time5_5 = new ScorePoint("5.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                           (ref WordprocessingDocument doc, ref JObject values) =>
                           {
                               JObject jne = new JObject();
                               // Same scheme for the outer border colour: the cell's top colour,
                               // otherwise the table's top colour.
                               JObject tblBorders = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "tblBorders_top_color", "tblBorders_bottom_color" }, true);
                               for (int i = 1; i <= 1; i++)
                               {
                                   for (int j = 1; j <= 1; j++)
                                   {
                                       jne = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<string>() { "tcBorders_top_color" });
                                       if (jne["tcBorders_top_color"] == null && tblBorders["tblBorders_top_color"] != null)
                                       {
                                           jne["tcBorders_top_color"] = tblBorders["tblBorders_top_color"];
                                       }
                                       values.Add(i.ToString() + "行" + j.ToString() + "列", jne);
                                   }
                               }
                           }, CheckPrs.Mode.EQUAL));
                        time5_5.Description = "表格外框线应为蓝色（标准色）";
                        time5_5.setSolution("");
                        time5_5.TotalScore = 0.5;
                        time5_5.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time5_5.setWrongInfoTemplet("当前表格外框线设置错误");
                        data.Add(time5_5.getResult());
                        totalScore += time5_5.getUserScore();
                        foreach (string wrongtext in time5_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4.1异常" + e.Message);
                    }




                    /// 5.6                   
                    try
                    {
                        ScorePoint time5_6 = new ScorePoint("5.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                           (ref WordprocessingDocument doc, ref JObject values) =>
                           {
                               JObject jne = new JObject();
                               JObject tblBorders = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "tblBorders_insideH_val", "tblBorders_insideV_val" }, true);
                               // Rows 1–2 and columns 1–3 give six cells, keyed 1行1列 through 2行3列.
                               // Each entry holds the cell's top val, color and sz, but only val
                               // gets the insideH fallback here.
                               for (int i = 1; i <= 2; i++)
                               {
                                   for (int j = 1; j <= 3; j++)
                                   {
                                       jne = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<string>() { "tcBorders_top_val", "tcBorders_top_color", "tcBorders_top_sz" });
                                       if (jne["tcBorders_top_val"] == null && tblBorders["tblBorders_insideH_val"] != null)
                                       {
                                           jne["tcBorders_top_val"] = tblBorders["tblBorders_insideH_val"];
                                       }
                                       values.Add(i.ToString() + "行" + j.ToString() + "列", jne);
                                   }
                               }
                           }, CheckPrs.Mode.EQUAL));
                        time5_6.Description = "表格第一、二行间的内框线应为单实线";
                        time5_6.setSolution("");
                        time5_6.TotalScore = 0.5;
                        time5_6.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time5_6.setWrongInfoTemplet("当前表格内框线设置错误");
                        data.Add(time5_6.getResult());
                        totalScore += time5_6.getUserScore();
                        foreach (string wrongtext in time5_6.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4.2异常" + e.Message);
                    }

                    /// 5.7                   
                    try
                    {
                        ScorePoint time5_7 = new ScorePoint("5.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                           (ref WordprocessingDocument doc, ref JObject values) =>
                           {
                               JObject jne = new JObject();
                               JObject tblBorders = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "tblBorders_insideH_sz", "tblBorders_insideV_sz" }, true);
                               for (int i = 1; i <= 2; i++)
                               {
                                   for (int j = 1; j <= 3; j++)
                                   {
                                       jne = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<string>() { "tcBorders_top_val", "tcBorders_top_color", "tcBorders_top_sz" });
                                       if (jne["tcBorders_top_sz"] == null && tblBorders["tblBorders_insideH_sz"] != null)
                                       {
                                           // When a cell lacks its own top size, the table's
                                           // insideH size is divided by 8, the eighth-of-a-point
                                           // unit WordprocessingML uses for border widths. A
                                           // stored 12 becomes 1.5, the width the description asks
                                           // for.
                                           jne["tcBorders_top_sz"] = Common.String2Double(tblBorders["tblBorders_insideH_sz"].ToString())/8;
                                       }
                                       values.Add(i.ToString() + "行" + j.ToString() + "列", jne);
                                   }
                               }
                           }, CheckPrs.Mode.EQUAL));
                        time5_7.Description = "表格第一、二行间的内框线应为1.5磅";
                        time5_7.setSolution("");
                        time5_7.TotalScore = 0.5;
                        time5_7.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time5_7.setWrongInfoTemplet("当前表格内框线设置错误");
                        data.Add(time5_7.getResult());
                        totalScore += time5_7.getUserScore();
                        foreach (string wrongtext in time5_7.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4.2异常" + e.Message);
                    }

                    /// 5.8                   
                    try
                    {
                        ScorePoint time5_8 = new ScorePoint("5.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                           (ref WordprocessingDocument doc, ref JObject values) =>
                           {
                               JObject jne = new JObject();
                               JObject tblBorders = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "tblBorders_insideH_color", "tblBorders_insideV_color" }, true);
                               for (int i = 1; i <= 2; i++)
                               {
                                   for (int j = 1; j <= 3; j++)
                                   {
                                       // Only the colour falls back to the table's insideH colour.
                                       // The type and size read alongside it are recorded as
                                       // found.
                                       jne = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<string>() { "tcBorders_top_val", "tcBorders_top_color", "tcBorders_top_sz" });
                                       if (jne["tcBorders_top_color"] == null && tblBorders["tblBorders_insideH_color"] != null)
                                       {
                                           jne["tcBorders_top_color"] = tblBorders["tblBorders_insideH_color"];
                                       }
                                       values.Add(i.ToString() + "行" + j.ToString() + "列", jne);
                                   }
                               }
                           }, CheckPrs.Mode.EQUAL));
                        time5_8.Description = "表格第一、二行间的内框线应为蓝色（标准色）";
                        time5_8.setSolution("");
                        time5_8.TotalScore = 0.5;
                        time5_8.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time5_8.setWrongInfoTemplet("当前表格内框线设置错误");
                        data.Add(time5_8.getResult());
                        totalScore += time5_8.getUserScore();
                        foreach (string wrongtext in time5_8.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4.2异常" + e.Message);
                    }

                    /// 5.9                   
                    try
                    {
                        ScorePoint time5_9 = new ScorePoint("5.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                           (ref WordprocessingDocument doc, ref JObject values) =>
                           {
                               JObject jne = new JObject();
                               JObject tblBorders = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "tblBorders_insideH_val", "tblBorders_insideV_val" }, true);
                               // Rows 3–4 and columns 2–3 cover four interior cells, checking both
                               // the top and the left edge of each. The top edge falls back to the
                               // table's insideH value.
                               for (int i = 3; i <= 4; i++)
                               {
                                   for (int j = 2; j <= 3; j++)
                                   {
                                       jne = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<string>() { "tcBorders_top_val", "tcBorders_left_val" });
                                       if (jne["tcBorders_top_val"] == null && tblBorders["tblBorders_insideH_val"] != null)
                                       {
                                           jne["tcBorders_top_val"] = tblBorders["tblBorders_insideH_val"];
                                       }
                                       // The left border falls back to the vertical insideV value.
                                       if (jne["tcBorders_left_val"] == null && tblBorders["tblBorders_insideV_val"] != null)
                                       {
                                           jne["tcBorders_left_val"] = tblBorders["tblBorders_insideV_val"];
                                       }
                                       values.Add(i.ToString() + "行" + j.ToString() + "列", jne);
                                   }
                               }
                           }, CheckPrs.Mode.EQUAL));
                        time5_9.Description = "表格其余内框线应为单实线";
                        time5_9.setSolution("");
                        time5_9.TotalScore = 0.5;
                        time5_9.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time5_9.setWrongInfoTemplet("当前表格其余内框线设置错误");
                        data.Add(time5_9.getResult());
                        totalScore += time5_9.getUserScore();
                        foreach (string wrongtext in time5_9.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4.2异常" + e.Message);
                    }

                    /// 5.10                   
                    try
                    {
                        ScorePoint time5_10 = new ScorePoint("5.10", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                           (ref WordprocessingDocument doc, ref JObject values) =>
                           {
                               JObject jne1 = new JObject();
                               JObject jne2 = new JObject();
                               // Two table reads are made: sizes feed the graded values, and types
                               // decide whether a left edge exists at all.
                               JObject tblBorders = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "tblBorders_insideH_sz", "tblBorders_insideV_sz" }, true);
                               JObject tblBorders2 = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "tblBorders_insideH_val", "tblBorders_insideV_val" }, true);
                               for (int i = 3; i <= 4; i++)
                               {
                                   for (int j = 2; j <= 3; j++)
                                   {
                                       // jne1 carries the sizes that are graded. jne2 holds the
                                       // border types, is used only to gate the left-size fallback
                                       // and is never added to values.
                                       jne1 = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<string>() { "tcBorders_top_sz", "tcBorders_left_sz" });
                                       jne2 = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<string>() { "tcBorders_top_val", "tcBorders_left_val" });
                                       if (jne2["tcBorders_top_val"] == null && tblBorders2["tblBorders_insideH_val"] != null)
                                       {
                                           jne2["tcBorders_top_val"] = tblBorders2["tblBorders_insideH_val"];
                                       }
                                       if (jne2["tcBorders_left_val"] == null && tblBorders2["tblBorders_insideV_val"] != null)
                                       {
                                           jne2["tcBorders_left_val"] = tblBorders2["tblBorders_insideV_val"];
                                       }
                                       // The top size falls back to insideH divided by 8 without a
                                       // type check. A stored 4 becomes 0.5, the 0.5-point width
                                       // in the description.
                                       if (jne1["tcBorders_top_sz"] == null && tblBorders["tblBorders_insideH_sz"] != null)
                                       {
                                           jne1["tcBorders_top_sz"] = Common.String2Double(tblBorders["tblBorders_insideH_sz"].ToString()) / 8;
                                       }
                                       // The left size comes from insideV only when the resolved
                                       // left type exists and is not "nil", the WordprocessingML
                                       // value for no border. A cell whose left edge was removed
                                       // therefore does not inherit a width.
                                       if (jne1["tcBorders_left_sz"] == null && tblBorders["tblBorders_insideV_sz"] != null && jne2["tcBorders_left_val"] != null && jne2["tcBorders_left_val"].ToString() != "nil")
                                       {
                                           jne1["tcBorders_left_sz"] = Common.String2Double(tblBorders["tblBorders_insideV_sz"].ToString()) / 8;
                                       }
                                       // Only jne1 is recorded per cell, under keys 3行2列 through
                                       // 4行3列.
                                       values.Add(i.ToString() + "行" + j.ToString() + "列", jne1);
                                   }
                               }
                           }, CheckPrs.Mode.EQUAL));
                        time5_10.Description = "表格其余内框线应为0.5磅";
                        time5_10.setSolution("");
                        time5_10.TotalScore = 0.5;
                        time5_10.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time5_10.setWrongInfoTemplet("当前表格其余内框线设置错误");
                        data.Add(time5_10.getResult());
                        totalScore += time5_10.getUserScore();
                        foreach (string wrongtext in time5_10.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4.2异常" + e.Message);
                    }




                    /// 5.11                   
                    try
                    {
                        ScorePoint time5_11 = new ScorePoint("5.11", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                           (ref WordprocessingDocument doc, ref JObject values) =>
                           {
                               JObject jne1 = new JObject();
                               JObject jne2 = new JObject();
                               // Colours follow the same two-read scheme as the size point above:
                               // colours are graded, and types gate the left fallback.
                               JObject tblBorders = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "tblBorders_insideH_color", "tblBorders_insideV_color" }, true);
                               JObject tblBorders2 = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "tblBorders_insideH_val", "tblBorders_insideV_val" }, true);
                               for (int i = 3; i <= 4; i++)
                               {
                                   for (int j = 2; j <= 3; j++)
                                   {
                                       jne1 = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<string>() { "tcBorders_top_color", "tcBorders_left_color" });
                                       jne2 = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<string>() { "tcBorders_top_val", "tcBorders_left_val" });
                                       if (jne2["tcBorders_top_val"] == null && tblBorders2["tblBorders_insideH_val"] != null)
                                       {
                                           jne2["tcBorders_top_val"] = tblBorders2["tblBorders_insideH_val"];
                                       }
                                       if (jne2["tcBorders_left_val"] == null && tblBorders2["tblBorders_insideV_val"] != null)
                                       {
                                           jne2["tcBorders_left_val"] = tblBorders2["tblBorders_insideV_val"];
                                       }
                                       if (jne1["tcBorders_top_color"] == null && tblBorders["tblBorders_insideH_color"] != null)
                                       {
                                           jne1["tcBorders_top_color"] = tblBorders["tblBorders_insideH_color"];
                                       }
                                       // The left colour is taken from insideV only when the left
                                       // border type is present and not "nil". Top colour falls
                                       // back to insideH without that condition.
                                       if (jne1["tcBorders_left_color"] == null && tblBorders["tblBorders_insideV_color"] != null && jne2["tcBorders_left_val"] != null && jne2["tcBorders_left_val"].ToString() != "nil")
                                       {
                                           jne1["tcBorders_left_color"] = tblBorders["tblBorders_insideV_color"];
                                       }
                                       values.Add(i.ToString() + "行" + j.ToString() + "列", jne1);
                                   }
                               }
                           }, CheckPrs.Mode.EQUAL));
                        time5_11.Description = "表格其余内框线应为蓝色（标准色）";
                        time5_11.setSolution("");
                        time5_11.TotalScore = 0.5;
                        time5_11.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        time5_11.setWrongInfoTemplet("当前表格其余内框线设置错误");
                        data.Add(time5_11.getResult());
                        totalScore += time5_11.getUserScore();
                        foreach (string wrongtext in time5_11.getWrongInfo())
                        {
                            wrongInfo.Add(wrongtext);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4.2异常" + e.Message);
                    }


                    // The answer document is closed inside the branch that opened it, before the
                    // user document. If the answer failed to open, only the user document is
                    // closed.
                    Common.Close(ref answer_doc);
                }
                Common.Close(ref user_doc);
            }
                #endregion

            // data is added only when at least one point produced a result. When either document
            // failed to open, the key is absent.
            if (data.HasValues)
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
            // Count is the number of results in data, so a point that threw before data.Add is not
            // counted. Score is the sum of user scores, and the fifty points each set a total of
            // 0.5, adding up to 25.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            // Style is always the fixed string Table, whatever was graded.
            result.Add("Style", "Table");

            return result;
        }
    }
}
