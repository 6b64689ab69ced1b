/*
 * Grades one user presentation against an answer presentation and returns a JSON summary. Check
 * opens the user file and then the answer file. Only when both open does it run a fixed sequence
 * of score points. Each point hands both documents to a CheckPrs routine, or to the local
 * getProperties delegate, and wraps the outcome in a ScorePoint. It then appends the result row,
 * adds the user score to totalScore and copies the wrong-info lines. getProperties is reassigned
 * between points, so each point uses the latest assignment. Both documents are closed before the
 * arrays, score and count are packed into the returned object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing;
using Newtonsoft.Json.Linq;

namespace Ppt.Questions
{
    /// <summary>
    /// Keeps all run state in fields, so Check writes into them as it goes and reads them back at
    /// the end. The total scores set on the points add up to 15.0 across 62 points, by group: one
    /// 0.9, two 1.8, three 2.3, four 2.8, five 2.4, six 2.0 and seven 2.8.
    /// </summary>
    class question_155038
    {
        /// <summary>
        /// The object Check returns. Keys data, OpenDocErrors and WrongInfo are added only when
        /// their arrays hold something; Score, Count and Style are added every time.
        /// </summary>
        private JObject results = new JObject();

        /// <summary>
        /// Holds one row per score point that finished without throwing, in the order the points
        /// ran. Its Count becomes the reported Count, so every point that throws lowers it below
        /// 62.
        /// </summary>
        private JArray result = new JArray();
        /// <summary>
        /// Passed by ref into both Common.Open calls, and whatever it holds afterwards is reported
        /// under OpenDocErrors.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects the lines from each completed point's getWrongInfo, plus one message per point
        /// that threw, in execution order. Feedback text reaches the caller only through this
        /// array.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Starts at the default 0 and grows only after a point completes. If either file fails to
        /// open it stays 0 and is still reported. It is a double sum of values like 0.2 and 0.3, so
        /// it can carry small binary rounding.
        /// </summary>
        private double totalScore;

        /// <summary>
        /// The file name handed to Common.Open together with the user path. answer_file below holds
        /// the same name, so both packages are opened under one name from different paths.
        /// </summary>
        private const string user_file = "yswg.pptx";
        private const string answer_file = "yswg.pptx";

        /// <summary>
        /// Filled by Common.Open through ref and passed by ref to every check. At the end of Check
        /// it is closed and then set to null.
        /// </summary>
        private PresentationDocument user_doc;
        private PresentationDocument answer_doc;
        /// <summary>
        /// Returns a fixed string that nothing in this class changes.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs in four phases: open the two packages, run the score points in group order 1 to 7,
        /// close the packages in reverse opening order, then build the result object. It returns
        /// normally even when a file fails to open; in that case Score is 0 and Count is 0, because
        /// result is never filled.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            #region 1. 文件标准化和检查
                // The answer file is opened only after this call succeeds. If it fails, no point
                // runs and no Close is called, and control falls straight to the result block
                // below.
                if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors))
                {
                    // When this second open fails, the scoring block is skipped, but user_doc is
                    // still closed after this branch. A failed answer open therefore does not
                    // leave the user package open.
                    if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors))
                    {
                        #region 1-1. 第一组评分点
                        // Builds the property set compared in point 1.1. sldSz = true is written
                        // only when the slide is 9144000 by 5143500 EMU and the size type is
                        // Screen16x9. Any other size, or a missing type, returns an empty object
                        // rather than a false entry. At 914400 EMU per inch these dimensions are
                        // 10 by 5.625 inches, which is a 16:9 ratio.
                        GetPrs.GetPropertiesDelegate getProperties = delegate (ref PresentationDocument doc)
                        {
                            JObject p = new JObject();
                            SlideSize sldSz = doc.PresentationPart.Presentation.SlideSize;
                            // The dimensions are compared as decimal text, so the match is exact:
                            // a width of 9144000 passes, while 9144001 or any other value leaves
                            // the object empty.
                            String Cx = sldSz.Cx.ToString();
                            String Cy = sldSz.Cy.ToString();
                            if (Cx == "9144000" && Cy == "5143500")
                            {
                                // The null-conditional covers a slide size with no Type attribute.
                                // type then becomes null, the equality below is false, and no
                                // property is written.
                                String type = sldSz.Type?.Value.ToString();
                                if (type == "Screen16x9")
                                {
                                    p.Add("sldSz", true);
                                }
                            }
                            // An empty object is returned for every failing case, so a
                            // non-matching document contributes no sldSz key at all, rather than
                            // sldSz false.
                            return p;
                        };
                        /* 1.1 */
                        try
                        {
                            // CheckOpenXmlElementProperties receives both documents and the
                            // delegate, and the delegate takes one document by ref. The same
                            // extraction can therefore be applied to the user package and the
                            // answer package. The resulting check is then wrapped with point id
                            // 1.1.
                            ScorePoint sp = new ScorePoint("1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                            sp.setDescription("yswg.pptx，幻灯片的大小应为“全屏显示（16:9）”");
                            sp.setSolution("");
                            // In this file each point's total score is either 0.2 or 0.3. What the
                            // user earns is read back later through getUserScore, after the
                            // marking mode below has been set.
                            sp.setTotalScore(0.3);
                            sp.setWrongInfoTemplet("当前幻灯片大小未设置为“全屏显示（16:9）”");
                            // Every point in this file uses this one marking mode. The wrong-info
                            // template set just above supplies the text that is reported when a
                            // property fails.
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            // The row is appended before the score is added and the lines are
                            // copied. If getUserScore or getWrongInfo threw, the row would still
                            // be counted in Count without its score.
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            // Each line from getWrongInfo is added on its own, so wrongInfo stays
                            // a flat array of strings across all points instead of nesting one
                            // array per point.
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            // The try covers the check call, the constructor and every setter of
                            // this point. A failure anywhere in it drops the whole point from
                            // result and from totalScore and leaves only this message with the
                            // exception text. The following points still run.
                            wrongInfo.Add("评分点1.1异常(" + e.Message + ")");
                        }
                        /* 1.2 */
                        try
                        {
                            ScorePoint sp = new ScorePoint("1.2", CheckPrs.CheckTheme(ref user_doc, ref answer_doc, "", CheckPrs.CheckMode.Equal));
                            sp.setDescription("演示文稿应使用“平面”主题");
                            sp.setSolution("");
                            sp.setTotalScore(0.3);
                            sp.setWrongInfoTemplet("当前主题未设置为“平面”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                        }
                        /* 1.3 */
                        try
                        {
                            // Takes no slide list: CheckPlayMode compares the presentation-wide
                            // show setting of the two documents in Equal mode.
                            ScorePoint sp = new ScorePoint("1.3", CheckPrs.CheckPlayMode(ref user_doc, ref answer_doc, CheckPrs.CheckMode.Equal));
                            sp.setDescription("放映方式应为“观众自行浏览”");
                            sp.setSolution("");
                            sp.setTotalScore(0.3);
                            sp.setWrongInfoTemplet("当前放映类型未设置为“观众自行浏览”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                        }
                        #endregion

                        #region 1-2. 第二组评分点
                        /* 2.1 */
                        try
                        {
                            // Slide numbers are given as one-based lists, here just slide 1,
                            // followed by a false flag and Equal mode. The template below contains
                            // the {refValue} placeholder, which this file never fills itself; the
                            // fixed templates of group one have no placeholder.
                            ScorePoint sp = new ScorePoint("2.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 1 }, false, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第1张幻灯片中，版式应为“标题幻灯片”");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前第1张幻灯片的版式不是“{refValue}”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                        }

                        /* 2.2 */
                        try
                        {
                            // Points 2.2 to 2.6 find a slide-1 placeholder by an empty name
                            // string, a placeholder type (ctrTitle or subTitle), a list of names
                            // and the count 1. They then compare the keys listed last. Here the
                            // single key 1_sp covers the whole shape entry, while 2.4 to 2.6 use
                            // longer keys that extend 1_sp with txBody and rPr segments.
                            ScorePoint sp = new ScorePoint("2.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "ctrTitle", new List<string> { "标题" }, 1, new List<string> { "1_sp" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第1张幻灯片中，主标题应为“好胃是这样养出来的”");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前第1张幻灯片主标题内容设置错误");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                        }

                        /* 2.3 */
                        try
                        {
                            // Same lookup as 2.2, but with placeholder type subTitle and the
                            // subtitle name. It compares the whole 1_sp entry, so any difference
                            // in that entry fails the point.
                            ScorePoint sp = new ScorePoint("2.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "subTitle", new List<string> { "副标题" }, 1, new List<string> { "1_sp" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第1张幻灯片中，副标题应为“养胃的方法”");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前第1张幻灯片副标题内容设置错误");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                        }

                        /* 2.4 */
                        try
                        {
                            // The key ends in ea_typeface, which in DrawingML run properties is
                            // the typeface attribute of the East Asian font element. Only that
                            // attribute decides the point.
                            ScorePoint sp = new ScorePoint("2.4", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "ctrTitle", new List<string> { "标题" }, 1, new List<string> { "1_sp_txBody_p0_r0_rPr_ea_typeface" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第1张幻灯片中，主标题字体应为华文彩云");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前第1张幻灯片的主标题未设置字体为“华文彩云”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                        }

                        /* 2.5 */
                        try
                        {
                            // The key ends in sz, which DrawingML stores in hundredths of a point.
                            // The 48-point size in the description therefore appears as 4800 when
                            // the attribute is present on the run.
                            ScorePoint sp = new ScorePoint("2.5", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "ctrTitle", new List<string> { "标题" }, 1, new List<string> { "1_sp_txBody_p0_r0_rPr_sz" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第1张幻灯片中，主标题字号应为48磅字");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前第1张幻灯片的主标题字号未设置为48磅");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.5异常!(" + e.Message + ")");
                        }

                        /* 2.6 */
                        try
                        {
                            // Uses the same sz key as 2.5, but on the subtitle found through
                            // subTitle. A 23-point size would be stored as 2300.
                            ScorePoint sp = new ScorePoint("2.6", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "subTitle", new List<string> { "副标题" }, 1, new List<string> { "1_sp_txBody_p0_r0_rPr_sz" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第1张幻灯片中，副标题字号应为23磅字");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前第1张幻灯片副标题字号未设置为23磅");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.6异常!(" + e.Message + ")");
                        }

                        /* 2.7 */
                        try
                        {
                            // Compares four keys of the first gradient stop in slide 1's
                            // background: the stop itself, its scheme colour value, and its lumMod
                            // and lumOff modifiers. DrawingML writes these modifiers in
                            // thousandths of a percent, so 75% would read 75000. All four must
                            // agree for the 0.3 points.
                            ScorePoint sp = new ScorePoint("2.7", CheckPrs.CheckBackgroundPropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1 }, new List<string> { "1_bg_bgPr_gradFill_gsLst_gs0_schemeClr_val",
                            "1_bg_bgPr_gradFill_gsLst_gs0",
                            "1_bg_bgPr_gradFill_gsLst_gs0_schemeClr_lumMod_val",
                            "1_bg_bgPr_gradFill_gsLst_gs0_schemeClr_lumOff_val"}, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第1张幻灯片中，背景格式应为预设渐变/顶部聚光灯-个性色1");
                            sp.setSolution("");
                            sp.setTotalScore(0.3);
                            sp.setWrongInfoTemplet("当前背景格式设置错误");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.7异常!(" + e.Message + ")");
                        }
                        /* 2.8 */
                        try
                        {
                            // Reads the same background with a different key set: shadeToTitle,
                            // the gradient path type, and the four fillToRect edges l, t, r and b.
                            // DrawingML writes these edges as thousandths of a percent, so an edge
                            // at 50% reads 50000.
                            ScorePoint sp = new ScorePoint("2.8",
                                CheckPrs.CheckBackgroundPropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1 }, new List<string> { "1_bg_bgPr_shadeToTitle",
                                    "1_bg_bgPr_gradFill_path_path",
                                    "1_bg_bgPr_gradFill_path_fillToRect_l",
                                    "1_bg_bgPr_gradFill_path_fillToRect_t",
                                    "1_bg_bgPr_gradFill_path_fillToRect_r",
                                    "1_bg_bgPr_gradFill_path_fillToRect_b" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第1张幻灯片中，背景格式类型是“标题的阴影”");
                            sp.setSolution("");
                            sp.setTotalScore(0.3);
                            sp.setWrongInfoTemplet("当前背景格式类型设置错误");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.8异常!(" + e.Message + ")");
                        }
                        #endregion

                        #region 1-3. 第三组评分点
                        /* 3.1 */
                        try
                        {
                            // Group three moves to slide 2 and uses placeholder type title instead
                            // of ctrTitle. The whole-shape key changes prefix to 2_ to match the
                            // slide list {2}.
                            ScorePoint sp = new ScorePoint("3.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 2 }, "", "title", new List<string> { "标题" }, 1, new List<string> { "2_sp" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第2张幻灯片中，标题应为“健康养胃”");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前第2张幻灯片标题内容设置错误");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                        }

                        /* 3.2 */
                        try
                        {
                            // The body placeholder is looked up with two names in the list, where
                            // the title lookups pass one. The key again narrows to the ea_typeface
                            // attribute, this time prefixed 2_.
                            ScorePoint sp = new ScorePoint("3.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 2 }, "", "body", new List<string> { "文本", "内容" }, 1, new List<string> { "2_sp_txBody_p0_r0_rPr_ea_typeface" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第2张幻灯片中，内容文本字体应为楷体");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前第2张幻灯片的内容文本未设置字体为“楷体”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                        }

                        /* 3.3 */
                        try
                        {
                            // Uses the same lookup as 3.2 with the sz key. A 22-point size would
                            // appear as 2200.
                            ScorePoint sp = new ScorePoint("3.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 2 }, "", "body", new List<string> { "文本", "内容" }, 1, new List<string> { "2_sp_txBody_p0_r0_rPr_sz" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第2张幻灯片中，内容文本字号应为22磅");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前第2张幻灯片的内容文本字号未设置为22磅");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.3异常!(" + e.Message + ")");
                        }
                        /* 3.4 */
                        try
                        {
                            // CheckShapeAnimationsInSlideR takes the slide as a single int, unlike
                            // the property checks that take a list. It then takes the shape
                            // lookup, two int arguments of 1, an entry list {1} and the keys. The
                            // keys carry a 1_ prefix that matches that entry. In PresentationML
                            // timing, presetClass and presetID on a cTn together identify the
                            // effect.
                            ScorePoint sp = new ScorePoint("3.4", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 2, "", "body", new List<string> { "文本", "内容" }, 1, 1, new List<int> { 1 }, new List<string> { "1_cTn_presetClass", "1_cTn_presetID" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第2张幻灯片中，内容文本动画应为“进入/字幕式”");
                            sp.setSolution("");
                            sp.setTotalScore(0.3);
                            sp.setWrongInfoTemplet("当前第2张幻灯片中，内容文本的动画设置错误");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                        }
                        // Builds the title-animation properties for 3.5.
                        // GetShapeAnimationsInFormat is tried first; its par_cnt is parsed into
                        // num, and when num is below 1 the object is replaced by
                        // GetShapeAnimationsR. For example, par_cnt 2 keeps the first result
                        // because 1 - 2 = -1. A missing par_cnt, or par_cnt 0, leaves num at 0, so
                        // 1 - 0 = 1 and the second reader runs.
                        getProperties = delegate (ref PresentationDocument doc)
                        {
                            JObject p = new JObject();
                            List<string> na = new List<string>();
                            na.Add("animEffect_transition");
                            na.Add("animEffect_filter");
                            na.Add("anim0_tavLst_tav1_val_strVal_val");
                            na.Add("anim1_tavLst_tav1_val_strVal_val");
                            JObject o = GetPrs.GetShapeAnimationsInFormat(ref doc, 2, "", "title", new List<string> { "标题" }, 1, 1, new List<int> { 1 });
                            int num = 0;
                            if(o["par_cnt"]!=null)
                            {
                                // TryParse writes 0 into num when the text is not a number, so a
                                // non-numeric par_cnt behaves like a missing one and triggers the
                                // fallback below.
                                Int32.TryParse(o["par_cnt"].ToString(), out num);
                            }
                            if((1-num)>0)
                            {
                                o = GetPrs.GetShapeAnimationsR(ref doc, 2, "", "title", new List<string> { "标题" }, 1, 1, new List<int> { 1 });
                            }                            
                            // Each fragment is matched by substring against the full keys of o. A
                            // key such as 1_animEffect_filter would therefore fill
                            // p["animEffect_filter"]. The break keeps the first matching key in
                            // the object's order and ignores any later one that also contains the
                            // fragment.
                            foreach(string s in na)
                            {
                                foreach (KeyValuePair<string, JToken> key in o)
                                {
                                    if(key.Key.Contains(s))
                                    {
                                        // The value is stored under the short fragment name, not
                                        // under the reader's full key. Two documents whose keys
                                        // differ only in prefix still produce the same property
                                        // name here.
                                        p[s] = key.Value;
                                        break;
                                    }
                                }
                            }
                            // The two effect fragments are forced to exist, holding false when no
                            // key matched, so a missing effect shows as an explicit false. The two
                            // tavLst fragments get no such default and are simply absent when
                            // unmatched.
                            if (p["animEffect_transition"] == null)
                            {
                                p.Add("animEffect_transition", false);
                            }
                            if (p["animEffect_filter"] == null)
                            {
                                p.Add("animEffect_filter", false);
                            }
                            return p;
                        };
                        /* 3.5 */
                        try
                        {
                            // Uses the four-fragment delegate above. Its comparison therefore
                            // covers animEffect_transition and animEffect_filter in every case,
                            // and the two tav1 values only when they were found.
                            ScorePoint sp = new ScorePoint("3.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                            sp.setDescription("第2张幻灯片中，标题动画应为“进入/浮入”");
                            sp.setSolution("");
                            sp.setTotalScore(0.3);
                            sp.setWrongInfoTemplet("当前第2张幻灯片中，标题的动画设置错误");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.5异常!(" + e.Message + ")");
                        }
                        /* 3.6 */
                        try
                        {
                            // Compares the tav0 string values of anim1 and anim0 for entry 1. The
                            // tav1 values of the same two elements are read by the 3.5 delegate
                            // instead. Between them, 3.5 and 3.6 look at different members of the
                            // same tavLst.
                            ScorePoint sp = new ScorePoint("3.6", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 2, "", "title", new List<string> { "标题" }, 1, 1, new List<int> { 1 }, new List<string> { "1_anim1_tavLst_tav0_val_strVal_val", "1_anim0_tavLst_tav0_val_strVal_val" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第2张幻灯片中，标题动画效果选项为“下浮”");
                            sp.setSolution("");
                            sp.setTotalScore(0.3);
                            sp.setWrongInfoTemplet("当前第2张幻灯片中，标题的动画效果设置错误");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.6异常!(" + e.Message + ")");
                        }
                        /* 3.7 */
                        try
                        {
                            // nodeType on the cTn is where PresentationML records how an effect
                            // starts. One of its values is afterEffect, for starting after the
                            // previous effect.
                            ScorePoint sp = new ScorePoint("3.7", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 2, "", "title", new List<string> { "标题" }, 1, 1, new List<int> { 1 }, new List<string> { "1_cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第2张幻灯片中，标题动画开始方式应为“上一动画之后”");
                            sp.setSolution("");
                            sp.setTotalScore(0.3);
                            sp.setWrongInfoTemplet("当前第2张幻灯片中，标题的动画开始方式设置错误");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.7异常!(" + e.Message + ")");
                        }
                        /* 3.8 */
                        try
                        {
                            // Reads the delay attribute of the start condition, which
                            // PresentationML stores in milliseconds. A delay of 1.25 seconds would
                            // therefore appear as 1250.
                            ScorePoint sp = new ScorePoint("3.8", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 2, "", "title", new List<string> { "标题" }, 1, 1, new List<int> { 1 }, new List<string> { "1_stCondLst_cond_delay" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第2张幻灯片中，标题动画延迟时间应为1.25秒");
                            sp.setSolution("");
                            sp.setTotalScore(0.3);
                            sp.setWrongInfoTemplet("当前第2张幻灯片中，标题的动画延迟时间设置错误");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.8异常!(" + e.Message + ")");
                        }
                        // Order check for slide 2. The title is read with entry list {1} and the
                        // body with {2}. Each key is written only when the returned collection has
                        // more than one entry. A result with zero or one entry leaves the key out
                        // instead of writing false.
                        getProperties = delegate (ref PresentationDocument doc)
                        {
                            JObject p = new JObject();
                            if (GetPrs.GetShapeAnimations(ref doc, 2, "", "title", new List<string> { "标题" }, 1, 1, new List<int> { 1 }).Count > 1)
                            {
                                p.Add("title", true);
                            }
                                if (GetPrs.GetShapeAnimations(ref doc, 2, "", "body", new List<string> { "内容", "文本" }, 1, 1, new List<int> { 2 }).Count >1 )
                            {
                                p.Add("body", true);
                            }
                            return p;
                        };
                        /* 3.9 */
                        try
                        {
                            // Uses the delegate just assigned. Because getProperties is read at
                            // the moment of this call, moving the assignment below this point
                            // would make 3.9 reuse the 3.5 delegate.
                            ScorePoint sp = new ScorePoint("3.9", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                            sp.setDescription("第2张幻灯片中，动画顺序应是先标题后内容文本");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前动画顺序未设置为先标题后内容文本");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.9异常!(" + e.Message + ")");
                        }
                        #endregion

                        #region 1-4. 第四组评分点
                        /* 4.1 */
                        try
                        {
                            // Same layout check as 2.1, applied to slide 3. From here on, group
                            // four starts passing a shape name in place of the empty first string,
                            // to tell the two body placeholders apart.
                            ScorePoint sp = new ScorePoint("4.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 3 }, false, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第3张幻灯片中，版式应为“两栏内容”");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前第3张幻灯片的版式不是“{refValue}”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                        }

                        /* 4.2 */
                        try
                        {
                            // Compares the whole title entry of slide 3 under key 3_sp. The prefix
                            // follows the slide number in the list: 1_sp for slide 1, 2_sp for
                            // slide 2 and so on.
                            ScorePoint sp = new ScorePoint("4.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 3 }, "", "title", new List<string> { "标题" }, 1, new List<string> { "3_sp" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第3张幻灯片中，标题应为“养胃的方法”");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前第3张幻灯片标题内容设置错误");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                        }
                        /* 4.3 */
                        getProperties = delegate (ref PresentationDocument doc)
                        {
                            JObject p = new JObject();
                            foreach (KeyValuePair<string, JToken> key in GetPrs.GetShapeProperties(ref doc, new List<int> { 3 }, "讲究卫生", "body", new List<string> { "内容", "文本" }, 1, new List<string> { "3_sp" }))
                            {
                                // Keys come straight from a JObject and are therefore unique, so
                                // Add does not meet a duplicate key. The key 3_sp is what limits
                                // the reader to that shape's entry.
                                p.Add(key.Key, key.Value.ToString().Replace(" ", ""));
                            }
                            return p;
                        };
                        try
                        {
                            ScorePoint sp = new ScorePoint("4.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                            sp.setDescription("第3张幻灯片中，右侧内容应来自第2张幻灯片");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前右侧内容未设置正确");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
                        }
                        /* 4.4 */
                        try
                        {
                            // 4.4 and 4.5 find the same shape as 4.3 but go through
                            // CheckShapePropertiesInSlide with a single key each. These two points
                            // compare raw values without the space stripping done in 4.3.
                            ScorePoint sp = new ScorePoint("4.4", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 3 }, "讲究卫生", "body", new List<string> { "内容", "文本" }, 1, new List<string> { "3_sp_txBody_p0_r0_rPr_ea_typeface" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第3张幻灯片中，内容文本字体应为幼圆");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前右侧内容文本字体未设置正确");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
                        }

                        /* 4.5 */
                        try
                        {
                            // Same lookup with the sz key. A 15-point size would be stored as
                            // 1500.
                            ScorePoint sp = new ScorePoint("4.5", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 3 }, "讲究卫生", "body", new List<string> { "内容", "文本" }, 1, new List<string> { "3_sp_txBody_p0_r0_rPr_sz" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第3张幻灯片中，内容文本字号应为15磅字");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前右侧内容文本字号未设置为15磅");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点4.5异常!(" + e.Message + ")");
                        }
                        /* 4.6 */
                        try
                        {
                            // 4.6 and 4.7 find the body shape by one name, and 4.8 and 4.9 by
                            // another. Each pair scores separately, so a correct effect on one box
                            // still earns its own points even if the other box is wrong.
                            ScorePoint sp = new ScorePoint("4.6", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 3, "细嚼慢咽", "body", new List<string> { "内容", "文本" }, 1, 1, new List<int> { 1 }, new List<string> { "1_cTn_presetID", "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第3张幻灯片中，左侧内容框动画应为“进入/飞入”");
                            sp.setSolution("");
                            sp.setTotalScore(0.3);
                            sp.setWrongInfoTemplet("当前左侧内容框未设置“进入/飞入”动画");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点4.6异常!(" + e.Message + ")");
                        }
                        /* 4.7 */
                        try
                        {
                            // presetSubtype refines a preset effect, and for entrance effects that
                            // move in from a side it encodes that side. This key alone decides
                            // 4.7.
                            ScorePoint sp = new ScorePoint("4.7", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 3, "细嚼慢咽", "body", new List<string> { "内容", "文本" }, 1, 1, new List<int> { 1 }, new List<string> { "1_cTn_presetSubtype" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第3张幻灯片中，左侧内容框动画效果选项应为“自左侧”");
                            sp.setSolution("");
                            sp.setTotalScore(0.3);
                            sp.setWrongInfoTemplet("当前左侧内容框动画效果未设置为“自左侧”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点4.7异常!(" + e.Message + ")");
                        }
                        /* 4.8 */
                        try
                        {
                            // Uses the same keys as 4.6, but on the other named body shape on
                            // slide 3. It is worth 0.3 like its counterpart.
                            ScorePoint sp = new ScorePoint("4.8", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 3, "讲究卫生", "body", new List<string> { "内容", "文本" }, 1, 1, new List<int> { 1 }, new List<string> { "1_cTn_presetID", "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第3张幻灯片中，右侧内容框动画应为“进入/飞入”");
                            sp.setSolution("");
                            sp.setTotalScore(0.3);
                            sp.setWrongInfoTemplet("当前右侧内容框未设置“进入/飞入”动画");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点4.8异常!(" + e.Message + ")");
                        }
                        /* 4.9 */
                        try
                        {
                            // Same presetSubtype check as 4.7, applied to the other named box. The
                            // two boxes are expected to differ in this value, so each is compared
                            // against its own entry in the answer.
                            ScorePoint sp = new ScorePoint("4.9", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 3, "讲究卫生", "body", new List<string> { "内容", "文本" }, 1, 1, new List<int> { 1 }, new List<string> { "1_cTn_presetSubtype" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第3张幻灯片中，右侧内容框动画效果选项为“自右侧”");
                            sp.setSolution("");
                            sp.setTotalScore(0.3);
                            sp.setWrongInfoTemplet("当前右侧内容框动画效果未设置为“自右侧”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点4.9异常!(" + e.Message + ")");
                        }
                        /* 4.10 */
                        try
                        {
                            // Uses the same presetID and presetClass pair as the shape-effect
                            // points above. Which class and effect count as correct comes from the
                            // answer file's values, not from this code.
                            ScorePoint sp = new ScorePoint("4.10", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 3, "", "title", new List<string> { "标题" }, 1, 1, new List<int> { 1 }, new List<string> { "1_cTn_presetID", "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第3张幻灯片中，标题动画应为“强调/加粗展示”");
                            sp.setSolution("");
                            sp.setTotalScore(0.3);
                            sp.setWrongInfoTemplet("当前标题未设置“强调/加粗展示”动画");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点4.10异常!(" + e.Message + ")");
                        }
                        // Order check for slide 3. The title key needs more than one entry for
                        // list {1}. The body key needs more than one entry for list {2, 3, 4, 5},
                        // a wider list than the {2} used for slide 2. As in 3.9, a failed
                        // condition leaves the key absent.
                        getProperties = delegate (ref PresentationDocument doc)
                        {
                            JObject p = new JObject();
                            if (GetPrs.GetShapeAnimations(ref doc, 3, "", "title", new List<string> { "标题" }, 1, 1, new List<int> { 1 }).Count > 1)
                            {
                                p.Add("title", true);
                            }
                            if (GetPrs.GetShapeAnimations(ref doc, 3, "细嚼慢咽", "body", new List<string> { "内容", "文本" }, 1, 1, new List<int> { 2, 3, 4, 5}).Count > 1)
                            {
                                p.Add("body", true);
                            }
                            return p;
                        };
                        /* 4.11 */
                        try
                        {
                            ScorePoint sp = new ScorePoint("4.11", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                            sp.setDescription("第3张幻灯片中，动画顺序应是先标题后内容文本");
                            sp.setSolution("");
                            sp.setTotalScore(0.3);
                            sp.setWrongInfoTemplet("当前动画顺序未设置为先标题后内容文本");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点4.11异常!(" + e.Message + ")");
                        }
                        #endregion

                        #region 1-5. 第五组评分点
                        /* 5.1 */
                        try
                        {
                            // Group five checks slide 4. This layout point is worth 0.3, while the
                            // other layout points are worth 0.2.
                            ScorePoint sp = new ScorePoint("5.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 4 }, false, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第4张幻灯片中，版式应为“两栏内容”");
                            sp.setSolution("");
                            sp.setTotalScore(0.3);
                            sp.setWrongInfoTemplet("当前第4张幻灯片的版式不是“{refValue}”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                        }

                        /* 5.2 */
                        try
                        {
                            ScorePoint sp = new ScorePoint("5.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 4 }, "", "title", new List<string> { "标题" }, 1, new List<string> { "4_sp" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第4张幻灯片中，标题应为“健康饮水”");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前第4张幻灯片标题内容设置错误");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.2异常!(" + e.Message + ")");
                        }
                        /* 5.3 */
                        try
                        {
                            // Picture checks take the slide number and four int arguments before
                            // the key list. 5.3 passes 3657600 as the first of them, while 5.4 to
                            // 5.7 pass 0. The last two, 9144000 and 5143500, equal the slide size
                            // accepted in 1.1. The only compared key here is image_hash.
                            ScorePoint sp = new ScorePoint("5.3", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 4, 3657600, 0, 9144000, 5143500, new List<string> { "image_hash" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第4张幻灯片中，右侧内容区应插入图片PPT2.jpg");
                            sp.setSolution("");
                            sp.setTotalScore(0.3);
                            sp.setWrongInfoTemplet("当前第4张幻灯片中图片区未插入图片“PPT2.jpg”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.3异常!(" + e.Message + ")");
                        }

                        /* 5.4 */
                        try
                        {
                            // Compares four keys from the picture's spPr: the line fill colour, a
                            // shade modifier on the fill, the miter limit and the line cap. All
                            // four must match, and the template below names both a missing picture
                            // and a wrong style.
                            ScorePoint sp = new ScorePoint("5.4", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 4, 0, 0, 9144000, 5143500, new List<string> { "pic_spPr_ln_solidFill_srgbClr_val", "pic_spPr_solidFill_srgbClr_shade_val", "pic_spPr_ln_miter_lim", "pic_spPr_ln_cap" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第4张幻灯片中，图片样式应为“旋转，白色”");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前第4张幻灯片未插入图片“PPT2.jpg”，或者图片样式未设置为“旋转，白色”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.4异常!(" + e.Message + ")");
                        }
                        /* 5.5 */
                        try
                        {
                            // Compares the glow radius, its scheme colour value and that colour's
                            // satMod and alpha modifiers. DrawingML stores the radius in EMU at
                            // 12700 per point, so 11 pt would read 139700.
                            ScorePoint sp = new ScorePoint("5.5", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 4, 0, 0, 9144000, 5143500, new List<string> { "pic_spPr_effectLst_glow_rad", "pic_spPr_effectLst_glow_schemeClr_val", "pic_spPr_effectLst_glow_schemeClr_satMod_val", "pic_spPr_effectLst_glow_schemeClr_alpha_val" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第4张幻灯片中，图片效果应为“发光/红色，11pt发光，个性色5”");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前第4张幻灯片图片效果设置错误");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.5异常!(" + e.Message + ")");
                        }
                        /* 5.6 */
                        try
                        {
                            // Picture animations take the same slide and int arguments as 5.4,
                            // then two ints of 1, the entry list {1}, and keys in the same 1_ form
                            // used for shape animations.
                            ScorePoint sp = new ScorePoint("5.6", CheckPrs.CheckPictureAnimationsInSlideR(ref user_doc, ref answer_doc, 4, 0, 0, 9144000, 5143500, 1, 1, new List<int> { 1 }, new List<string> { "1_cTn_presetID", "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第4张幻灯片中，图片动画应为“进入/基本旋转”");
                            sp.setSolution("");
                            sp.setTotalScore(0.3);
                            sp.setWrongInfoTemplet("当前图片未设置“进入/基本旋转”动画");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.6异常!(" + e.Message + ")");
                        }
                        /* 5.7 */
                        try
                        {
                            // Only presetSubtype is compared, so this point can pass or fail
                            // independently of the effect type checked in 5.6.
                            ScorePoint sp = new ScorePoint("5.7", CheckPrs.CheckPictureAnimationsInSlideR(ref user_doc, ref answer_doc, 4, 0, 0, 9144000, 5143500, 1, 1, new List<int> { 1 }, new List<string> { "1_cTn_presetSubtype" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第4张幻灯片中，图片动画效果选项应为“垂直”");
                            sp.setSolution("");
                            sp.setTotalScore(0.3);
                            sp.setWrongInfoTemplet("当前图片动画效果未设置“垂直”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.7异常!(" + e.Message + ")");
                        }
                        /* 5.8 */
                        try
                        {
                            // The body placeholder on slide 4 is found without a name string.
                            // Slide 3 needed names because it has two body shapes to tell apart.
                            ScorePoint sp = new ScorePoint("5.8", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 4, "", "body", new List<string> { "内容", "文本" }, 1, 1, new List<int> { 1 }, new List<string> { "1_cTn_presetID", "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第4张幻灯片中，左侧内容文字动画应为“强调/波浪形”");
                            sp.setSolution("");
                            sp.setTotalScore(0.3);
                            sp.setWrongInfoTemplet("当前左侧内容文字未设置“强调/波浪形”动画");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.8异常!(" + e.Message + ")");
                        }
                        // Order check for slide 4 that mixes two readers. The body key needs more
                        // than one entry for list {1} from GetShapeAnimations. The picture key
                        // needs more than one entry for list {2} from GetPictureAnimations, called
                        // with the same bounds as 5.4.
                        getProperties = delegate (ref PresentationDocument doc)
                        {
                            JObject p = new JObject();
                            if (GetPrs.GetShapeAnimations(ref doc, 4, "", "body", new List<string> { "内容", "文本" }, 1, 1, new List<int> { 1 }).Count > 1)
                            {
                                p.Add("body", true);
                            }
                            if (GetPrs.GetPictureAnimations(ref doc, 4, 0, 0, 9144000, 5143500, 1, 1, new List<int> { 2 }).Count > 1)
                            {
                                p.Add("picture", true);
                            }
                            return p;
                        };
                        /* 5.9 */
                        try
                        {
                            ScorePoint sp = new ScorePoint("5.9", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                            sp.setDescription("第4张幻灯片中，动画顺序应是先内容文本后图片");
                            sp.setSolution("");
                            sp.setTotalScore(0.3);
                            sp.setWrongInfoTemplet("当前动画顺序未设置为先内容文本后图片");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.9异常!(" + e.Message + ")");
                        }
                        #endregion

                        #region 1-6. 第六组评分点
                        /* 6.1 */
                        try
                        {
                            ScorePoint sp = new ScorePoint("6.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 5 }, false, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第5张幻灯片中，版式应为“两栏内容”");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前第5张幻灯片的版式不是“{refValue}”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.1异常!(" + e.Message + ")");
                        }

                        /* 6.2 */
                        try
                        {
                            ScorePoint sp = new ScorePoint("6.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 5 }, "", "title", new List<string> { "标题" }, 1, new List<string> { "5_sp" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第5张幻灯片中，标题应为“腹部按摩”");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前第5张幻灯片标题内容设置错误");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.2异常!(" + e.Message + ")");
                        }
                        /* 6.3 */
                        try
                        {
                            // Repeats the picture-insertion test of 5.3 with identical arguments
                            // except the slide number. It is worth 0.2, while 5.3 is worth 0.3.
                            ScorePoint sp = new ScorePoint("6.3", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 5, 3657600, 0, 9144000, 5143500, new List<string> { "image_hash" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第5张幻灯片中，右侧内容区应插入图片PPT1.jpg");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前第5张幻灯片中图片区未插入图片“PPT1.jpg”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.3异常!(" + e.Message + ")");
                        }

                        /* 6.4 */
                        try
                        {
                            // prstGeom prst holds the preset outline shape of the picture frame.
                            // It is checked together with the fill colour and that colour's shade
                            // modifier.
                            ScorePoint sp = new ScorePoint("6.4", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 5, 0, 0, 9144000, 5143500, new List<string> { "pic_spPr_prstGeom_prst", "pic_spPr_solidFill_srgbClr_val", "pic_spPr_solidFill_srgbClr_shade_val" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第5张幻灯片中，图片样式应为“剪去对角，白色”");
                            sp.setSolution("");
                            sp.setTotalScore(0.3);
                            sp.setWrongInfoTemplet("当前第5张幻灯片未插入图片“PPT1.jpg”，或者图片样式未设置为“剪去对角，白色”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.4异常!(" + e.Message + ")");
                        }
                        /* 6.5 */
                        try
                        {
                            // Compares eight 3-D keys: the camera preset, its lat, lon and rev
                            // rotations, the light rig and its direction, the material and the
                            // bevel preset. DrawingML writes the rotation angles in 60000ths of a
                            // degree, so 90 degrees reads 5400000.
                            ScorePoint sp = new ScorePoint("6.5", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 5, 0, 0, 9144000, 5143500, new List<string> { "pic_spPr_scene3d_camera_prst", "pic_spPr_scene3d_camera_rot_lat", "pic_spPr_scene3d_camera_rot_lon", "pic_spPr_scene3d_camera_rot_rev", "pic_spPr_scene3d_lightRig_rig", "pic_spPr_scene3d_lightRig_dir", "pic_spPr_sp3d_prstMaterial", "pic_spPr_sp3d__bevelT_prst" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第5张幻灯片中，图片效果应为“预设/预设1”");
                            sp.setSolution("");
                            sp.setTotalScore(0.3);
                            sp.setWrongInfoTemplet("当前第5张幻灯片图片效果未设置为“预设/预设1”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.5异常!(" + e.Message + ")");
                        }
                        // Reads slide 5's picture animation and copies four keys, writing false
                        // for any key the reader lacks, so all four keys always exist in p. Points
                        // 6.6, 6.7 and 6.8 share this delegate. Each passes its own key list and
                        // compares only that subset.
                        getProperties = delegate (ref PresentationDocument doc)
                        {
                            JObject p = new JObject();
                            JObject q = GetPrs.GetPictureAnimationsR(ref doc, 5, 0, 0, 9144000, 5143500, 1, 1,  new List<int> { 1 } );
                            List<string> na = new List<string>();
                            na.Add("1_cTn_presetID");
                            na.Add("1_cTn_presetClass");
                            // animRot by holds the rotation amount in 60000ths of a degree. Two
                            // full turns are 720 degrees, which would read 43200000.
                            na.Add("1_animRot_by");
                            na.Add("1_cTn_nodeType");
                            foreach (string s in na)
                            {
                                if (q[s] != null)
                                {
                                    // The reader's token is copied as it is, without conversion to
                                    // text. The comparison therefore sees the same JSON value type
                                    // the reader produced.
                                    p.Add(s, q[s]);
                                }
                                else
                                {
                                    // The false placeholder makes a missing key differ from any
                                    // present value, instead of disappearing from both sides.
                                    p.Add(s, false);
                                }
                            }
                            return p;
                        };
                        /* 6.6 */
                        try
                        {
                            // This overload adds a key list that limits the comparison to presetID
                            // and presetClass of the object built above. The rotation and nodeType
                            // keys are left to 6.7 and 6.8.
                            ScorePoint sp = new ScorePoint("6.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties, new List<string> { "1_cTn_presetID", "1_cTn_presetClass" }));
                            sp.setDescription("第5张幻灯片中，图片动画应为“强调/陀螺旋”");
                            sp.setSolution("");
                            sp.setTotalScore(0.3);
                            sp.setWrongInfoTemplet("当前图片未设置“强调/陀螺旋”动画");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.6异常!(" + e.Message + ")");
                        }
                        /* 6.7 */
                        try
                        {
                            // Only the rotation key is passed. An animation with the right
                            // rotation amount can therefore earn this point even when its effect
                            // type fails 6.6.
                            ScorePoint sp = new ScorePoint("6.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties, new List<string> { "1_animRot_by" }));
                            sp.setDescription("第5张幻灯片中，图片动画效果选项应为“旋转两周”");
                            sp.setSolution("");
                            sp.setTotalScore(0.3);
                            sp.setWrongInfoTemplet("当前图片动画效果未设置为“旋转两周”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.7异常!(" + e.Message + ")");
                        }
                        /* 6.8 */
                        try
                        {
                            // Only nodeType is compared, the same start-mode attribute that 3.7
                            // checks for the slide-2 title.
                            ScorePoint sp = new ScorePoint("6.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties, new List<string> { "1_cTn_nodeType" }));
                            sp.setDescription("第5张幻灯片中，图片动画“开始”应为“上一动画之后”");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前图片动画“开始”未设置为“上一动画之后”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.8异常!(" + e.Message + ")");
                        }

                        #endregion
                        #region 1-7. 第七部分评分点
                        /* 7.1 */
                        try
                        {
                            // Footer points pass an empty type string and the footer name, and
                            // compare the whole N_sp entry. Slides 2 to 5 are checked in turn;
                            // slide 1 has no footer point.
                            ScorePoint sp = new ScorePoint("7.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 2 }, "", "", new List<string> { "页脚" }, 1, new List<string> { "2_sp" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第2张幻灯片中，页脚应插入“健康生活”四个字");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前第2张幻灯片页脚内容设置错误");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.1异常!(" + e.Message + ")");
                        }
                        /* 7.2 */
                        try
                        {
                            ScorePoint sp = new ScorePoint("7.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 3 }, "", "", new List<string> { "页脚" }, 1, new List<string> { "3_sp" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第3张幻灯片中，页脚应插入“健康生活”四个字");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前第3张幻灯片页脚内容设置错误");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
                        }
                        /* 7.3 */
                        try
                        {
                            ScorePoint sp = new ScorePoint("7.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 4 }, "", "", new List<string> { "页脚" }, 1, new List<string> { "4_sp" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第4张幻灯片中，页脚应插入“健康生活”四个字");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前第4张幻灯片页脚内容设置错误");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.3异常!(" + e.Message + ")");
                        }
                        /* 7.4 */
                        try
                        {
                            ScorePoint sp = new ScorePoint("7.4", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 5 }, "", "", new List<string> { "页脚" }, 1, new List<string> { "5_sp" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第5张幻灯片中，页脚应插入“健康生活”四个字");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前第5张幻灯片页脚内容设置错误");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.4异常!(" + e.Message + ")");
                        }
                        /* 7.5 */
                        try
                        {
                            // Transition checks take a slide list and key names built from the
                            // slide number: "1" holds slide 1's transition and "1_dir" its
                            // direction option. 7.6 repeats key "1" together with "1_dir", so a
                            // wrong transition type fails both 7.5 and 7.6.
                            ScorePoint sp = new ScorePoint("7.5", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int> { 1 }, new List<string> { "1" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第1张幻灯片切换方式应为“框”");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前第1张幻灯片的切换方式未设置为“框”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.5异常!(" + e.Message + ")");
                        }
                        /* 7.6 */
                        try
                        {
                            ScorePoint sp = new ScorePoint("7.6", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int> { 1 }, new List<string> { "1", "1_dir" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第1张幻灯片切换效果选项为“自左侧”");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前第1张幻灯片的切换效果未设置为“自左侧”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.6异常!(" + e.Message + ")");
                        }
                        /* 7.7 */
                        try
                        {
                            // Slides 3 and 5 follow the same two-point pattern as slide 1, with
                            // keys "3" and "3_dir", then "5" and "5_dir".
                            ScorePoint sp = new ScorePoint("7.7", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int> { 3 }, new List<string> { "3" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第3张幻灯片切换方式应为“框”");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前第3张幻灯片的切换方式未设置为“框”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.7异常!(" + e.Message + ")");
                        }
                        /* 7.8 */
                        try
                        {
                            ScorePoint sp = new ScorePoint("7.8", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int> { 3 }, new List<string> { "3", "3_dir" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第3张幻灯片切换效果选项为“自左侧”");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前第3张幻灯片的切换效果未设置为“自左侧”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.8异常!(" + e.Message + ")");
                        }
                        /* 7.9 */
                        try
                        {
                            ScorePoint sp = new ScorePoint("7.9", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int> { 5 }, new List<string> { "5" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第5张幻灯片切换方式应为“框”");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前第5张幻灯片的切换方式未设置为“框”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.9异常!(" + e.Message + ")");
                        }
                        /* 7.10 */
                        try
                        {
                            ScorePoint sp = new ScorePoint("7.10", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int> { 5 }, new List<string> { "5", "5_dir" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第5张幻灯片切换效果选项为“自左侧”");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前第5张幻灯片的切换效果未设置为“自左侧”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.10异常!(" + e.Message + ")");
                        }
                        // Normalises slide 2's transition name. WarpTransition and
                        // NewsflashTransition both become WarpTransition, while any other name, or
                        // no entry, leaves p empty. When the same delegate reads both documents, a
                        // user with NewsflashTransition and an answer with WarpTransition compare
                        // as equal.
                        getProperties = delegate (ref PresentationDocument doc)
                        {
                            JObject p = new JObject();
                            JObject q=GetPrs.GetTransitionProperties(ref doc, new List<int> { 2 });
                            // The null test keeps ToString from being called on a key the reader
                            // did not return.
                            if(q["2"]!=null)
                            {
                                if(q["2"].ToString()=="WarpTransition" || q["2"].ToString() == "NewsflashTransition")
                                {
                                    p["2"] = "WarpTransition";
                                }
                            }
                            return p;
                        };
                        /* 7.11 */
                        try
                        {
                            ScorePoint sp = new ScorePoint("7.11", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                            sp.setDescription("第2张幻灯片切换方式应为“缩放”");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前第2张灯片的切换方式设置为“缩放”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.11异常!(" + e.Message + ")");
                        }
                        /* 7.12 */
                        try
                        {
                            // Passes null where 7.5 to 7.10 pass a key list. How null is handled
                            // is decided inside CheckTransitionProperties.
                            ScorePoint sp = new ScorePoint("7.12", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int> { 2 }, null, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第2张幻灯片切换效果选项为“切出”");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前第2张幻灯片的切换效果未设置为“切出”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.12异常!(" + e.Message + ")");
                        }
                        // Same normalisation as 7.11, applied to slide 4 under key "4". It is
                        // assigned after 7.12 has run, so 7.11 keeps the slide-2 version.
                        getProperties = delegate (ref PresentationDocument doc)
                        {
                            JObject p = new JObject();
                            JObject q = GetPrs.GetTransitionProperties(ref doc, new List<int> { 4 });
                            if (q["4"] != null)
                            {
                                if (q["4"].ToString() == "WarpTransition" || q["4"].ToString() == "NewsflashTransition")
                                {
                                    p["4"] = "WarpTransition";
                                }
                            }
                            return p;
                        };
                        /* 7.13 */
                        try
                        {
                            ScorePoint sp = new ScorePoint("7.13", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                            sp.setDescription("第4张幻灯片切换方式应为“缩放”");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前第4张灯片的切换方式设置为“缩放”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.13异常!(" + e.Message + ")");
                        }
                        /* 7.14 */
                        try
                        {
                            // Passes null as the key list, the same form 7.12 uses for slide 2.
                            ScorePoint sp = new ScorePoint("7.14", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int> { 4 }, null, CheckPrs.CheckMode.Equal));
                            sp.setDescription("第4张幻灯片切换效果选项为“切出”");
                            sp.setSolution("");
                            sp.setTotalScore(0.2);
                            sp.setWrongInfoTemplet("当前第4张幻灯片的切换效果未设置为“切出”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.14异常!(" + e.Message + ")");
                        }
                        #endregion

                        // The answer package is closed and the field cleared before the user
                        // package. This runs inside the branch that opened it, so a failed answer
                        // open never reaches this Close.
                        answer_doc.Close();
                        answer_doc = null;
                    }
                    // Runs whether or not the answer opened. The field is cleared so the instance
                    // stops referring to the closed package.
                    user_doc.Close();
                    user_doc = null;
                }
            #endregion

            #region 2. 返回结果
            // HasValues is false when no point completed, for example when a file failed to open.
            // In that case the data key is left out rather than written as an empty array.
            if (result.HasValues)
            {
                results.Add("data", result);
            }
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Score, Count and Style are written every time. Count is result.Count: 62 when every
            // point completes, 60 when two throw. Style is the fixed string Table.
            results.Add("Score", totalScore);
            results.Add("Count", result.Count);
            results.Add("Style", "Table");
            return results;
            #endregion
        }
    }
}
