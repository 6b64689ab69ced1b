/*
 * Grades a presentation-merging exercise and returns a JSON summary. Check first reads the
 * colour-scheme names of two source decks for points 1.1 and 1.2. It then compares the user's
 * merged target deck with a reference deck for the other eighteen points. Each point follows one
 * pattern: a CheckPrs routine or a local GetPropertiesDelegate builds a property and result
 * object, a ScorePoint wraps it with a description, total and marking mode, and its result, user
 * score and wrong-info strings are appended to the shared fields data, totalScore and wrongInfo.
 * Order matters: the first deck must be read before the second because 1.2 compares against c1,
 * and both scheme objects must exist before 2.1 and 2.2 use them as expected theme names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;

namespace Ppt.Questions
{
	/// <summary>
	/// Holds the state of one grading run. Every field below is filled by Check and never reset, so
	/// a second Check on the same instance would add to the earlier totals, and JObject.Add would
	/// throw on the "Score" key already present in results.
	/// </summary>
	class wps_142970
	{
		/// <summary>
		/// Sum of getUserScore over the points that finished without an exception. The totals set
		/// in Check add up to 20 across its 20 points, and a point that throws adds nothing here.
		/// </summary>
		private double totalScore = 0.0;//总分

        /// <summary>
        /// The user's target and the reference target share one file name. Common.OpenDoc tells
        /// them apart only by folder: user_file_path for the user's file and answer_file_path for
        /// the reference.
        /// </summary>
        private const string user_file = "物理课件.pptx"; //用户文件
        private const string answer_file = "物理课件.pptx"; //答案文件
        /// <summary>
        /// Both source decks are opened from user_file_path, the same folder as the user's target.
        /// </summary>
        private const string user_file1 = "第1-2节.pptx"; //素材1
        private const string user_file2 = "第3-5节.pptx"; //素材2
        /// <summary>
        /// Each document field stays null when its open fails, and every branch in Check tests for
        /// that null before using it. Both source documents are closed before the target is opened,
        /// so later points rely only on the scheme objects c1 and c2 read from them.
        /// </summary>
        private PresentationDocument user_doc; //用户文档
        private PresentationDocument answer_doc; //答案文档
        private PresentationDocument user_doc1; //素材1文档
        private PresentationDocument user_doc2; //素材2文档

        // JObject results
        private JObject results = new JObject();
        // JArray 踩分点结果
        private JArray data = new JArray();
        // JArray 文件无法打开的错误列表
        private JArray openDocErrors = new JArray();
        // JArray 错误信息
        private JArray wrongInfo = new JArray();

        /// <summary>
        /// 检查内置文件的可用性
        /// </summary>
        public string Availability()
        {
            // Always reports "available". No file is opened or inspected.
            return "available";
        }

        /// <summary>
        /// 检查接口
        /// </summary>
        /// <param name="user_file_path">用户文件路径</param>
        /// <param name="source_file_path">源文件路径</param>
        /// <param name="answer_file_path">参考文件路径</param>
        /// <returns>JSON字符串</returns>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // 打开文档src：第1-2节.pptx
            foreach (string err in Common.OpenDoc(user_file_path, user_file1, ref user_doc1))
            {
                // Open failures are collected rather than thrown. They appear under OpenDocErrors
                // only if at least one was recorded.
                openDocErrors.Add(err);
            }
            
            // ### 评分点1.1
            // 1-2节PPT
            JObject c1 = new JObject();
            // If the first source deck did not open, c1 stays an empty JObject. Its indexer then
            // returns null for every key, so point 1.2 is false and point 2.2 falls back to an
            // empty expected scheme name.
            if (user_doc1 != null)
            {
                // 素材文档配色
                try
                {
                    // Reads the scheme names of slides 1 to 3 into keys of the form
                    // "{n}_clrScheme_name". If this call throws, c1 is never reassigned and keeps
                    // the empty object that later points read.
                    c1 = GetPrs.GetColorScheme(ref user_doc1, new List<int> { 1, 2, 3 });
                    JObject tmp_result1 = new JObject();
                    JObject tmp_scorePoint1 = new JObject();
                    List<string> properties1 = new List<string> { "1_clrScheme_name", "2_clrScheme_name", "3_clrScheme_name" };
                    foreach (string p1 in properties1)
                    {
                        // A slide passes only when a name exists and it is neither of the two
                        // names excluded here. A missing key counts as a failure, so if no
                        // "3_clrScheme_name" came back, that entry is false and the whole point
                        // fails under this marking mode.
                        if (c1[p1] != null && c1[p1].ToString() != "新版空白演示配色" && c1[p1].ToString() != "Office")
                        {
                            tmp_result1.Add(p1, true);
                        }
                        else
                        {
                            tmp_result1.Add(p1, false);
                        }
                    }
                    tmp_scorePoint1.Add("properties", "colorScheme");
                    tmp_scorePoint1.Add("user", c1);
                    // The same object fills both user and reference, so this point is decided by
                    // the result map built above, not by comparing against another deck.
                    tmp_scorePoint1.Add("reference", c1);
                    tmp_scorePoint1.Add("result", tmp_result1);
                    ScorePoint scorePoint1 = new ScorePoint("1.1", tmp_scorePoint1);
                    scorePoint1.setDescription("“第1-2节.pptx”中，应设置一种主题");
                    scorePoint1.setSolution("");
                    scorePoint1.setTotalScore(0.8);
                    scorePoint1.setWrongInfoTemplet("当前演示文稿未设置一种主题");
                    scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    // The result is appended to data before the score is added. Both steps run
                    // only when nothing earlier in the try threw, so a failing point changes
                    // neither data, Count nor Score.
                    data.Add(scorePoint1.getResult());
                    totalScore += scorePoint1.getUserScore();
                    foreach (String err in scorePoint1.getWrongInfo())
                    {
                        wrongInfo.Add(err);
                    }
                }
                catch(Exception ex) {
                    // The exception message is recorded and the method carries on. The deck is
                    // still closed below because the catch does not rethrow.
                    wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                }
                // Closed before the second deck is opened. Only the JSON in c1 is used from here
                // on.
                user_doc1.Close();
            }

            // 打开文档src：第3-5节.pptx
            foreach (string err in Common.OpenDoc(user_file_path, user_file2, ref user_doc2))
            {
                openDocErrors.Add(err);
            }
            
            // ### 评分点1.2
            // 3-5节PPT
            JObject c2 = new JObject();
            // Point 1.2 runs only when the second deck opened. It also reads c1, so it can score
            // only when the first deck was read successfully as well.
            if (user_doc2 != null)
            {
                // 素材文档配色2
                try
                {
                    // Only slide 1's scheme is read from this deck. The same c2 key later gives
                    // point 2.1 its expected theme name.
                    c2 = GetPrs.GetColorScheme(ref user_doc2, new List<int> { 1 });
                    JObject tmp_result2 = new JObject();
                    JObject tmp_scorePoint2 = new JObject();
                    // Both slide-1 names must be present before they are compared. Otherwise the
                    // point is false at once.
                    if (c1["1_clrScheme_name"] != null && c2["1_clrScheme_name"] != null)
                    {
                        // Passes only for a name that is not excluded and differs from the first
                        // deck's. For example, "X" against "X" fails, while "Y" against "X"
                        // passes. The test is an exact, case-sensitive string comparison.
                        if (c2["1_clrScheme_name"].ToString() != "新版空白演示配色" && c2["1_clrScheme_name"].ToString() != "Office" && c2["1_clrScheme_name"].ToString() != c1["1_clrScheme_name"].ToString())
                        {
                            tmp_result2.Add("clrScheme", true);
                        }
                        else
                        {
                            tmp_result2.Add("clrScheme", false);
                        }
                    }
                    else
                    {
                        tmp_result2.Add("clrScheme", false);
                    }
                    tmp_scorePoint2.Add("properties", "colorScheme");
                    tmp_scorePoint2.Add("user", c2);
                    // Unlike 1.1, the reference slot holds the first deck's schemes, the value
                    // this point is compared against.
                    tmp_scorePoint2.Add("reference", c1);
                    tmp_scorePoint2.Add("result", tmp_result2);
                    ScorePoint scorePoint2 = new ScorePoint("1.2", tmp_scorePoint2);
                    scorePoint2.setDescription("“第3-5节.pptx”中，应设置一种主题（主题设置应与“第1-2节.pptx”的主题不同）");
                    scorePoint2.setSolution("");
                    scorePoint2.setTotalScore(0.8);
                    scorePoint2.setWrongInfoTemplet("当前演示文稿未设置一种与“第1-2节.pptx”不同的主题");
                    scorePoint2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    data.Add(scorePoint2.getResult());
                    totalScore += scorePoint2.getUserScore();
                    foreach (String err in scorePoint2.getWrongInfo())
                    {
                        wrongInfo.Add(err);
                    }
                }
                catch(Exception e)
                {
                    wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                }
                // Runs whether or not point 1.2 threw, because its catch swallows the exception.
                user_doc2.Close();
            }

            // 打开用户的目标文档target
            foreach (string err in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(err);
            }
            // All remaining points need the user's target. If it did not open, none of them run,
            // data holds at most points 1.1 and 1.2, and Count reflects only those.
            if (user_doc != null)
            {
                // 打开参考答案的目标文档target
                foreach (string err in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    // The reference target is opened only after the user's target opened, so a
                    // missing user file never adds a reference open error as well.
                    openDocErrors.Add(err);
                }
                // Every check from 2.1 to 7.1 receives both targets, so none of them run unless
                // the reference opened too.
                if (answer_doc != null)
                {
                    // ### 评分点2.1
                    // 素材PPT
                    GetPrs.GetPropertiesDelegate f1 = delegate (ref PresentationDocument doc)
                        {
                            // Reads the title placeholders of the slides addressed as -1 and -2
                            // under the keys "-1_sp" and "-2_sp". The negative numbers are passed
                            // to GetPrs unchanged.
                            JObject tmp_props = GetPrs.GetShapeProperties(ref doc,
                            new List<int> { -1, -2 }, "", "title",
                            new List<string> { "标题", "Title" }, 1,
                            new List<string> { "-1_sp", "-2_sp" }
                            );

                            // Body placeholders of the same slides come back with the same key
                            // list, so "_body" is appended to each key. Without the suffix,
                            // tmp_props.Add would throw on the duplicate "-1_sp" and the whole
                            // point would be reported as an error.
                            foreach (KeyValuePair<string, JToken> kvp in GetPrs.GetShapeProperties(ref doc, new List<int> { -1, -2 }, "", "body", new List<string> { "内容", "文本", "Content", "Text" }, 1, new List<string> { "-1_sp", "-2_sp" }))
                            {
                                tmp_props.Add(kvp.Key + "_body", kvp.Value);
                            }

                            // Looks up a slide by this heading text, which contains two spaces.
                            // Its title and body texts are added as "title" and "body", trimmed so
                            // surrounding whitespace does not affect the comparison. A slide or
                            // shape that is not found adds no key.
                            Slide slide = Common.GetSlide(ref doc, "知识点一  汽化", 1);
                            if (slide != null)
                            {
                                Shape s1 = Common.GetShape(slide, "三、汽化和液化", "title", new List<string> { "标题", "Title" }, 1);
                                if (s1 != null)
                                {
                                    tmp_props.Add("title", s1.InnerText.Trim());
                                }
                                // Unlike the title lookup above, no placeholder type or name list
                                // is given here, only the text and the count.
                                Shape s2 = Common.GetShape(slide, "知识点一", "", null, 1);
                                if (s2 != null)
                                {
                                    tmp_props.Add("body", s2.InnerText.Trim());
                                }
                            }
                            return tmp_props;
                        };
                    try
                    {
                        // CheckOpenXmlElementProperties is given both targets and f1. Its "result"
                        // object is pulled out so the theme checks below can add keys to it.
                        JObject tmp_scorePoint1 = CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, f1, null);
                        JObject tmp_results1 = tmp_scorePoint1["result"].ToObject<JObject>();
                        string main_colorScheme_name1 = "";
                        // Merged slides must keep the second source deck's theme, so their scheme
                        // name is compared with slide 1's name in c2. If that deck was not read,
                        // the expected value is empty.
                        if (c2["1_clrScheme_name"] != null)
                        {
                            main_colorScheme_name1 = c2["1_clrScheme_name"].ToString();
                        }
                        // A theme key is added only when its slide is found. A missing slide
                        // therefore adds neither true nor false for its theme.
                        Slide s1 = Common.GetSlide(ref user_doc, "知识点一  汽化", 1);
                        if (s1 != null)
                        {
                            // Follows the slide's layout, master and theme parts to the
                            // colour-scheme name. If any part in that chain is absent, the
                            // exception is caught below and all of point 2.1 is reported as an
                            // error instead of scored.
                            if (s1.SlidePart.SlideLayoutPart.SlideMasterPart.ThemePart.Theme.ThemeElements.ColorScheme.Name.ToString() == main_colorScheme_name1)
                            {
                                tmp_results1.Add("-3_themeColor", true);
                            } else
                            {
                                tmp_results1.Add("-3_themeColor", false);
                            }
                        }
                        // Applies the same theme test to the slides addressed as -1 and -2, whose
                        // placeholders f1 read.
                        s1 = Common.GetSlide(ref user_doc, -1);
                        if (s1 != null)
                        {
                            if (s1.SlidePart.SlideLayoutPart.SlideMasterPart.ThemePart.Theme.ThemeElements.ColorScheme.Name.ToString() == main_colorScheme_name1)
                            {
                                tmp_results1.Add("-1_themeColor", true);
                            }
                            else
                            {
                                tmp_results1.Add("-1_themeColor", false);
                            }
                        }
                        s1 = Common.GetSlide(ref user_doc, -2);
                        if (s1 != null)
                        {
                            if (s1.SlidePart.SlideLayoutPart.SlideMasterPart.ThemePart.Theme.ThemeElements.ColorScheme.Name.ToString() == main_colorScheme_name1)
                            {
                                tmp_results1.Add("-2_themeColor", true);
                            }
                            else
                            {
                                tmp_results1.Add("-2_themeColor", false);
                            }
                        }
                        // Written back so the three theme keys are scored together with the
                        // properties from f1.
                        tmp_scorePoint1["result"] = tmp_results1;
                        ScorePoint scorePoint1 = new ScorePoint("2.1", tmp_scorePoint1);
                        scorePoint1.setDescription("“第3-5节.pptx”中，所有幻灯片应合并到“物理课件.pptx”中，且保留原来格式");
                        scorePoint1.setSolution("");
                        scorePoint1.setTotalScore(1);
                        scorePoint1.setWrongInfoTemplet("当前演示文稿未合并“第3-5节.pptx”中的幻灯片，或者未保留幻灯片的原有格式");
                        scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint1.getResult());
                        totalScore += scorePoint1.getUserScore();
                        foreach (String err in scorePoint1.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    
                    // ### 评分点2.2
                    // 1-2节PPT
                    GetPrs.GetPropertiesDelegate f2 = delegate (ref PresentationDocument doc)
                        {
                            // Same pattern as f1, but for slides 1 to 3 with the keys "1_sp" to
                            // "3_sp". The body name list here also includes "副标题", so those
                            // placeholders are read as body text too.
                            JObject tmp_props = GetPrs.GetShapeProperties(ref doc,
                            new List<int> { 1, 2, 3}, "", "title",
                            new List<string> { "标题", "Title" }, 1,
                            new List<string> { "1_sp", "2_sp", "3_sp" }
                            );

                            foreach (KeyValuePair<string, JToken> kvp in GetPrs.GetShapeProperties(ref doc, new List<int> { 1, 2, 3 }, "", "body", new List<string> { "副标题", "内容", "文本", "Content", "Text" }, 1, new List<string> { "1_sp", "2_sp", "3_sp" }))
                            {
                                tmp_props.Add(kvp.Key + "_body", kvp.Value);
                            }

                         // This heading also contains two spaces. If no slide matches, "title" and
                         // "body" are left out of the object.
                         Slide slide = Common.GetSlide(ref doc, "知识点一  熔化和凝固的概念", 1);
                            if (slide != null)
                            {
                                Shape s1 = Common.GetShape(slide, "二、熔化和凝固", "title", new List<string> { "标题", "Title" }, 1);
                                if (s1 != null)
                                {
                                    tmp_props.Add("title", s1.InnerText.Trim());
                                }
                                Shape s2 = Common.GetShape(slide, "知识点一", "", null, 1);
                                if (s2 != null)
                                {
                                    tmp_props.Add("body", s2.InnerText.Trim());
                                }
                            }
                            return tmp_props;
                        };
                    try
                    {
                        JObject tmp_scorePoint2 = CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, f2, null);
                        JObject tmp_results2 = tmp_scorePoint2["result"].ToObject<JObject>();
                        string main_colorScheme_name2 = "";
                        // Slides merged from the first deck are compared with that deck's slide 1
                        // scheme name in c1.
                        if (c1["1_clrScheme_name"] != null)
                        {
                            main_colorScheme_name2 = c1["1_clrScheme_name"].ToString();
                        }
                        // The slide found by heading text gets the key "4_themeColor", while
                        // slides 1 to 3 use their own numbers. Each is compared with c1's slide-1
                        // name, or with "" when the first deck was not read; against "" a slide
                        // passes only if its scheme name is empty.
                        Slide s2 = Common.GetSlide(ref user_doc, "知识点一  熔化和凝固的概念", 1);
                        if (s2 != null)
                        {
                            if (s2.SlidePart.SlideLayoutPart.SlideMasterPart.ThemePart.Theme.ThemeElements.ColorScheme.Name.ToString() == main_colorScheme_name2)
                            {
                                tmp_results2.Add("4_themeColor", true);
                            }
                            else
                            {
                                tmp_results2.Add("4_themeColor", false);
                            }
                        }                            
                        s2 = Common.GetSlide(ref user_doc, 1);
                        if (s2 != null)
                        {
                            if (s2.SlidePart.SlideLayoutPart.SlideMasterPart.ThemePart.Theme.ThemeElements.ColorScheme.Name.ToString() == main_colorScheme_name2)
                            {
                                tmp_results2.Add("1_themeColor", true);
                            }
                            else
                            {
                                tmp_results2.Add("1_themeColor", false);
                            }
                        }
                        s2 = Common.GetSlide(ref user_doc, 2);
                        if (s2 != null)
                        {
                            if (s2.SlidePart.SlideLayoutPart.SlideMasterPart.ThemePart.Theme.ThemeElements.ColorScheme.Name.ToString() == main_colorScheme_name2)
                            {
                                tmp_results2.Add("2_themeColor", true);
                            }
                            else
                            {
                                tmp_results2.Add("2_themeColor", false);
                            }
                        }
                        s2 = Common.GetSlide(ref user_doc, 3);
                        if (s2 != null)
                        {
                            if (s2.SlidePart.SlideLayoutPart.SlideMasterPart.ThemePart.Theme.ThemeElements.ColorScheme.Name.ToString() == main_colorScheme_name2)
                            {
                                tmp_results2.Add("3_themeColor", true);
                            }
                            else
                            {
                                tmp_results2.Add("3_themeColor", false);
                            }
                        }
                        // As in 2.1, writing the map back makes the four theme keys count toward
                        // the point.
                        tmp_scorePoint2["result"] = tmp_results2;
                        ScorePoint scorePoint2 = new ScorePoint("2.2", tmp_scorePoint2);
                        scorePoint2.setDescription("“第1-2节.pptx”中，所有幻灯片应合并到“物理课件.pptx”中，且保留原来格式");
                        scorePoint2.setSolution("");
                        scorePoint2.setTotalScore(1);
                        scorePoint2.setWrongInfoTemplet("当前演示文稿未合并“第1-2节.pptx”中的幻灯片，或者未保留幻灯片的原有格式");
                        scorePoint2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint2.getResult());
                        totalScore += scorePoint2.getUserScore();
                        foreach (String err in scorePoint2.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }

                    // ### 评分点3.1
                    try
                    {
                        // Compares the layout of slide 4 in the user's target with slide 4 in the
                        // reference through CheckSlideLayout. The false flag is passed as given.
                        ScorePoint scorePoint1 = new ScorePoint("3.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 4 }, false));
                        scorePoint1.setDescription("“物理课件.pptx”中，第3张幻灯片后应插入一张新的幻灯片（第4张幻灯片），新插入的幻灯片版式应设置为“仅标题”");
                        scorePoint1.setSolution("");
                        scorePoint1.setTotalScore(1);
                        scorePoint1.setWrongInfoTemplet("当前未插入一张新的幻灯片，或者第4张幻灯片的版式未设置为“{refValue}”");
                        scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint1.getResult());
                        totalScore += scorePoint1.getUserScore();
                        foreach (String err in scorePoint1.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }

                    // ### 评分点3.2
                    try
                    {
                        // Compares slide 4's title placeholder, keyed "4_sp", between the two
                        // targets. The expected title comes from the reference deck, not from this
                        // code.
                        ScorePoint scorePoint2 = new ScorePoint("3.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 4 }, "", "title", new List<string> { "标题", "Title" }, 1, new List<string> { "4_sp" }));
                        scorePoint2.setDescription("“物理课件.pptx”中，第4张幻灯片的标题应为“物质的状态”");
                        scorePoint2.setSolution("");
                        scorePoint2.setTotalScore(0.5);
                        scorePoint2.setWrongInfoTemplet("当前未插入一张新的幻灯片，或者标题未设置为“{refValue}”");
                        scorePoint2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint2.getResult());
                        totalScore += scorePoint2.getUserScore();
                        foreach (String err in scorePoint2.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                    }

                    // ### 评分点3.3
                    try
                    {
                        // Compares the SmartArt layout on slide 4 of both targets. The numeric
                        // position and size arguments are passed as given.
                        ScorePoint scorePoint3 = new ScorePoint("3.3", CheckPrs.CheckSmartArtLayoutPart(ref user_doc, ref answer_doc, 4, 0, 0, 12192000, 6858000, 1));
                        scorePoint3.setDescription("“物理课件.pptx”中，第4张幻灯片中应存在“射线列表”关系的智能图形");
                        scorePoint3.setSolution("");
                        scorePoint3.setTotalScore(1.5);
                        scorePoint3.setWrongInfoTemplet("当前第4张幻灯片中未存在一个布局为“射线列表”的智能图形");
                        scorePoint3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint3.getResult());
                        totalScore += scorePoint3.getUserScore();
                        foreach (String err in scorePoint3.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + e.Message + ")");
                    }

                    // ### 评分点3.4
                    try
                    {
                        // Only the "0_doc_pres_image_hash" entry is compared. The point depends on
                        // the image inside the SmartArt, not on its text.
                        ScorePoint scorePoint4 = new ScorePoint("3.4", CheckPrs.CheckSmartArtData(ref user_doc, ref answer_doc, 4, -360000, -360000, 12552000, 7218000, 1,
                            new List<string> { "0_doc_pres_image_hash" }
                            ));
                        scorePoint4.setDescription("“物理课件.pptx”中，第4张幻灯片中智能图形应插入图片“物态图片.png”");
                        scorePoint4.setSolution("");
                        scorePoint4.setTotalScore(0.8);
                        scorePoint4.setWrongInfoTemplet("当前智能图形中未插入图片“物态图片.png”");
                        scorePoint4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint4.getResult());
                        totalScore += scorePoint4.getUserScore();
                        foreach (String err in scorePoint4.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }

                    // ### 评分点3.5
                    try
                    {
                        GetPrs.GetPropertiesDelegate f3 = delegate (ref PresentationDocument doc)
                        {
                            // Builds a reduced view of slide 4's SmartArt for one document. The
                            // top nodes "0_0" to "0_2" are copied as they are, then each node's
                            // first child is added. Missing nodes are skipped, so an absent node
                            // adds no key on either side.
                            JObject tmp_props = new JObject();
                            JObject smartArt = GetPrs.GetSmartArtData(ref doc, 4, -360000, -360000, 12552000, 7218000, 1);
                            List<string> nodes = new List<string> { "0_0", "0_1", "0_2" };
                            foreach (string node in nodes)
                            {
                                if (smartArt[node] != null)
                                {
                                    tmp_props.Add(node, smartArt[node]);
                                }
                            }
                            // 子节点文本可能被拆分为两段，合并后比较
                            foreach (string node in nodes)
                            {
                                // Only the child parts "_0" and "_1" are looked at. A third part
                                // "_2" is ignored.
                                string first = node + "_0";
                                string second = node + "_1";
                                if (smartArt[first] != null)
                                {
                                    if (smartArt[second] != null)
                                    {
                                        // For example, "0_1_0" = "ab" and "0_1_1" = "cd" become a
                                        // single entry "0_1_0" = "abcd". The second part is never
                                        // stored under its own key.
                                        tmp_props.Add(first, smartArt[first].ToString() + smartArt[second].ToString());
                                    }
                                    else
                                    {
                                        tmp_props.Add(first, smartArt[first]);
                                    }
                                }
                            }
                            return tmp_props;
                        };
                        // f3 goes to CheckOpenXmlElementProperties with both targets, so the
                        // reference's SmartArt text sets the expected values.
                        ScorePoint scorePoint5 = new ScorePoint("3.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, f3, null));
                        scorePoint5.setDescription("“物理课件.pptx”中，第4张幻灯片中智能图形中的文本应对应“关系图素材及样例.docx”中的内容");
                        scorePoint5.setSolution("");
                        scorePoint5.setTotalScore(1.5);
                        scorePoint5.setWrongInfoTemplet("当前智能图形的内容未设置正确");
                        scorePoint5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint5.getResult());
                        totalScore += scorePoint5.getUserScore();
                        foreach (String err in scorePoint5.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.5异常!(" + e.Message + ")");
                    }

                    // ### 评分点3.6
                    try
                    {
                        // CheckMode.Has is passed for slide 4's SmartArt animations. The empty
                        // filter strings and the numeric arguments are passed as given.
                        ScorePoint scorePoint6 = new ScorePoint("3.6", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 4, "", new List<string> { "" }, 1, 1, new List<int> { 1 }, null, CheckPrs.CheckMode.Has));
                        scorePoint6.setDescription("“物理课件.pptx”中，第4张幻灯片中智能图形应添加一种适当的动画效果");
                        scorePoint6.setSolution("");
                        scorePoint6.setTotalScore(1.0);
                        scorePoint6.setWrongInfoTemplet("当前智能图形未设置一种动画效果");
                        scorePoint6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint6.getResult());
                        totalScore += scorePoint6.getUserScore();
                        foreach (String err in scorePoint6.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.6异常!(" + e.Message + ")");
                    }

                    // ### 评分点4.1
                    try
                    {
                        // Slide 7's layout is compared with the reference's. Slides are addressed
                        // by position, so if an earlier slide is missing or extra, this check
                        // lands on a different slide.
                        ScorePoint scorePoint1 = new ScorePoint("4.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc,new List<int> { 7 }, false));
                        scorePoint1.setDescription("“物理课件.pptx”中，第6张幻灯片后应插入一张新的幻灯片（第7张幻灯片），新插入的幻灯片版式应为”标题和内容”");
                        scorePoint1.setSolution("");
                        scorePoint1.setTotalScore(1);
                        scorePoint1.setWrongInfoTemplet("当前第6张幻灯片后未插入一张新的幻灯片，或者新插入幻灯片的版式未设置为“{refValue}”");
                        scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint1.getResult());
                        totalScore += scorePoint1.getUserScore();
                        foreach (String err in scorePoint1.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                    }

                    // ### 评分点4.2
                    try
                    {
                        // A text filter is passed here instead of a placeholder type. The matching
                        // shape on slide 7 is read under "7_sp".
                        ScorePoint scorePoint2 = new ScorePoint("4.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 7 },"蒸发和沸腾的异同点", "", null, 1, new List<string> { "7_sp" }));
                        scorePoint2.setDescription("“物理课件.pptx”中，第7张幻灯片的标题应为“蒸发和沸腾的异同点”");
                        scorePoint2.setSolution("");
                        scorePoint2.setTotalScore(0.5);
                        scorePoint2.setWrongInfoTemplet("当前第6张幻灯片后未插入一张新的幻灯片，或者新插入幻灯片的标题未设置为“蒸发和沸腾的异同点”");
                        scorePoint2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint2.getResult());
                        totalScore += scorePoint2.getUserScore();
                        foreach (String err in scorePoint2.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }

                    // ### 评分点4.3
                    try
                    {
                        // Compares three table-cell entries of the table on slide 7 with the
                        // reference, using the keys as listed.
                        ScorePoint scorePoint3 = new ScorePoint("4.3", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 7, "", -36000, -36000, 12552000, 7218000, 1,
                            new List<string> { "6_2tc", "6_3tc", "6_4tc"}
                            ));
                        scorePoint3.setDescription("“物理课件.pptx”中，第7张幻灯片应存在与“蒸发和沸腾的异同点.docx”文档中相同的表格");
                        scorePoint3.setSolution("");
                        scorePoint3.setTotalScore(2.0);
                        scorePoint3.setWrongInfoTemplet("当前第7张幻灯片中未插入素材中的表格");
                        scorePoint3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint3.getResult());
                        totalScore += scorePoint3.getUserScore();
                        foreach (String err in scorePoint3.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
                    }

                    // ### 评分点4.4
                    try
                    {
                        // lnBlToTr and lnTlToBr are the two diagonal border elements of a
                        // DrawingML table cell. With CheckMode.Has, this point looks for their
                        // widths in cell "1_1".
                        ScorePoint scorePoint4 = new ScorePoint("4.4", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 7, "", -36000, -36000, 12552000, 7218000, 1,
                            new List<string> { "1_1tc_tcPr_lnBlToTr_w", "1_1tc_tcPr_lnTlToBr_w" }, CheckPrs.CheckMode.Has
                            ));
                        scorePoint4.setDescription("“物理课件.pptx”中，第7张幻灯片中表格的第1行第1列单元格内应设置斜下框线");
                        scorePoint4.setSolution("");
                        scorePoint4.setTotalScore(0.6);
                        scorePoint4.setWrongInfoTemplet("当前第7张幻灯片中表格第1行1列的单元格内容未设置正确");
                        scorePoint4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint4.getResult());
                        totalScore += scorePoint4.getUserScore();
                        foreach (String err in scorePoint4.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
                    }

                    // ### 评分点4.5
                    try
                    {
                        // CheckMode.Has is passed for the table animations on slide 7. The
                        // remaining arguments are passed as given.
                        ScorePoint scorePoint5 = new ScorePoint("4.5", CheckPrs.CheckTableAnimationsInSlide(ref user_doc, ref answer_doc, 7, "", -360000, -360000, 12552000, 7218000, 1, 1, new List<int> { 1 }, null, CheckPrs.CheckMode.Has));
                        scorePoint5.setDescription("“物理课件.pptx”中，应为第7张幻灯片中的表格添加一种适当的动画效果");
                        scorePoint5.setSolution("");
                        scorePoint5.setTotalScore(1.0);
                        scorePoint5.setWrongInfoTemplet("当前表格未设置一种动画效果");
                        scorePoint5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint5.getResult());
                        totalScore += scorePoint5.getUserScore();
                        foreach (String err in scorePoint5.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + e.Message + ")");
                    }

                    // ### 评分点5.1
                    try
                    {
                        GetPrs.GetPropertiesDelegate f4 = delegate (ref PresentationDocument doc)
                        {
                            JObject tmp_props = new JObject();
                            // Gathers the hyperlinks read from slide 3 for this text. Keys are
                            // matched against the text and values against the link target. The
                            // first pair that qualifies adds true and stops the loop.
                            foreach (KeyValuePair<string, JToken> kvp in GetPrs.GetHyperlink(ref doc, 3, "物质的状态", "", null, 1, ""))
                            {
                                if (kvp.Key.Contains("物质的状态"))
                                {
                                    // Two link forms pass: a target naming the part slide4.xml, or
                                    // a next-slide jump, which from slide 3 also leads to slide 4.
                                    if (kvp.Value.ToString().Contains("slide4.xml") || kvp.Value.ToString().Contains("jump=nextslide"))
                                    {
                                        tmp_props.Add("物质的状态", true);
                                        break;
                                    }
                                }
                            }
                            // When no link qualifies, the object is empty. The key is never set to
                            // false, so comparing with the reference's object decides the point.
                            return tmp_props;
                        };
                        ScorePoint scorePoint1 = new ScorePoint("5.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, f4, null));
                        scorePoint1.setDescription("“物理课件.pptx”中，第3张幻灯片中的文字“物质的状态”应添加超链接，链接到第4张幻灯片");
                        scorePoint1.setSolution("");
                        scorePoint1.setTotalScore(1.0);
                        scorePoint1.setWrongInfoTemplet("当前文本“物质的状态”的超链接未设置正确");
                        scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint1.getResult());
                        totalScore += scorePoint1.getUserScore();
                        foreach (String err in scorePoint1.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }


                    // ### 评分点5.2
                    try
                    {
                        GetPrs.GetPropertiesDelegate f5 = delegate (ref PresentationDocument doc)
                        {
                            JObject tmp_props = new JObject();
                            // Same procedure as f4, run on slide 6 for the text "蒸发和沸腾".
                            foreach (KeyValuePair<string, JToken> kvp in GetPrs.GetHyperlink(ref doc, 6, "蒸发和沸腾", "", null, 1, ""))
                            {
                                if (kvp.Key.Contains("蒸发和沸腾"))
                                {
                                    // A target naming slide7.xml or a next-slide jump from slide 6
                                    // both pass. Key matching uses a substring, so a longer run
                                    // text that contains "蒸发和沸腾" still matches.
                                    if (kvp.Value.ToString().Contains("slide7.xml") || kvp.Value.ToString().Contains("jump=nextslide"))
                                    {
                                        tmp_props.Add("蒸发和沸腾", true);
                                        break;
                                    }
                                }
                            }
                            return tmp_props;
                        };
                        ScorePoint scorePoint2 = new ScorePoint("5.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, f5, null));
                        scorePoint2.setDescription("“物理课件.pptx”中，第6张幻灯片中的文字“知识点二 蒸发和沸腾”应设置超链接，链接到第7张幻灯片");
                        scorePoint2.setSolution("");
                        scorePoint2.setTotalScore(1);
                        scorePoint2.setWrongInfoTemplet("当前文本“知识点二 蒸发和沸腾”的超链接未设置正确");
                        scorePoint2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint2.getResult());
                        totalScore += scorePoint2.getUserScore();
                        foreach (String err in scorePoint2.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + e.Message + ")");
                    }

                    // ### 评分点6.1
                    try
                    {
                        // Reads the slide-number placeholders on slides 1 to 9, keyed "1_sp" to
                        // "9_sp". The expected state of each slide comes from the reference deck.
                        ScorePoint scorePoint1 = new ScorePoint("6.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1, 2, 3, 4, 5, 6, 7, 8, 9 },"","sldNum",null,1,new List<string> { "1_sp", "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "7_sp", "8_sp", "9_sp" }));
                        scorePoint1.setDescription("“物理课件.pptx”中，除标题幻灯片外的幻灯片均应显示编号");
                        scorePoint1.setSolution("");
                        scorePoint1.setTotalScore(1.0);
                        scorePoint1.setWrongInfoTemplet("当前第{key}张幻灯片的编号未设置正确");
                        scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint1.getResult());
                        totalScore += scorePoint1.getUserScore();
                        JArray errors = new JArray();
                        foreach (String err in scorePoint1.getWrongInfo())
                        {
                            // Strips the key suffix so "{key}" reads as a slide number. For
                            // example, a message containing "3_sp" becomes one containing "3".
                            String newerror = err.Replace("_sp", "");
                            errors.Add(newerror);
                            wrongInfo.Add(newerror);
                        }
                        // The cleaned messages are also stored back on the ScorePoint. wrongInfo
                        // already received the same cleaned strings in the loop above.
                        scorePoint1.setWrongInfo(errors);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + e.Message + ")");
                    }

                    // ### 评分点6.2
                    try
                    {
                        GetPrs.GetPropertiesDelegate f6 = delegate (ref PresentationDocument doc)
                        {
                            // Reads the footer placeholders on slides 1 to 9 under the keys "1_sp"
                            // to "9_sp".
                            JObject tmp_props = GetPrs.GetShapeProperties(ref doc,
                            new List<int> { 1, 2, 3, 4, 5, 6, 7, 8, 9 }, "", "ftr",
                            new List<string> { "页脚", "Footer" }, 1,
                            new List<string> { "1_sp", "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "7_sp", "8_sp", "9_sp" }
                            );

                            foreach (KeyValuePair<string, JToken> kvp in tmp_props)
                            {
                                // Any value whose text contains the phrase with one or two spaces
                                // is replaced by the one-space form in either document. Spacing
                                // and text around the phrase then no longer matter; for example,
                                // "物理 第一章  物态及其变化" becomes "第一章 物态及其变化".
                                if (kvp.Value.ToString().Contains("第一章 物态及其变化") || kvp.Value.ToString().Contains("第一章  物态及其变化"))
                                {
                                    tmp_props[kvp.Key] = "第一章 物态及其变化";
                                }
                            }

                            return tmp_props;
                        };
                        // The normalised footers of both targets are compared, and failures are
                        // reported per slide after the same "_sp" clean-up as 6.1.
                        ScorePoint scorePoint2 = new ScorePoint("6.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, f6, null));
                        scorePoint2.setDescription("“物理课件.pptx”中，除标题幻灯片外的幻灯片页脚内容均应设置为“第一章 物态及其变化”");
                        scorePoint2.setSolution("");
                        scorePoint2.setTotalScore(1.0);
                        scorePoint2.setWrongInfoTemplet("当前第{key}张幻灯片的页脚内容未设置正确");
                        scorePoint2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint2.getResult());
                        totalScore += scorePoint2.getUserScore();
                        JArray errors = new JArray();
                        foreach (String err in scorePoint2.getWrongInfo())
                        {
                            String newerror = err.Replace("_sp", "");
                            errors.Add(newerror);
                            wrongInfo.Add(newerror);
                        }
                        scorePoint2.setWrongInfo(errors);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + e.Message + ")");
                    }

                    // ### 评分点7.1
                    try
                    {
                        // Counts slide transitions through CheckCountOfTransitionWay with
                        // GreaterOrEqual. The numeric arguments are passed as given.
                        ScorePoint scorePoint1 = new ScorePoint("7.1", CheckPrs.CheckCountOfTransitionWay(ref user_doc, ref answer_doc, 1, 9, 1, CheckPrs.CheckMode.GreaterOrEqual));
                        scorePoint1.setDescription("“物理课件.pptx”中，应为幻灯片设置一种及以上的切换方式");
                        scorePoint1.setSolution("");
                        scorePoint1.setTotalScore(1.0);
                        scorePoint1.setWrongInfoTemplet("当前演示文稿未设置一种以上的切换方式");
                        scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint1.getResult());
                        totalScore += scorePoint1.getUserScore();
                        foreach (String err in scorePoint1.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + e.Message + ")");
                    }


                    // Closed inside this branch because it is opened only here.
                    answer_doc.Close();
                }
                // Closed whether or not the reference opened.
                user_doc.Close();

            }
            // data is omitted when no point finished, while Score and Count are always added. A
            // run where nothing opened therefore returns Score 0 and Count 0 along with
            // OpenDocErrors.
            if (data.HasValues)
            {
                results.Add("data", data);
            }
            // OpenDocErrors and WrongInfo appear only when they hold entries.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            results.Add("Score", totalScore);
            // Count is the number of points that finished, not the 20 defined here. A point whose
            // try threw is missing from both Count and Score.
            results.Add("Count", data.Count);
            results.Add("Style", "Table");
            return results;
        }
	}
}
