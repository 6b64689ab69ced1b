/*
 * Grades two submitted presentations against two reference copies and returns one JSON report.
 * Check opens each user/answer pair in turn and runs the first file's five score points and the
 * second file's twenty-seven. Each point asks a CheckPrs helper, or a local delegate built on
 * GetPrs, to read the same properties from both documents, wraps the outcome in a ScorePoint, and
 * adds its result row, score and messages to the shared accumulators. The answer copy is closed
 * before the user copy. Only after both files are done are the accumulators folded into the
 * returned object.
 */
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Printing;
using SlideMaster = DocumentFormat.OpenXml.Presentation.SlideMaster;
using DocumentFormat.OpenXml.Drawing.Diagrams;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Bibliography;
using DocumentFormat.OpenXml.VariantTypes;
using System.Reflection.Emit;

namespace Ppt.Questions
{
    /// <summary>
    /// Holds the per-run state in instance fields that are never reset. Create one instance per
    /// grading and call Check once on it. On a second call the totals would carry over, and
    /// `results.Add` would receive "Score", "Count" and "Style" a second time, which a JObject
    /// rejects for a property name it already has.
    /// </summary>
    class question_153005
    {
        /// <summary>
        /// Report object that Check fills at its very end; nothing is written to it while the score
        /// points run.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One `getResult()` row per score point that finished without an exception. A point that
        /// throws adds no row, so the final "Count" can be lower than the number of regions below.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Messages yielded by `Common.OpenDoc` for both files, in the order the four opens happen.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Wrong-answer messages from every ScorePoint, plus one line per point that threw, tagged
        /// with that point's id.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of `getUserScore()`. With every point passed it reaches 100: file one gives
        /// 3+3+5+5+3 = 19, and file two gives 27 × 3.0 = 81.
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// Constant answer with no checks behind it.
        /// </summary>
        public string Availability() { return "available"; }
        /// <summary>
        /// User and answer files share a name. They are told apart only by the directory passed to
        /// Check: `user_file_path` or `answer_file_path`.
        /// </summary>
        const string user_file1 = "PPT1.pptx";
        const string answer_file1 = "PPT1.pptx"; //请注意不要写错

        const string user_file2 = "PPT2.pptx";
        const string answer_file2 = "PPT2.pptx"; //请注意不要写错

        /// <summary>
        /// Filled through `ref` by `Common.OpenDoc`. A null after the call is the only signal the
        /// code uses to skip a file's score points.
        /// </summary>
        PresentationDocument user_doc1, answer_doc1, user_doc2, answer_doc2;
        /// <summary>
        /// Runs file one, then file two, independently, so a missing or unreadable PPT1 does not
        /// stop PPT2 from being graded. Every score point sits in its own try/catch. An exception
        /// costs that point its row and score, adds a "评分点x.y异常!(message)" line to wrongInfo, and
        /// lets the next point run.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Errors are collected even when the open succeeds, since every yielded string is
            // appended regardless of the resulting document.
            foreach (string doc_error in Common.OpenDoc(user_file_path, user_file1, ref user_doc1)) openDocErrors.Add(doc_error);
            // The answer copy is opened only after the user copy opened. Without a user document,
            // none of the 1.x points run and nothing for them appears in data.
            if (user_doc1 != null)
            {
                // If the reference copy fails to open, the user copy is still closed at the end of
                // the outer block, and the 1.x points are skipped.
                foreach (string doc_error in Common.OpenDoc(answer_file_path, answer_file1, ref answer_doc1)) openDocErrors.Add(doc_error);
                if (answer_doc1 != null)
                {


                    #region 评分点1.1
                    // Point 1.1 compares a value computed by the lambda rather than a raw stored
                    // property. The delegate is handed to `CheckOpenXmlElementProperties` together
                    // with both documents. The property list is null and the mode is Equal.
                    try
                    {
                        // The lambda runs once per document passed by ref, so the user and
                        // reference copies are measured the same way and the resulting JObjects
                        // are what get compared.
                        ScorePoint sp = new ScorePoint("1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc1, ref answer_doc1, (ref PresentationDocument doc) =>
                         {
                             var result = new JObject();
                             // Slide height is read from the presentation's SlideSize. If
                             // SlideSize is absent, this line throws, and any exception that
                             // reaches the catch below is reported as a 1.1 failure.
                             var pptSize = int.Parse(doc.PresentationPart.Presentation.SlideSize.Cy.ToString());

                             // Locates on slide 15 the text box whose text matches the literal.
                             // The returned keys used below carry the slide number 15 as their
                             // prefix, matching the slide list passed.
                             var Prs1 = GetPrs.GetShapeProperties(ref doc, new List<int> { 15 }, "谢谢", "", new List<string> { "TextBox" }, 1, null);
                             // A JObject indexer yields null for a missing key. This guard keeps
                             // `int.Parse` from running when the box or its transform was not
                             // found, and in that case "left" is simply not added.
                             if (Prs1["15_sp_spPr_xfrm_off_y"] != null && Prs1["15_sp_spPr_xfrm_ext_cy"] != null)
                             {
                                 var y = int.Parse(Prs1["15_sp_spPr_xfrm_off_y"].ToString());
                                 var height = int.Parse(Prs1["15_sp_spPr_xfrm_ext_cy"].ToString());
                                 // A box is vertically centred when the gap above it, y, equals
                                 // the gap below it, pptSize − y − height, which means 2y + height
                                 // = pptSize. A difference under 2 EMU absorbs rounding. For
                                 // example, with pptSize 6858000 and height 858000, y must be
                                 // 3000000, because 2·3000000 + 858000 = 6858000. The check uses
                                 // position, not the text box's anchor setting.
                                 if (Math.Abs(pptSize - (y * 2 + height)) < 2) result.Add("left", true);
                             }

                             // The same centring test is applied to the second box, found by its
                             // own literal, and its outcome is recorded under "right".
                             var Prs2 = GetPrs.GetShapeProperties(ref doc, new List<int> { 15 }, "友", "", new List<string> { "TextBox" }, 1, null);
                             if (Prs2["15_sp_spPr_xfrm_off_y"] != null && Prs2["15_sp_spPr_xfrm_ext_cy"] != null)
                             {
                                 var y = int.Parse(Prs2["15_sp_spPr_xfrm_off_y"].ToString());
                                 var height = int.Parse(Prs2["15_sp_spPr_xfrm_ext_cy"].ToString());
                                 if (Math.Abs(pptSize - (y * 2 + height)) < 2) result.Add("right", true);
                             }

                             // Keys appear only for boxes that passed. An off-centre or missing
                             // box leaves its key absent, so the user's object differs from the
                             // reference's whenever the reference has the key.
                             return result;
                         }, null, CheckPrs.CheckMode.Equal));
                        // Every point sets the same five things in the same order: description,
                        // solution, total, wrong-info template and marking mode. The mode is
                        // always
                        // `ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY`.
                        sp.setDescription("PPT1.pptx中，第15张幻灯片中的左右两个文本框的“对齐方式”应设置为“垂直居中”");
                        sp.setSolution("");
                        // This value is the point's maximum. What the user actually earns is read
                        // back through `getUserScore()` after the mode is set.
                        sp.setTotalScore(3.0);
                        sp.setWrongInfoTemplet("当前左侧或右侧文本框的“对齐方式”未设置为“垂直居中”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        // The result row, score and wrong messages are gathered only after all
                        // setters ran. Moving these three lines above the setters would read a
                        // point that is not fully configured.
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        // Messages are copied one by one into the shared wrongInfo array rather
                        // than nested, so the report holds a flat list across all points.
                        foreach (string wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.1异常!(" + e.Message + ")"); }
                    #endregion



                    #region 评分点1.2
                    try
                    {
                        // Looks up the animation of the slide-15 text box found by its literal.
                        // The arguments are the slide, a type list holding "TextBox", the two 1
                        // values, and an index list {1}. The compared keys carry the same "1_"
                        // prefix as that index, and both the transition and filter keys of the
                        // effect must match the reference.
                        ScorePoint sp = new ScorePoint("1.2", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc1, ref answer_doc1, 15, "友", "",
                            new List<string>() { "TextBox" }, 1, 1, new List<int> { 1 },
                            new List<string>() { "1_animEffect_transition", "1_animEffect_filter" },
                            CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT1.pptx中，第15张幻灯片中，右侧文本框中的文本应设置“淡出”进入动画效果");
                        sp.setSolution("");
                        sp.setTotalScore(3.0);
                        sp.setWrongInfoTemplet("当前右侧文本框中的文本未设置“淡出”进入动画效果");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.2异常!(" + e.Message + ")"); }
                    #endregion



                    #region 评分点1.3
                    try
                    {
                        // Same box and animation index as 1.2. Only the iterate-type key is
                        // compared, and it alone decides the 5-point score.
                        ScorePoint sp = new ScorePoint("1.3", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc1, ref answer_doc1, 15, "友", "",
                            new List<string>() { "TextBox" }, 1, 1, new List<int> { 1 },
                            new List<string>() { "1_iterate_type" },
                            CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT1.pptx中，第15张幻灯片中，右侧文本框的动画效果应设置为“按字/词”显示");
                        sp.setSolution("");
                        sp.setTotalScore(5.0);
                        sp.setWrongInfoTemplet("当前右侧文本框的动画效果未设置为“按字/词”显示");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.3异常!(" + e.Message + ")"); }
                    #endregion



                    #region 评分点1.4
                    try
                    {
                        // Same lookup again. Here only the iterate tmPct value is compared with
                        // Equal, so the user's number has to equal the reference file's value
                        // exactly.
                        ScorePoint sp = new ScorePoint("1.4", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc1, ref answer_doc1, 15, "友", "",
                            new List<string>() { "TextBox" }, 1, 1, new List<int> { 1 },
                            new List<string>() { "1_iterate_tmPct_val" },
                            CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT1.pptx中，第15张幻灯片中，右侧文本框动画效果的字/词之间延迟百分比的值，应设置为“20”");
                        sp.setSolution("");
                        sp.setTotalScore(5.0);
                        sp.setWrongInfoTemplet("当前右侧文本框动画效果的字/词之间延迟百分比的值未设置为“20”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.4异常!(" + e.Message + ")"); }
                    #endregion



                    #region 评分点1.5
                    try
                    {
                        // Finds a slide-15 text box by a literal written in the converted
                        // characters, then uses Has mode on the shape-properties key. The point
                        // therefore depends on a box with that text being found at all.
                        ScorePoint sp = new ScorePoint("1.5", CheckPrs.CheckShapePropertiesInSlide(ref user_doc1, ref answer_doc1,
                            new List<int> { 15 }, "與柏拉圖", "", new List<string> { "TextBox" }, 1,
                            new List<string> { "15_sp_spPr" }, CheckPrs.CheckMode.Has));
                        sp.setDescription("PPT1.pptx中，第15张幻灯片中右侧文本框的文字应转换为繁体");
                        sp.setSolution("");
                        sp.setTotalScore(3.0);
                        sp.setWrongInfoTemplet("当前右侧文本框中的文字未转换为繁体");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.5异常!(" + e.Message + ")"); }
                    #endregion

                    // The reference copy is closed first, then the user copy after the inner
                    // block. This ordering also covers the path where only the user copy opened.
                    answer_doc1.Close();
                }
                user_doc1.Close();
            }


            // File two is opened with the same error collection and null gating as file one,
            // independent of how file one fared.
            foreach (string doc_error in Common.OpenDoc(user_file_path, user_file2, ref user_doc2)) openDocErrors.Add(doc_error);
            if (user_doc2 != null)
            {
                // Without the reference copy, none of the 2.x points run. No per-point message is
                // added, only whatever OpenDoc reported.
                foreach (string doc_error in Common.OpenDoc(answer_file_path, answer_file2, ref answer_doc2)) openDocErrors.Add(doc_error);
                if (answer_doc2 != null)
                {



                    #region 评分点2.1
                    try
                    {
                        // Compares the layout of slide 1 in both documents with Equal.
                        ScorePoint sp = new ScorePoint("2.1", CheckPrs.CheckSlideLayout(ref user_doc2, ref answer_doc2, new List<int> { 1 }, false, CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，第1张幻灯片的“版式”应设置为“标题幻灯片”");
                        sp.setSolution("");
                        sp.setTotalScore(3.0);
                        // The template carries a {userValue} placeholder rather than fixed text,
                        // so the message can show the user's actual layout.
                        sp.setWrongInfoTemplet("当前第1张幻灯片的版式为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.1异常!(" + e.Message + ")"); }
                    #endregion



                    #region 评分点2.2
                    try
                    {
                        // Targets the slide-1 placeholder given as "subTitle", with an empty text
                        // filter, and reads a single colour key. Only that one key decides the
                        // point, so formatting stored elsewhere in the text body is not compared.
                        ScorePoint sp = new ScorePoint("2.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc2, ref answer_doc2, new List<int> { 1 }, "", "subTitle", new List<string> { "文本" },
                            1, new List<string> { "1_sp_txBody_p0_r0_rPr_solidFill_srgbClr_val" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，第1张幻灯片中副标题的“文本颜色”应设置为“标准黄色”");
                        sp.setSolution(" ");
                        sp.setTotalScore(3.0);
                        sp.setWrongInfoTemplet("当前第1张幻灯片中副标题的“文本颜色”未设置为“标准黄色”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.2异常!(" + e.Message + ")"); }
                    #endregion



                    #region 评分点2.3
                    try
                    {
                        // Picture animation looked up through the named layout, using the same
                        // four numeric arguments 0, 0, 12192000, 6858000 as 2.4 and 2.5. Index
                        // list {1} selects the first effect, and its presetID is compared.
                        ScorePoint sp = new ScorePoint("2.3", CheckPrs.CheckPictureAnimationsInFormat(ref user_doc2, ref answer_doc2, new List<string> { "龙腾" }, "标题幻灯片",
                             0, 0, 12192000, 6858000,
                             1, 1, new List<int> { 1 }, new List<string> { "1_cTn_presetID" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，第1张幻灯片中“天坛图片”应设置“翻转式由远及近”的“进入”动画效果");
                        sp.setSolution("");
                        sp.setTotalScore(3.0);
                        sp.setWrongInfoTemplet("当前“天坛图片”未设置“翻转式由远及近”的“进入”动画效果");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.3异常!(" + e.Message + ")"); }
                    #endregion



                    #region 评分点2.4
                    try
                    {
                        // Same picture and index 1 as 2.3. Three duration keys must all equal the
                        // reference: both anim nodes and the animEffect node.
                        ScorePoint sp = new ScorePoint("2.4", CheckPrs.CheckPictureAnimationsInFormat(ref user_doc2, ref answer_doc2, new List<string> { "龙腾" }, "标题幻灯片",
                             0, 0, 12192000, 6858000,
                             1, 1, new List<int> { 1 }, new List<string> { "1_anim0_cBhvr_cTn_dur", "1_anim1_cBhvr_cTn_dur", "1_animEffect_cBhvr_cTn_dur" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，第1张幻灯片中“天坛图片”设置的动画效果的“持续时间”应设置为“02.00”");
                        sp.setSolution("");
                        sp.setTotalScore(3.0);
                        sp.setWrongInfoTemplet("当前“天坛图片”的“翻转式由远及近”进入动画的“持续时间”未设置为“02.00”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.4异常!(" + e.Message + ")"); }
                    #endregion



                    #region 评分点2.5
                    try
                    {
                        // Index list {2} selects the picture's second effect. The "2_" prefix on
                        // the key has to follow the index, so changing one without the other finds
                        // nothing.
                        ScorePoint sp = new ScorePoint("2.5", CheckPrs.CheckPictureAnimationsInFormat(ref user_doc2, ref answer_doc2, new List<string> { "龙腾" }, "标题幻灯片",
                             0, 0, 12192000, 6858000,
                             1, 1, new List<int> { 2 }, new List<string> { "2_cTn_presetID" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，第1张幻灯片中“天坛图片”应添加“放大缩小”的“强调”动画效果");
                        sp.setSolution("");
                        sp.setTotalScore(3.0);
                        sp.setWrongInfoTemplet("当前“天坛图片”未添加“放大缩小”强调动画效果");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.5异常!(" + e.Message + ")"); }
                    #endregion

                    // Builds the property reader shared by points 2.6–2.9, which describe the
                    // title's effect at position 3. Positions 1 and 2 are the picture's effects
                    // from 2.3–2.5. Later blocks reassign this same variable for positions 4–8,
                    // and each CheckOpenXmlElementProperties call receives whatever the variable
                    // holds when it is made, so each reassignment must stay in front of its group
                    // of points.
                    GetPrs.GetPropertiesDelegate GetPropertiesDelegate = (ref PresentationDocument doc) =>
                    {
                        var result = new JObject();
                        // First asks for the title's animation at position 3 through the named
                        // layout, with the final flag true, and takes par_cnt from that result.
                        var Prs = GetPrs.GetShapeAnimationsInFormat(ref doc, new List<string> { "龙腾" }, "标题幻灯片",
                            "", "ctrTitle", new List<string> { "标题" }, 1, 1, new List<int> { 3 }, true);
                        // par_cnt stays 0 when the key is missing. `int.TryParse` also writes 0 on
                        // a non-numeric value, so both cases fall through to the slide-level
                        // lookup with the full index.
                        var par_cnt = 0;
                        if (Prs["par_cnt"] != null) int.TryParse(Prs["par_cnt"].ToString(), out par_cnt);
                        // The requested position is counted first through the par_cnt entries and
                        // then into the slide's own list. For example, par_cnt 2 gives 3 − 2 = 1,
                        // so the first slide-level entry is fetched. If par_cnt is 3 or more, the
                        // layout result from above is kept as Prs.
                        if (3 - par_cnt > 0)
                        {
                            // The fallback replaces Prs wholesale, so nothing from the layout
                            // lookup survives into the copy loop below. For the title it accepts
                            // either of two names.
                            Prs = GetPrs.GetShapeAnimations(ref doc, 1, "", "ctrTitle", new List<string> { "标题", "Title" }, 1, 1, new List<int> { 3 - par_cnt }, true);
                        }
                        // These are the unprefixed names that points 2.6–2.9 ask for. Each one is
                        // copied under its bare name, so user and reference results line up even
                        // when their index prefixes differ.
                        foreach (var prsName in new List<string>
                        {
                            "cTn_presetID","cTn_nodeType",
                            "anim0_tavLst_tav0_val_strVal_val",
                            "anim1_tavLst_tav0_val_strVal_val",
                            "anim0_cBhvr_cTn_dur",
                            "anim1_cBhvr_cTn_dur"
                        })
                        {
                            // JObject enumeration follows property order, so the first key that
                            // contains the name is the one taken.
                            foreach (var prs in Prs)
                            {
                                // This is a substring match, not an equality test. Any key that
                                // embeds the name counts, so an earlier longer key that contains
                                // it would win over a later exact one.
                                if (prs.Key.Contains(prsName))
                                {
                                    result[prsName] = prs.Value;
                                    // The break keeps only the first match per name. A name with
                                    // no match is left out of result, which the Equal comparison
                                    // then sees as a missing property.
                                    break;
                                }
                            }
                        }

                        // The returned object holds at most the six names listed, each mapped to
                        // the raw JToken found.
                        return result;
                    };

                    #region 评分点2.6
                    try
                    {
                        // Grades only presetID out of the six values the delegate collects, which
                        // is the effect type of position 3.
                        ScorePoint sp = new ScorePoint("2.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2,
                         GetPropertiesDelegate,
                         new List<string> { "cTn_presetID" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，第1张幻灯片中标题应应用“飞入”的“进入”动画效果");
                        sp.setSolution("");
                        sp.setTotalScore(3.0);
                        sp.setWrongInfoTemplet("当前第1张幻灯片中的标题未设置“飞入”进入动画效果");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.6异常!(" + e.Message + ")"); }
                    #endregion


                    #region 评分点2.7
                    try
                    {
                        // Both tav0 string values, one per anim node, must equal the reference.
                        // Together they carry the fly-in's direction.
                        ScorePoint sp = new ScorePoint("2.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2,
                       GetPropertiesDelegate,
                       new List<string> { "anim0_tavLst_tav0_val_strVal_val", "anim1_tavLst_tav0_val_strVal_val" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，第1张幻灯片中标题应用的动画效果的“方向”应设置为“自左侧”");
                        sp.setSolution("");
                        sp.setTotalScore(3.0);
                        sp.setWrongInfoTemplet("当前标题“飞入”动画效果的“方向”未设置为“自左侧”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.7异常!(" + e.Message + ")"); }
                    #endregion



                    #region 评分点2.8
                    try
                    {
                        // Compares only nodeType, the start condition of this effect relative to
                        // the one before it.
                        ScorePoint sp = new ScorePoint("2.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2,
                        GetPropertiesDelegate,
                        new List<string> { "cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，第1张幻灯片中标题应用的动画效果应自图片动画结束后出现");
                        sp.setSolution("");
                        sp.setTotalScore(3.0);
                        sp.setWrongInfoTemplet("当前标题“飞入”动画效果未设置在图片动画结束后再出现");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.8异常!(" + e.Message + ")"); }
                    #endregion



                    #region 评分点2.9
                    try
                    {
                        // Two duration keys, one per anim node, must both match the reference for
                        // the point.
                        ScorePoint sp = new ScorePoint("2.9", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2,
                         GetPropertiesDelegate,
                         new List<string> { "anim0_cBhvr_cTn_dur", "anim1_cBhvr_cTn_dur" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，第1张幻灯片中标题应用的动画效果的“持续时间”应设置为“03.00”");
                        sp.setSolution("");
                        sp.setTotalScore(3.0);
                        sp.setWrongInfoTemplet("当前标题“飞入”进入动画效果的“持续时间”未设置为“03.00”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.9异常!(" + e.Message + ")"); }
                    #endregion


                    #region 评分点2.10
                    // Reassigned for points 2.10–2.13 with position 4 and the subtitle
                    // placeholder. The earlier title points already made their calls, so they are
                    // unaffected by this reassignment.
                    GetPropertiesDelegate = (ref PresentationDocument doc) =>
                    {
                        var result = new JObject();
                        var Prs = GetPrs.GetShapeAnimationsInFormat(ref doc, new List<string> { "龙腾" }, "标题幻灯片",
                            "", "subTitle", new List<string> { "副标题" }, 1, 1, new List<int> { 4 }, true);
                        var par_cnt = 0;
                        if (Prs["par_cnt"] != null) int.TryParse(Prs["par_cnt"].ToString(), out par_cnt);
                        // Same split as the title reader. For example, with par_cnt 1 the
                        // slide-level lookup asks for entry 3.
                        if (4 - par_cnt > 0)
                        {
                            // The subtitle fallback passes a single name in its list, unlike the
                            // title fallback above, which passes two.
                            Prs = GetPrs.GetShapeAnimations(ref doc, 1, "", "subTitle", new List<string> { "副标题" }, 1, 1, new List<int> { 4 - par_cnt }, true);
                        }
                        foreach (var prsName in new List<string>
                        {
                            "cTn_presetID","cTn_nodeType",
                            "anim0_cBhvr_cTn_dur",
                            "anim1_cBhvr_cTn_dur",
                            "anim0_tavLst_tav0_val_strVal_val",
                            "anim1_tavLst_tav0_val_strVal_val"
                        })
                        {
                            foreach (var prs in Prs)
                            {
                                if (prs.Key.Contains(prsName))
                                {
                                    result[prsName] = prs.Value;
                                    break;
                                }
                            }
                        }

                        return result;
                    };

                    // presetID from position 4 decides whether the subtitle got the expected
                    // entrance effect.
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.10", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2,
                         GetPropertiesDelegate,
                         new List<string> { "cTn_presetID" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，第1张幻灯片中副标题应应用“飞入”的“进入”动画效果");
                        sp.setSolution("");
                        sp.setTotalScore(3.0);
                        sp.setWrongInfoTemplet("当前副标题未应用“飞入”进入动画效果");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.10异常!(" + e.Message + ")"); }
                    #endregion


                    #region 评分点2.11
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.11", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2,
                       GetPropertiesDelegate,
                       new List<string> { "anim0_tavLst_tav0_val_strVal_val", "anim1_tavLst_tav0_val_strVal_val" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，第1张幻灯片中副标题应用的动画效果的“方向”应设置为“自右侧”");
                        sp.setSolution("");
                        sp.setTotalScore(3.0);
                        sp.setWrongInfoTemplet("当前副标题“飞入”进入动画效果的“方向”未设置为“自右侧”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.11异常!(" + e.Message + ")"); }
                    #endregion



                    #region 评分点2.12
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.12", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2,
                        GetPropertiesDelegate,
                        new List<string> { "cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，第1张幻灯片中副标题应用的动画效果应与“上一动画同时”出现");
                        sp.setSolution("");
                        sp.setTotalScore(3.0);
                        sp.setWrongInfoTemplet("当前副标题“飞入”进入动画效果的开始未设置为“与上一动画同时”（与标题的飞入动画效果同时出现）");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.12异常!(" + e.Message + ")"); }
                    #endregion



                    #region 评分点2.13
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.13", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2,
                         GetPropertiesDelegate,
                         new List<string> { "anim0_cBhvr_cTn_dur", "anim1_cBhvr_cTn_dur" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，第1张幻灯片中副标题应用的动画效果的“持续时间”应设置为“03.00”");
                        sp.setSolution("");
                        sp.setTotalScore(3.0);
                        sp.setWrongInfoTemplet("当前副标题“飞入”进入动画效果的“持续时间”未设置为“03.00”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.13异常!(" + e.Message + ")"); }
                    #endregion


                    #region 评分点2.14
                    // Reader for 2.14–2.17, at position 5 on the title. It also collects anim1
                    // tav1 and cond_delay, which the exit-direction and delay points need.
                    GetPropertiesDelegate = (ref PresentationDocument doc) =>
                    {
                        var result = new JObject();
                        var Prs = GetPrs.GetShapeAnimationsInFormat(ref doc, new List<string> { "龙腾" }, "标题幻灯片",
                            "", "ctrTitle", new List<string> { "标题" }, 1, 1, new List<int> { 5 }, true);
                        var par_cnt = 0;
                        if (Prs["par_cnt"] != null) int.TryParse(Prs["par_cnt"].ToString(), out par_cnt);
                        // With par_cnt 2, for example, this asks the slide-level list for entry 3.
                        // The position numbering is why the wrong-info text for 2.14 mentions the
                        // order in which effects were added.
                        if (5 - par_cnt > 0)
                        {
                            Prs = GetPrs.GetShapeAnimations(ref doc, 1, "", "ctrTitle", new List<string> { "标题", "Title" }, 1, 1, new List<int> { 5 - par_cnt }, true);
                        }
                        // Direction here is read from anim1's tav0 and tav1, not from anim0 as in
                        // the entrance readers. cond_delay is added for the timing point.
                        foreach (var prsName in new List<string>
                        {
                            "cTn_presetID",
                            "cTn_nodeType",
                            "anim1_tavLst_tav0_val_strVal_val",
                            "anim1_tavLst_tav1_val_strVal_val",
                            "anim0_cBhvr_cTn_dur",
                            "anim1_cBhvr_cTn_dur",
                            "cond_delay"
                        })
                        {
                            foreach (var prs in Prs)
                            {
                                if (prs.Key.Contains(prsName))
                                {
                                    result[prsName] = prs.Value;
                                    break;
                                }
                            }
                        }

                        return result;
                    };
                    // presetID from position 5 is the exit effect type.
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.14", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2,
                         GetPropertiesDelegate,
                         new List<string> { "cTn_presetID" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，第1张幻灯片中标题应添加“飞出”的“退出”动画效果");
                        sp.setSolution("");
                        sp.setTotalScore(3.0);
                        sp.setWrongInfoTemplet("当前标题未添加“飞出”退出动画效果（注意动画添加的次序）");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.14异常!(" + e.Message + ")"); }
                    #endregion



                    #region 评分点2.15
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.15", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2,
                       GetPropertiesDelegate,
                       new List<string> { "anim1_tavLst_tav0_val_strVal_val", "anim1_tavLst_tav1_val_strVal_val" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，第1张幻灯片中标题添加的动画效果的“方向”应设置为“到左侧”");
                        sp.setSolution("");
                        sp.setTotalScore(3.0);
                        sp.setWrongInfoTemplet("当前标题“飞出”退出动画效果的“方向”未设置为“到左侧”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.15异常!(" + e.Message + ")"); }
                    #endregion



                    #region 评分点2.16
                    try
                    {
                        // nodeType of position 5 is compared against the reference's start
                        // condition.
                        ScorePoint sp = new ScorePoint("2.16", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2,
                        GetPropertiesDelegate,
                        new List<string> { "cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，第1张幻灯片中标题添加的动画效果应与“上一动画之后”出现");
                        sp.setSolution("");
                        sp.setTotalScore(3.0);
                        sp.setWrongInfoTemplet("当前标题“飞出”退出动画效果的开始未设置为“上一动画之后”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.16异常!(" + e.Message + ")"); }
                    #endregion



                    #region 评分点2.17
                    try
                    {
                        // Duration on both anim nodes plus cond_delay must all match. A correct
                        // duration with the wrong delay still fails the whole point.
                        ScorePoint sp = new ScorePoint("2.17", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2,
                         GetPropertiesDelegate,
                         new List<string> { "anim0_cBhvr_cTn_dur", "anim1_cBhvr_cTn_dur", "cond_delay" }
                         , CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，第1张幻灯片中标题添加的动画效果的“持续时间”应设置为“03.00”，“延迟”时间应设置为“01.00”");
                        sp.setSolution("");
                        sp.setTotalScore(3.0);
                        sp.setWrongInfoTemplet("当前标题“飞出”动画效果的“持续时间”未设置为“03.00”，或者“延迟”时间未设置为“01.00”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.17异常!(" + e.Message + ")"); }
                    #endregion


                    #region 评分点2.18

                    // Reader for 2.18–2.21, at position 6 on the subtitle. Its key list is the
                    // same as the position-5 title reader.
                    GetPropertiesDelegate = (ref PresentationDocument doc) =>
                    {
                        var result = new JObject();
                        var Prs = GetPrs.GetShapeAnimationsInFormat(ref doc, new List<string> { "龙腾" }, "标题幻灯片",
                            "", "subTitle", new List<string> { "副标题" }, 1, 1, new List<int> { 6 }, true);
                        var par_cnt = 0;
                        if (Prs["par_cnt"] != null) int.TryParse(Prs["par_cnt"].ToString(), out par_cnt);
                        if (6 - par_cnt > 0)
                        {
                            Prs = GetPrs.GetShapeAnimations(ref doc, 1, "", "subTitle", new List<string> { "副标题" }, 1, 1, new List<int> { 6 - par_cnt }, true);
                        }
                        foreach (var prsName in new List<string>
                        {
                            "cTn_presetID",
                            "cTn_nodeType",
                            "anim1_tavLst_tav0_val_strVal_val",
                            "anim1_tavLst_tav1_val_strVal_val",
                            "anim0_cBhvr_cTn_dur",
                            "anim1_cBhvr_cTn_dur",
                            "cond_delay"
                        })
                        {
                            foreach (var prs in Prs)
                            {
                                if (prs.Key.Contains(prsName))
                                {
                                    result[prsName] = prs.Value;
                                    break;
                                }
                            }
                        }

                        return result;
                    };

                    try
                    {
                        // presetID of position 6, the subtitle's exit effect.
                        ScorePoint sp = new ScorePoint("2.18", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2,
                         GetPropertiesDelegate,
                         new List<string> { "cTn_presetID" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，第1张幻灯片中副标题应添加“飞出”的“退出”动画效果");
                        sp.setSolution("同上。");
                        sp.setTotalScore(3.0);
                        sp.setWrongInfoTemplet("当前副标题未添加“飞出”退出动画效果（请注意动画添加的先后次序）");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.18异常!(" + e.Message + ")"); }
                    #endregion

                    #region 评分点2.19
                    try
                    {
                        // Same pair of anim1 tav keys as 2.15, read from the subtitle's position
                        // 6.
                        ScorePoint sp = new ScorePoint("2.19", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2,
                       GetPropertiesDelegate,
                       new List<string> { "anim1_tavLst_tav0_val_strVal_val", "anim1_tavLst_tav1_val_strVal_val" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，第1张幻灯片中副标题添加的动画效果的“方向”应设置为“到右侧”");
                        sp.setSolution("");
                        sp.setTotalScore(3.0);
                        sp.setWrongInfoTemplet("当前副标题“飞出”退出动画效果的“方向”未设置为“到右侧”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.19异常!(" + e.Message + ")"); }

                    #region 评分点2.20
                    try
                    {
                        // nodeType of position 6 is graded here.
                        ScorePoint sp = new ScorePoint("2.20", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2,
                        GetPropertiesDelegate,
                        new List<string> { "cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，第1张幻灯片中副标题添加的动画效果应与“与上一动画同时”出现");
                        sp.setSolution("");
                        sp.setTotalScore(3.0);
                        sp.setWrongInfoTemplet("当前副标题“飞出”退出动画效果的开始未设置为“与上一动画同时”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.20异常!(" + e.Message + ")"); }
                    #endregion



                    #region 评分点2.21
                    try
                    {
                        // Duration and cond_delay of position 6 must all equal the reference
                        // values.
                        ScorePoint sp = new ScorePoint("2.21", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2,
                         GetPropertiesDelegate,
                         new List<string> { "anim0_cBhvr_cTn_dur", "anim1_cBhvr_cTn_dur", "cond_delay" }
                         , CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，第1张幻灯片中副标题添加的动画效果的“持续时间”应设置为“03.00”，“延迟”时间应设置为“01.00”");
                        sp.setSolution("");
                        sp.setTotalScore(3.0);
                        sp.setWrongInfoTemplet("当前副标题“飞出”退出动画效果的“持续时间”未设置为“03.00”，或者“延迟”时间未设置为“01.00”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.21异常!(" + e.Message + ")"); }
                    #endregion
                    #endregion


                    #region 评分点2.22
                    // Reader for 2.22–2.24, at position 7 on the title. No direction keys are
                    // collected, only type, start condition, durations and delay.
                    GetPropertiesDelegate = (ref PresentationDocument doc) =>
                    {
                        var result = new JObject();
                        var Prs = GetPrs.GetShapeAnimationsInFormat(ref doc, new List<string> { "龙腾" }, "标题幻灯片",
                            "", "ctrTitle", new List<string> { "标题" }, 1, 1, new List<int> { 7 }, true);
                        var par_cnt = 0;
                        if (Prs["par_cnt"] != null) int.TryParse(Prs["par_cnt"].ToString(), out par_cnt);
                        // Position 7 minus par_cnt; with par_cnt 2 this is slide-level entry 5.
                        if (7 - par_cnt > 0)
                        {
                            Prs = GetPrs.GetShapeAnimations(ref doc, 1, "", "ctrTitle", new List<string> { "标题", "Title" }, 1, 1, new List<int> { 7 - par_cnt }, true);
                        }
                        foreach (var prsName in new List<string>
                        {
                            "cTn_presetID",
                            "cTn_nodeType",
                            "anim0_cBhvr_cTn_dur",
                            "anim1_cBhvr_cTn_dur",
                            "cond_delay"
                        })
                        {
                            foreach (var prs in Prs)
                            {
                                if (prs.Key.Contains(prsName))
                                {
                                    result[prsName] = prs.Value;
                                    break;
                                }
                            }
                        }

                        return result;
                    };
                    try
                    {
                        // presetID at position 7, the title's second entrance effect.
                        ScorePoint sp = new ScorePoint("2.22", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2,
                         GetPropertiesDelegate,
                         new List<string> { "cTn_presetID" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，第1张幻灯片中标题应再次添加“旋转”的“进入”动画效果");
                        sp.setSolution("");
                        sp.setTotalScore(3.0);
                        sp.setWrongInfoTemplet("当前标题未添加“旋转”进入动画效果");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.22异常!(" + e.Message + ")"); }
                    #endregion



                    #region 评分点2.23
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.23", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2,
                        GetPropertiesDelegate,
                        new List<string> { "cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，第1张幻灯片中标题再次添加的动画效果应设置“上一动画之后”出现");
                        sp.setSolution("");
                        sp.setTotalScore(3.0);
                        sp.setWrongInfoTemplet("当前标题“旋转”进入动画效果的开始未设置为“上一动画之后”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.23异常!(" + e.Message + ")"); }
                    #endregion



                    #region 评分点2.24
                    try
                    {
                        // Both durations and cond_delay for position 7 must match together.
                        ScorePoint sp = new ScorePoint("2.24", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2,
                         GetPropertiesDelegate,
                         new List<string> { "anim0_cBhvr_cTn_dur", "anim1_cBhvr_cTn_dur", "cond_delay" }
                         , CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，第1张幻灯片中标题再次添加的动画效果的“持续时间”应设置为“04.00”，“延迟”时间应设置为“02.00”");
                        sp.setSolution("");
                        sp.setTotalScore(3.0);
                        sp.setWrongInfoTemplet("当前标题“旋转”进入动画效果的“持续时间”未设置为“04.00”，或者“延迟”时间未设置为“02.00”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.24异常!(" + e.Message + ")"); }
                    #endregion

                    // Last reassignment, for 2.25–2.27, at position 8 on the subtitle, with the
                    // same keys as the position-7 reader.
                    GetPropertiesDelegate = (ref PresentationDocument doc) =>
                    {
                        var result = new JObject();
                        var Prs = GetPrs.GetShapeAnimationsInFormat(ref doc, new List<string> { "龙腾" }, "标题幻灯片",
                            "", "subTitle", new List<string> { "副标题" }, 1, 1, new List<int> { 8 }, true);
                        var par_cnt = 0;
                        if (Prs["par_cnt"] != null) int.TryParse(Prs["par_cnt"].ToString(), out par_cnt);
                        if (8 - par_cnt > 0)
                        {
                            Prs = GetPrs.GetShapeAnimations(ref doc, 1, "", "subTitle", new List<string> { "副标题" }, 1, 1, new List<int> { 8 - par_cnt }, true);
                        }
                        foreach (var prsName in new List<string>
                        {
                            "cTn_presetID",
                            "cTn_nodeType",
                            "anim0_cBhvr_cTn_dur",
                            "anim1_cBhvr_cTn_dur",
                            "cond_delay"
                        })
                        {
                            foreach (var prs in Prs)
                            {
                                if (prs.Key.Contains(prsName))
                                {
                                    result[prsName] = prs.Value;
                                    break;
                                }
                            }
                        }

                        return result;
                    };
                    #region 评分点2.25
                    try
                    {
                        // presetID at position 8.
                        ScorePoint sp = new ScorePoint("2.25", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2,
                         GetPropertiesDelegate,
                         new List<string> { "cTn_presetID" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，第1张幻灯片中副标题应再次添加“旋转”的“进入”动画效果");
                        sp.setSolution("");
                        sp.setTotalScore(3.0);
                        sp.setWrongInfoTemplet("当前副标题未添加“旋转”进入动画效果");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.25异常!(" + e.Message + ")"); }
                    #endregion



                    #region 评分点2.26
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.26", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2,
                        GetPropertiesDelegate,
                        new List<string> { "cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，第1张幻灯片中副标题再次添加的动画效果应与“与上一动画同时”出现");
                        sp.setSolution("");
                        sp.setTotalScore(3.0);
                        sp.setWrongInfoTemplet("当前副标题“旋转”进入动画效果的开始条件未设置为“与上一动画同时”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.26异常!(" + e.Message + ")"); }
                    #endregion



                    #region 评分点2.27
                    try
                    {
                        // Position 8's durations and delay must all equal the reference.
                        ScorePoint sp = new ScorePoint("2.27", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2,
                         GetPropertiesDelegate,
                         new List<string> { "anim0_cBhvr_cTn_dur", "anim1_cBhvr_cTn_dur", "cond_delay" }
                         , CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，第1张幻灯片中副标题再次添加的动画效果的“持续时间”应设置为“04.00”，“延迟”时间应设置为“02.00”");
                        sp.setSolution("");
                        sp.setTotalScore(3.0);
                        sp.setWrongInfoTemplet("当前副标题“旋转”进入动画效果的“持续时间”未设置为“04.00”，或者“延迟”时间未设置为“02.00”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.27异常!(" + e.Message + ")"); }
                    #endregion


                    // Closed only after every 2.x point has made its call; each reader's calls on
                    // these documents happen during those calls.
                    answer_doc2.Close();
                }

                // Closed on both paths, whether or not the reference copy opened.
                user_doc2.Close();
            }




            // "data", "OpenDocErrors" and "WrongInfo" are added only when non-empty, so the report
            // can lack any of them. For example, a run where PPT1 is missing and every PPT2 point
            // passes has data and OpenDocErrors but no WrongInfo.
            if (data.HasValues) results.Add("data", data);
            if (openDocErrors.Any()) results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) results.Add("WrongInfo", wrongInfo);
            // "Score", "Count" and "Style" are always present, even when no document opened; in
            // that case Score is 0 and Count is 0.
            results.Add("Score", totalScore); results.Add("Count", data.Count);
            results.Add("Style", "Table");

            // The same JObject held in the results field is returned, not a copy.
            return results;
        }
    }

}
