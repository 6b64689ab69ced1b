/*
 * Grades a WPS presentation task by comparing the user's WPS演示.pptx with an answer copy across
 * fourteen scoring points, all about the hyperlinks on the text of slide 2. Check opens the user
 * document first, and opens the answer document only if that worked. The points then run in order.
 * Each one builds a ScorePoint from a CheckPrs comparison: either the built-in hyperlink check, or
 * a delegate that pulls properties out of whichever document it is given. Every point adds to the
 * shared data, totalScore and wrongInfo fields, which Check packs into one JObject once the
 * documents are closed.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Presentation;
using Shape = DocumentFormat.OpenXml.Presentation.Shape;

namespace Ppt.Questions
{
    /// <summary>
    /// One instance holds the state of a single grading run. The arrays and the total below are
    /// filled by Check and never reset. Calling Check a second time would add to the earlier
    /// entries and would call results.Add again for keys it already holds, which JObject.Add
    /// rejects, so each Check call needs a fresh instance.
    /// </summary>
    class question_154631
    {
        /// <summary>
        /// Final result object. It receives its keys only at the end of Check, after all points
        /// have run.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// Gets one entry for each scoring point that finished without an exception. Its size is
        /// reported as Count.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Error strings returned by Common.OpenDoc for either file, in the order the files are
        /// opened.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Wrong-info lines from every point, plus one message for each point that threw.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// Sum of the earned scores. With every point in full it reaches 100: four points at 10
        /// give 40, point 1.5 adds 15 for 55, and nine points at 5 add 45.
        /// </summary>
        double totalScore = 0;

        /// <summary>
        /// Both constants name the same file. Each is passed to Common.OpenDoc together with its
        /// own path argument, so the user copy and the answer copy differ only by the path they are
        /// opened from.
        /// </summary>
        const string user_file = "WPS演示.pptx";
        const string answer_file = "WPS演示.pptx";


        /// <summary>
        /// Set by Common.OpenDoc through ref and left null when opening fails. Every scoring step
        /// below runs only when both are non-null.
        /// </summary>
        PresentationDocument user_doc, answer_doc;

        /// <summary>
        /// Fixed readiness flag. It reads no document and no field.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// check函数返回结果集对象，包括评分结果data、打开文档错误OpenDocErrors、错误信息WrongInfo、总分Score、评分点数Count和显示样式Style
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // source_file_path is never read in this method; grading uses only the user and answer
            // paths. Every error string from opening the user copy is kept, even if a document was
            // still returned.
            foreach (string openDocError in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(openDocError);
            }
			// Without a user document nothing is graded. The result then carries only
			// OpenDocErrors, Score 0, Count 0 and the Style.
			if (user_doc != null)
            {
                // The answer copy is opened only after the user copy succeeded, so answer-file
                // errors can appear only in that case.
                foreach (string openDocError in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(openDocError);
                }
                // All fourteen points need both documents. Each point sits in its own try block,
                // so an exception skips only that point: it adds no data entry, which lowers
                // Count, and the later points still run.
                if (answer_doc != null)
                {

					#region 评分点1.1  第2张幻灯片中文字“Part1   世界主题日的设立起源”设置超链接

					// Point 1.1: CheckHyperlink compares, in Equal mode, the hyperlink on the
					// slide-2 text matched by "Part1" in both documents. The remaining filters are
					// passed as empty strings, null and 1.
					try
					{
                        ScorePoint scorePoint = new ScorePoint("1.1",
                            CheckPrs.CheckHyperlink(ref user_doc, ref answer_doc, 2, "Part1", "",
                            null, 1, "", null, CheckPrs.CheckMode.Equal)
                         );

						// The description and the wrong-info template are fixed texts shown to the
						// student. The template set here is the default message, that no hyperlink
						// was set.
						scorePoint.setDescription("WPS演示.pptx中，第2张幻灯片中文字“Part1   世界主题日的设立起源”应设置超链接");
						scorePoint.setSolution("");
						// Worth 10 of the 100 total.
						scorePoint.setTotalScore(10);
						scorePoint.setWrongInfoTemplet("当前第2张幻灯片中的文字“Part1   世界主题日的设立起源”未设置超链接");
                        // Under this mode the point passes only when every compared property is
                        // true, and the first false property is the one reported.
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						// getUserData exposes what was read from the user document. A non-empty
						// linkInfo entry means some link target was found, so the message switches
						// from "no hyperlink set" to "not linked to the custom show Part1设立起源".
						JObject userData = scorePoint.getUserData();
						if (userData["linkInfo"] != null && userData["linkInfo"].ToString().Length > 0)
						{
							scorePoint.setWrongInfoTemplet("当前第2张幻灯片中文字“Part1   世界主题日的设立起源”未链接到：自定义放映“Part1设立起源”");
						}

						// Every point closes with the same three steps: its result goes to data,
						// its earned score to totalScore, and each of its wrong-info lines to
						// wrongInfo.
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						// The message keeps the point number and the exception text, so the
						// failure is still visible even though the point adds nothing to data.
						wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
					}
					#endregion

					#region 评分点1.2  Part1文字超链接播放完毕返回到幻灯片
					// Point 1.2 checks that the Part1 link returns after playing. It uses a
					// delegate that extracts properties from whichever document it is given, so
					// the user and answer outputs share the same keys.
					try
					{
                        // The delegate takes a document by ref and returns a JObject of the
                        // properties it found. When slide 2 has no paragraph containing Part1, it
                        // returns an empty object.
                        GetPrs.GetPropertiesDelegate getPrs = delegate (ref PresentationDocument doc)
                        {
                            JObject userData = new JObject();
                            // Only the first paragraph of slide 2 whose combined text contains
                            // Part1 is examined, even if later paragraphs also match.
                            OpenXmlElement user_paragraph = Common.GetSlide(ref doc, 2)
                                .Descendants<Paragraph>()
                                .Where(p => p.InnerText.Contains("Part1"))
                                .FirstOrDefault();
                            if (user_paragraph != null)
                            {
                                // Only runs that carry an on-click hyperlink are kept. Plain runs
                                // add nothing to text, even when they sit between linked runs.
                                var user_runs = user_paragraph.Elements<Run>()
                                    .Where(r => r.Descendants<HyperlinkOnClick>().Any());

                                string text = "";

                                // The first linked run fixes the Id and Action that every later
                                // run must match to be appended; a missing attribute gives null
                                // here. Example: runs "Part1", "   " and "世界主题日的设立起源", all linked
                                // with the same Id and Action, join into one string, while a
                                // fourth run linked elsewhere is skipped.
                                string user_linkId = "", user_linkAction = "";
                                bool first = true;

                                foreach (var olditem in user_runs)
                                {
                                    HyperlinkOnClick hyperlink = olditem.Descendants<HyperlinkOnClick>().First();
                                    if (first)
                                    {
                                        user_linkId = hyperlink.Id?.ToString();
                                        user_linkAction = hyperlink.Action?.ToString();
                                        text += olditem.InnerText;
                                        first = false;
                                    }
                                    else
                                    {
                                        // A run is appended only when both its Id and its Action
                                        // equal the first run's, so text covers only the first
                                        // link target.
                                        if (user_linkId == hyperlink.Id && user_linkAction == hyperlink.Action)
                                        {
                                            text += olditem.InnerText;
                                        }
                                    }
                                }
                                // Trimming removes leading and trailing spaces from the joined
                                // text. Only the inner spacing remains to be compared.
                                userData.Add("text", text.Trim());

                                //回放
                                HyperlinkOnClick hyperlinkOnClick;
                                // The return flag depends only on the first on-click hyperlink in
                                // the whole paragraph, linked run or not.
                                hyperlinkOnClick = user_paragraph.Descendants<HyperlinkOnClick>().FirstOrDefault();
                                // The explicit casts give the null test on Action a single
                                // comparison to use, and ToString is called only when Action is
                                // present. The flag is set when the action string contains
                                // return=true.
                                if (hyperlinkOnClick != null
                                    && (OpenXmlComparableSimpleReference<string>)hyperlinkOnClick.Action != (OpenXmlComparableSimpleReference<string>)null
                                    && hyperlinkOnClick.Action.ToString().Contains("return=true"))
                                {
                                    // The key is added only when the flag holds. A document
                                    // without it lacks the return key altogether rather than
                                    // holding false.
                                    userData.Add("return", true);
                                }
                            }
                            return userData;
                        };
                        // The delegate is passed together with both documents, and the comparison
                        // runs in Equal mode, so the text and return keys are what must agree.
                        ScorePoint scorePoint = new ScorePoint("1.2",
                                CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs, null, CheckPrs.CheckMode.Equal)
                            );

						scorePoint.setDescription("WPS演示.pptx中，第2张幻灯片中文字“Part1   世界主题日的设立起源”插入的超链接，播放完应返回第2张幻灯片");
						scorePoint.setSolution("");
						// Worth 10.
						scorePoint.setTotalScore(10);
						scorePoint.setWrongInfoTemplet("当前第2张幻灯片中文字“Part1   世界主题日的设立起源”插入的超链接，播放完未返回第2张幻灯片");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						// The result, score and wrong-info lines are collected exactly as in point
						// 1.1.
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						// A failure is recorded under point 1.2's own number.
						wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
					}
					#endregion

					#region 评分点1.3  第2张幻灯片中文字“Part2   世界主题日的历年主题”设置超链接

					// Point 1.3 repeats the 1.1 check for the paragraph matched by Part2, with the
					// same arguments and the same Equal mode.
					try
					{
                        ScorePoint scorePoint = new ScorePoint("1.3",
                            CheckPrs.CheckHyperlink(ref user_doc, ref answer_doc, 2, "Part2", "",
                            null, 1, "", null, CheckPrs.CheckMode.Equal)
                         );

						scorePoint.setDescription("WPS演示.pptx中，第2张幻灯片中文字“Part2   世界主题日的历年主题”应设置超链接，链接到：自定义放映“Part2历年主题”");
						scorePoint.setSolution("");
						// Worth 10.
						scorePoint.setTotalScore(10);
						scorePoint.setWrongInfoTemplet("当前第2张幻灯片中文字“Part2   世界主题日的历年主题”未设置超链接");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						// As in 1.1, a non-empty linkInfo switches the message to "not linked to
						// the custom show Part2历年主题".
						JObject userData = scorePoint.getUserData();
						if (userData["linkInfo"] != null && userData["linkInfo"].ToString().Length > 0)
						{
							scorePoint.setWrongInfoTemplet("当前第2张幻灯片中文字“Part2   世界主题日的历年主题”未链接到：自定义放映“Part2历年主题”");
						}


						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
					}
					#endregion

					#region 评分点1.4  Part2文字超链接播放完毕返回到幻灯片
					try
					{
                        // Point 1.4 uses a copy of the 1.2 delegate with Part2 as the match text.
                        // The copies are independent, so a change to one does not reach the other.
                        GetPrs.GetPropertiesDelegate getPrs = delegate (ref PresentationDocument doc)
                        {
                            JObject userData = new JObject();
                            // Only the first slide-2 paragraph containing Part2 is read.
                            OpenXmlElement user_paragraph = Common.GetSlide(ref doc, 2)
                                .Descendants<Paragraph>()
                                .Where(p => p.InnerText.Contains("Part2"))
                                .FirstOrDefault();
                            if (user_paragraph != null)
                            {
                                var user_runs = user_paragraph.Elements<Run>()
                                    .Where(r => r.Descendants<HyperlinkOnClick>().Any());

                                string text = "";

                                string user_linkId = "", user_linkAction = "";
                                bool first = true;

                                foreach (var olditem in user_runs)
                                {
                                    // First() is safe here because the filter above kept only runs
                                    // that contain an on-click hyperlink.
                                    HyperlinkOnClick hyperlink = olditem.Descendants<HyperlinkOnClick>().First();
                                    if (first)
                                    {
                                        user_linkId = hyperlink.Id?.ToString();
                                        user_linkAction = hyperlink.Action?.ToString();
                                        text += olditem.InnerText;
                                        first = false;
                                    }
                                    else
                                    {
                                        // As in 1.2, runs are joined only while their Id and
                                        // Action match the first linked run.
                                        if (user_linkId == hyperlink.Id && user_linkAction == hyperlink.Action)
                                        {
                                            text += olditem.InnerText;
                                        }
                                    }
                                }
                                userData.Add("text", text.Trim());

                                //回放
                                HyperlinkOnClick hyperlinkOnClick;
                                // The return flag comes from the paragraph's first on-click
                                // hyperlink, as in 1.2.
                                hyperlinkOnClick = user_paragraph.Descendants<HyperlinkOnClick>().FirstOrDefault();
                                if (hyperlinkOnClick != null
                                    && (OpenXmlComparableSimpleReference<string>)hyperlinkOnClick.Action != (OpenXmlComparableSimpleReference<string>)null
                                    && hyperlinkOnClick.Action.ToString().Contains("return=true"))
                                {
                                    userData.Add("return", true);
                                }
                            }
                            return userData;
                        };
                        // Compared in Equal mode over the text and return keys.
                        ScorePoint scorePoint = new ScorePoint("1.4",
                                CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs, null, CheckPrs.CheckMode.Equal)
                            );

						scorePoint.setDescription("WPS演示.pptx中，第2张幻灯片中文字“Part2   世界主题日的历年主题”插入的超链接，播放完应返回第2张幻灯片");
						scorePoint.setSolution("");
						// Worth 10.
						scorePoint.setTotalScore(10);
						scorePoint.setWrongInfoTemplet("当前第2张幻灯片中文字“Part2   世界主题日的历年主题”插入的超链接，播放完未返回第2张幻灯片");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
					}
					#endregion

					#region 评分点1.5  第2张幻灯片中文字“Part3   世界主题日的环保知识”设置超链接

					try
					{
                        // Point 1.5 compares the Part3 hyperlink with the same CheckHyperlink
                        // call. Here the expected target is slide 8 rather than a custom show.
                        ScorePoint scorePoint = new ScorePoint("1.5",
                            CheckPrs.CheckHyperlink(ref user_doc, ref answer_doc, 2, "Part3", "",
                            null, 1, "", null, CheckPrs.CheckMode.Equal)
                         );

						scorePoint.setDescription("WPS演示.pptx中，第2张幻灯片中文字“Part3   世界主题日的环保知识”应链接到第8张幻灯片");
						scorePoint.setSolution("");
						// Worth 15, the largest single point.
						scorePoint.setTotalScore(15);
						scorePoint.setWrongInfoTemplet("当前第2张幻灯片中文字“Part3   世界主题日的环保知识”未链接到第8张幻灯片");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						JObject userData = scorePoint.getUserData();
						// linkInfo is treated as a slide part name only when it contains ".xml".
						// The number is cut out by removing "slide" and ".xml", so a value such as
						// "slide5.xml" becomes "5" and the message says the text links to slide 5.
						if (userData["linkInfo"] != null && userData["linkInfo"].ToString().Contains(".xml"))
						{
							string page = userData["linkInfo"].ToString().Replace("slide", "").Replace(".xml", "");
							scorePoint.setWrongInfoTemplet("当前第2张幻灯片中文字“Part3   世界主题日的环保知识”链接到第" + page + "张幻灯片");
						}


						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
					}
					#endregion

					#region 评分点1.6 Part1的超链接颜色应设置为主题色“白色，背景1”
					// Point 1.6 reads the hyperlink color for the Part1 shape. The theme's
					// hyperlink color is the default, and an hlinkClr element on the shape's link
					// replaces it.
					try
					{
                        GetPrs.GetPropertiesDelegate getPrs = delegate (ref PresentationDocument doc)
                        {
                            JObject userData = new JObject();

                            // The theme color counts only when it is stored as an sRGB hex value.
                            // Any other color form leaves the default as an empty string.
                            Theme user_theme = Common.GetTheme(ref doc);
                            string user_hlinkClr = "";
                            if (user_theme != null)
                            {
                                Hyperlink user_hyperlink = user_theme.ThemeElements.ColorScheme.Hyperlink;
                                if (user_hyperlink.RgbColorModelHex != null)
                                {
                                    user_hlinkClr = user_hyperlink.RgbColorModelHex.Val.ToString();
                                }
                            }



                            // Common.GetShapeInSlide locates the slide-2 shape by the text Part1.
                            // With no such shape, or no on-click link in it, the hlinkClr key is
                            // never added.
                            Shape user_shape = Common.GetShapeInSlide(ref doc, 2, "Part1");
                            if (user_shape != null)
                            {
                                if (user_shape.Descendants<HyperlinkOnClick>().Any())
                                {
                                    // hlinkClr is read here as an unknown element among the
                                    // descendants of the shape's first on-click link. Each of its
                                    // attributes overwrites the value in turn, so the last one
                                    // wins. Example: theme hex A plus an hlinkClr attribute B
                                    // records B.
                                    foreach (OpenXmlUnknownElement ele in user_shape.Descendants<HyperlinkOnClick>().First().Descendants<OpenXmlUnknownElement>())
                                    {
                                        if (ele.LocalName.ToString() == "hlinkClr")
                                        {
                                            foreach (OpenXmlAttribute attr in ele.GetAttributes())
                                            {
                                                user_hlinkClr = attr.Value.ToString();
                                            }
                                        }
                                    }
                                    // An empty string is stored when a link exists but neither the
                                    // theme nor an override supplied a value. That still differs
                                    // from an absent key.
                                    userData.Add("hlinkClr", user_hlinkClr);
                                }
                            }

                            return userData;
                        };

                        ScorePoint scorePoint = new ScorePoint("1.6",
                                CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs, null, CheckPrs.CheckMode.Equal)
                                );

						scorePoint.setDescription("“Part1   世界主题日的设立起源”的超链接颜色应设置为“白色，背景1”");
						scorePoint.setSolution("");
						// Worth 5, as are points 1.7 to 1.14.
						scorePoint.setTotalScore(5);
						scorePoint.setWrongInfoTemplet("当前“Part1   世界主题日的设立起源”的超链接颜色未设置为“白色，背景1”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						// An empty user object means no linked Part1 shape was found, so the
						// message says the color was not changed at all instead of naming the
						// wrong color.
						JObject userData = scorePoint.getUserData();
						if (!userData.HasValues)
						{
							scorePoint.setWrongInfoTemplet("当前“Part1   世界主题日的设立起源”的超链接颜色未修改");
						}

						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点1.6异常!(" + e.Message + ")");
					}
					#endregion

					#region 评分点1.7 Part2的超链接颜色应设置为主题色“白色，背景1”
					// Point 1.7 applies the same color extraction as 1.6 to the shape matched by
					// Part2.
					try
					{
                        GetPrs.GetPropertiesDelegate getPrs = delegate (ref PresentationDocument doc)
                        {
                            JObject userData = new JObject();

                            Theme user_theme = Common.GetTheme(ref doc);
                            string user_hlinkClr = "";
                            if (user_theme != null)
                            {
                                Hyperlink user_hyperlink = user_theme.ThemeElements.ColorScheme.Hyperlink;
                                if (user_hyperlink.RgbColorModelHex != null)
                                {
                                    user_hlinkClr = user_hyperlink.RgbColorModelHex.Val.ToString();
                                }
                            }



                            // Shape lookup by the text Part2 on slide 2. Without a linked shape
                            // the object stays empty.
                            Shape user_shape = Common.GetShapeInSlide(ref doc, 2, "Part2");
                            if (user_shape != null)
                            {
                                if (user_shape.Descendants<HyperlinkOnClick>().Any())
                                {
                                    // As in 1.6, the last attribute of any hlinkClr element on the
                                    // first link overrides the theme default.
                                    foreach (OpenXmlUnknownElement ele in user_shape.Descendants<HyperlinkOnClick>().First().Descendants<OpenXmlUnknownElement>())
                                    {
                                        if (ele.LocalName.ToString() == "hlinkClr")
                                        {
                                            foreach (OpenXmlAttribute attr in ele.GetAttributes())
                                            {
                                                user_hlinkClr = attr.Value.ToString();
                                            }
                                        }
                                    }
                                    userData.Add("hlinkClr", user_hlinkClr);
                                }
                            }

                            return userData;
                        };
                        ScorePoint scorePoint = new ScorePoint("1.7",
                                CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs, null, CheckPrs.CheckMode.Equal)
                                );

						scorePoint.setDescription("“Part2   世界主题日的历年主题”的超链接颜色应设置为“白色，背景1”");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(5);
						scorePoint.setWrongInfoTemplet("当前“Part2   世界主题日的历年主题”的超链接颜色未设置为“白色，背景1”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						JObject userData = scorePoint.getUserData();
						// An empty user object switches the message to "color not modified", as in
						// 1.6.
						if (!userData.HasValues)
						{
							scorePoint.setWrongInfoTemplet("当前“Part2   世界主题日的历年主题”的超链接颜色未修改");
						}

						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点1.7异常!(" + e.Message + ")");
					}
					#endregion

					#region 评分点1.8 Part3的超链接颜色应设置为主题色“白色，背景1”
					// Point 1.8 applies the same color extraction as 1.6 to the shape matched by
					// Part3.
					try
					{
                        GetPrs.GetPropertiesDelegate getPrs = delegate (ref PresentationDocument doc)
                        {
                            JObject userData = new JObject();

                            Theme user_theme = Common.GetTheme(ref doc);
                            string user_hlinkClr = "";
                            if (user_theme != null)
                            {
                                Hyperlink user_hyperlink = user_theme.ThemeElements.ColorScheme.Hyperlink;
                                if (user_hyperlink.RgbColorModelHex != null)
                                {
                                    user_hlinkClr = user_hyperlink.RgbColorModelHex.Val.ToString();
                                }
                            }



                            // Shape lookup by the text Part3 on slide 2.
                            Shape user_shape = Common.GetShapeInSlide(ref doc, 2, "Part3");
                            if (user_shape != null)
                            {
                                if (user_shape.Descendants<HyperlinkOnClick>().Any())
                                {
                                    foreach (OpenXmlUnknownElement ele in user_shape.Descendants<HyperlinkOnClick>().First().Descendants<OpenXmlUnknownElement>())
                                    {
                                        if (ele.LocalName.ToString() == "hlinkClr")
                                        {
                                            foreach (OpenXmlAttribute attr in ele.GetAttributes())
                                            {
                                                user_hlinkClr = attr.Value.ToString();
                                            }
                                        }
                                    }
                                    userData.Add("hlinkClr", user_hlinkClr);
                                }
                            }

                            return userData;
                        };
                        ScorePoint scorePoint = new ScorePoint("1.8",
                                CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs, null, CheckPrs.CheckMode.Equal)
                                );

						scorePoint.setDescription("“Part3   世界主题日的环保知识”的超链接颜色应设置为“白色，背景1”");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(5);
						scorePoint.setWrongInfoTemplet("当前“Part3   世界主题日的环保知识”的超链接颜色未设置为“白色，背景1”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						JObject userData = scorePoint.getUserData();
						// An empty user object means no linked Part3 shape, so the "not modified"
						// message is used.
						if (!userData.HasValues)
						{
							scorePoint.setWrongInfoTemplet("当前“Part3   世界主题日的环保知识”的超链接颜色未修改");
						}

						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点1.8异常!(" + e.Message + ")");
					}
					#endregion

					#region 评分点1.9 Part1的已访问超链接颜色应设置为主题色“暗石板灰，文本2，浅色90%”
					// Point 1.9 mirrors 1.6 for the followed-hyperlink color. The theme's
					// followed-hyperlink entry is the default, and a folHlinkClr element on the
					// link overrides it.
					try
					{
                        GetPrs.GetPropertiesDelegate getPrs = delegate (ref PresentationDocument doc)
                        {
                            JObject userData = new JObject();

                            Theme user_theme = Common.GetTheme(ref doc);
                            string user_folHlinkClr = "";
                            if (user_theme != null)
                            {
                                // As in 1.6, only an sRGB hex value in the theme's
                                // followed-hyperlink color seeds the default.
                                FollowedHyperlinkColor user_hyperlink = user_theme.ThemeElements.ColorScheme.FollowedHyperlinkColor;
                                if (user_hyperlink.RgbColorModelHex != null)
                                {
                                    user_folHlinkClr = user_hyperlink.RgbColorModelHex.Val.ToString();
                                }
                            }

                            Shape user_shape = Common.GetShapeInSlide(ref doc, 2, "Part1");
                            if (user_shape != null)
                            {
                                if (user_shape.Descendants<HyperlinkOnClick>().Any())
                                {
                                    foreach (OpenXmlUnknownElement ele in user_shape.Descendants<HyperlinkOnClick>().First().Descendants<OpenXmlUnknownElement>())
                                    {
                                        // Only elements named folHlinkClr count here. An hlinkClr
                                        // element on the same link is ignored by this point.
                                        if (ele.LocalName.ToString() == "folHlinkClr")
                                        {
                                            foreach (OpenXmlAttribute attr in ele.GetAttributes())
                                            {
                                                user_folHlinkClr = attr.Value.ToString();
                                            }
                                        }
                                    }
                                    // The key is folHlinkClr, so this point compares the
                                    // visited-link color independently of the normal color checked
                                    // in 1.6.
                                    userData.Add("folHlinkClr", user_folHlinkClr);
                                }
                            }

                            return userData;
                        };
                        ScorePoint scorePoint = new ScorePoint("1.9",
                                CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs, null, CheckPrs.CheckMode.Equal)
                                );

						scorePoint.setDescription("“Part1   世界主题日的设立起源”的已访问超链接颜色应设置为主题色“暗石板灰，文本2，浅色90%”");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(5);
						scorePoint.setWrongInfoTemplet("当前“Part1   世界主题日的设立起源”的已访问超链接颜色未设置为主题色“暗石板灰，文本2，浅色90%”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						// An empty user object means no linked Part1 shape was found, so the
						// message says the visited color was not changed.
						JObject userData = scorePoint.getUserData();
						if (!userData.HasValues)
						{
							scorePoint.setWrongInfoTemplet("当前“Part1   世界主题日的设立起源”的已访问超链接颜色未修改");
						}

						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点1.9异常!(" + e.Message + ")");
					}
					#endregion

					#region 评分点1.10 Part2的已访问超链接颜色应设置为主题色“暗石板灰，文本2，浅色90%”
					// Point 1.10 is 1.9 for the shape matched by Part2.
					try
					{
                        GetPrs.GetPropertiesDelegate getPrs = delegate (ref PresentationDocument doc)
                        {
                            JObject userData = new JObject();

                            Theme user_theme = Common.GetTheme(ref doc);
                            string user_folHlinkClr = "";
                            if (user_theme != null)
                            {
                                FollowedHyperlinkColor user_hyperlink = user_theme.ThemeElements.ColorScheme.FollowedHyperlinkColor;
                                if (user_hyperlink.RgbColorModelHex != null)
                                {
                                    user_folHlinkClr = user_hyperlink.RgbColorModelHex.Val.ToString();
                                }
                            }



                            // Lookup by Part2; without a linked shape no folHlinkClr key is added.
                            Shape user_shape = Common.GetShapeInSlide(ref doc, 2, "Part2");
                            if (user_shape != null)
                            {
                                if (user_shape.Descendants<HyperlinkOnClick>().Any())
                                {
                                    foreach (OpenXmlUnknownElement ele in user_shape.Descendants<HyperlinkOnClick>().First().Descendants<OpenXmlUnknownElement>())
                                    {
                                        if (ele.LocalName.ToString() == "folHlinkClr")
                                        {
                                            foreach (OpenXmlAttribute attr in ele.GetAttributes())
                                            {
                                                user_folHlinkClr = attr.Value.ToString();
                                            }
                                        }
                                    }
                                    userData.Add("folHlinkClr", user_folHlinkClr);
                                }
                            }

                            return userData;
                        };
                        ScorePoint scorePoint = new ScorePoint("1.10", 
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs, null, CheckPrs.CheckMode.Equal));

						scorePoint.setDescription("“Part2   世界主题日的历年主题”的已访问超链接颜色应设置为主题色“暗石板灰，文本2，浅色90%”");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(5);
						scorePoint.setWrongInfoTemplet("当前“Part2   世界主题日的历年主题”的已访问超链接颜色未设置为主题色“暗石板灰，文本2，浅色90%”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						JObject userData = scorePoint.getUserData();
						// The "not modified" message is used when no linked Part2 shape produced
						// data.
						if (!userData.HasValues)
						{
							scorePoint.setWrongInfoTemplet("当前“Part2   世界主题日的历年主题”的已访问超链接颜色未修改");
						}

						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点1.10异常!(" + e.Message + ")");
					}
					#endregion

					#region 评分点1.11 Part3的已访问超链接颜色应设置为主题色“暗石板灰，文本2，浅色90%”
					// Point 1.11 is 1.9 for the shape matched by Part3.
					try
					{
                        GetPrs.GetPropertiesDelegate getPrs = delegate (ref PresentationDocument doc)
                        {
                            JObject userData = new JObject();

                            Theme user_theme = Common.GetTheme(ref doc);
                            string user_folHlinkClr = "";
                            if (user_theme != null)
                            {
                                FollowedHyperlinkColor user_hyperlink = user_theme.ThemeElements.ColorScheme.FollowedHyperlinkColor;
                                if (user_hyperlink.RgbColorModelHex != null)
                                {
                                    user_folHlinkClr = user_hyperlink.RgbColorModelHex.Val.ToString();
                                }
                            }

                            // Lookup by Part3; the folHlinkClr key is added only when the shape
                            // has an on-click link.
                            Shape user_shape = Common.GetShapeInSlide(ref doc, 2, "Part3");
                            if (user_shape != null)
                            {
                                if (user_shape.Descendants<HyperlinkOnClick>().Any())
                                {
                                    foreach (OpenXmlUnknownElement ele in user_shape.Descendants<HyperlinkOnClick>().First().Descendants<OpenXmlUnknownElement>())
                                    {
                                        if (ele.LocalName.ToString() == "folHlinkClr")
                                        {
                                            foreach (OpenXmlAttribute attr in ele.GetAttributes())
                                            {
                                                user_folHlinkClr = attr.Value.ToString();
                                            }
                                        }
                                    }
                                    userData.Add("folHlinkClr", user_folHlinkClr);
                                }
                            }

                            return userData;
                        };

                        ScorePoint scorePoint = new ScorePoint("1.11",
                                CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs, null, CheckPrs.CheckMode.Equal)
                                );

						scorePoint.setDescription("“Part3   世界主题日的环保知识”的已访问超链接颜色应设置为主题色“暗石板灰，文本2，浅色90%”");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(5);
						scorePoint.setWrongInfoTemplet("当前“Part3   世界主题日的环保知识”的已访问超链接颜色未设置为主题色“暗石板灰，文本2，浅色90%”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						JObject userData = scorePoint.getUserData();
						// The "not modified" message is used when no linked Part3 shape produced
						// data.
						if (!userData.HasValues)
						{
							scorePoint.setWrongInfoTemplet("当前“Part3   世界主题日的环保知识”的已访问超链接颜色未修改");
						}

						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点1.11异常!(" + e.Message + ")");
					}
					#endregion

					#region 评分点1.12 Part1的超链接应无下划线
					// Point 1.12 records, as a string compared between the documents, whether the
					// Part1 link is underlined. The theme supplies a default and the link may
					// override it.
					try
					{
                        GetPrs.GetPropertiesDelegate getPrs = delegate (ref PresentationDocument doc)
                        {
                            JObject userData = new JObject();

                            Theme user_theme = Common.GetTheme(ref doc);
                            string user_hlinkUnderline = "";
                            if (user_theme != null)
                            {
                                Hyperlink user_hyperlink = user_theme.ThemeElements.ColorScheme.Hyperlink;


                                // The whole theme is scanned for unknown elements named
                                // hlinkScheme. An underline attribute equal to "false" on any of
                                // them sets the default to "0"; other values leave it empty.
                                foreach (OpenXmlUnknownElement ele in user_theme.Descendants<OpenXmlUnknownElement>())
                                {
                                    if (ele.LocalName.ToString() == "hlinkScheme")
                                    {

                                        foreach (OpenXmlAttribute attr in ele.GetAttributes())
                                        {
                                            if (attr.LocalName.ToString() == "underline" && attr.Value.ToString() == "false")
                                            {
                                                user_hlinkUnderline = "0";
                                            }
                                        }

                                    }
                                }
                            }



                            Shape user_shape = Common.GetShapeInSlide(ref doc, 2, "Part1");
                            if (user_shape != null)
                            {
                                if (user_shape.Descendants<HyperlinkOnClick>().Any())
                                {
                                    // An hlinkUnderline element on the shape's first on-click link
                                    // replaces the theme default with its attribute value, the
                                    // last attribute winning.
                                    foreach (OpenXmlUnknownElement ele in user_shape.Descendants<HyperlinkOnClick>().First().Descendants<OpenXmlUnknownElement>())
                                    {
                                        if (ele.LocalName.ToString() == "hlinkUnderline")
                                        {
                                            foreach (OpenXmlAttribute attr in ele.GetAttributes())
                                            {
                                                user_hlinkUnderline = attr.Value.ToString();
                                            }
                                        }
                                    }
                                    // With no linked shape the object stays empty. Unlike points
                                    // 1.6 to 1.11, no message replacement depends on that here, so
                                    // the default template is always used.
                                    userData.Add("hlinkUnderline", user_hlinkUnderline);
                                }
                            }

                            return userData;
                        };
                        ScorePoint scorePoint = new ScorePoint("1.12", 
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs, null, CheckPrs.CheckMode.Equal));

						scorePoint.setDescription("“Part1   世界主题日的设立起源”的超链接应无下划线");
						scorePoint.setSolution("");
						// Worth 5.
						scorePoint.setTotalScore(5);
						scorePoint.setWrongInfoTemplet("当前“Part1   世界主题日的设立起源”的超链接未设置为无下划线");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);


						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点1.12异常!(" + e.Message + ")");
					}
					#endregion

					#region 评分点1.13 Part2的超链接应无下划线
					// Point 1.13 is 1.12 for the shape matched by Part2.
					try
					{
                        GetPrs.GetPropertiesDelegate getPrs = delegate (ref PresentationDocument doc)
                        {
                            JObject userData = new JObject();

                            Theme user_theme = Common.GetTheme(ref doc);
                            string user_hlinkUnderline = "";
                            if (user_theme != null)
                            {
                                Hyperlink user_hyperlink = user_theme.ThemeElements.ColorScheme.Hyperlink;


                                foreach (OpenXmlUnknownElement ele in user_theme.Descendants<OpenXmlUnknownElement>())
                                {
                                    if (ele.LocalName.ToString() == "hlinkScheme")
                                    {

                                        foreach (OpenXmlAttribute attr in ele.GetAttributes())
                                        {
                                            if (attr.LocalName.ToString() == "underline" && attr.Value.ToString() == "false")
                                            {
                                                user_hlinkUnderline = "0";
                                            }
                                        }

                                    }
                                }
                            }



                            // Lookup by Part2; the theme default is read even when no shape is
                            // found, but it is stored only once a linked shape exists.
                            Shape user_shape = Common.GetShapeInSlide(ref doc, 2, "Part2");
                            if (user_shape != null)
                            {
                                if (user_shape.Descendants<HyperlinkOnClick>().Any())
                                {
                                    foreach (OpenXmlUnknownElement ele in user_shape.Descendants<HyperlinkOnClick>().First().Descendants<OpenXmlUnknownElement>())
                                    {
                                        if (ele.LocalName.ToString() == "hlinkUnderline")
                                        {
                                            foreach (OpenXmlAttribute attr in ele.GetAttributes())
                                            {
                                                user_hlinkUnderline = attr.Value.ToString();
                                            }
                                        }
                                    }
                                    userData.Add("hlinkUnderline", user_hlinkUnderline);
                                }
                            }

                            return userData;
                        };
                        ScorePoint scorePoint = new ScorePoint("1.13", 
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs, null, CheckPrs.CheckMode.Equal));

						scorePoint.setDescription("“Part2   世界主题日的历年主题”的超链接应无下划线");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(5);
						scorePoint.setWrongInfoTemplet("当前“Part2   世界主题日的历年主题”的超链接未设置为无下划线");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);


						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点1.13异常!(" + e.Message + ")");
					}
					#endregion

					#region 评分点1.14 Part3的超链接应无下划线
					// Point 1.14 is 1.12 for the shape matched by Part3.
					try
					{
                        GetPrs.GetPropertiesDelegate getPrs = delegate (ref PresentationDocument doc)
                        {
                            JObject userData = new JObject();

                            Theme user_theme = Common.GetTheme(ref doc);
                            string user_hlinkUnderline = "";
                            if (user_theme != null)
                            {
                                Hyperlink user_hyperlink = user_theme.ThemeElements.ColorScheme.Hyperlink;


                                foreach (OpenXmlUnknownElement ele in user_theme.Descendants<OpenXmlUnknownElement>())
                                {
                                    if (ele.LocalName.ToString() == "hlinkScheme")
                                    {

                                        foreach (OpenXmlAttribute attr in ele.GetAttributes())
                                        {
                                            if (attr.LocalName.ToString() == "underline" && attr.Value.ToString() == "false")
                                            {
                                                user_hlinkUnderline = "0";
                                            }
                                        }

                                    }
                                }
                            }



                            // Lookup by Part3; the key is stored only for a shape with an on-click
                            // link.
                            Shape user_shape = Common.GetShapeInSlide(ref doc, 2, "Part3");
                            if (user_shape != null)
                            {
                                if (user_shape.Descendants<HyperlinkOnClick>().Any())
                                {
                                    foreach (OpenXmlUnknownElement ele in user_shape.Descendants<HyperlinkOnClick>().First().Descendants<OpenXmlUnknownElement>())
                                    {
                                        if (ele.LocalName.ToString() == "hlinkUnderline")
                                        {
                                            foreach (OpenXmlAttribute attr in ele.GetAttributes())
                                            {
                                                user_hlinkUnderline = attr.Value.ToString();
                                            }
                                        }
                                    }
                                    userData.Add("hlinkUnderline", user_hlinkUnderline);
                                }
                            }

                            return userData;
                        };
                        ScorePoint scorePoint = new ScorePoint("1.14", 
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs, null, CheckPrs.CheckMode.Equal));

						scorePoint.setDescription("“Part3   世界主题日的环保知识”的超链接应无下划线");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(5);
						scorePoint.setWrongInfoTemplet("当前“Part3   世界主题日的环保知识”的超链接未设置为无下划线");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);


						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点1.14异常!(" + e.Message + ")");
					}
					#endregion

					#region 关闭文档
                    // The answer document is closed only on this path, after every point has run.
                    // Exceptions inside the points are caught, so they never skip this step.
                    answer_doc.Close();
					#endregion
				}
                // The user document is closed whether or not the answer copy opened.
                user_doc.Close();
			}
			// data is added only when at least one point produced a result. This if governs only
			// the next line.
			if (data.HasValues)
                results.Add("data", data);
			    // This check stands on its own despite its indentation. Open errors are added
			    // whenever any exist, even when no point ran.
			    if (openDocErrors.Any())
				results.Add("OpenDocErrors", openDocErrors);
			if (wrongInfo.Any())
				results.Add("WrongInfo", wrongInfo);
            // Score, Count and Style are always present. Count is the size of data, so if point
            // 1.6 threw, Count would be 13 and the highest reachable Score 95.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            results.Add("Style", "Table");
            return results;
        }
    }
}
