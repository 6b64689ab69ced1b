/*
 * Grades a submitted Word document against an answer document for one formatting exercise on a
 * news article and returns a JSON report. Check opens the submission and then the answer with
 * Common.Open, and runs 49 scoring points in a fixed order only when both open. Each point is a
 * ScorePoint built from a CheckPrs comparison of the two documents. Each point sits in its own try
 * block, appends its result to data, adds its user score to totalScore and copies its messages
 * into wrongInfo, so one failing point does not stop the rest. All collecting state lives in
 * instance fields, so one instance serves one Check call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using W14 = DocumentFormat.OpenXml.Office2010.Word;
using x = DocumentFormat.OpenXml.Drawing;

namespace Word.Questions
{
    /// <summary>
    /// The fields below collect results across the scoring points of a single Check call, and
    /// nothing resets them. A second call on the same instance would keep adding to data, wrongInfo
    /// and totalScore, and would throw once result.Add meets a key it already holds, because
    /// JObject.Add rejects a duplicate property name.
    /// </summary>
    internal class question_155075
    {
        /// <summary>
        /// Running sum of each point's user score, starting at 0 and written to result under
        /// "Score". The totals set below add up to 25: ten 0.5 points in part 1 (5), eight in part
        /// 2 (4), 2 + 2.4 + 0.6 + 1.5 = 6.5 in part 3, eleven in part 4 (5.5) and eight in part 5
        /// (4).
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// File names passed as the second argument to Common.Open next to each path. All three
        /// hold the same name.
        /// </summary>
        private const string user_file = "Word.docx";
        private const string source_file = "Word.docx";
        private const string answer_file = "Word.docx";
        /// <summary>
        /// Document handles that Common.Open fills through ref and Common.Close releases. They stay
        /// open for the whole run of scoring points, because every checker and delegate below reads
        /// them by ref.
        /// </summary>
        private WordprocessingDocument user_doc;
        private WordprocessingDocument source_doc;
        private WordprocessingDocument answer_doc;
        /// <summary>
        /// Report object. Keys are added to it only at the end of Check, after every scoring point
        /// has run.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// One entry per scoring point that finished without throwing, in scoring order. Its length
        /// becomes "Count", so a point whose check threw leaves no gap marker, only a shorter
        /// array.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Passed by ref to both Common.Open calls so that open failures are gathered here. It is
        /// reported as "OpenDocErrors" only when it is non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Flat list of strings: each point's getWrongInfo messages plus one message per point that
        /// threw, built from the point number and the exception message.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// 在各种情况下均返回available
        /// </summary>
        /// <returns>available</returns>
        public string Availability()
        {
            // Returns the same constant on every call and touches no field, so calling it before
            // or after Check changes nothing.
            return "available";
        }

        /// <summary>
        /// 该方法用于检查学生上传文件是否满足设定的要求文件路径从相对路径获取
        /// </summary>
        /// <param name="user_file_path">学生上传文件绝对路径</param>
        /// <param name="source_file_path">资源文件绝对路径（本题无资源文件）</param>
        /// <param name="answer_file_path">正确答案文件绝对路径</param>
        /// <returns>检查结果信息</returns>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The submission is opened first. If that fails, no point is scored and no close is
            // attempted here, and the report carries only what Common.Open placed in openDocErrors
            // plus Count 0, Score 0 and Style.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {
                // The answer is opened only after the submission has opened. If it fails, the
                // submission is still closed at the end of the outer block and data stays empty.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {

                    // Each scoring point has its own try/catch. An exception from the checker, the
                    // delegate or ScorePoint adds one message starting with 评分点 and the point
                    // number to wrongInfo, skips that point's data entry and score, and lets the
                    // next point run.
                    try
                    {
                        // Five paragraph fragments, each paired with 1 and written in traditional
                        // characters, are given to the checker with MatchMode.Text. Only the
                        // eastAsia language attribute is requested, so the wording of the text
                        // itself is not what this point compares.
                        JObject values = new JObject
                        {
                            {"第31屆奧林匹克運動會在裡約閉幕", 1 },
                            {"本報綜合新華社電", 1 },
                            {"中國傳統優勢項目仍然是中國代表團爭金奪牌的主力軍", 1 },
                            {"中國代表團在基礎大項田徑", 1 },
                            {"中國選手貢獻5項", 1 },
                        };
                        // Both documents go by ref to the same checker with Mode.EQUAL. The
                        // ScorePoint constructor receives the checker's output together with the
                        // point number "1.1".
                        ScorePoint sp1_1 = new ScorePoint
                                    ("1.1",
                                    CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, values, new List<string> { "lang_eastAsia" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        // The points share one sequence: description, solution, total score,
                        // marking mode and wrong-info template are set first. After that,
                        // getResult goes into data, getUserScore into totalScore and each
                        // getWrongInfo string into wrongInfo.
                        sp1_1.setDescription("所有繁体字应转换为简体字");
                        sp1_1.setSolution("");
                        // 0.5 of the 25 that the totals below add up to.
                        sp1_1.setTotalScore(0.5);
                        sp1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_1.setWrongInfoTemplet("当前未将所有繁体字转换为简体字");
                        // data.Add runs before totalScore is updated. If getResult throws, this
                        // point changes neither data nor totalScore, and only the catch message is
                        // recorded.
                        data.Add(sp1_1.getResult());
                        totalScore += sp1_1.getUserScore();
                        // Strings are copied one at a time, so wrongInfo stays one flat array
                        // instead of holding a nested array per point.
                        foreach (string info in sp1_1.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.1异常!(" + e.Message + ")"); }

                    try
                    {

                        // The delegate takes one document and writes the properties to compare
                        // into values. Here it stores a single number: how often the target word
                        // appears in the body.
                        ScorePoint sp1_2 = new ScorePoint
                                    ("1.2",
                                    CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                     delegate (ref WordprocessingDocument doc, ref JObject values)
                                     {
                                         // Only the main document body is searched. Headers,
                                         // footers and footnotes live in other parts and add
                                         // nothing to the count.
                                         Body body = doc.MainDocumentPart.Document.Body;
                                         // Runs are kept only when their own InnerText contains
                                         // the word. An occurrence split across two runs is
                                         // therefore not counted, and runs without it are skipped
                                         // before the regex is built.
                                         var paragraphs = body.Descendants<Run>().Where(c => c.InnerText.Contains("奥运会"));
                                         int count = 0;
                                         foreach (Run paragraph in paragraphs)
                                         {
                                             // Matches counts non-overlapping occurrences within
                                             // one run's text. For example, runs holding the word
                                             // once and twice give count 1 + 2 = 3.
                                             Regex reg = new Regex("奥运会");
                                             count += reg.Matches(paragraph.InnerText).Count;
                                         }
                                         // Written once, after the loop, so a body without the
                                         // word stores 0 instead of leaving the key out.
                                         values.Add("奥运会", count);
                                     }, CheckPrs.Mode.EQUAL
                                     ));

                        sp1_2.setDescription("所有“奥林匹克运动会”应替换为“奥运会”");
                        sp1_2.setSolution("同上。");
                        sp1_2.setTotalScore(0.5);
                        sp1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_2.setWrongInfoTemplet("当前未将所有“奥林匹克运动会”替换为“奥运会”");
                        data.Add(sp1_2.getResult());
                        totalScore += sp1_2.getUserScore();
                        foreach (string info in sp1_2.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.2异常!(" + e.Message + ")"); }

                    try
                    {

                        // The title is matched by its simplified text with 奥运会. That text appears
                        // only after the character conversion of 1.1 and the replacement of 1.2,
                        // so a title left in its old form does not match here.
                        JObject kwds1_3 = new JObject
                        {
                          {"第31届奥运会在里约闭幕", 1}
                        };

                        // Compares only sz_val, the run font size of the title. Splitting size,
                        // font, bold and alignment into 1.3–1.6 lets each earn its 0.5
                        // independently.
                        ScorePoint sp1_3 = new ScorePoint
                                    ("1.3",
                                     CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, kwds1_3, new List<string> { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL)
                                    );

                        sp1_3.setDescription("标题段文字（“第31届奥运会在里约闭幕”）应为二号");
                        sp1_3.setSolution("");
                        sp1_3.setTotalScore(0.5);
                        sp1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_3.setWrongInfoTemplet("当前标题段文字（“第31届奥运会在里约闭幕”）字号设置错误");
                        data.Add(sp1_3.getResult());
                        totalScore += sp1_3.getUserScore();

                        foreach (string info in sp1_3.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.3异常!(" + e.Message + ")"); }

                    try
                    {
                        JObject kwds1_4 = new JObject
                        {
                          {"第31届奥运会在里约闭幕", 1}
                        };


                        // Compares the eastAsia font name of the title's runs, the font that
                        // applies to Chinese characters.
                        ScorePoint sp1_4 = new ScorePoint
                                    ("1.4",
                                     CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, kwds1_4, new List<string> { "rFonts_eastAsia" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL)
                                    );

                        sp1_4.setDescription("标题段文字应为微软雅黑");
                        sp1_4.setSolution("");
                        sp1_4.setTotalScore(0.5);
                        sp1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_4.setWrongInfoTemplet("当前标题段文字字体设置错误");
                        data.Add(sp1_4.getResult());
                        totalScore += sp1_4.getUserScore();

                        foreach (string info in sp1_4.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.4异常!(" + e.Message + ")"); }

                    try
                    {
                        JObject kwds1_5 = new JObject
                        {
                          {"第31届奥运会在里约闭幕", 1}
                        };

                        // Compares the bold property "b" of the title. A title bolded in one
                        // document but not the other fails only this point.
                        ScorePoint sp1_5 = new ScorePoint
                                    ("1.5",
                                     CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, kwds1_5, new List<string> { "b" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL)
                                    );

                        sp1_5.setDescription("标题段文字应加粗");
                        sp1_5.setSolution("");
                        sp1_5.setTotalScore(0.5);
                        sp1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_5.setWrongInfoTemplet("当前标题段文字未加粗");
                        data.Add(sp1_5.getResult());
                        totalScore += sp1_5.getUserScore();

                        foreach (string info in sp1_5.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.5异常!(" + e.Message + ")"); }


                    try
                    {

                        JObject kwds1_6 = new JObject
                        {
                          {"第31届奥运会在里约闭幕", 1}
                        };

                        // Compares the paragraph justification jc_val of the title, which carries
                        // the centring.
                        ScorePoint sp1_6 = new ScorePoint
                                    ("1.6",
                                     CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, kwds1_6, new List<string> { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL)
                                    );

                        sp1_6.setDescription("标题段文字应居中");
                        sp1_6.setSolution("");
                        sp1_6.setTotalScore(0.5);
                        sp1_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_6.setWrongInfoTemplet("当前标题段文字未居中");
                        data.Add(sp1_6.getResult());
                        totalScore += sp1_6.getUserScore();

                        foreach (string info in sp1_6.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e)
                    { wrongInfo.Add("评分点1.6异常!(" + e.Message + ")"); }


                    try
                    {

                        // The delegate finds the title's outline settings either on the run itself
                        // or in the paragraph style. It records the same three attribute keys
                        // whichever source they come from.
                        ScorePoint sp1_7 = new ScorePoint
                                    ("1.7",
                                     CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                      delegate (ref WordprocessingDocument doc, ref JObject values)
                                      {
                                          // If the title is not found, the delegate returns with
                                          // values untouched, so that document contributes no
                                          // properties.
                                          Paragraph para = Common.GetParagraph(ref doc, "第31届奥运会在里约闭幕", 1, Common.MatchMode.Text);
                                          if (para == null)
                                          {
                                              return;
                                          }
                                          // The first run with non-empty text stands for the whole
                                          // title. Later runs are not examined, even when their
                                          // outline differs.
                                          Run firstRun = para.Elements<Run>().Where(r => r.InnerText.Length > 0).FirstOrDefault();
                                          if (firstRun != null)
                                          {
                                              // A w14 text outline placed directly on the run
                                              // takes precedence. Its width, cap and compound
                                              // attributes are read, and the method returns
                                              // without looking at the style.
                                              if (firstRun.Descendants<W14.TextOutlineEffect>().Any())
                                              {
                                                  Common.GetChildAttributes(firstRun.Descendants<W14.TextOutlineEffect>().FirstOrDefault(),
                                                      new List<string> { "textOutline_w", "textOutline_cap", "textOutline_cmpd" }, ref values);
                                                  return;
                                              }
                                              // Without direct formatting, the outline may come
                                              // from the paragraph style. The style name is
                                              // therefore read first, through the same
                                              // fragment-keyed lookup used by the other title
                                              // points.
                                              JObject kwds1_7 = new JObject
                                              {
                                                  {"第31届奥运会在里约闭幕", 1}
                                              };

                                              // The result is keyed by the fragment and then by
                                              // property name, which is why the next line indexes
                                              // it twice to reach name_val.
                                              JObject paragraphProperty = GetPrs.GetParagraphsStyleProperties(ref doc, kwds1_7, new List<string> { "name_val" }, Common.MatchMode.Text);
                                              // When no style name is recorded, there is no style
                                              // to inspect and values stays empty.
                                              if (paragraphProperty["第31届奥运会在里约闭幕"]["name_val"] != null)
                                              {
                                                  Style style = Common.GetStyleByName(ref doc, paragraphProperty["第31届奥运会在里约闭幕"]["name_val"].ToString());
                                                  // At style level the outline is searched among
                                                  // OpenXmlUnknownElement descendants by local name
                                                  // "textOutline". This differs from the typed
                                                  // W14.TextOutlineEffect search used on the run.
                                                  if (style != null && style.Descendants<OpenXmlUnknownElement>().Any())
                                                  {
                                                      OpenXmlUnknownElement textOutline = style.Descendants<OpenXmlUnknownElement>()
                                                          .Where(c => c.LocalName == "textOutline")
                                                          .FirstOrDefault();
                                                      if (textOutline != null)
                                                      {
                                                          // The same three keys as in the run branch, so the
                                                          // submission and the answer are compared on equal
                                                          // terms whichever place holds the outline.
                                                          Common.GetChildAttributes(textOutline,
                                                              new List<string> { "textOutline_w", "textOutline_cap", "textOutline_cmpd" }, ref values);
                                                      }
                                                  }
                                              }
                                          }
                                      }, CheckPrs.Mode.EQUAL
                                     ));

                        sp1_7.setDescription("标题段文本效果应为“填充-红色，着色2，轮廓-着色2”");
                        sp1_7.setSolution("");
                        sp1_7.setTotalScore(0.5);
                        sp1_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_7.setWrongInfoTemplet("当前标题的文本效果未设置正确");
                        data.Add(sp1_7.getResult());
                        totalScore += sp1_7.getUserScore();
                        foreach (string info in sp1_7.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.7异常!(" + e.Message + ")"); }




                    try
                    {

                        JObject kwds1_8 = new JObject
                        {
                          {"第31届奥运会在里约闭幕", 1}
                        };


                        // Six attributes of the run shadow are requested together: blur radius,
                        // distance, direction, the two scale factors and alignment. A difference
                        // in any one of them affects this point as a whole under the
                        // all-properties marking mode.
                        ScorePoint sp1_8 = new ScorePoint
                                    ("1.8",
                                     CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "第31届奥运会在里约闭幕", 1,
                                     new List<string> { "rPr_shadow_blurRad", "rPr_shadow_dist", "rPr_shadow_dir", "rPr_shadow_sx", "rPr_shadow_sy", "rPr_shadow_algn" },
                                     Common.MatchMode.Text, CheckPrs.Mode.EQUAL)
                                    );

                        // This point sets description, total, marking mode and template through
                        // property assignments instead of the set-methods used by most other
                        // points.
                        sp1_8.Description = "标题段文本阴影效果应为“外部/向下偏移”";
                        sp1_8.TotalScore = 0.5;
                        sp1_8.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp1_8.WrongInfoTemplate = "当前标题段阴影效果设置错误";
                        data.Add(sp1_8.getResult());
                        totalScore += sp1_8.getUserScore();

                        foreach (string info in sp1_8.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.8异常!(" + e.Message + ")"); }

                    try
                    {
                        JObject kwds1_9 = new JObject
                        {
                          {"第31届奥运会在里约闭幕", 1}
                        };


                        // Compares the shadow colour as an explicit sRGB value.
                        ScorePoint sp1_9 = new ScorePoint
                                    ("1.9",
                                     CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "第31届奥运会在里约闭幕", 1,
                                     new List<string> { "rPr_shadow_srgbClr_val" },
                                     Common.MatchMode.Text, CheckPrs.Mode.EQUAL)
                                    );

                        sp1_9.Description = "标题段文本阴影颜色应为“浅蓝（标准色）”";
                        sp1_9.TotalScore = 0.5;
                        sp1_9.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp1_9.WrongInfoTemplate = "当前标题段阴影颜色设置错误";
                        data.Add(sp1_9.getResult());
                        totalScore += sp1_9.getUserScore();

                        foreach (string info in sp1_9.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.9异常!(" + e.Message + ")"); }


                    try
                    {


                        // spacing_val is character spacing, which OOXML measures in twentieths of
                        // a point. Expanded by 2 pt, it is stored as 40.
                        ScorePoint sp1_10 = new ScorePoint
                                    ("1.10",
                                     CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "第31届奥运会在里约闭幕", 1,
                                     new List<string> { "spacing_val" },
                                     Common.MatchMode.Text, CheckPrs.Mode.EQUAL)
                                    );

                        sp1_10.Description = "标题段文字间距应加宽2磅";
                        sp1_10.TotalScore = 0.5;
                        sp1_10.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp1_10.WrongInfoTemplate = "当前标题段文字间距未加宽2磅";
                        data.Add(sp1_10.getResult());
                        totalScore += sp1_10.getUserScore();

                        foreach (string info in sp1_10.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.10异常!(" + e.Message + ")"); }


                    try
                    {

                        // Four fragments, one per body paragraph. The first one omits the leading
                        // 本, which 2.5 looks up as a paragraph of its own, so this fragment still
                        // matches the rest of the first paragraph after the drop cap.
                        JObject kwds2_1 = new JObject
                        {
                          {"报综合新华社电", 1},
                           {"210个小项的比赛", 1},
                           {"又一次得以完美体现", 1},
                           {"女20公里竞走", 1}
                        };


                        // Compares run font size only. In OOXML, sz counts half-points, so 小四 (12
                        // pt) is stored as 24.
                        ScorePoint sp2_1 = new ScorePoint
                                    ("2.1",
                                     CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, kwds2_1, new List<string> { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL)
                                    );

                        sp2_1.setDescription("正文各段文字（“本报……奥运会纪录。”）应为小四号");
                        sp2_1.setSolution("");
                        sp2_1.setTotalScore(0.5);
                        sp2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_1.setWrongInfoTemplet("当前正文段落的字号设置错误");
                        data.Add(sp2_1.getResult());
                        totalScore += sp2_1.getUserScore();

                        foreach (string info in sp2_1.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.1异常!(" + e.Message + ")"); }


                    try
                    {

                        JObject kwds2_2 = new JObject
                        {
                          {"报综合新华社电", 1},
                           {"210个小项的比赛", 1},
                           {"又一次得以完美体现", 1},
                           {"女20公里竞走", 1}
                        };


                        // Compares the eastAsia font name of the body paragraphs.
                        ScorePoint sp2_2 = new ScorePoint
                                    ("2.2",
                                     CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, kwds2_2, new List<string> { "rFonts_eastAsia" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL)
                                    );

                        sp2_2.setDescription("正文各段文字应为宋体");
                        sp2_2.setSolution("");
                        sp2_2.setTotalScore(0.5);
                        sp2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_2.setWrongInfoTemplet("当前正文段落的字体设置错误");
                        data.Add(sp2_2.getResult());
                        totalScore += sp2_2.getUserScore();

                        foreach (string info in sp2_2.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.2异常!(" + e.Message + ")"); }

                    try
                    {

                        JObject kwds2_3 = new JObject
                        {
                          {"报综合新华社电", 1},
                           {"210个小项的比赛", 1},
                           {"又一次得以完美体现", 1},
                           {"女20公里竞走", 1}
                        };


                        // spacing_line is in 240ths of a line under automatic line spacing, so
                        // 1.25 lines is stored as 1.25 × 240 = 300.
                        ScorePoint sp2_3 = new ScorePoint
                                    ("2.3",
                                     CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, kwds2_3, new List<string> { "spacing_line" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL)
                                    );

                        sp2_3.setDescription("正文各段应为1.25倍行距");
                        sp2_3.setSolution("");
                        sp2_3.setTotalScore(0.5);
                        sp2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_3.setWrongInfoTemplet("当前正文段落的行距设置错误");
                        data.Add(sp2_3.getResult());
                        totalScore += sp2_3.getUserScore();

                        foreach (string info in sp2_3.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.3异常!(" + e.Message + ")"); }

                    try
                    {

                        JObject kwds2_4 = new JObject
                        {
                          {"报综合新华社电", 1},
                           {"210个小项的比赛", 1},
                           {"又一次得以完美体现", 1},
                           {"女20公里竞走", 1}
                        };


                        // spacing_beforeLines is in hundredths of a line, so 0.5 line before is
                        // stored as 50.
                        ScorePoint sp2_4 = new ScorePoint
                                    ("2.4",
                                     CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, kwds2_4, new List<string> { "spacing_beforeLines" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL)
                                    );

                        sp2_4.setDescription("正文各段段前间距应为0.5行");
                        sp2_4.setSolution("");
                        sp2_4.setTotalScore(0.5);
                        sp2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_4.setWrongInfoTemplet("当前正文段落的段前间距设置错误");
                        data.Add(sp2_4.getResult());
                        totalScore += sp2_4.getUserScore();

                        foreach (string info in sp2_4.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.4异常!(" + e.Message + ")"); }


                    try
                    {
                        // The drop cap is judged on the paragraph whose text is 本. Its frame must
                        // give both the number of lines (2 here) and the dropCap type, and both
                        // are compared together.
                        ScorePoint sp2_5 = new ScorePoint
                                    ("2.5",
                                     CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "本", 1,
                                     new List<string> { "framePr_lines", "framePr_dropCap" },
                                     Common.MatchMode.Text, CheckPrs.Mode.EQUAL)
                                    );

                        sp2_5.setDescription("正文第一段（“本报……下一站东京。”）应首字下沉2行");
                        sp2_5.setSolution("");
                        sp2_5.setTotalScore(0.5);
                        sp2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_5.setWrongInfoTemplet("当前正文第一段未设置首字下沉2行");
                        data.Add(sp2_5.getResult());
                        totalScore += sp2_5.getUserScore();

                        foreach (string info in sp2_5.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.5异常" + e.Message); }

                    try
                    {

                        // framePr_hSpace is the gap between the dropped letter and the text, in
                        // twentieths of a point. 0.2 cm works out to 0.2 / 2.54 × 1440 ≈ 113.
                        ScorePoint sp2_6 = new ScorePoint
                                    ("2.6",
                                     CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "本", 1,
                                     new List<string> { "framePr_hSpace" },
                                     Common.MatchMode.Text, CheckPrs.Mode.EQUAL)
                                    );

                        sp2_6.setDescription("正文第一段首字下沉应距正文0.2厘米");
                        sp2_6.setSolution("");
                        sp2_6.setTotalScore(0.5);
                        sp2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_6.setWrongInfoTemplet("当前正文第一段未设置首字下沉或未距正文0.2厘米");
                        data.Add(sp2_6.getResult());
                        totalScore += sp2_6.getUserScore();

                        foreach (string info in sp2_6.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.6异常" + e.Message); }

                    try
                    {
                        // The fragments pick the remaining body paragraphs. The second one is
                        // paired with -1 instead of 1, and that number is passed to the checker
                        // unchanged.
                        JObject kwds2_7 = new JObject
                        {
                          {"本届", 1 },
                          {"本届奥运会共打破", -1 },
                          {"“女排精神”", 1 },
                        };

                        // ind_firstLineChars counts hundredths of a character, so a first-line
                        // indent of 2 characters is stored as 200.
                        ScorePoint sp2_7 = new ScorePoint
                                    ("2.7",
                                     CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, kwds2_7, new List<string> { "ind_firstLineChars" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL)
                                    );

                        sp2_7.setDescription("正文其余段落（“本届奥运会……奥运会纪录。”）应为首行缩进2字符");
                        sp2_7.setSolution("");
                        sp2_7.setTotalScore(0.5);
                        sp2_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_7.setWrongInfoTemplet("当前正文其余段落的“首行缩进”设置错误");
                        data.Add(sp2_7.getResult());
                        totalScore += sp2_7.getUserScore();

                        foreach (string info in sp2_7.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.7异常" + e.Message); }


                    try
                    {
                        // The delegate records the target of the hyperlink on the word in the
                        // paragraph that contains it. Settings for this point are given in an
                        // object initializer.
                        ScorePoint sp2_8 = new ScorePoint
                                    ("2.8",
                                     CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                     delegate (ref WordprocessingDocument doc, ref JObject values)
                                     {
                                         // MyOpenXmlElement wraps the paragraph so that a missing
                                         // paragraph can be tested with isNull, and children and
                                         // attributes can be read by tag name.
                                         Word.Utils.MyOpenXmlElement para = new Word.Utils.MyOpenXmlElement(Common.GetParagraph(ref doc, "里约热内卢", 1, Common.MatchMode.Text));

                                         // Any of four conditions leaves values empty: no
                                         // paragraph, no hyperlink child, a first hyperlink whose
                                         // history attribute is not "1", or link text other than
                                         // the word itself. Because || stops at the first true
                                         // test, the Element calls run only once a hyperlink is
                                         // known to exist.
                                         if (para.isNull() ||
                                              !para.HasElement("hyperlink") ||
                                              para.Element("hyperlink", 1).Value("history") != "1" || para.Element("hyperlink", 1).InnerText != "里约热内卢")
                                         {
                                             return;
                                         }
                                         // The hyperlink element carries only a relationship id.
                                         // The address is stored in the main part's hyperlink
                                         // relationships, so it is looked up there by matching Id.
                                         string rId = para.Element("hyperlink", 1).Value("id");
                                         HyperlinkRelationship hyper = doc.MainDocumentPart.HyperlinkRelationships
                                            .Where(h => h.Id == rId)
                                            .FirstOrDefault();
                                         // The address is stored as the URI's string form, so the
                                         // comparison is textual. Setting it through the indexer
                                         // does not throw when the key already exists.
                                         values["hyperlink"] = hyper.Uri.ToString();
                                     },
                                         CheckPrs.Mode.EQUAL)
                                    )
                        { Description = "正文第一段（“本报……东京。”）第三行的“里约热内卢”一词应添加超链接“https://baike.baidu.com/item/里约热内卢”", TotalScore = 0.5, MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY, WrongInfoTemplate = "当前超链接设置错误" };

                        data.Add(sp2_8.getResult());
                        totalScore += sp2_8.getUserScore();

                        foreach (string info in sp2_8.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.8异常!(" + e.Message + ")"); }

                    try
                    {

                        // Compares page width and height, which are in twentieths of a point. 20
                        // cm works out to about 11339 and 27.8 cm to about 15761 in that unit.
                        ScorePoint sp3_1 = new ScorePoint
                                    ("3.1",
                                     CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgSz_w", "pgSz_h" }, CheckPrs.Mode.EQUAL)
                                    );
                        sp3_1.setDescription("纸张大小应为“20厘米×27.8厘米”并应用于“整篇文档”");
                        sp3_1.setSolution("");
                        sp3_1.setTotalScore(0.5);
                        sp3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_1.setWrongInfoTemplet("当前页面纸张大小设置错误");
                        data.Add(sp3_1.getResult());
                        totalScore += sp3_1.getUserScore();
                        foreach (string info in sp3_1.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.1异常" + e.Message); }

                    try
                    {
                        // Assigning values replaces the object instead of filling it. The ref
                        // parameter is what lets the delegate hand back the section properties
                        // found from the paragraph containing the quoted text.
                        ScorePoint sp3_2 = new ScorePoint
                                  ("3.2",
                                   CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                    delegate (ref WordprocessingDocument doc, ref JObject values)
                                    {
                                        // Column count and equal-width flag are read together, so
                                        // two unequal columns fail just as one column does.
                                        values = GetPrs.GetSectionProperties(ref doc, "“女排精神”", 1, new List<string>() { "cols_num", "cols_equalWidth" }, Common.MatchMode.Text);
                                    }, CheckPrs.Mode.EQUAL
                                   ));
                        sp3_2.setDescription("正文第三段（“女排精神”……游泳收获1金。）应分为等宽两栏");
                        sp3_2.setSolution("");
                        sp3_2.setTotalScore(0.5);
                        sp3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_2.setWrongInfoTemplet("当前正文第三段未分为等宽两栏");
                        data.Add(sp3_2.getResult());
                        totalScore += sp3_2.getUserScore();

                        foreach (string info in sp3_2.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.2异常!(" + e.Message + ")"); }

                    try
                    {
                        ScorePoint sp3_3 = new ScorePoint
                                  ("3.3",
                                   CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                    delegate (ref WordprocessingDocument doc, ref JObject values)
                                    {
                                        // cols_space is the space between columns in twentieths of
                                        // a point. It is compared on its own, so column count does
                                        // not affect this point.
                                        values = GetPrs.GetSectionProperties(ref doc, "“女排精神”", 1, new List<string>() { "cols_space" }, Common.MatchMode.Text);
                                    }, CheckPrs.Mode.EQUAL
                                   ));
                        sp3_3.setDescription("正文第三段栏宽应为18字符");
                        sp3_3.setSolution("");
                        sp3_3.setTotalScore(0.5);
                        sp3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_3.setWrongInfoTemplet("当前正文第三段栏宽设置错误");
                        data.Add(sp3_3.getResult());
                        totalScore += sp3_3.getUserScore();

                        foreach (string info in sp3_3.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.3异常!(" + e.Message + ")"); }

                    try
                    {
                        ScorePoint sp3_4 = new ScorePoint
                                  ("3.4",
                                   CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                    delegate (ref WordprocessingDocument doc, ref JObject values)
                                    {
                                        // Compares only the separator flag of the same section's
                                        // columns.
                                        values = GetPrs.GetSectionProperties(ref doc, "“女排精神”", 1, new List<string>() { "cols_sep" }, Common.MatchMode.Text);
                                    }, CheckPrs.Mode.EQUAL
                                   ));
                        sp3_4.setDescription("正文第三段栏间应添加分隔线");
                        sp3_4.setSolution("");
                        sp3_4.setTotalScore(0.5);
                        sp3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_4.setWrongInfoTemplet("当前正文第三段未添加分隔线");
                        data.Add(sp3_4.getResult());
                        totalScore += sp3_4.getUserScore();

                        foreach (string info in sp3_4.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.4异常!(" + e.Message + ")"); }

                    try
                    {
                        ScorePoint sp3_5 = new ScorePoint
                                   ("3.5",
                                    CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                     delegate (ref WordprocessingDocument doc, ref JObject values)
                                     {
                                         // 利用文档部件
                                         Footer footer = Common.GetFooter(ref doc, -1, "default");
                                         // Without a default footer values stays empty, so a
                                         // submission with no footer does not produce the
                                         // page-number shape properties.
                                         if (footer == null)
                                         {
                                             return;
                                         }
                                         // Only the first block-level content control directly
                                         // under the footer is examined. A control nested inside a
                                         // paragraph, or one that follows another control, is not
                                         // seen.
                                         SdtBlock sdt = footer
                                                    .Elements<SdtBlock>()
                                                    .FirstOrDefault();

                                         if (sdt != null && sdt.Descendants<DocPartGallery>().Any())
                                         {
                                             // The control must come from the page-number gallery,
                                             // matched by this exact string. Only the first
                                             // DocPartGallery inside the control is compared.
                                             if (sdt.Descendants<DocPartGallery>().First().Val == "Page Numbers (Bottom of Page)")
                                             {
                                                 Drawing f = sdt.Descendants<Drawing>().FirstOrDefault();
                                                 // The drawing must contain a PAGE field in its text,
                                                 // which ties the shape to the page number. Its first
                                                 // child then supplies the extent (cx, cy, in EMU,
                                                 // with 360000 per cm) and the preset geometry name
                                                 // of the shape.
                                                 if (f != null && f.InnerText.Contains("PAGE"))
                                                 {
                                                     Common.GetChildAttributes(f.FirstChild, new List<string>() {
                                                    "extent_cx",
                                                    "extent_cy",
                                                    "graphic_graphicData_wsp_spPr_prstGeom_prst"
                                                }, ref values);
                                                 }
                                             }
                                         }
                                     }, CheckPrs.Mode.EQUAL
                                    ));

                        sp3_5.setDescription("页脚应插入“带状物”样式页码");
                        sp3_5.setSolution("");
                        // Part 3 page points are worth 0.6 each; 3.5 to 3.9 add up to 5 × 0.6 = 3.
                        sp3_5.setTotalScore(0.6);
                        sp3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_5.setWrongInfoTemplet("当前未在页面底端插入“带状物”样式的页码");
                        data.Add(sp3_5.getResult());
                        totalScore += sp3_5.getUserScore();

                        foreach (string info in sp3_5.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.5异常!(" + e.Message + ")"); }

                    try
                    {
                        // Compares only the page-number format of section 1. 3.7 compares this
                        // format again together with the start value, so a wrong format costs both
                        // points.
                        ScorePoint sp3_6 = new ScorePoint
                                  ("3.6",
                                   CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1,
                                     new List<string>() { "pgNumType_fmt" }, CheckPrs.Mode.EQUAL
                                   ));
                        sp3_6.setDescription("页脚页码编号格式应为“-1-,-2-,-3-,……”");
                        sp3_6.setSolution("");
                        sp3_6.setTotalScore(0.6);
                        sp3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_6.setWrongInfoTemplet("当前页码格式设置错误");
                        data.Add(sp3_6.getResult());
                        totalScore += sp3_6.getUserScore();

                        foreach (string info in sp3_6.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.6异常" + e.Message); }

                    try
                    {
                        // Start number and format are compared together. A start of 3 with the
                        // wrong format still fails this point.
                        ScorePoint sp3_7 = new ScorePoint
                                  ("3.7",
                                   CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1,
                                     new List<string>() { "pgNumType_start", "pgNumType_fmt" }, CheckPrs.Mode.EQUAL
                                   ));
                        sp3_7.setDescription("页脚页码起始页码为“-3-”");
                        sp3_7.setSolution("");
                        sp3_7.setTotalScore(0.6);
                        sp3_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // This template carries a {key} placeholder, unlike the fixed messages of
                        // most points, and is passed to ScorePoint as written.
                        sp3_7.setWrongInfoTemplet("当前{key}设置错误");
                        data.Add(sp3_7.getResult());
                        totalScore += sp3_7.getUserScore();

                        foreach (string info in sp3_7.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.7异常" + e.Message); }

                    try
                    {

                        ScorePoint sp3_8 = new ScorePoint
                                  ("3.8",
                                   CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                    delegate (ref WordprocessingDocument doc, ref JObject values)
                                    {
                                        // Without a default header, values stays empty and no
                                        // "sdt" key is written.
                                        Header header = Common.GetHeader(ref doc, -1, "default");
                                        if (header == null)
                                        {
                                            return;
                                        }
                                        // Descendants reaches content controls nested in
                                        // paragraphs or tables of the header, not only top-level
                                        // ones. Each alias is cast to StringType to read its Val.
                                        SdtAlias sdt = header.Descendants<SdtAlias>()
                                                    .Where(s => ((StringType)s).Val.Equals("作者"))
                                                    .FirstOrDefault();
                                        // Written as true or false, so any document with a default
                                        // header always gets the key. Presence of a control with
                                        // this alias is all that is compared, not its content.
                                        values.Add("sdt", sdt != null);
                                    }, CheckPrs.Mode.EQUAL
                                   ));

                        sp3_8.setDescription("页眉应利用“文档部件”在页眉内容“[在此键入]”处插入文档作者");
                        sp3_8.setSolution("");
                        sp3_8.setTotalScore(0.6);
                        sp3_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_8.setWrongInfoTemplet("当前页眉内容设置错误");
                        data.Add(sp3_8.getResult());
                        totalScore += sp3_8.getUserScore();

                        foreach (string info in sp3_8.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.8异常!(" + e.Message + ")"); }

                    try
                    {
                        // Compares the background fill's title and type. The texture chosen and
                        // the fill kind must both match.
                        ScorePoint sp3_9 = new ScorePoint
                                  ("3.9",
                                   CheckPrs.CheckDocumentBackgroundProperties(ref user_doc, ref answer_doc,
                                     new List<string> { "background_fill_title", "background_fill_type" }, CheckPrs.Mode.EQUAL
                                   ))
                        { Description = "页面颜色的填充效果应为“纹理/羊皮纸”", TotalScore = 0.6, MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY, WrongInfoTemplate = "当前页面颜色设置错误" };

                        data.Add(sp3_9.getResult());
                        totalScore += sp3_9.getUserScore();

                        foreach (string info in sp3_9.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.9异常!(" + e.Message + ")"); }

                    try
                    {
                        // The three watermark points 3.10–3.12 all read the default header passed
                        // as section 1. This one compares the watermark text string.
                        ScorePoint sp3_10 = new ScorePoint
                                   ("3.10",
                                    CheckPrs.CheckHeaderOrFooterProperties(ref user_doc, ref answer_doc, 1, "default",
                                      new List<string> { "textpath_string" }, CheckPrs.Mode.EQUAL
                                    ))
                        { Description = "文字型水印内容为“奥运会”", TotalScore = 0.5, MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY, WrongInfoTemplate = "当前未添加文字水印“奥运会”" };

                        data.Add(sp3_10.getResult());
                        totalScore += sp3_10.getUserScore();

                        foreach (string info in sp3_10.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.10异常!(" + e.Message + ")"); }

                    try
                    {
                        // Compares the watermark shape's fill colour.
                        ScorePoint sp3_11 = new ScorePoint
                                  ("3.11",
                                   CheckPrs.CheckHeaderOrFooterProperties(ref user_doc, ref answer_doc, 1, "default",
                                     new List<string> { "shape_fillcolor" }, CheckPrs.Mode.EQUAL
                                   ))
                        { Description = "水印颜色应为“红色（标准色）”", TotalScore = 0.5, MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY, WrongInfoTemplate = "当前文字水印字体颜色未设置为标准红色" };

                        data.Add(sp3_11.getResult());
                        totalScore += sp3_11.getUserScore();

                        foreach (string info in sp3_11.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.11异常!(" + e.Message + ")"); }

                    try
                    {
                        // Compares the watermark text's font family.
                        ScorePoint sp3_12 = new ScorePoint
                                   ("3.12",
                                    CheckPrs.CheckHeaderOrFooterProperties(ref user_doc, ref answer_doc, 1, "default",
                                      new List<string> { "textpath_font-family" }, CheckPrs.Mode.EQUAL
                                    ))
                        { Description = "水印字体应为“微软雅黑”", TotalScore = 0.5, MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY, WrongInfoTemplate = "当前文字水印字体未设置为“微软雅黑”" };

                        data.Add(sp3_12.getResult());
                        totalScore += sp3_12.getUserScore();

                        foreach (string info in sp3_12.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.12异常!(" + e.Message + ")"); }

                    try
                    {
                        // Settings for the table points follow the shared sequence after
                        // construction.
                        ScorePoint sp4_1 = new ScorePoint
                                   ("4.1",
                                    CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                     delegate (ref WordprocessingDocument doc, ref JObject values)
                                     {
                                         // values is replaced by the row and column counts of
                                         // table 1. The trailing true is passed on to
                                         // GetTableProperties unchanged, as it is in the other
                                         // table calls.
                                         values = GetPrs.GetTableProperties(ref doc, 1,
                                              new List<string>() { "row_count", "column_count" }, true);
                                         if (values["column_count"] != null)
                                         {
                                             // With either count matching, column_count becomes
                                             // the boolean true while row_count keeps its text.
                                             // For example, a 6-row, 5-column table gives
                                             // column_count true and row_count "6", and a 7-row,
                                             // 5-column table also gives column_count true but
                                             // row_count "7".
                                             if (values["column_count"].ToString() == "5" || values["row_count"].ToString() == "6")
                                             {
                                                 values["column_count"] = true;
                                             }
                                         }
                                     }, CheckPrs.Mode.EQUAL
                                    ));
                        sp4_1.setDescription("文中最后6行文字应转换成一个6行5列的表格");
                        sp4_1.setSolution("");
                        sp4_1.setTotalScore(0.5);
                        sp4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_1.setWrongInfoTemplet("当前未将文中最后6行文字转换为6行5列的表格");
                        data.Add(sp4_1.getResult());
                        totalScore += sp4_1.getUserScore();

                        foreach (string info in sp4_1.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点4.1异常!(" + e.Message + ")"); }

                    try
                    {
                        ScorePoint sp4_2 = new ScorePoint
                                   ("4.2",
                                    CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                     delegate (ref WordprocessingDocument doc, ref JObject values)
                                     {
                                         // The counts are recorded again here, so a table that
                                         // still has 5 columns differs from one that gained the
                                         // extra column.
                                         values = GetPrs.GetTableProperties(ref doc, 1,
                                         new List<string>() { "row_count", "column_count" }, true);
                                         // A cell in the given range whose text contains 铜牌 sets
                                         // place to true, and the loop stops at the first such
                                         // cell. When none matches, place is absent.
                                         foreach (var item in GetPrs.GetTableCellText(ref doc, 1, 1, 5, 1, 5))
                                         {
                                             if (item.Value.ToString().Contains("铜牌"))
                                             {
                                                 values["place"] = true;
                                                 break;
                                             }
                                         }

                                     }, CheckPrs.Mode.EQUAL
                                    ));
                        sp4_2.setDescription("表格右侧应添加1列");
                        sp4_2.setSolution("");
                        sp4_2.setTotalScore(0.5);
                        sp4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_2.setWrongInfoTemplet("当前未在表格右侧添加1列");
                        data.Add(sp4_2.getResult());
                        totalScore += sp4_2.getUserScore();

                        foreach (string info in sp4_2.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点4.2异常!(" + e.Message + ")"); }

                    try
                    {
                        // Compares cell text over the range given by these arguments of table 1,
                        // which covers the new column's heading cell.
                        ScorePoint sp4_3 = new ScorePoint
                                  ("4.3",
                                    CheckPrs.CheckTableCellText(ref user_doc, ref answer_doc, 1, 1, 6, 1, 6)
                                 )
                        { Description = "表格最右列的列标题单元格中应输入“奖牌”", TotalScore = 0.5, MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY, WrongInfoTemplate = "当前表格新增最右列未输入“奖牌”" };

                        data.Add(sp4_3.getResult());
                        totalScore += sp4_3.getUserScore();
                        foreach (string info in sp4_3.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点4.3异常!(" + e.Message + ")"); }


                    try
                    {
                        // The delegate records the text of the new column's data cells and marks
                        // cells whose text contains an equals sign.
                        ScorePoint sp4_4 = new ScorePoint
                                  ("4.4",
                                   CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                    delegate (ref WordprocessingDocument doc, ref JObject values)
                                    {
                                        // Cells are read only when table 1 exists. Column 6 is the
                                        // only column visited, over rows 2–6 below the header.
                                        if (Common.GetTable(ref doc, 1) != null)
                                        {
                                            for (int r = 2; r <= 6; r++)
                                            {
                                                for (int c = 6; c <= 6; c++)
                                                {
                                                    // A cell is used only if it exists and has at least
                                                    // one Text descendant. Empty cells add no key.
                                                    if (Common.GetTableCell(ref doc, 1, r, c) != null
                                                       && Common.GetTableCell(ref doc, 1, r, c).Descendants<DocumentFormat.OpenXml.Wordprocessing.Text>().Any())
                                                    {
                                                        // Concatenating all Text descendants joins the text
                                                        // of every run and paragraph in the cell without
                                                        // separators. For example, runs holding 2 and 6 give
                                                        // "26".
                                                        string innerText = "";
                                                        foreach (var text in Common.GetTableCell(ref doc, 1, r, c).Descendants<DocumentFormat.OpenXml.Wordprocessing.Text>())
                                                        {
                                                            innerText += text.Text;
                                                        }
                                                        // The joined text becomes a key with value true. The
                                                        // documents therefore match only when the same set
                                                        // of numbers appears, and two rows with equal totals
                                                        // collapse into one key.
                                                        values[innerText] = true;
                                                    }
                                                }
                                            }
                                        }

                                        // Cells whose text contains = add their key as true.
                                        // values.Add throws on a key already present, and the
                                        // point's catch records that as an error message.
                                        foreach (var item in GetPrs.GetTableCellText(ref doc, 1, 2, 6, 6, 6))
                                        {
                                            if (item.Value.ToString().Contains("="))
                                            {
                                                values.Add(item.Key, true);
                                            }
                                        }
                                    }, CheckPrs.Mode.EQUAL
                                    ));
                        sp4_4.setDescription("“奖牌”列其余单元格中应利用公式计算奖牌数量");
                        sp4_4.setSolution("");
                        sp4_4.setTotalScore(0.5);
                        sp4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_4.setWrongInfoTemplet("当前表格“奖牌”列未利用公式，或计算错误");
                        data.Add(sp4_4.getResult());
                        totalScore += sp4_4.getUserScore();

                        foreach (string info in sp4_4.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点4.4异常!(" + e.Message + ")"); }

                    try
                    {
                        // Sorting is judged through cell text over this range of table 1. When the
                        // rows follow the answer's order, the compared texts line up.
                        ScorePoint sp4_5 = new ScorePoint
                                  ("4.5",
                                    CheckPrs.CheckTableCellText(ref user_doc, ref answer_doc, 1, 2, 1, 6, 1)
                                 )
                        { Description = "应按“奖牌”列依据“数字”类型降序排列", TotalScore = 0.5, MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY, WrongInfoTemplate = "当前表格排序错误" };

                        data.Add(sp4_5.getResult());
                        totalScore += sp4_5.getUserScore();
                        foreach (string info in sp4_5.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点4.5异常!(" + e.Message + ")"); }

                    try
                    {
                        // Column widths for columns 1 to 6 of table 1 are checked. In twentieths
                        // of a point, 2.2 cm is about 1247.
                        ScorePoint sp4_6 = new ScorePoint
                                   ("4.6",
                                    CheckPrs.CheckTableColumnWidth(ref user_doc, ref answer_doc, 1, new List<int>() { 1, 2, 3, 4, 5, 6 })
                                   );
                        sp4_6.setDescription("表格列宽应为2.2厘米");
                        sp4_6.setSolution("");
                        sp4_6.setTotalScore(0.5);
                        sp4_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_6.setWrongInfoTemplet("当前表格{key}设置错误");
                        data.Add(sp4_6.getResult());
                        totalScore += sp4_6.getUserScore();
                        foreach (string info in sp4_6.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点4.6异常!(" + e.Message + ")"); }

                    try
                    {
                        // Row heights for all six rows are checked, in the listed order starting
                        // at row 2. In twentieths of a point, 0.7 cm is about 397.
                        ScorePoint sp4_7 = new ScorePoint
                                   ("4.7",
                                        CheckPrs.CheckTableRowProperties(ref user_doc, ref answer_doc, 1,
                                        new List<int>() { 2, 3, 4, 5, 6, 1 },
                                        new List<string>() { "trHeight_val" }, CheckPrs.Mode.EQUAL)
                                   );
                        sp4_7.setDescription("表格行高应为0.7厘米");
                        sp4_7.setSolution("");
                        sp4_7.setTotalScore(0.5);
                        sp4_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_7.setWrongInfoTemplet("当前表格第{key}行行高设置错误");
                        data.Add(sp4_7.getResult());
                        totalScore += sp4_7.getUserScore();
                        foreach (string info in sp4_7.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点4.7异常!(" + e.Message + ")"); }

                    try
                    {
                        // The table-level default left cell margin is compared. In twentieths of a
                        // point, 0.15 cm is about 85.
                        ScorePoint sp4_8 = new ScorePoint
                                   ("4.8",
                                    CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "tblCellMar_left_w" }, CheckPrs.Mode.EQUAL, true)
                                   );
                        sp4_8.setDescription("表格中所有单元格的左边距应为0.15厘米");
                        sp4_8.setSolution("");
                        sp4_8.setTotalScore(0.5);
                        sp4_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_8.setWrongInfoTemplet("当前表格单元格的【左边距】设置错误");
                        data.Add(sp4_8.getResult());
                        totalScore += sp4_8.getUserScore();
                        foreach (string info in sp4_8.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点4.8异常!(" + e.Message + ")"); }

                    try
                    {

                        // Same as 4.8 for the right cell margin.
                        ScorePoint sp4_9 = new ScorePoint
                                   ("4.9",
                                    CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "tblCellMar_right_w" }, CheckPrs.Mode.EQUAL, true)
                                   );
                        sp4_9.setDescription("表格中所有单元格的右边距应为0.15厘米");
                        sp4_9.setSolution("");
                        sp4_9.setTotalScore(0.5);
                        sp4_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_9.setWrongInfoTemplet("当前表格单元格的【右边距】设置错误");
                        data.Add(sp4_9.getResult());
                        totalScore += sp4_9.getUserScore();
                        foreach (string info in sp4_9.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点4.9异常!(" + e.Message + ")"); }

                    try
                    {
                        // The delegate reduces table centring to a single "jc_val" entry.
                        ScorePoint sp4_10 = new ScorePoint
                                   ("4.10",
                                    CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                    delegate (ref WordprocessingDocument doc, ref JObject values)
                                    {
                                        // Reads both the table justification and the
                                        // floating-table horizontal position spec in one call.
                                        JObject props = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "jc_val", "tblpPr_tblpXSpec" }, true);
                                        if (props["jc_val"] != null)
                                        {
                                            values["jc_val"] = props["jc_val"];
                                        }
                                        // The position spec is checked after jc_val and overwrites
                                        // it under the same key, so a floating table is compared
                                        // by its position spec. For example, jc "left" with
                                        // tblpXSpec "center" yields "center". With neither
                                        // present, the key is absent.
                                        if (props["tblpPr_tblpXSpec"] != null)
                                        {
                                            values["jc_val"] = props["tblpPr_tblpXSpec"];
                                        }
                                    }, CheckPrs.Mode.EQUAL
                                    )
                                   );
                        sp4_10.setDescription("表格应居中");
                        sp4_10.setSolution("");
                        sp4_10.setTotalScore(0.5);
                        sp4_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_10.setWrongInfoTemplet("当前表格未居中");
                        data.Add(sp4_10.getResult());
                        totalScore += sp4_10.getUserScore();
                        foreach (string info in sp4_10.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点4.10异常!(" + e.Message + ")"); }

                    try
                    {
                        // Checks the jc_val of cell paragraphs over rows 1–6 and columns 1–6 of
                        // table 1, so every cell's content must be centred.
                        ScorePoint sp4_11 = new ScorePoint
                                  ("4.11",
                                    CheckPrs.CheckTableCellsParagraphProperties(ref user_doc, ref answer_doc, 1, 1, 1, 6, 6, new List<string>() { "jc_val" }, 1, CheckPrs.Mode.EQUAL)
                                   );
                        sp4_11.setDescription("表格中所有内容应水平居中");
                        sp4_11.setSolution("");
                        sp4_11.setTotalScore(0.5);
                        sp4_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_11.setWrongInfoTemplet("当前表格全部内容未设置水平居中");
                        data.Add(sp4_11.getResult());
                        totalScore += sp4_11.getUserScore();
                        foreach (string info in sp4_11.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点4.11异常!(" + e.Message + ")"); }


                    try
                    {
                        // The delegate samples outer-border width and style on the table's top and
                        // left edges. For cells that set no border of their own, it falls back to
                        // the table-level border.
                        ScorePoint sp5_1 = new ScorePoint
                                   ("5.1",
                                    CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                     delegate (ref WordprocessingDocument doc, ref JObject values)
                                     {
                                         JObject props = new JObject();
                                         // Table-level outer border sizes and styles, kept as
                                         // fallbacks for cells without their own border settings.
                                         JObject borderLeftProps = GetPrs.GetTableProperties(ref doc, 1,
                                                 new List<string>() { "tblBorders_top_sz",
                                     "tblBorders_bottom_sz",
                                     "tblBorders_top_val",
                                     "tblBorders_left_sz", "tblBorders_left_val", "tblBorders_bottom_val" }, true);

                                         JObject borderProps = GetPrs.GetTableProperties(ref doc, 1,
                                                 new List<string>() { "tblBorders_left_",
                                                     "tblBorders_insideV_val"}, true);
                                         // Only cell (1,1) is sampled for the top edge. Its entry
                                         // is keyed "1行1列".
                                         for (int r = 1; r <= 1; r++)
                                         {
                                             for (int c = 1; c <= 1; c++)
                                             {
                                                 props = GetPrs.GetTableCellProperties(ref doc, 1, r, c,
                                                       new List<string>() {
                                                 "tcBorders_top_sz",
                                                 "tcBorders_top_val"});
                                                 // The table-level sz counts eighths of a point and
                                                 // is divided by 8 before standing in for the cell
                                                 // value. For example, 4 becomes 0.5, the width this
                                                 // point asks for. Cell values are used as returned.
                                                 if (props["tcBorders_top_sz"] == null && borderLeftProps["tblBorders_top_sz"] != null)
                                                 {
                                                     props["tcBorders_top_sz"] = Common.String2Double(borderLeftProps["tblBorders_top_sz"].ToString()) / 8;
                                                 }
                                                 if (props["tcBorders_top_val"] == null && borderLeftProps["tblBorders_top_val"] != null)
                                                 {
                                                     props["tcBorders_top_val"] = borderLeftProps["tblBorders_top_val"];
                                                 }
                                                 values.Add(r.ToString() + "行" + c.ToString() + "列", props);
                                             }
                                         }

                                         // The left edge is sampled on rows 1–5 of column 1. The
                                         // keys carry a "left" suffix, so "1行1列left" does not
                                         // clash with the top entry "1行1列".
                                         for (int r = 1; r <= 5; r++)
                                         {
                                             for (int c = 1; c <= 1; c++)
                                             {
                                                 props = GetPrs.GetTableCellProperties(ref doc, 1, r, c,
                                                       new List<string>() {
                                                            "tcBorders_left_sz",
                                                            "tcBorders_left_val"
                                                           });

                                                 JObject val = GetPrs.GetTableCellProperties(ref doc, 1, r, c,
                                                   new List<string>() { "tcBorders_left_val" });
                                                 // The style falls back to the table's left border
                                                 // style only when the cell has none of its own.
                                                 if (props["tcBorders_left_val"] == null && borderLeftProps["tblBorders_left_val"] != null)
                                                 {
                                                     props["tcBorders_left_val"] = borderLeftProps["tblBorders_left_val"];
                                                 }

                                                 if (props["tcBorders_left_sz"] == null && borderLeftProps["tblBorders_left_sz"] != null)
                                                 {
                                                     props["tcBorders_left_sz"] = Common.String2Double(borderLeftProps["tblBorders_left_sz"].ToString()) / 8;
                                                 }


                                                 // Each entry holds that cell's left size and style
                                                 // as one nested object.
                                                 values.Add(r.ToString() + "行" + c.ToString() + "列left", props);
                                             }
                                         }

                                     }, CheckPrs.Mode.EQUAL
                                    ));
                        sp5_1.setDescription("表格外框线应为0.5磅双窄线");
                        sp5_1.setSolution("");
                        sp5_1.setTotalScore(0.5);
                        sp5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp5_1.setWrongInfoTemplet("当前表格外框线设置错误");
                        data.Add(sp5_1.getResult());
                        totalScore += sp5_1.getUserScore();
                        foreach (string info in sp5_1.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点5.1异常" + e.Message); }

                    try
                    {
                        // Same sampling as 5.1, for the colour of the top outer border on cell
                        // (1,1) only.
                        ScorePoint sp5_2 = new ScorePoint
                                   ("5.2",
                                    CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                     delegate (ref WordprocessingDocument doc, ref JObject values)
                                     {
                                         JObject props = new JObject();
                                         JObject borderLeftProps = GetPrs.GetTableProperties(ref doc, 1,
                                                 new List<string>() { "tblBorders_top_color",
                                                     "tblBorders_bottom_color"}, true);
                                         // Writes the table-level colours to standard output.
                                         // values is not affected.
                                         Console.WriteLine(borderLeftProps);
                                         for (int r = 1; r <= 1; r++)
                                         {
                                             for (int c = 1; c <= 1; c++)
                                             {
                                                 props = GetPrs.GetTableCellProperties(ref doc, 1, r, c,
                                                       new List<string>() { "tcBorders_top_color" });
                                                 // The cell's own top colour wins, and the table's
                                                 // top border colour is used only when the cell has
                                                 // none.
                                                 if (props["tcBorders_top_color"] == null && borderLeftProps["tblBorders_top_color"] != null)
                                                 {
                                                     props["tcBorders_top_color"] = borderLeftProps["tblBorders_top_color"];
                                                 }
                                                 values.Add(r.ToString() + "行" + c.ToString() + "列", props);
                                             }
                                         }
                                     }, CheckPrs.Mode.EQUAL
                                    )
                                   );
                        sp5_2.setDescription("表格外框线应为红色（标准色）");
                        sp5_2.setSolution("");
                        sp5_2.setTotalScore(0.5);
                        sp5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp5_2.setWrongInfoTemplet("当前表格外框线颜色设置错误");
                        data.Add(sp5_2.getResult());
                        totalScore += sp5_2.getUserScore();
                        foreach (string info in sp5_2.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点5.2异常" + e.Message); }

                    try
                    {
                        // Row 1's bottom edge is the rule between rows 1 and 2. Columns 1–3 are
                        // sampled, and the table's insideH border serves as the fallback.
                        ScorePoint sp5_3 = new ScorePoint
                                   ("5.3",
                                    CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                     delegate (ref WordprocessingDocument doc, ref JObject values)
                                     {
                                         JObject props = new JObject();
                                         JObject props3 = GetPrs.GetTableProperties(ref doc, 1,
                                                 new List<string>() { "tblBorders_insideH_val",
                                                     "tblBorders_insideH_sz",
                                                     "tblBorders_insideV_sz",
                                                    "tblBorders_insideV_val"}, true);
                                         for (int r = 1; r <= 1; r++)
                                         {
                                             for (int c = 1; c <= 3; c++)
                                             {
                                                 props = GetPrs.GetTableCellProperties(ref doc, 1, r, c,
                                                 new List<string>() { "tcBorders_bottom_val", "tcBorders_bottom_sz" });
                                                 // A missing bottom style falls back to the insideH
                                                 // style, since the row boundary is an inside
                                                 // horizontal line at table level.
                                                 if (props["tcBorders_bottom_val"] == null && props3["tblBorders_insideH_val"] != null)
                                                 {
                                                     props["tcBorders_bottom_val"] = props3["tblBorders_insideH_val"];
                                                 }

                                                 if (props["tcBorders_bottom_sz"] == null && props3["tblBorders_insideH_sz"] != null)
                                                 {
                                                     // insideH sz in eighths of a point is divided by 8.
                                                     // For example, 4 gives 0.5 pt.
                                                     props["tcBorders_bottom_sz"] = Common.String2Double(props3["tblBorders_insideH_sz"].ToString()) / 8;
                                                 }
                                                 values.Add(r.ToString() + "行" + c.ToString() + "列", props);
                                             }
                                         }
                                     }, CheckPrs.Mode.EQUAL
                                    )
                                   );
                        sp5_3.setDescription("第一、二行间的内框线应为0.5磅双窄线");
                        sp5_3.setSolution("");
                        sp5_3.setTotalScore(0.5);
                        sp5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp5_3.setWrongInfoTemplet("当前表格第一、二行间的内框线设置错误");
                        data.Add(sp5_3.getResult());
                        totalScore += sp5_3.getUserScore();
                        foreach (string info in sp5_3.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点5.3异常" + e.Message); }


                    try
                    {
                        // Reads the colour of the same rule as 5.3, but from row 2's top edge over
                        // columns 1–3, with insideH colour as the fallback.
                        ScorePoint sp5_4 = new ScorePoint
                                   ("5.4",
                                    CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                     delegate (ref WordprocessingDocument doc, ref JObject values)
                                     {
                                         JObject props = new JObject();
                                         JObject props3 = GetPrs.GetTableProperties(ref doc, 1,
                                                 new List<string>() { "tblBorders_insideH_color",
                                     "tblBorders_insideV_color"}, true);

                                         for (int r = 2; r <= 2; r++)
                                         {
                                             for (int c = 1; c <= 3; c++)
                                             {
                                                 props = GetPrs.GetTableCellProperties(ref doc, 1, r, c,
                                                 new List<string>() { "tcBorders_top_color" });

                                                 if (props["tcBorders_top_color"] == null && props3["tblBorders_insideH_color"] != null)
                                                 {
                                                     props["tcBorders_top_color"] = props3["tblBorders_insideH_color"];
                                                 }
                                                 values.Add(r.ToString() + "行" + c.ToString() + "列", props);
                                             }
                                         }
                                     }, CheckPrs.Mode.EQUAL
                                    )
                                   );
                        sp5_4.setDescription("表格第一、二行间的内框线应为红色（标准色）");
                        sp5_4.setSolution("");
                        sp5_4.setTotalScore(0.5);
                        sp5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp5_4.setWrongInfoTemplet("当前表格第一、二行间的内框线颜色设置错误");
                        data.Add(sp5_4.getResult());
                        totalScore += sp5_4.getUserScore();
                        foreach (string info in sp5_4.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点5.4异常" + e.Message); }


                    try
                    {
                        // Sizes of the remaining inside borders are sampled on top and left cell
                        // edges in the body and on left edges in the first two rows.
                        ScorePoint sp5_5 = new ScorePoint
                                   ("5.5",
                                    CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                     delegate (ref WordprocessingDocument doc, ref JObject values)
                                     {
                                         JObject props = new JObject();
                                         JObject propsTop = new JObject();
                                         // props3 holds the inside sizes and props4 the inside
                                         // styles. Both serve as table-level fallbacks.
                                         JObject props3 = GetPrs.GetTableProperties(ref doc, 1,
                                                 new List<string>() { "tblBorders_insideH_sz",
                                                     "tblBorders_insideV_sz"}, true);

                                         JObject props4 = GetPrs.GetTableProperties(ref doc, 1,
                                                 new List<string>() { "tblBorders_insideH_val",
                                     "tblBorders_insideV_val"}, true);

                                         // Rows 3–6 by columns 2–5 gives 16 cells, each
                                         // contributing its top and left edge sizes.
                                         for (int r = 3; r <= 6; r++)
                                         {
                                             for (int c = 2; c <= 5; c++)
                                             {
                                                 // props gathers sizes and goes into values. propsTop
                                                 // gathers styles only to decide the left-size
                                                 // fallback and is never stored.
                                                 props = GetPrs.GetTableCellProperties(ref doc, 1, r, c,
                                                 new List<string>() { "tcBorders_top_sz", "tcBorders_left_sz" });

                                                 propsTop = GetPrs.GetTableCellProperties(ref doc, 1, r, c,
                                                 new List<string>() { "tcBorders_top_val", "tcBorders_left_val" });

                                                 if (propsTop["tcBorders_top_val"] == null && props4["tblBorders_insideV_val"] != null)
                                                 {
                                                     propsTop["tcBorders_top_val"] = props4["tblBorders_insideV_val"];
                                                 }

                                                 if (propsTop["tcBorders_left_val"] == null && props4["tblBorders_insideV_val"] != null)
                                                 {
                                                     propsTop["tcBorders_left_val"] = props4["tblBorders_insideV_val"];
                                                 }

                                                 // The top size falls back to insideH divided by 8
                                                 // without any style test.
                                                 if (props["tcBorders_top_sz"] == null && props3["tblBorders_insideH_sz"] != null)
                                                 {
                                                     props["tcBorders_top_sz"] = Common.String2Double(props3["tblBorders_insideH_sz"].ToString()) / 8;
                                                 }
                                                 if (props["tcBorders_left_sz"] == null && props3["tblBorders_insideV_sz"] != null
                                                     && propsTop["tcBorders_left_val"] != null && propsTop["tcBorders_left_val"].ToString() != "nil")
                                                 {
                                                     // The inherited value comes from insideV sz, divided
                                                     // by 8 into points. For example, 6 gives 0.75, which
                                                     // matches the 0.75 pt single line in the
                                                     // description.
                                                     props["tcBorders_left_sz"] = Common.String2Double(props3["tblBorders_insideV_sz"].ToString()) / 8;
                                                 }
                                                 // Keys such as "3行2列" hold each cell's sizes.
                                                 values.Add(r.ToString() + "行" + c.ToString() + "列", props);
                                             }
                                         }


                                         // Rows 1–2 by columns 2–5 add only left edges. Their
                                         // keys, such as "1行2列", don't overlap the rows 3–6 keys
                                         // above.
                                         for (int r = 1; r <= 2; r++)
                                         {
                                             for (int c = 2; c <= 5; c++)
                                             {
                                                 props = GetPrs.GetTableCellProperties(ref doc, 1, r, c,
                                                 new List<string>() { "tcBorders_left_sz" });

                                                 propsTop = GetPrs.GetTableCellProperties(ref doc, 1, r, c,
                                                 new List<string>() { "tcBorders_left_val" });

                                                 // In these rows, a missing left style falls back to
                                                 // the table's insideV style.
                                                 if (propsTop["tcBorders_left_val"] == null && props4["tblBorders_insideV_val"] != null)
                                                 {
                                                     propsTop["tcBorders_left_val"] = props4["tblBorders_insideV_val"];
                                                 }

                                                 if (props["tcBorders_left_sz"] == null && props3["tblBorders_insideV_sz"] != null
                                                     && propsTop["tcBorders_left_val"] != null && propsTop["tcBorders_left_val"].ToString() != "nil")
                                                 {
                                                     props["tcBorders_left_sz"] = Common.String2Double(props3["tblBorders_insideV_sz"].ToString()) / 8;
                                                 }
                                                 // Only the left size is stored for these cells. It
                                                 // is absent when neither the cell nor the table
                                                 // gives one.
                                                 values.Add(r.ToString() + "行" + c.ToString() + "列", props);
                                             }
                                         }
                                     }, CheckPrs.Mode.EQUAL
                                    )
                                   );
                        sp5_5.setDescription("其余内框线应为0.75磅单实线");
                        sp5_5.setSolution("");
                        sp5_5.setTotalScore(0.5);
                        sp5_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp5_5.setWrongInfoTemplet("当前表格其余内框线设置错误");
                        data.Add(sp5_5.getResult());
                        totalScore += sp5_5.getUserScore();
                        foreach (string info in sp5_5.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点5.5异常" + e.Message); }

                    try
                    {
                        // The same cell ranges as 5.5 are sampled for colour, with insideH and
                        // insideV colours as fallbacks.
                        ScorePoint sp5_6 = new ScorePoint
                                   ("5.6",
                                    CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                     delegate (ref WordprocessingDocument doc, ref JObject values)
                                     {
                                         JObject props = new JObject();
                                         JObject propsTop = new JObject();
                                         JObject props3 = GetPrs.GetTableProperties(ref doc, 1,
                                                 new List<string>() { "tblBorders_insideH_color",
                                     "tblBorders_insideV_color"}, true);

                                         JObject props4 = GetPrs.GetTableProperties(ref doc, 1,
                                                 new List<string>() { "tblBorders_insideH_val",
                                     "tblBorders_insideV_val"}, true);

                                         // 16 body cells again, each storing its top and left
                                         // border colours.
                                         for (int r = 3; r <= 6; r++)
                                         {
                                             for (int c = 2; c <= 5; c++)
                                             {
                                                 props = GetPrs.GetTableCellProperties(ref doc, 1, r, c,
                                                 new List<string>() { "tcBorders_top_color", "tcBorders_left_color" });

                                                 propsTop = GetPrs.GetTableCellProperties(ref doc, 1, r, c,
                                                 new List<string>() { "tcBorders_top_val", "tcBorders_left_val" });

                                                 // Top colour falls back to the table's insideH colour
                                                 // and left colour to its insideV colour. No "nil" test
                                                 // applies here, so a switched-off border still gets
                                                 // a colour.
                                                 if (props["tcBorders_top_color"] == null && props3["tblBorders_insideH_color"] != null)
                                                 {
                                                     props["tcBorders_top_color"] = props3["tblBorders_insideH_color"];
                                                 }
                                                 if (props["tcBorders_left_color"] == null && props3["tblBorders_insideV_color"] != null)
                                                 {
                                                     props["tcBorders_left_color"] = props3["tblBorders_insideV_color"];
                                                 }
                                                 values.Add(r.ToString() + "行" + c.ToString() + "列", props);
                                             }
                                         }

                                         // The first two rows cover columns 2–3 only, a narrower
                                         // range than the sizes in 5.5.
                                         for (int r = 1; r <= 2; r++)
                                         {
                                             for (int c = 2; c <= 3; c++)
                                             {
                                                 props = GetPrs.GetTableCellProperties(ref doc, 1, r, c,
                                                  new List<string>() { "tcBorders_left_color" });

                                                 propsTop = GetPrs.GetTableCellProperties(ref doc, 1, r, c,
                                                 new List<string>() { "tcBorders_left_val", "tcBorders_left_val" });


                                                 if (props["tcBorders_left_color"] == null && props3["tblBorders_insideV_color"] != null)
                                                 {
                                                     props["tcBorders_left_color"] = props3["tblBorders_insideV_color"];
                                                 }
                                                 values.Add(r.ToString() + "行" + c.ToString() + "列", props);
                                             }
                                         }

                                     }, CheckPrs.Mode.EQUAL
                                    )
                                   );
                        sp5_6.setDescription("其余内框线应为红色（标准色）");
                        sp5_6.setSolution("");
                        sp5_6.setTotalScore(0.5);
                        sp5_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp5_6.setWrongInfoTemplet("当前表格其余内框线颜色设置错误");
                        data.Add(sp5_6.getResult());
                        totalScore += sp5_6.getUserScore();
                        foreach (string info in sp5_6.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点5.6异常" + e.Message); }

                    try
                    {
                        // "R1C1:R6C6" spans all 36 cells of a 6-by-6 table. Fill, theme fill and
                        // theme tint are all compared, so a matching plain colour with a different
                        // theme setting still differs.
                        ScorePoint sp5_7 = new ScorePoint
                                   ("5.7",
                                    CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1,
                                    new List<string>() { "shd_fill", "shd_themeFill", "shd_themeFillTint" }, CheckPrs.Mode.EQUAL,
                                    new string[] { "R1C1:R6C6" })
                                    );
                        sp5_7.setDescription("表格底纹应为“茶色，背景2，深色10%”");
                        sp5_7.setSolution("");
                        sp5_7.setTotalScore(0.5);
                        sp5_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp5_7.setWrongInfoTemplet("当前表格底纹颜色设置错误");
                        data.Add(sp5_7.getResult());
                        totalScore += sp5_7.getUserScore();
                        foreach (string info in sp5_7.getWrongInfo()) { wrongInfo.Add(info); }

                    }
                    catch (Exception e) { wrongInfo.Add("评分点5.7异常" + e.Message); }

                    try
                    {
                        // Compares the footnote attached to the paragraph containing the table
                        // title text.
                        ScorePoint sp5_8 = new ScorePoint
                                   ("5.8",
                                    CheckPrs.CheckParagraphTextFootnote(ref user_doc, ref answer_doc, "第31届夏季奥运会奖牌榜", 1)
                                   );
                        sp5_8.setDescription("表题（“第31届夏季奥运会奖牌榜”）末尾处应插入脚注“资料来源：百度百科”");
                        sp5_8.setSolution("");
                        sp5_8.setTotalScore(0.5);
                        sp5_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp5_8.setWrongInfoTemplet("当前表标题（“第31届夏季奥运会奖牌榜”）脚注内容设置错误");

                        data.Add(sp5_8.getResult());
                        totalScore += sp5_8.getUserScore();
                        foreach (string info in sp5_8.getWrongInfo()) { wrongInfo.Add(info); }

                    }
                    catch (Exception e) { wrongInfo.Add("评分点5.8异常" + e.Message); }

                    // The answer is closed inside the block where it was opened, after every
                    // scoring point has run.
                    Common.Close(ref answer_doc);
                }
                // The submission is closed after the answer, whether or not the answer opened.
                Common.Close(ref user_doc);
            }

            // The "data" key is added only when at least one point produced a result. Otherwise
            // the key is absent.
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
            // Count and Score are always written, even when no document opened. Count is 0 in that
            // case, and at most 49 when both documents open.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            // Fixed "Table" style value, written the same way on every call.
            result.Add("Style", "Table");
            return result;
        }
    }
}
