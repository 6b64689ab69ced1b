/*
 * Grades a submitted Word document against an answer document by comparing formatting read through
 * the OpenXml SDK, and returns the outcome as a JObject. Check opens the user file first and the
 * answer file second. While both are open it runs 49 score points in a fixed order, then closes
 * the documents. Each score point wraps one CheckPrs comparison in a ScorePoint and adds that
 * point's result, earned score and wrong-answer messages to the instance fields data, totalScore
 * and wrongInfo. After both documents are closed, those fields are packed into a single result
 * object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;



namespace Word.Questions
{
    /// <summary>
    /// Grader for a single exercise. The instance holds the running results, and nothing resets
    /// them once Check has added to them. Check must therefore be called only once per instance. A
    /// second call would keep the earlier entries, and result.Add would throw because the keys
    /// "Count", "Score" and "Style" would already exist.
    /// </summary>
    class question_155004
    {
        /// <summary>
        /// Output object built at the end of Check. Its keys are added only after every score point
        /// has run, so a partly graded document still produces a complete result.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// One entry per score point that finished without throwing, taken from
        /// ScorePoint.getResult. Its length becomes the "Count" value, which is at most 49.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Passed by ref into both Common.Open calls, so any open failures recorded there end up
        /// under "OpenDocErrors" in the result.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects two kinds of message: the wrong-answer texts produced by each ScorePoint, and
        /// exception messages from score points that threw.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// Sum of getUserScore over the points that completed. The configured totals of all 49
        /// points add up to 25.0: 4.5 for group 1, 6.9 for group 2, 5.0 for group 3, 6.1 for group
        /// 4 and 2.5 for group 5.
        /// </summary>
        double totalScore = 0.0;


        /// <summary>
        /// Passed as the second argument to Common.Open next to the user's path. user_file and
        /// answer_file are the constants Check uses.
        /// </summary>
        const string user_file = "WORD.docx";
        const string source_file = "WORD.docx";
        const string answer_file = "WORD.docx";
        /// <summary>
        /// Filled by Common.Open through its ref parameter. Every check reads it while it is open,
        /// and Common.Close releases it at the end of Check.
        /// </summary>
        WordprocessingDocument user_doc;
        WordprocessingDocument source_doc;
        WordprocessingDocument answer_doc;
        /// <summary>
        /// Reports that this exercise can be graded. It always returns the same constant string.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// Runs the whole grading pass. The answer document is opened only after the user document
        /// has opened, so a failure on the user file skips all grading. In that case the result
        /// reports Count 0 and Score 0.0, plus whatever errors Common.Open recorded.
        /// source_file_path takes no part in the comparison.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The final argument is true here and false for the answer file, so the two documents
            // reach Common.Open with different flags.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, true))
            {
                // Everything from here to the answer document's Close runs only when both
                // documents have opened successfully.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    // Every score point sits in its own try block. An exception in one point adds
                    // a "评分点<id>异常" message to wrongInfo, skips that point's data entry and score,
                    // and lets the next point run. Some catch blocks wrap the message in "!(...)"
                    // and others append it directly.
                    try
                    {
                        // The paragraph is located by matching "世界经济论坛发布" in Text mode, while
                        // points 1.2 to 1.9 match the shorter "世界经济论坛". The run property sz_val is
                        // then compared for equality between the user and answer documents.
                        ScorePoint sp = new ScorePoint("1.1",
                            CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "世界经济论坛发布", 1, new List<string> { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        // This text describes the requirement. The wrong-info template is the
                        // message used when the check fails, and "{key}" in it is a placeholder
                        // left for ScorePoint to fill.
                        sp.setDescription("标题段文字（“世界经济论坛……”）字号应为三号");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        // This point and points 2.2 to 2.7 and 2.9 use the mode that lists every
                        // false property. All the other points use the mode that shows only the
                        // first false property.
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前标题“世界经济论坛……”{key}设置错误");
                        // This four-step tail is repeated after every score point: record the
                        // result, add the earned score, then copy each wrong-info message. Because
                        // it runs inside the try, a point that throws partway through can leave
                        // some of its steps undone.
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")"); }
                    try
                    {
                        // Uses the same paragraph lookup as 1.3 to 1.8. Only the property list
                        // changes: color_val here, rFonts_eastAsia in 1.3, b in 1.4 and jc_val in
                        // 1.5.
                        ScorePoint sp = new ScorePoint("1.2",
                            CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "世界经济论坛", 1, new List<string> { "color_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("标题段文字（“世界经济论坛……”）字体颜色应为红色（标准色）");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“世界经济论坛……”的颜色未设置为“标准红色”");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.2异常!(" + ex.Message + ")"); }
                    try
                    {
                        // rFonts_eastAsia is the East Asian font slot of the run fonts. That slot
                        // is the one that governs Chinese characters, which is why it is the slot
                        // compared here.
                        ScorePoint sp = new ScorePoint("1.3",
                            CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "世界经济论坛", 1, new List<string> { "rFonts_eastAsia" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("标题段文字（“世界经济论坛……”）字体应为微软雅黑");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“世界经济论坛……”的字体未设置为微软雅黑");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.3异常!(" + ex.Message + ")"); }
                    try
                    {
                        ScorePoint sp = new ScorePoint("1.4",
                            CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "世界经济论坛", 1, new List<string> { "b" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("标题段文字（“世界经济论坛……”）应加粗");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        sp.setWrongInfoTemplet("当前段落“世界经济论坛……”的字形未设置为【加粗】");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.4异常!(" + ex.Message + ")"); }
                    try
                    {
                        // jc_val is a paragraph-level alignment property, not a run property. It
                        // is still read through the same CheckParagraphStyleProperties call as the
                        // run properties above.
                        ScorePoint sp = new ScorePoint("1.5",
                            CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "世界经济论坛", 1, new List<string> { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("标题段文字（“世界经济论坛……”）应居中对齐");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“世界经济论坛……”的{key}未设置正确");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.5异常!(" + ex.Message + ")"); }
                    try
                    {
                        // All six shadow attributes must match the answer together for this point
                        // to pass. A preset shadow differs from others only in its blur, distance,
                        // direction, scale and alignment values, so no single attribute identifies
                        // it.
                        ScorePoint sp = new ScorePoint("1.6",
                            CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "世界经济论坛", 1, new List<string> { "rPr_shadow_blurRad", "rPr_shadow_dist", "rPr_shadow_dir", "rPr_shadow_sx", "rPr_shadow_sy", "rPr_shadow_algn" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("标题段文字（“世界经济论坛……”）阴影预设应为“外部/左上斜偏移”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“世界经济论坛……”的阴影预设未设置正确");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.6异常!(" + ex.Message + ")"); }
                    try
                    {
                        // The shadow colour is checked separately from the shadow geometry in 1.6.
                        // A correct preset with the wrong colour therefore loses only this point.
                        ScorePoint sp = new ScorePoint("1.7",
                            CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "世界经济论坛", 1, new List<string> { "shadow_srgbClr_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("标题段文字（“世界经济论坛……”）阴影颜色应为黄色（标准色）");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“世界经济论坛……”的阴影颜色未设置正确");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.7异常!(" + ex.Message + ")"); }
                    try
                    {
                        // Four glow attributes are compared together: the radius, the scheme
                        // colour, and that colour's alpha and saturation modifiers. A glow preset
                        // is identified by this combination.
                        ScorePoint sp = new ScorePoint("1.8",
                            CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "世界经济论坛", 1, new List<string> { "glow_rad", "glow_schemeClr_val", "glow_schemeClr_alpha_val", "glow_schemeClr_satMod_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("标题段文字（“世界经济论坛……”）发光预设应为“发光变体/橙色，5pt发光，个性色6”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“世界经济论坛……”的发光预设未设置正确");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.8异常!(" + ex.Message + ")"); }
                    try
                    {
                        // The gradient font fill has no ready-made property key, so an inline
                        // extractor builds the values. CheckCustomProperties receives both
                        // documents along with this one extractor and compares the resulting
                        // values in EQUAL mode.
                        ScorePoint sp = new ScorePoint("1.9",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                JObject value = new JObject();
                                // If the paragraph is missing, the extractor returns with values
                                // left empty. That document then offers no gradient data for the
                                // comparison.
                                Paragraph ppr = Common.GetParagraph(ref doc, "世界经济论坛", 1, Common.MatchMode.Text);
                                if (ppr == null)
                                {
                                    return;
                                }

                                // Only the first run that has visible text is inspected. This
                                // skips empty runs that Word may leave at the start of a
                                // paragraph, so later runs with a different fill are not
                                // considered.
                                Run ppr_run = ppr.Elements<Run>().Where(r => r.InnerText.Length > 0).FirstOrDefault();
                                if (ppr_run == null)
                                {
                                    return;
                                }
                                // FillTextEffect is the Office 2010 text-fill element, which plain
                                // WordprocessingML run properties cannot express. If the run has
                                // no such element, nothing is recorded.
                                if (ppr_run.Descendants<DocumentFormat.OpenXml.Office2010.Word.FillTextEffect>().Any())
                                {
                                    DocumentFormat.OpenXml.Office2010.Word.FillTextEffect ffe = ppr_run.Descendants<DocumentFormat.OpenXml.Office2010.Word.FillTextEffect>().FirstOrDefault();
                                    if (ffe == null)
                                        return;
                                    // Each gradient stop adds keys prefixed with its position
                                    // text. For example, a stop at position 0 with colour and
                                    // shade yields "0_rgb" and "0_shade". A stop without a
                                    // position yields "_rgb". Two stops with the same position
                                    // would make values.Add throw on the duplicate key, and the
                                    // catch would then report point 1.9.
                                    foreach (DocumentFormat.OpenXml.Office2010.Word.GradientStop gs in ffe.Descendants<DocumentFormat.OpenXml.Office2010.Word.GradientStop>())
                                    {
                                        // The colour, shade and saturation modifier are all read
                                        // through null-conditional chains, so a stop with a scheme
                                        // colour or no colour children produces null. A null value
                                        // adds no key.
                                        string rgb = gs.RgbColorModelHex?.Val?.InnerText;
                                        string shade = gs.RgbColorModelHex?.Elements<DocumentFormat.OpenXml.Office2010.Word.Shade>()?.FirstOrDefault()?.Val?.InnerText;
                                        string satmod = gs.RgbColorModelHex?.Elements<DocumentFormat.OpenXml.Office2010.Word.SaturationModulation>()?.FirstOrDefault()?.Val?.InnerText;


                                        if (rgb != null)
                                            values.Add(gs.StopPosition?.InnerText + "_rgb", rgb);
                                        if (shade != null)
                                            values.Add(gs.StopPosition?.InnerText + "_shade", shade);
                                        if (satmod != null)
                                            values.Add(gs.StopPosition?.InnerText + "_satmod", satmod);
                                    }

                                    // The fill-to rectangle sets the gradient's direction, such as
                                    // starting from a corner. Its four edge attributes are added
                                    // alongside the stops so that direction is compared as well.
                                    DocumentFormat.OpenXml.Office2010.Word.FillToRectangle r = ffe.Descendants<DocumentFormat.OpenXml.Office2010.Word.FillToRectangle>().FirstOrDefault();

                                    if (r != null)
                                    {
                                        Common.GetChildAttributes(r, new List<string> { "fillToRect_l", "fillToRect_t", "fillToRect_r", "fillToRect_b" }, ref values, 1);
                                    }

                                }

                            }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("标题段文字（“世界经济论坛……”）字体颜色渐变应为“深色变体/从左下角”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“世界经济论坛……”的字体颜色渐变未设置正确");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.9异常!(" + ex.Message + ")"); }
                    try
                    {
                        // The page size width and height are compared together, so a page with
                        // only one dimension right still fails. The -1 index is passed to
                        // CheckSectionProperties unchanged and is used for 2.1 to 2.7 and 2.15.
                        ScorePoint sp = new ScorePoint("2.1",
                            CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgSz_w", "pgSz_h" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("页面纸张大小应为A4（21厘米×29.7厘米）");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前页面纸张大小未设置为A4");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.1异常" + ex.Message); }
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.2",
                            CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_top" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("上页边距应为3.5厘米");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // "{userValue}" in the template receives the user's value. Because the
                        // message ends in "cm", that value is expected to reach the message
                        // already expressed in centimetres.
                        sp.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.2异常" + ex.Message); }
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.3",
                            CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("下页边距应为3.5厘米");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.3异常" + ex.Message); }
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.4",
                            CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_left" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("左页边距应为3.5厘米");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.4异常" + ex.Message); }
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.5",
                            CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_right" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("右页边距应为3.5厘米");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.5异常" + ex.Message); }
                    try
                    {
                        // The gutter position is taken from the document settings part through
                        // CheckSettings, not from section properties. No comparison mode is passed
                        // here.
                        ScorePoint sp = new ScorePoint("2.6",
                            CheckPrs.CheckSettings(ref user_doc, ref answer_doc, new List<string> { "gutterAtTop" }));
                        sp.setDescription("装订线位置应位于左侧");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前装订线位置设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.6异常" + ex.Message); }
                    try
                    {
                        // Only the gutter width is checked here. Its position was checked
                        // separately in 2.6, so the two can fail independently.
                        ScorePoint sp = new ScorePoint("2.7",
                            CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_gutter" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("装订线应为0.5厘米");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.7异常" + ex.Message); }
                    try
                    {
                        // Page-number shapes are found by walking the default footer of section
                        // -1. Each missing step (no footer, no content control, wrong gallery, no
                        // drawing) returns with values empty or partly filled.
                        ScorePoint sp = new ScorePoint("2.8",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                Footer f = Common.GetFooter(ref doc, -1, "default");
                                if (f == null)
                                    return;
                                // Only the first block-level content control directly under the
                                // footer is examined. A page number wrapped in a second control,
                                // or nested deeper, is not found.
                                SdtBlock pg_block = f.Elements<SdtBlock>().FirstOrDefault();
                                if (pg_block != null && pg_block.Descendants<DocPartGallery>().Any())
                                {
                                    // Appending "" turns a null gallery value into an empty
                                    // string, so the comparison cannot throw. The value must equal
                                    // "Page Numbers (Bottom of Page)" exactly.
                                    if (pg_block.Descendants<DocPartGallery>().First().Val + "" == "Page Numbers (Bottom of Page)")
                                    {
                                        // The first Drawing in the block counts only if its inner
                                        // text contains "PAGE". That text comes from the page
                                        // field inside the shape, so a drawing without a page
                                        // field is ignored.
                                        DocumentFormat.OpenXml.Wordprocessing.Drawing d = pg_block.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>().FirstOrDefault();
                                        if (d != null && d.InnerText.Contains("PAGE"))
                                        {
                                            // Compares the anchored shape's extent (cx and cy) and
                                            // its preset geometry name, which together set apart
                                            // the circular page-number style. The trailing 1 is
                                            // passed through to GetChildAttributes.
                                            Common.GetChildAttributes(d, new List<string> { "anchor_extent_cx", "anchor_extent_cy", "anchor_graphic_graphicData_wsp_spPr_prstGeom_prst" }, ref values, 1);
                                        }
                                    }
                                }

                            }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("在页面底端应插入“圆形”样式页码");
                        sp.setSolution("");
                        sp.setTotalScore(0.6);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未在页面底端插入“圆形”样式的页码");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.8异常!(" + ex.Message + ")"); }

                    try
                    {
                        // The page-number format and start value are compared together. The
                        // requirement describes a start of "Ⅲ", so both the Roman format and the
                        // numeric start must match the answer. This point passes section index 1
                        // where the others pass -1.
                        ScorePoint sp = new ScorePoint("2.9",
                            CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1, new List<string> { "pgNumType_fmt", "pgNumType_start" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("起始页码应为“Ⅲ”");
                        sp.setSolution("");
                        sp.setTotalScore(0.6);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前{key}设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.9异常" + ex.Message); }

                    try
                    {
                        // The background fill is compared by its colours, extension and type. A
                        // preset gradient with the right colours but the wrong shading type still
                        // fails.
                        ScorePoint sp = new ScorePoint("2.10",
                            CheckPrs.CheckDocumentBackgroundProperties(ref user_doc, ref answer_doc, new List<string> { "background_fill_colors", "background_fill_fill_ext", "background_fill_fill_type" }, CheckPrs.Mode.EQUAL));
                        // Points 2.10 to 2.14 set the same fields through properties instead of
                        // the set methods. These points never assign a solution.
                        sp.Description = "页面颜色的填充效果应为“渐变/颜色/预设/羊皮纸，底纹样式/角部辐射”";
                        sp.TotalScore = 0.5;
                        sp.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp.WrongInfoTemplate = "当前页面颜色设置错误";
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.10异常!(" + ex.Message + ")"); }

                    try
                    {
                        // Word stores a text watermark as a shape in a header. The watermark is
                        // therefore read from the default header of section 1, and its text-path
                        // string is compared.
                        ScorePoint sp = new ScorePoint("2.11",
                                       CheckPrs.CheckHeaderOrFooterProperties(ref user_doc, ref answer_doc, 1, "default", new List<string> { "textpath_string" }, CheckPrs.Mode.EQUAL)
                            );
                        sp.Description = "文字水印内容应为“竞争力报告”";
                        sp.TotalScore = 0.3;
                        sp.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp.WrongInfoTemplate = "当前未添加文字水印“竞争力报告”";
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.11异常!(" + ex.Message + ")"); }
                    try
                    {
                        // Compares the text-path font size of the same header shape that 2.11
                        // reads.
                        ScorePoint sp = new ScorePoint("2.12",
                                       CheckPrs.CheckHeaderOrFooterProperties(ref user_doc, ref answer_doc, 1, "default", new List<string> { "textpath_font-size" }, CheckPrs.Mode.EQUAL)
                            );
                        sp.Description = "文字水印“竞争力报告”字号应为60";
                        sp.TotalScore = 0.3;
                        sp.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp.WrongInfoTemplate= "当前文字水印“竞争力报告”字号设置错误";
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.12异常!(" + ex.Message + ")"); }
                    try
                    {
                        // The watermark colour is the shape's fill colour, not a run colour, so it
                        // is read as shape_fillcolor.
                        ScorePoint sp = new ScorePoint("2.13",
                                       CheckPrs.CheckHeaderOrFooterProperties(ref user_doc, ref answer_doc, 1, "default", new List<string> { "shape_fillcolor" }, CheckPrs.Mode.EQUAL)
                            );
                        sp.Description = "文字水印“竞争力报告”应为深红（标准色）";
                        sp.TotalScore = 0.3;
                        sp.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp.WrongInfoTemplate = "当前文字水印“竞争力报告”字体颜色设置错误";
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.13异常!(" + ex.Message + ")"); }
                    try
                    {
                        // textpath_string is checked together with the rotation, so the layout
                        // point can pass only when the watermark text also matches the answer.
                        ScorePoint sp = new ScorePoint("2.14",
                                       CheckPrs.CheckHeaderOrFooterProperties(ref user_doc, ref answer_doc, 1, "default", new List<string> { "textpath_string", "shape_rotation" }, CheckPrs.Mode.EQUAL)
                            );
                        sp.Description = "文字水印“竞争力报告”版式应为水平";
                        sp.TotalScore = 0.3;
                        sp.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp.WrongInfoTemplate = "当前文字水印“竞争力报告”字体颜色设置错误";
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.14异常!(" + ex.Message + ")"); }
                    try
                    {
                        // Page borders are compared on all four sides by style value and size. Any
                        // one side that differs fails the point, and border colour is not
                        // included.
                        ScorePoint sp = new ScorePoint("2.15",
                            CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> {
                                "pgBorders_top_val","pgBorders_top_sz","pgBorders_left_val","pgBorders_left_sz",
                                "pgBorders_bottom_val","pgBorders_bottom_sz","pgBorders_right_val","pgBorders_right_sz"
                            }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("页面应添加25磅宽红果样式的艺术型边框");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前页面边框设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.15异常!(" + ex.Message + ")"); }

                    try
                    {
                        // Each key is the opening text of one body paragraph and each value is 1.
                        // The same four-paragraph set is rebuilt for 3.1, 3.2, 3.3, 3.5 and 3.6,
                        // so each point has its own object.
                        JObject paras = new JObject() {
                    {"2018年10月17日",1 },
                    {"美国以85.6的成绩",1 },
                    {"由于采用了新的计算方法",1 },
                    {"主要新兴经济体金砖国家中",1 }};
                        // CheckParagraphsStyleProperties checks every listed paragraph for the
                        // same property. Here "{key}" in the template is the paragraph's opening
                        // text, which lets the message name the paragraph that failed.
                        ScorePoint sp = new ScorePoint("3.1",
                            CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "rFonts_eastAsia" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("正文各段落（“2018年10月17日……第72位。”）中文字体应为宋体");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前正文段落“{key}……”【中文字体】设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")"); }

                    try
                    {
                        JObject paras = new JObject() {
                    {"2018年10月17日",1 },
                    {"美国以85.6的成绩",1 },
                    {"由于采用了新的计算方法",1 },
                    {"主要新兴经济体金砖国家中",1 }};
                        ScorePoint sp = new ScorePoint("3.2",
                            CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "rFonts_ascii" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("正文各段落（“2018年10月17日……第72位。”）英文字体应为Arial");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前正文段落“{key}……”【英文字体】设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.2异常!(" + ex.Message + ")"); }

                    try
                    {
                        JObject paras = new JObject() {
                    {"2018年10月17日",1 },
                    {"美国以85.6的成绩",1 },
                    {"由于采用了新的计算方法",1 },
                    {"主要新兴经济体金砖国家中",1 }};
                        ScorePoint sp = new ScorePoint("3.3",
                            CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("正文各段落（“2018年10月17日……第72位。”）所有文本的字号应为小四");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前正文段落“{key}……”【字号】设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.3异常!(" + ex.Message + ")"); }

                    try
                    {
                        // Unlike its neighbours, this set lists only three paragraphs. The
                        // "主要新兴经济体金砖国家中" paragraph is not checked for first-line indent.
                        JObject paras = new JObject() {
                    {"2018年10月17日",1 },
                    {"美国以85.6的成绩",1 },
                    {"由于采用了新的计算方法",1 }
                        };
                        ScorePoint sp = new ScorePoint("3.4",
                            CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "ind_firstLineChars" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("正文各段落（“2018年10月17日……第72位。”）应为首行缩进2字符");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前正文段落“{key}……”【首行缩进】设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.4异常!(" + ex.Message + ")"); }

                    try
                    {
                        JObject paras = new JObject() {
                            {"2018年10月17日",1 },
                            {"美国以85.6的成绩",1 },
                            {"由于采用了新的计算方法",1 },
                            {"主要新兴经济体金砖国家中",1 }
                        };
                        ScorePoint sp = new ScorePoint("3.5",
                            CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "spacing_line" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("正文各段落（“2018年10月17日……第72位。”）应为1.25倍行距");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前正文段落“{key}……”【行距】设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.5异常!(" + ex.Message + ")"); }

                    try
                    {
                        JObject paras = new JObject() {
                    {"2018年10月17日",1 },
                    {"美国以85.6的成绩",1 },
                    {"由于采用了新的计算方法",1 },
                    {"主要新兴经济体金砖国家中",1 }
                        };
                        ScorePoint sp = new ScorePoint("3.6",
                            CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "spacing_beforeLines" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("正文各段落（“2018年10月17日……第72位。”）应为段前间距0.5行");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前正文段落“{key}……”【行距】设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.6异常!(" + ex.Message + ")"); }

                    try
                    {
                        // The drop-cap paragraph is found by the single character "在" with -2 as
                        // the position argument, where the other paragraph lookups pass 1. The
                        // drop cap is detected through its frame properties: the dropped line
                        // count and the drop-cap type.
                        ScorePoint sp = new ScorePoint("3.7",
                            CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "在", -2, new List<string> { "framePr_lines", "framePr_dropCap" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("将正文最后一段（“在主要……第72位。”）应首字下沉2行");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“在主要……第72位。”所在段落未设置首字下沉2行");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.7异常" + ex.Message); }
                    try
                    {

                        // The distance from the body text is the frame's horizontal spacing,
                        // hSpace, in the same frame that 3.7 reads. A missing drop cap fails both
                        // points.
                        ScorePoint sp = new ScorePoint("3.8",
                            CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "在", -2, new List<string> { "framePr_hSpace" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("将正文最后一段（“在主要……第72位。”）首字下沉应距正文0.2厘米");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“在主要……第72位。”所在段落未设置首字下沉，或者未距正文0.2厘米");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.8异常" + ex.Message); }
                    try
                    {
                        ScorePoint sp = new ScorePoint("3.9",
                                                CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                                                {
                                                    // Assigning to the ref parameter replaces the
                                                    // caller's values object with the section's column
                                                    // count and spacing, for the section that holds the
                                                    // matched paragraph.
                                                    values = GetPrs.GetSectionProperties(ref doc, "主要新兴经济体金砖国家中", -1, new List<string> { "cols_num", "cols_space" }, Common.MatchMode.Text);
                                                    if (values["cols_space"] != null)
                                                    {
                                                        // The spacing is replaced by true when present. Only
                                                        // its existence is compared, so any gap between
                                                        // equal-width columns passes as long as both
                                                        // documents record one.
                                                        values["cols_space"] = true;
                                                    }

                                                }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("将正文最后一段（“在主要……第72位。”）应设为等宽两栏");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前正文最后一段未设置为等宽两栏");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.9异常" + ex.Message); }
                    try
                    {
                        // This overload of CheckSectionProperties locates the section by paragraph
                        // text and takes no comparison mode. Only the column separator flag is
                        // compared.
                        ScorePoint sp = new ScorePoint("3.10",
                            CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "主要新兴经济体金砖国家中", -1, new List<string> { "cols_sep" }, Common.MatchMode.Text));
                        sp.setDescription("将正文最后一段（“在主要……第72位。”）栏间添加分隔线");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前正文最后一段未添加栏间分隔线");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.10异常" + ex.Message); }

                    try
                    {
                        // Row and column counts of table 1 are compared together. The trailing
                        // true is also passed in 4.2 and 4.6, and in the table reads of 5.1, 5.3
                        // and 5.4.
                        ScorePoint sp = new ScorePoint("4.1",
                                       CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string> { "row_count", "column_count" }, CheckPrs.Mode.EQUAL, true)
                            );
                        sp.setDescription("文中最后12行文字应转换成一个12行4列的表格");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未将最后12行文字转换为12列4行的表格");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.1异常!(" + ex.Message + ")"); }
                    try
                    {
                        ScorePoint sp = new ScorePoint("4.2",
                                        CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                                        {
                                            // Table centring can be recorded either as table
                                            // justification or, on a floating table, as a
                                            // horizontal position spec. Both are read so that
                                            // either form can be compared.
                                            JObject gtp = GetPrs.GetTableProperties(ref doc, 1, new List<string> { "jc_val", "tblpPr_tblpXSpec" }, true);
                                            if (gtp["jc_val"] != null)
                                            {
                                                values["jc_val"] = gtp["jc_val"];
                                            }
                                            // Both properties are stored under the single key
                                            // jc_val. When both are present, the floating table's
                                            // horizontal spec overwrites the justification because
                                            // it is written second.
                                            if (gtp["tblpPr_tblpXSpec"] != null)
                                            {
                                                values["jc_val"] = gtp["tblpPr_tblpXSpec"];
                                            }
                                        }, CheckPrs.Mode.EQUAL)
                            );
                        sp.setDescription("表格应居中");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前表格未居中");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.2异常!(" + ex.Message + ")"); }

                    try
                    {
                        // Paragraph alignment is checked for every cell. The 12 and 4 arguments
                        // match the 12-row, 4-column shape checked in 4.1, and "{key}" in the
                        // template names the failing cell.
                        ScorePoint sp = new ScorePoint("4.3",
                                       CheckPrs.CheckTableCellsParagraphProperties(ref user_doc, ref answer_doc, 1, 1, 1, 12, 4, new List<string> { "jc_val" }, 1, CheckPrs.Mode.EQUAL)
                            );
                        sp.setDescription("表格所有内容应水平居中");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前第{key}单元格内容未设置水平居中");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.3异常!(" + ex.Message + ")"); }

                    try
                    {
                        // Widths of columns 1 to 4 of table 1 are compared with the answer's.
                        // Neither property names nor a mode are passed, and only the first false
                        // column is reported.
                        ScorePoint sp = new ScorePoint("4.4",
                                        CheckPrs.CheckTableColumnWidth(ref user_doc, ref answer_doc, 1, new List<int> { 1, 2, 3, 4 }
                            ));
                        sp.setDescription("表格列宽应为2.3厘米");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前表格{key}设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.4异常!(" + ex.Message + ")"); }
                    try

                    {
                        // Each of the 12 rows is listed explicitly, so a table with more rows is
                        // checked only on its first twelve. "{key}" in the template receives the
                        // failing row.
                        ScorePoint sp = new ScorePoint("4.5",
                                        CheckPrs.CheckTableRowProperties(ref user_doc, ref answer_doc, 1, new List<int> { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 }, new List<string> { "trHeight_val" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("表格行高应为0.7厘米");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前表格第{key}行行高设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.5异常!(" + ex.Message + ")"); }
                    try

                    {
                        // The left cell margin is read as a table-wide default. This covers "all
                        // cells" only when no cell overrides it. The right margin in 4.7 is read
                        // the same way.
                        ScorePoint sp = new ScorePoint("4.6",
                                       CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string> { "tblCellMar_left_w" }, CheckPrs.Mode.EQUAL, true));
                        sp.setDescription("表格中所有单元格的左边距应为0.25厘米");
                        sp.setSolution("");
                        sp.setTotalScore(0.6);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前表格单元格的【左边距】设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.6异常!(" + ex.Message + ")"); }
                    try

                    {
                        ScorePoint sp = new ScorePoint("4.7",
                                       CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string> { "tblCellMar_right_w" }, CheckPrs.Mode.EQUAL, true));
                        sp.setDescription("表格中所有单元格的右边距应为0.25厘米");
                        sp.setSolution("");
                        sp.setTotalScore(0.6);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前表格单元格的【右边距】设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.7异常!(" + ex.Message + ")"); }
                    try

                    {
                        // Only row 1 is checked for the repeat-header flag. A header flag on any
                        // other row has no effect on this point.
                        ScorePoint sp = new ScorePoint("4.8",
                              CheckPrs.CheckTableRowProperties(ref user_doc, ref answer_doc, 1, 1, new List<string> { "tblHeader" }, CheckPrs.Mode.EQUAL)
                            );
                        sp.setDescription("表格第一行应“重复标题行”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前表格未设置重复标题行");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.8异常!(" + ex.Message + ")"); }

                    try
                    {
                        // The sort order is judged by comparing cell text with the answer table,
                        // not by sorting. Rows in the same order as the answer pass.
                        ScorePoint sp = new ScorePoint("4.9",
                                       CheckPrs.CheckTableCellText(ref user_doc, ref answer_doc, 1, 2, 4, 12, 4)
                                       );
                        sp.setDescription("表格内容应按“2016年”列依据“数字”类型升序排列");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前表格内容未依据“2016年”列的“数字”类型升序排列");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.9异常!(" + ex.Message + ")"); }
                    try

                    {
                        // Checks the footnote attached to the first paragraph matching "全球竞争力排名"
                        // against the answer's footnote.
                        ScorePoint sp = new ScorePoint("4.10",
                                       CheckPrs.CheckParagraphTextFootnote(ref user_doc, ref answer_doc, "全球竞争力排名", 1)

                            );
                        sp.setDescription("应在表标题（“2016-2018年部分……”）行末尾插入脚注且内容为“资料来源：世界经济论坛”");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前表标题（“2016-2018年部分……”）脚注内容设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.10异常" + ex.Message); }
                    try

                    {
                        // The outer top and bottom borders are sampled from column 1 only: the top
                        // border of cell (1,1) and the bottom border of cell (12,1). The other
                        // columns' outer borders are not examined.
                        ScorePoint sp = new ScorePoint("5.1",
                                       CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                                       {
                                           // Table-level borders supply the fallback for cells
                                           // that carry no border of their own, which is how Word
                                           // applies table borders.
                                           JObject gtp = GetPrs.GetTableProperties(ref doc, 1, new List<string> {
                                               "tblBorders_top_val","tblBorders_top_color","tblBorders_top_sz",
                                               "tblBorders_bottom_val","tblBorders_bottom_color","tblBorders_bottom_sz",
                                           },true);
                                           JObject tc11 = GetPrs.GetTableCellProperties(ref doc, 1, 1, 1, new List<string>
                                           {
                                               "tcBorders_top_val","tcBorders_top_color","tcBorders_top_sz",
                                           });
                                           JObject tc124 = GetPrs.GetTableCellProperties(ref doc, 1, 12, 1, new List<string>
                                           {
                                               "tcBorders_bottom_val","tcBorders_bottom_color","tcBorders_bottom_sz",
                                           });
                                           // Each fallback applies only when the cell lacks that
                                           // attribute. A cell's own border therefore always wins
                                           // over the table's.
                                           if (tc11["tcBorders_top_val"] == null && gtp["tblBorders_top_val"] != null) { tc11["tcBorders_top_val"] = gtp["tblBorders_top_val"]; }
                                           if (tc11["tcBorders_top_color"] == null && gtp["tblBorders_top_color"] != null) { tc11["tcBorders_top_color"] = gtp["tblBorders_top_color"]; }
                                           // Table border size is divided by 8, the OOXML ratio of
                                           // size units to points. For example, a table top size
                                           // of "6" gives 6 / 8 = 0.75, the 0.75-point width in
                                           // the requirement. Double.Parse throws on non-numeric
                                           // text, and that exception is reported through the
                                           // catch.
                                           if (tc11["tcBorders_top_sz"] == null && gtp["tblBorders_top_sz"] != null) { tc11["tcBorders_top_sz"] = Double.Parse(gtp["tblBorders_top_sz"].ToString()) / 8; }

                                           // The top and bottom results are nested under "TOP" and
                                           // "Bottom". These two key names differ only in letter
                                           // case and must match what the answer document produces
                                           // through the same extractor.
                                           values.Add("TOP", tc11);
                                           if (tc124["tcBorders_bottom_val"] == null && gtp["tblBorders_bottom_val"] != null) { tc124["tcBorders_bottom_val"] = gtp["tblBorders_bottom_val"]; }
                                           if (tc124["tcBorders_bottom_color"] == null && gtp["tblBorders_bottom_color"] != null) { tc124["tcBorders_bottom_color"] = gtp["tblBorders_bottom_color"]; }
                                           if (tc124["tcBorders_bottom_sz"] == null && gtp["tblBorders_bottom_sz"] != null) { tc124["tcBorders_bottom_sz"] = Double.Parse(gtp["tblBorders_bottom_sz"].ToString()) / 8; }

                                           values.Add("Bottom", tc124);


                                       }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("表格外框线应为红色（标准色）0.75磅双窄线");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前表格外框线设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点5.1异常" + ex.Message); }
                    try

                    {
                        ScorePoint sp = new ScorePoint("5.2",
                                        CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, new List<string> { "tcBorders_bottom_val", "tcBorders_bottom_color", "tcBorders_bottom_sz" }, CheckPrs.Mode.EQUAL, new string[] { "R1C1:R1C4" })
                            );
                        sp.setDescription("第一、二行间的内框线应为红色（标准色）0.75磅双窄线");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前表格第一、二行间的内框线未全部设置正确");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点5.2异常!(" + ex.Message + ")"); }
                    try

                    {
                        // Collects the bottom and right borders of cells in rows 1 to 11 and
                        // columns 1 to 3. Row 12's bottom border and column 4's right border are
                        // outer borders, so leaving them out keeps only inner lines.
                        ScorePoint sp = new ScorePoint("5.3",
                                       CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                                       {
                                           JObject gtcp = new JObject();
                                           // insideH and insideV are the table's default
                                           // horizontal and vertical inner borders. They fill in
                                           // for cells that define no border of their own.
                                           JObject gtp = GetPrs.GetTableProperties(ref doc, 1, new List<string> {
                                               "tblBorders_insideH_color","tblBorders_insideH_val","tblBorders_insideH_sz","tblBorders_insideV_color","tblBorders_insideV_val","tblBorders_insideV_sz"
                                           }, true);
                                           // 11 rows by 3 columns give 33 entries keyed like
                                           // "1行1列". Each iteration assigns a fresh object from
                                           // GetTableCellProperties, so no entry shares state with
                                           // another.
                                           for (int k = 1; k <= 11; k++)
                                           {
                                               for (int h = 1; h <= 3; h++)
                                               {
                                                   gtcp = GetPrs.GetTableCellProperties(ref doc, 1, k, h, new List<string>
                                                   {
                                                       "tcBorders_bottom_val","tcBorders_bottom_color","tcBorders_bottom_sz","tcBorders_right_val","tcBorders_right_color","tcBorders_right_sz"
                                                   });
                                                   // A missing cell bottom border takes the table's
                                                   // insideH value, because a cell's bottom edge is the
                                                   // horizontal inner line below it.
                                                   if (gtcp["tcBorders_bottom_val"] == null && gtp["tblBorders_insideH_val"] != null) { gtcp["tcBorders_bottom_val"] = gtp["tblBorders_insideH_val"]; }
                                                   if (gtcp["tcBorders_bottom_color"] == null && gtp["tblBorders_insideH_color"] != null) { gtcp["tcBorders_bottom_color"] = gtp["tblBorders_insideH_color"]; }
                                                   // Uses Common.String2Double rather than
                                                   // Double.Parse, then divides by 8 as in 5.1. For
                                                   // example, a size of "4" gives 0.5, the 0.5-point
                                                   // width in the requirement.
                                                   if (gtcp["tcBorders_bottom_sz"] == null && gtp["tblBorders_insideH_sz"] != null) { gtcp["tcBorders_bottom_sz"] = Common.String2Double(gtp["tblBorders_insideH_sz"].ToString()) / 8; }

                                                   // A missing cell right border takes the table's
                                                   // insideV value, because a cell's right edge is the
                                                   // vertical inner line beside it.
                                                   if (gtcp["tcBorders_right_val"] == null && gtp["tblBorders_insideV_val"] != null) { gtcp["tcBorders_right_val"] = gtp["tblBorders_insideV_val"]; }
                                                   if (gtcp["tcBorders_right_color"] == null && gtp["tblBorders_insideV_color"] != null) { gtcp["tcBorders_right_color"] = gtp["tblBorders_insideV_color"]; }
                                                   if (gtcp["tcBorders_right_sz"] == null && gtp["tblBorders_insideV_sz"] != null) { gtcp["tcBorders_right_sz"] = Common.String2Double(gtp["tblBorders_insideV_sz"].ToString()) / 8; }

                                                   values.Add($"{k}行{h}列", gtcp);
                                               }

                                           }

                                       }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("其余内框线应为红色（标准色）0.5磅单实线");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前表格其余内部框线未全部设置正确");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点5.3异常" + ex.Message); }
                    try

                    {
                        // Only the border style values are read for the left edge of column 1 and
                        // the right edge of column 4 in all 12 rows. Colour and size play no part
                        // when checking that the side borders were removed.
                        ScorePoint sp = new ScorePoint("5.4",
                                       CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                                       {
                                           JObject gtcp = new JObject();
                                           JObject gtp = GetPrs.GetTableProperties(ref doc, 1, new List<string> {
                                               "tblBorders_left_val","tblBorders_right_val"
                                           }, true);
                                           // The loop adds two entries per row, 24 in all. Keys
                                           // such as "3行1列" and "3行4列" keep the left and right
                                           // sides apart.
                                           for (int k = 1; k <= 12; k++)
                                           {
                                               gtcp = GetPrs.GetTableCellProperties(ref doc, 1, k, 1, new List<string>
                                                   {
                                                       "tcBorders_left_val"
                                                   });
                                               // A cell with no left border of its own falls back
                                               // to the table's left border. A table-level side
                                               // border therefore still counts against the user
                                               // even when no cell defines one.
                                               if (gtcp["tcBorders_left_val"] == null && gtp["tblBorders_left_val"] != null) { gtcp["tcBorders_left_val"] = gtp["tblBorders_left_val"]; }
                                               values.Add($"{k}行1列", gtcp);
                                               gtcp = GetPrs.GetTableCellProperties(ref doc, 1, k, 4, new List<string>
                                                   {
                                                       "tcBorders_right_val"
                                                   });
                                               if (gtcp["tcBorders_right_val"] == null && gtp["tblBorders_right_val"] != null) { gtcp["tcBorders_right_val"] = gtp["tblBorders_right_val"]; }

                                               values.Add($"{k}行4列", gtcp);
                                           }

                                       }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("应删除表格左右两侧的外框线");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前表格左右两侧外框线未删除");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点5.4异常" + ex.Message); }
                    try

                    {
                        // Three shading attributes are compared together across the range R1C1 to
                        // R1C4: the fill, the theme fill and the theme tint. A theme colour with a
                        // tint is identified only by that combination.
                        ScorePoint sp = new ScorePoint("5.5",
                                        CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, new List<string> { "shd_fill", "shd_themeFill", "shd_themeFillTint" }, CheckPrs.Mode.EQUAL, new string[] { "R1C1:R1C4" })
                            );
                        sp.setDescription("表格第一行的底纹颜色应为“红色，个性色2，淡色80%”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前表格第1行底纹颜色未设置正确");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点5.5异常!(" + ex.Message + ")"); }

                    // The answer document is closed inside the inner branch, the only path on
                    // which it was opened. Every score point catches its own exceptions, so this
                    // line is reached after any point fails.
                    Common.Close(ref answer_doc);
                }
                // The user document is closed whether or not the answer document opened. This
                // covers the case where only the user file opened.
                Common.Close(ref user_doc);
            }
            // The "data", "OpenDocErrors" and "WrongInfo" keys appear only when their arrays have
            // entries, so callers must handle each being absent.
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
            // Count is the number of data entries, which equals the number of score points that
            // completed without throwing, from 0 up to 49.
            result.Add("Count", data.Count);
            // totalScore sums only the earned scores of completed points. A point that threw adds
            // nothing.
            result.Add("Score", totalScore);
            // The constant "Style" value "Table" is added to every result, including results where
            // no score point ran.
            result.Add("Style", "Table");
            return result;
        }
    }
}
