/*
 * Grades one word-processing task by comparing a student's document with a reference document, and
 * returns the outcome as a JSON object. Check opens both files through Common.Open, then runs ten
 * scoring points in a fixed order. Each point builds a ScorePoint from a CheckPrs comparison,
 * gives it a description, a total of 10 and a wrong-answer template, then adds its result to data,
 * its user score to totalScore and its messages to wrongInfo. Points 1.1 to 1.8 use inline
 * delegates that walk back from heading paragraphs to find section breaks, with
 * GetFollowingSectionProperties reading how the section after each break starts; points 2.1 and
 * 2.2 compare section properties directly. Each point has its own try block, so a failure is
 * logged and the remaining points still run.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Word.Questions
{
    /// <summary>
    /// Holds the state of one grading run: Check fills the fields below and copies them into
    /// result. Each instance therefore serves a single Check call, because a second call would add
    /// keys such as Count to result again, and JObject.Add throws when a property name already
    /// exists.
    /// </summary>
    class question_154588
    {
        /// <summary>
        /// Sum of getUserScore over the scoring points that finished without an exception; a point
        /// that throws adds nothing. Ten points are each given a total of 10 below, so the
        /// configured totals add to 100.
        /// </summary>
        private double totalScore = 0;

        /// <summary>
        /// Name passed to Common.Open along with the student path; answer_file holds the same text
        /// and goes with the answer path.
        /// </summary>
        private const string user_file = "WPS文字.docx";
        private const string answer_file = "WPS文字.docx";
        /// <summary>
        /// Filled by Common.Open through ref and released by Common.Close at the end of Check; both
        /// documents are passed by ref to every CheckPrs call.
        /// </summary>
        private WordprocessingDocument user_doc;
        private WordprocessingDocument answer_doc;

        /// <summary>
        /// The object Check returns; keys are added only at the end, after both documents have been
        /// closed.
        /// </summary>
        private JObject result = new JObject();

        /// <summary>
        /// One entry per scoring point that completed, in order from 1.1 to 2.2; its length becomes
        /// Count in the result.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Receives the failures reported by Common.Open; it appears in the result as OpenDocErrors
        /// only when it is not empty.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects ScorePoint messages plus one line for each scoring point that threw; it appears
        /// in the result as WrongInfo only when it is not empty.
        /// </summary>
        private JArray wrongInfo = new JArray();

        /// <summary>
        /// Returns a fixed string without reading any file or field, so the answer is the same
        /// before, during and after Check.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Returns the sectPr of the section that begins right after the given paragraph.
        /// </summary>
        private static SectionProperties GetFollowingSectionProperties(Paragraph breakParagraph)
        {
            // Only paragraphs that are later siblings of the break paragraph are scanned, so the
            // break's own sectPr is skipped and tables or other non-paragraph siblings are passed
            // over. For sibling paragraphs P1 (sectPr A), P2 and P3 (sectPr B), a call on P1
            // checks P2, finds nothing, then returns B from P3.
            foreach (Paragraph p in breakParagraph.ElementsAfter().OfType<Paragraph>())
            {
                SectionProperties sp = p.Descendants<SectionProperties>().FirstOrDefault();
                if (sp != null) return sp;
            }
            // When no later paragraph carries a sectPr, the section after the break is the last
            // one, whose sectPr is a direct child of the parent rather than of a paragraph, so the
            // last such child is returned. In the example above, a call on P3 returns that
            // parent-level sectPr. A paragraph with no parent gives null, which the callers treat
            // as a break that is not continuous.
            return breakParagraph.Parent?.Elements<SectionProperties>().LastOrDefault();
        }
        /// <summary>
        /// Runs every scoring point and builds the JSON result. The answer document is opened only
        /// after the student document has opened, and it is closed before the student document. If
        /// either open fails, no point runs, and the result carries Count 0, Score 0 and whatever
        /// Common.Open placed in openDocErrors.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The student document must open first; all scoring and the answer open below are
            // skipped when it fails, and the failure reaches the result only through
            // openDocErrors.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {
                // Nested so that scoring runs only when both documents are open at the same time.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    // Each scoring point has its own try/catch. An exception skips that point's
                    // data, score and message updates, records one line built from the point label
                    // and the exception text instead, and lets the next point run.
                    try
                    {
                        // Section checks walk backwards from a heading paragraph. A section break
                        // is stored in the sectPr of the last paragraph of the section it closes.
                        // The first one met whose following section is not continuous starts the
                        // heading on a new page. CheckCustomProperties then compares the keys
                        // recorded for the user document with those for the answer document. A
                        // key is added only when such a break is found, so a missing key and a
                        // true key are the two outcomes being compared.
                        ScorePoint sp1_1 = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate (ref WordprocessingDocument doc, ref JObject values)
                            {
                                // The cover part named in the description is judged through the
                                // break before the 目录 heading, since that break closes whatever
                                // precedes the heading. The heading is found by text matching with
                                // the argument 1; if it is not found, the loop is skipped and
                                // values stays empty for this document.
                                Paragraph firstPargpGraph = Common.GetParagraph(ref doc, "目录", 1, Common.MatchMode.Text);
                                // The loop ends when the walk passes the first paragraph of the
                                // parent, because PreviousSibling then gives null. This loop has
                                // no marker test, so any break before the heading whose next
                                // section is not continuous satisfies the point.
                                while (firstPargpGraph != null)
                                {
                                    // The step back comes before any test, so the heading
                                    // paragraph's own sectPr is never examined, only those of
                                    // paragraphs before it. PreviousSibling<Paragraph> skips
                                    // tables and other non-paragraph siblings and never leaves the
                                    // heading's parent element.
                                    firstPargpGraph = firstPargpGraph.PreviousSibling<Paragraph>();
                                    // The null-conditional chain gives null both when the walk has
                                    // run off the start and when the paragraph has no sectPr. In
                                    // either case the test below is skipped and the loop condition
                                    // decides whether to go on.
                                    SectionProperties sectionProperties01 = firstPargpGraph?.Descendants<SectionProperties>()?.FirstOrDefault();
                                    // A break whose following section is continuous does not start
                                    // a new page, so the walk moves past it to earlier paragraphs
                                    // instead of recording anything.
                                    if (sectionProperties01 != null)
                                    {
                                        //若在前几节中发现任意一个段落不是连续分节，则记录失败
                                        if (new Func<string>(() =>
                                            {
                                                // A sectPr with no type element gives null here.
                                                // Null never equals "continuous", so a break with no
                                                // type counts as a page-starting break. The type is
                                                // read from the sectPr of the section that follows
                                                // the break, since it describes how that section starts.
                                                var _tmp = GetFollowingSectionProperties(firstPargpGraph)?.Elements<SectionType>()?.FirstOrDefault()?.Val;
                                                // The type value is compared in its string form
                                                // against "continuous"; any other type, as well as a
                                                // missing one, makes the condition true and sets the
                                                // key.
                                                return _tmp != null ? (string)_tmp : null;
                                            }).Invoke() != "continuous")
                                        {
                                            // Example: for sibling paragraphs P1, then P2 carrying
                                            // a sectPr, then the 目录 heading, the walk steps to P2,
                                            // finds its sectPr and reads the type from the next
                                            // sectPr after P2. If that type is not continuous,
                                            // this key is set; if it is continuous, the walk goes
                                            // on to P1.
                                            values.Add("目录", true);
                                            // One qualifying break is enough, so the delegate ends
                                            // here and earlier breaks are not examined.
                                            return;
                                        }
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL)
                        );
                        // The setters configure how this ScorePoint reports itself; every point in
                        // this method uses the same marking mode, a total of 10 and an empty
                        // solution.
                        sp1_1.setDescription("WPS文字.docx中，为文档进行分节，使得“封面”部分的内容都位于独立的节中，且从新的一页开始");
                        sp1_1.setSolution("");
                        sp1_1.setTotalScore(10);
                        sp1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_1.setWrongInfoTemplet("WPS文字.docx中，“封面”部分的内容未位于独立的节中。");

                        // Appends the point's result, adds its score to the running total and
                        // copies each of its messages into wrongInfo, in that order; every scoring
                        // point repeats these three steps.
                        data.Add(sp1_1.getResult());
                        totalScore += sp1_1.getUserScore();
                        foreach (string info in sp1_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The message joins the point label and the exception text with no
                        // separator; nothing for this point reaches data or totalScore.
                        wrongInfo.Add(string.Concat("评分点1.1异常", ex.Message));
                    }
                    try
                    {
                        // Point 1.2 checks two breaks: the one before the 目录 heading, which starts
                        // the part, and the one before the 摘要 heading, which ends it. Each break
                        // found adds its own key, so values holds zero, one or both keys.
                        ScorePoint sp1_2 = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate (ref WordprocessingDocument doc, ref JObject values)
                            {
                                Paragraph firstPargpGraph = Common.GetParagraph(ref doc, "目录", 1, Common.MatchMode.Text);
                                while (firstPargpGraph != null)
                                {
                                    firstPargpGraph = firstPargpGraph.PreviousSibling<Paragraph>();
                                    SectionProperties sectionProperties01 = firstPargpGraph?.Descendants<SectionProperties>()?.FirstOrDefault();
                                    if (sectionProperties01 != null)
                                    {
                                        //若在前几节中发现任意一个段落不是连续分节，则记录失败
                                        if (new Func<string>(() =>
                                            {
                                                var _tmp = GetFollowingSectionProperties(firstPargpGraph)?.Elements<SectionType>()?.FirstOrDefault()?.Val;
                                                return _tmp != null ? (string)_tmp : null;
                                            }).Invoke() != "continuous")
                                        {
                                            values.Add("目录", true);
                                            // Leaving with break rather than return ends only this
                                            // walk, so the 摘要 walk below still runs whether or not
                                            // the 目录 key was set.
                                            break;
                                        }
                                    }
                                }
                                // The same variable is reused for the second walk, which starts
                                // from the 摘要 heading found with the same lookup arguments as the
                                // 目录 heading above.
                                firstPargpGraph = Common.GetParagraph(ref doc, "摘要", 1, Common.MatchMode.Text);
                                while (firstPargpGraph != null)
                                {
                                    firstPargpGraph = firstPargpGraph.PreviousSibling<Paragraph>();
                                    SectionProperties sectionProperties01 = firstPargpGraph?.Descendants<SectionProperties>()?.FirstOrDefault();
                                    if (sectionProperties01 != null)
                                    {
                                        //若在前几节中发现任意一个段落不是连续分节，则记录失败
                                        if (new Func<string>(() =>
                                        {
                                            var _tmp = GetFollowingSectionProperties(firstPargpGraph)?.Elements<SectionType>()?.FirstOrDefault()?.Val;
                                            return _tmp != null ? (string)_tmp : null;
                                        }).Invoke() != "continuous")
                                        {
                                            values.Add("摘要", true);
                                            // Here return has the same effect as break, since
                                            // nothing follows this loop in the delegate.
                                            return;
                                        }
                                    }
                                    // The marker test comes after the break test, so a sectPr in
                                    // the paragraph containing 目录 is still examined, but the walk
                                    // goes no further back. This keeps a break before the 目录
                                    // heading from counting as the break before 摘要. Example: the
                                    // 目录 heading, then entries E1 and E2 without a sectPr, then
                                    // 摘要: the walk checks E2, then E1, then the heading, and stops
                                    // with no 摘要 key.
                                    if (firstPargpGraph.InnerText.Contains("目录")) break;
                                }
                            }, CheckPrs.Mode.EQUAL)
                        );
                        sp1_2.setDescription("WPS文字.docx中，为文档进行分节，使得“目录”部分的内容都位于独立的节中，且从新的一页开始");
                        sp1_2.setSolution("");
                        sp1_2.setTotalScore(10);
                        sp1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_2.setWrongInfoTemplet("WPS文字.docx中，“目录”部分的内容未位于独立的节中，且从新的一页开始。");

                        data.Add(sp1_2.getResult());
                        totalScore += sp1_2.getUserScore();
                        foreach (string info in sp1_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add(string.Concat("评分点1.2异常", ex.Message));
                    }
                    try
                    {
                        // Point 1.3 bounds the 摘要 part with two breaks: the one before its
                        // heading, walked back no further than a paragraph containing 目录, and the
                        // one before 快餐的基本概况, walked back no further than a paragraph containing
                        // 中式快餐业. Both headings are found with the argument -1 instead of the 1
                        // used in points 1.1 and 1.2.
                        ScorePoint sp1_3 = new ScorePoint("1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate (ref WordprocessingDocument doc, ref JObject values)
                            {
                                Paragraph firstPargpGraph = Common.GetParagraph(ref doc, "摘要", -1, Common.MatchMode.Text);
                                while (firstPargpGraph != null)
                                {
                                    firstPargpGraph = firstPargpGraph.PreviousSibling<Paragraph>();
                                    SectionProperties sectionProperties01 = firstPargpGraph?.Descendants<SectionProperties>()?.FirstOrDefault();
                                    if (sectionProperties01 != null)
                                    {
                                        //若在前几节中发现任意一个段落不是连续分节，则记录失败
                                        if (new Func<string>(() =>
                                        {
                                            var _tmp = GetFollowingSectionProperties(firstPargpGraph)?.Elements<SectionType>()?.FirstOrDefault()?.Val;
                                            return _tmp != null ? (string)_tmp : null;
                                        }).Invoke() != "continuous")
                                        {
                                            values.Add("摘要", true);
                                            // Ending this walk with break lets the second walk run
                                            // whether or not the 摘要 key was set.
                                            break;
                                        }
                                    }

                                    if (firstPargpGraph.InnerText.Contains("目录")) break;
                                }
                                // The second walk starts from the 快餐的基本概况 heading and stops at the
                                // first earlier paragraph whose text contains 中式快餐业, after
                                // checking that paragraph's own sectPr.
                                firstPargpGraph = Common.GetParagraph(ref doc, "快餐的基本概况", -1, Common.MatchMode.Text);
                                while (firstPargpGraph != null)
                                {
                                    firstPargpGraph = firstPargpGraph.PreviousSibling<Paragraph>();
                                    SectionProperties sectionProperties01 = firstPargpGraph?.Descendants<SectionProperties>()?.FirstOrDefault();
                                    if (sectionProperties01 != null)
                                    {
                                        //若在前几节中发现任意一个段落不是连续分节，则记录失败
                                        if (new Func<string>(() =>
                                        {
                                            var _tmp = GetFollowingSectionProperties(firstPargpGraph)?.Elements<SectionType>()?.FirstOrDefault()?.Val;
                                            return _tmp != null ? (string)_tmp : null;
                                        }).Invoke() != "continuous")
                                        {
                                            values.Add("快餐的基本概况", true);
                                            return;
                                        }
                                    }
                                    if (firstPargpGraph.InnerText.Contains("中式快餐业")) break;
                                }
                            }, CheckPrs.Mode.EQUAL)
                        );
                        sp1_3.setDescription("WPS文字.docx中，为文档进行分节，使得“摘要”部分的内容都位于独立的节中，且从新的一页开始");
                        sp1_3.setSolution("");
                        sp1_3.setTotalScore(10);
                        sp1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_3.setWrongInfoTemplet("WPS文字.docx中，“摘要”部分的内容未位于独立的节中，且从新的一页开始。");

                        data.Add(sp1_3.getResult());
                        totalScore += sp1_3.getUserScore();
                        foreach (string info in sp1_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add(string.Concat("评分点1.3异常", ex.Message));
                    }
                    try
                    {
                        // Point 1.4 uses the same two-walk pattern for the 结论 part: the break
                        // before its heading, bounded by a paragraph containing 在公益事业方面, and the
                        // break before 致谢, bounded by a paragraph containing 中国社会经济.
                        ScorePoint sp1_4 = new ScorePoint("1.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate (ref WordprocessingDocument doc, ref JObject values)
                            {
                                Paragraph firstPargpGraph = Common.GetParagraph(ref doc, "结论", -1, Common.MatchMode.Text);
                                while (firstPargpGraph != null)
                                {
                                    firstPargpGraph = firstPargpGraph.PreviousSibling<Paragraph>();
                                    SectionProperties sectionProperties01 = firstPargpGraph?.Descendants<SectionProperties>()?.FirstOrDefault();
                                    if (sectionProperties01 != null)
                                    {
                                        //若在前几节中发现任意一个段落不是连续分节，则记录失败
                                        if (new Func<string>(() =>
                                        {
                                            var _tmp = GetFollowingSectionProperties(firstPargpGraph)?.Elements<SectionType>()?.FirstOrDefault()?.Val;
                                            return _tmp != null ? (string)_tmp : null;
                                        }).Invoke() != "continuous")
                                        {
                                            values.Add("结论", true);
                                            break;
                                        }
                                    }

                                    if (firstPargpGraph.InnerText.Contains("在公益事业方面")) break;
                                }
                                // This 致谢 walk, with the same heading and marker, is repeated as
                                // the first walk of point 1.5, so one break in the document
                                // decides the 致谢 key for both points.
                                firstPargpGraph = Common.GetParagraph(ref doc, "致谢", -1, Common.MatchMode.Text);
                                while (firstPargpGraph != null)
                                {
                                    firstPargpGraph = firstPargpGraph.PreviousSibling<Paragraph>();
                                    SectionProperties sectionProperties01 = firstPargpGraph?.Descendants<SectionProperties>()?.FirstOrDefault();
                                    if (sectionProperties01 != null)
                                    {
                                        //若在前几节中发现任意一个段落不是连续分节，则记录失败
                                        if (new Func<string>(() =>
                                        {
                                            var _tmp = GetFollowingSectionProperties(firstPargpGraph)?.Elements<SectionType>()?.FirstOrDefault()?.Val;
                                            return _tmp != null ? (string)_tmp : null;
                                        }).Invoke() != "continuous")
                                        {
                                            values.Add("致谢", true);
                                            return;
                                        }
                                    }
                                    if (firstPargpGraph.InnerText.Contains("中国社会经济")) break;
                                }
                            }, CheckPrs.Mode.EQUAL)
                        );
                        sp1_4.setDescription("WPS文字.docx中，为文档进行分节，使得“结论”部分的内容都位于独立的节中，且从新的一页开始");
                        sp1_4.setSolution("");
                        sp1_4.setTotalScore(10);
                        sp1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_4.setWrongInfoTemplet("WPS文字.docx中，“结论”部分的内容未位于独立的节中，且从新的一页开始");

                        data.Add(sp1_4.getResult());
                        totalScore += sp1_4.getUserScore();
                        foreach (string info in sp1_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add(string.Concat("评分点1.4异常", ex.Message));
                    }
                    try
                    {
                        // Point 1.5 covers the 致谢 part: the break before its heading and the break
                        // before 参考文献, whose walk is bounded by a paragraph containing 衷心感谢所有.
                        ScorePoint sp1_5 = new ScorePoint("1.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate (ref WordprocessingDocument doc, ref JObject values)
                            {
                                Paragraph firstPargpGraph = Common.GetParagraph(ref doc, "致谢", -1, Common.MatchMode.Text);
                                while (firstPargpGraph != null)
                                {
                                    firstPargpGraph = firstPargpGraph.PreviousSibling<Paragraph>();
                                    SectionProperties sectionProperties01 = firstPargpGraph?.Descendants<SectionProperties>()?.FirstOrDefault();
                                    if (sectionProperties01 != null)
                                    {
                                        //若在前几节中发现任意一个段落不是连续分节，则记录失败
                                        if (new Func<string>(() =>
                                        {
                                            var _tmp = GetFollowingSectionProperties(firstPargpGraph)?.Elements<SectionType>()?.FirstOrDefault()?.Val;
                                            return _tmp != null ? (string)_tmp : null;
                                        }).Invoke() != "continuous")
                                        {
                                            values.Add("致谢", true);
                                            break;
                                        }
                                    }

                                    if (firstPargpGraph.InnerText.Contains("中国社会经济")) break;
                                }
                                // This 参考文献 walk matches the first walk of point 1.6 exactly, so
                                // the same break decides the 参考文献 key in both points.
                                firstPargpGraph = Common.GetParagraph(ref doc, "参考文献", -1, Common.MatchMode.Text);
                                while (firstPargpGraph != null)
                                {
                                    firstPargpGraph = firstPargpGraph.PreviousSibling<Paragraph>();
                                    SectionProperties sectionProperties01 = firstPargpGraph?.Descendants<SectionProperties>()?.FirstOrDefault();
                                    if (sectionProperties01 != null)
                                    {
                                        //若在前几节中发现任意一个段落不是连续分节，则记录失败
                                        if (new Func<string>(() =>
                                        {
                                            var _tmp = GetFollowingSectionProperties(firstPargpGraph)?.Elements<SectionType>()?.FirstOrDefault()?.Val;
                                            return _tmp != null ? (string)_tmp : null;
                                        }).Invoke() != "continuous")
                                        {
                                            values.Add("参考文献", true);
                                            return;
                                        }
                                    }

                                    if (firstPargpGraph.InnerText.Contains("衷心感谢所有")) break;
                                }
                            }, CheckPrs.Mode.EQUAL)
                        );
                        sp1_5.setDescription("WPS文字.docx中，为文档进行分节，使得“致谢”部分的内容都位于独立的节中，且从新的一页开始");
                        sp1_5.setSolution("");
                        sp1_5.setTotalScore(10);
                        sp1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_5.setWrongInfoTemplet("WPS文字.docx中，“致谢”部分的内容未位于独立的节中，且从新的一页开始");

                        data.Add(sp1_5.getResult());
                        totalScore += sp1_5.getUserScore();
                        foreach (string info in sp1_5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add(string.Concat("评分点1.5异常", ex.Message));
                    }

                    try
                    {
                        // Point 1.6 covers the 参考文献 part, bounded by the break before its heading
                        // and the break before 附录1; each walk stops at the first earlier paragraph
                        // containing its marker text.
                        ScorePoint sp1_6 = new ScorePoint("1.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate (ref WordprocessingDocument doc, ref JObject values)
                            {
                                Paragraph firstPargpGraph = Common.GetParagraph(ref doc, "参考文献", -1, Common.MatchMode.Text);
                                while (firstPargpGraph != null)
                                {
                                    firstPargpGraph = firstPargpGraph.PreviousSibling<Paragraph>();
                                    SectionProperties sectionProperties01 = firstPargpGraph?.Descendants<SectionProperties>()?.FirstOrDefault();
                                    if (sectionProperties01 != null)
                                    {
                                        //若在前几节中发现任意一个段落不是连续分节，则记录失败
                                        if (new Func<string>(() =>
                                        {
                                            var _tmp = GetFollowingSectionProperties(firstPargpGraph)?.Elements<SectionType>()?.FirstOrDefault()?.Val;
                                            return _tmp != null ? (string)_tmp : null;
                                        }).Invoke() != "continuous")
                                        {
                                            values.Add("参考文献", true);
                                            break;
                                        }
                                    }

                                    if (firstPargpGraph.InnerText.Contains("衷心感谢所有")) break;
                                }
                                // This walk is identical to the only walk of point 1.7, so the 附录1
                                // key is decided by the same break in both points.
                                firstPargpGraph = Common.GetParagraph(ref doc, "附录1", -1, Common.MatchMode.Text);
                                while (firstPargpGraph != null)
                                {
                                    firstPargpGraph = firstPargpGraph.PreviousSibling<Paragraph>();
                                    SectionProperties sectionProperties01 = firstPargpGraph?.Descendants<SectionProperties>()?.FirstOrDefault();
                                    if (sectionProperties01 != null)
                                    {
                                        //若在前几节中发现任意一个段落不是连续分节，则记录失败
                                        if (new Func<string>(() =>
                                        {
                                            var _tmp = GetFollowingSectionProperties(firstPargpGraph)?.Elements<SectionType>()?.FirstOrDefault()?.Val;
                                            return _tmp != null ? (string)_tmp : null;
                                        }).Invoke() != "continuous")
                                        {
                                            values.Add("附录1", true);
                                            return;
                                        }
                                    }

                                    if (firstPargpGraph.InnerText.Contains("王晓明")) break;
                                }
                            }, CheckPrs.Mode.EQUAL)
                        );
                        sp1_6.setDescription("WPS文字.docx中，为文档进行分节，使得“参考文献”部分的内容都位于独立的节中，且从新的一页开始");
                        sp1_6.setSolution("");
                        sp1_6.setTotalScore(10);
                        sp1_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_6.setWrongInfoTemplet("WPS文字.docx中，“参考文献”部分的内容未位于独立的节中，且从新的一页开始");

                        data.Add(sp1_6.getResult());
                        totalScore += sp1_6.getUserScore();
                        foreach (string info in sp1_6.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add(string.Concat("评分点1.6异常", ex.Message));
                    }
                    try
                    {
                        // Point 1.7 runs a single walk, from the 附录1 heading, so values holds at
                        // most one key for each document.
                        ScorePoint sp1_7 = new ScorePoint("1.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate (ref WordprocessingDocument doc, ref JObject values)
                            {
                                Paragraph firstPargpGraph = Common.GetParagraph(ref doc, "附录1", -1, Common.MatchMode.Text);
                                while (firstPargpGraph != null)
                                {
                                    firstPargpGraph = firstPargpGraph.PreviousSibling<Paragraph>();
                                    SectionProperties sectionProperties01 = firstPargpGraph?.Descendants<SectionProperties>()?.FirstOrDefault();
                                    if (sectionProperties01 != null)
                                    {
                                        //若在前几节中发现任意一个段落不是连续分节，则记录失败
                                        if (new Func<string>(() =>
                                        {
                                            var _tmp = GetFollowingSectionProperties(firstPargpGraph)?.Elements<SectionType>()?.FirstOrDefault()?.Val;
                                            return _tmp != null ? (string)_tmp : null;
                                        }).Invoke() != "continuous")
                                        {
                                            values.Add("附录1", true);
                                            return;
                                        }
                                    }

                                    if (firstPargpGraph.InnerText.Contains("王晓明")) break;
                                }
                            }, CheckPrs.Mode.EQUAL)
                        );
                        sp1_7.setDescription("WPS文字.docx中，为文档进行分节，使得“附录1”部分的内容都位于独立的节中，且从新的一页开始");
                        sp1_7.setSolution("");
                        sp1_7.setTotalScore(10);
                        sp1_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_7.setWrongInfoTemplet("WPS文字.docx中，“附录1”部分的内容未位于独立的节中，且从新的一页开始");

                        data.Add(sp1_7.getResult());
                        totalScore += sp1_7.getUserScore();
                        foreach (string info in sp1_7.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add(string.Concat("评分点1.7异常", ex.Message));
                    }
                    try
                    {
                        // Point 1.8 runs five walks in sequence, one for each of the four chapter
                        // headings and one for 结论, which follows the last chapter. Every walk
                        // except the last exits with break, so each heading is checked on its own
                        // and values can hold from zero to five keys.
                        ScorePoint sp1_8 = new ScorePoint("1.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate (ref WordprocessingDocument doc, ref JObject values)
                            {
                                Paragraph firstPargpGraph = Common.GetParagraph(ref doc, "快餐的基本概况", -1, Common.MatchMode.Text);
                                while (firstPargpGraph != null)
                                {
                                    firstPargpGraph = firstPargpGraph.PreviousSibling<Paragraph>();
                                    SectionProperties sectionProperties01 = firstPargpGraph?.Descendants<SectionProperties>()?.FirstOrDefault();
                                    if (sectionProperties01 != null)
                                    {
                                        //若在前几节中发现任意一个段落不是连续分节，则记录失败
                                        if (new Func<string>(() =>
                                        {
                                            var _tmp = GetFollowingSectionProperties(firstPargpGraph)?.Elements<SectionType>()?.FirstOrDefault()?.Val;
                                            return _tmp != null ? (string)_tmp : null;
                                        }).Invoke() != "continuous")
                                        {
                                            values.Add("快餐的基本概况", true);
                                            break;
                                        }
                                    }

                                    if (firstPargpGraph.InnerText.Contains("快餐提高就餐速度")) break;
                                }
                                // Each chapter walk is bounded by the first earlier paragraph
                                // containing its marker text, so it finds only a break lying
                                // between that paragraph and the chapter heading.
                                firstPargpGraph = Common.GetParagraph(ref doc, "肯德基在中国快餐行业中的竞争对手分析", -1, Common.MatchMode.Text);
                                while (firstPargpGraph != null)
                                {
                                    firstPargpGraph = firstPargpGraph.PreviousSibling<Paragraph>();
                                    SectionProperties sectionProperties01 = firstPargpGraph?.Descendants<SectionProperties>()?.FirstOrDefault();
                                    if (sectionProperties01 != null)
                                    {
                                        //若在前几节中发现任意一个段落不是连续分节，则记录失败
                                        if (new Func<string>(() =>
                                        {
                                            var _tmp = GetFollowingSectionProperties(firstPargpGraph)?.Elements<SectionType>()?.FirstOrDefault()?.Val;
                                            return _tmp != null ? (string)_tmp : null;
                                        }).Invoke() != "continuous")
                                        {
                                            values.Add("肯德基在中国快餐行业中的竞争对手分析", true);
                                            break;
                                        }
                                    }

                                    if (firstPargpGraph.InnerText.Contains("同时，西式快餐")) break;
                                }
                                firstPargpGraph = Common.GetParagraph(ref doc, "肯德基的经营策略", -1, Common.MatchMode.Text);
                                while (firstPargpGraph != null)
                                {
                                    firstPargpGraph = firstPargpGraph.PreviousSibling<Paragraph>();
                                    SectionProperties sectionProperties01 = firstPargpGraph?.Descendants<SectionProperties>()?.FirstOrDefault();
                                    if (sectionProperties01 != null)
                                    {
                                        //若在前几节中发现任意一个段落不是连续分节，则记录失败
                                        if (new Func<string>(() =>
                                        {
                                            var _tmp = GetFollowingSectionProperties(firstPargpGraph)?.Elements<SectionType>()?.FirstOrDefault()?.Val;
                                            return _tmp != null ? (string)_tmp : null;
                                        }).Invoke() != "continuous")
                                        {
                                            values.Add("肯德基的经营策略", true);
                                            break;
                                        }
                                    }

                                    if (firstPargpGraph.InnerText.Contains("在开放性建议中")) break;
                                }
                                firstPargpGraph = Common.GetParagraph(ref doc, "肯德基的特色以及优势", -1, Common.MatchMode.Text);
                                while (firstPargpGraph != null)
                                {
                                    firstPargpGraph = firstPargpGraph.PreviousSibling<Paragraph>();
                                    SectionProperties sectionProperties01 = firstPargpGraph?.Descendants<SectionProperties>()?.FirstOrDefault();
                                    if (sectionProperties01 != null)
                                    {
                                        //若在前几节中发现任意一个段落不是连续分节，则记录失败
                                        if (new Func<string>(() =>
                                        {
                                            var _tmp = GetFollowingSectionProperties(firstPargpGraph)?.Elements<SectionType>()?.FirstOrDefault()?.Val;
                                            return _tmp != null ? (string)_tmp : null;
                                        }).Invoke() != "continuous")
                                        {
                                            values.Add("肯德基的特色以及优势", true);
                                            break;
                                        }
                                    }

                                    if (firstPargpGraph.InnerText.Contains("这种崭新的特许经营")) break;
                                }
                                // This 结论 walk and its marker match the first walk of point 1.4,
                                // so the same break decides the 结论 key in both points.
                                firstPargpGraph = Common.GetParagraph(ref doc, "结论", -1, Common.MatchMode.Text);
                                while (firstPargpGraph != null)
                                {
                                    firstPargpGraph = firstPargpGraph.PreviousSibling<Paragraph>();
                                    SectionProperties sectionProperties01 = firstPargpGraph?.Descendants<SectionProperties>()?.FirstOrDefault();
                                    if (sectionProperties01 != null)
                                    {
                                        //若在前几节中发现任意一个段落不是连续分节，则记录失败
                                        if (new Func<string>(() =>
                                        {
                                            var _tmp = GetFollowingSectionProperties(firstPargpGraph)?.Elements<SectionType>()?.FirstOrDefault()?.Val;
                                            return _tmp != null ? (string)_tmp : null;
                                        }).Invoke() != "continuous")
                                        {
                                            values.Add("结论", true);
                                            return;
                                        }
                                    }

                                    if (firstPargpGraph.InnerText.Contains("在公益事业方面")) break;
                                }
                            }, CheckPrs.Mode.EQUAL)
                        );
                        sp1_8.setDescription("WPS文字.docx中，为文档进行分节，使得四个正文章节的内容都位于独立的节中，且从新的一页开始。");
                        sp1_8.setSolution("");
                        sp1_8.setTotalScore(10);
                        sp1_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_8.setWrongInfoTemplet("WPS文字.docx中，四个正文章节的内容未位于独立的节中，且从新的一页开始");

                        data.Add(sp1_8.getResult());
                        totalScore += sp1_8.getUserScore();
                        foreach (string info in sp1_8.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add(string.Concat("评分点1.8异常", ex.Message));
                    }

                    try
                    {
                        // Unlike the points above, this compares the pgSz_orient property of the
                        // section chosen by the argument -1 between the two documents, with
                        // Mode.EQUAL; the description ties that section to 附录1.
                        ScorePoint sp2_1 = new ScorePoint("2.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1,
                            new List<string>() { "pgSz_orient" }, CheckPrs.Mode.EQUAL));
                        sp2_1.setDescription("WPS文字.docx中，“附录1”所在小节的纸张方向应设置为“横向”");
                        sp2_1.setSolution("");
                        sp2_1.setTotalScore(10);
                        sp2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_1.setWrongInfoTemplet("WPS文字.docx中，“附录1”所在小节的纸张方向未设置为“横向”");

                        data.Add(sp2_1.getResult());
                        totalScore += sp2_1.getUserScore();
                        foreach (string info in sp2_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add(string.Concat("评分点2.1异常", ex.Message));
                    }
                    try
                    {
                        // This overload finds the section through a paragraph whose text matches
                        // the given title, using the argument -1 and Common.MatchMode.Text, and
                        // compares the two listed properties cols_num and cols_sep between the
                        // documents.
                        ScorePoint sp2_2 = new ScorePoint("2.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "关于肯德基快餐满意度的调查问卷", -1
                            , new List<string>() { "cols_num", "cols_sep" }, Common.MatchMode.Text));
                        sp2_2.setDescription("WPS文字.docx中，应将“附录1”中的全部内容分为等宽的两栏，并添加分割线");
                        sp2_2.setSolution("");
                        sp2_2.setTotalScore(10);
                        sp2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_2.setWrongInfoTemplet("WPS文字.docx中，“附录1”中的全部内容未分为等宽的两栏，并添加分割线");

                        data.Add(sp2_2.getResult());
                        totalScore += sp2_2.getUserScore();
                        foreach (string info in sp2_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add(string.Concat("评分点2.2异常", ex.Message));
                    }

                    // Closed inside the block where it was opened, so it is closed only when it
                    // opened, and always before the student document.
                    Common.Close(ref answer_doc);
                }
                // Reached whether or not the answer document opened. Because each scoring point
                // catches its own exceptions, this Close still runs when points fail.
                Common.Close(ref user_doc);
            }

            // data has values only when at least one point completed; otherwise the key is left
            // out, while Count below still reports 0.
            if (data.HasValues)
            {
                result.Add("data", data);
            }
            if (openDocErrors.Any())
            {
                result.Add("OpenDocErrors", openDocErrors);
            }
            // Messages are in point order, and an exception line sits where the failing point
            // would have added its own messages.
            if (wrongInfo.Any())
            {
                result.Add("WrongInfo", wrongInfo);
            }

            // Count, Score and Style are added on every call, even when a document failed to open.
            // Count is the number of completed points, at most ten. For example, seven points at
            // full marks and three that throw give Count 7 and Score 70.
            result.Add("Count", data.Count());
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            return result;
        }
    }
}
