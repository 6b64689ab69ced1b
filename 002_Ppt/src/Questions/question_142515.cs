/*
 * Scores a submitted presentation against a reference copy and returns the tally as a JObject.
 * Check opens the user's document first and the answer document only if that worked, then runs 33
 * score points in a fixed order, each in its own try/catch so a thrown exception costs only that
 * point. Every point builds a ScorePoint from a CheckPrs result over both documents, appends its
 * result to data, adds its user score to totalScore and copies its wrong-info lines. Some points
 * pass inline delegates that reduce one document to a small JObject of flags or hashes. The
 * accumulating fields are never reset, so one instance serves one Check call.
 */
using DocumentFormat.OpenXml.Drawing;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Presentation;

using D = DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using Picture = DocumentFormat.OpenXml.Presentation.Picture;

namespace Ppt.Questions
{
    /// <summary>
    /// Grading class for one exercise; its public members are Availability and Check, and all
    /// working state lives in the instance fields below.
    /// </summary>
    internal class question_142515
    {
        /// <summary>
        /// The JObject that Check returns; keys are added to it only after every score point has
        /// run.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// One entry per score point whose ScorePoint was built without throwing; its Count is
        /// reported as "Count", so a point that throws lowers that number.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Error strings yielded by Common.OpenDoc for either file, reported under "OpenDocErrors"
        /// only when there is at least one.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Wrong-info lines from every ScorePoint, plus one line per score point that threw, in the
        /// order the points run.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over the points that completed; a point that throws adds
        /// nothing.
        /// </summary>
        private double totalScore = 0;

        /// <summary>
        /// File name handed to Common.OpenDoc together with the user's path.
        /// </summary>
        private const string user_file = "yswg.pptx";
        /// <summary>
        /// Same name as user_file; the answer document is opened under the same file name from a
        /// different path.
        /// </summary>
        private const string answer_file = "yswg.pptx";

        /// <summary>
        /// Set through the ref argument of Common.OpenDoc; null afterwards means the document did
        /// not open and no grading takes place.
        /// </summary>
        private PresentationDocument user_doc = null;
        /// <summary>
        /// Opened only after user_doc is non-null and closed inside the same branch, before
        /// user_doc is closed.
        /// </summary>
        private PresentationDocument answer_doc = null;

        /// <summary>
        /// Constant status string; it does not depend on any state of the instance.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Opens both documents, runs every score point, closes the documents and assembles the
        /// result object; if either document fails to open, no points run and the result still
        /// carries Score 0 and Count 0.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Error strings are collected whether or not the document ends up open; whether it
            // opened is judged only by user_doc afterwards.
            foreach (string sError in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(sError);
            }
            // Without an open user document the answer document is never opened, so only open
            // errors, Score, Count and Style appear in the result.
            if (user_doc != null)
            {
                // The answer document is opened only once the user document is known to be open.
                foreach (string sError in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(sError);
                }
                // Every score point below needs both documents, so the whole sequence sits inside
                // this check.
                if (answer_doc != null)
                {
                    //────────┬──────────────────────────────────────────────────────────────────────────┬──────────
                    //  试题ID  │                                试题                                │ 测试文档  
                    //────────┴──────────────────────────────────────────────────────────────────────────┴──────────
                    //     1.  “yswg.pptx”中，应存在七张幻灯片  total_score=[1]
                    //     2.  “yswg.pptx”中，第一张幻灯片应设置为“标题幻灯片”版式  total_score=[0.5]
                    //     3.  “yswg.pptx”中，第二张幻灯片应设置为“仅标题”版式  total_score=[0.5]
                    //     4.  “yswg.pptx”中，第三到第六张幻灯片应设置为“两栏内容”版式  total_score=[0.5]
                    //     5.  “yswg.pptx”中，第七张幻灯片应设置为“空白”版式  total_score=[0.5]
                    //     6.  “yswg.pptx”中，所有幻灯片应统一设置背景样式，且有预设颜色  total_score=[0.6]
                    //     7.  “yswg.pptx”中，第一张幻灯片的标题应为“计算机发展简史”  total_score=[0.5]
                    //     8.  “yswg.pptx”中，第一张幻灯片的副标题应为“计算机发展的四个阶段”  total_score=[0.5]
                    //     9.  “yswg.pptx”中，第二张幻灯片的标题应为“计算机发展的四个阶段”  total_score=[0.5]
                    //     10. “yswg.pptx”中，第二张幻灯片标题下方空白处应插入一个SmartArt图形，且包含四个文本框  total_score=[1]
                    //     11. “yswg.pptx”中，第二张幻灯片中SmartArt图形文本框的内容应依次为“第一代计算机”，……，“第四代计算机”  total_score=[0.6]
                    //     12. “yswg.pptx”中，应更改第二张幻灯片中SmartArt图形的颜色  total_score=[0.6]
                    //     13. “yswg.pptx”中，应适当调整第二张幻灯片中SmartArt图形的字体和字号  total_score=[0.6]
                    //     14. “yswg.pptx”中，第三张幻灯片标题应为“PPT-素材.docx”中的“1.第一代计算机······（1946-1958年）”  total_score=[0.5]
                    //     15. “yswg.pptx”中，第三张幻灯片左侧内容应为标题对应的文字介绍  total_score=[0.5]
                    //     16. “yswg.pptx”中，第三张幻灯片右侧应存在图片“第一代计算机.jpg”  total_score=[0.5]
                    //     17. “yswg.pptx”中，第四张幻灯片标题应为“PPT-素材.docx”中的“2.第二代计算机······（1958-1964年）”  total_score=[0.5]
                    //     18. “yswg.pptx”中，第四张幻灯片左侧内容应为标题对应的文字介绍  total_score=[0.5]
                    //     19. “yswg.pptx”中，第四张幻灯片右侧应存在图片“第二代计算机.JPG”  total_score=[0.5]
                    //     20. “yswg.pptx”中，第五张幻灯片标题应为“PPT-素材.docx”中的“3.第三代计算机······（1964-1970年）”  total_score=[0.5]
                    //     21. “yswg.pptx”中，第五张幻灯片左侧内容应为标题对应的文字介绍  total_score=[0.5]
                    //     22. “yswg.pptx”中，第五张幻灯片右侧应存在图片“第三代计算机.JPG”  total_score=[0.5]
                    //     23. “yswg.pptx”中，第六张幻灯片标题应为“PPT-素材.docx”中的“4.第四代计算机······（1970年至今）”  total_score=[0.5]
                    //     24. “yswg.pptx”中，第六张幻灯片左侧内容应为标题对应的文字介绍  total_score=[0.5]
                    //     25. “yswg.pptx”中，第六张幻灯片右侧应存在图片“第四代计算机-1.JPG”和“第四代计算机-2.JPG”，且“第四代计算机-1.JPG”在上，“第四代计算机-2.JPG”在下  total_score=[0.6]
                    //     26. “yswg.pptx”中，第七张幻灯片中应插入艺术字，内容为“谢谢！”  total_score=[1]
                    //     27. “yswg.pptx”中，第一张幻灯片的副标题应设置动画效果  total_score=[0.8]
                    //     28. “yswg.pptx”中，第三到第六张幻灯片的图片应设置动画效果  total_score=[0.8]
                    //     29. “yswg.pptx”中，第二张幻灯片中第一个文本框应设置超链接，链接到第三张幻灯片  total_score=[0.6]
                    //     30. “yswg.pptx”中，第二张幻灯片中第二个文本框应设置超链接，链接到第四张幻灯片  total_score=[0.6]
                    //     31. “yswg.pptx”中，第二张幻灯片中第三个文本框应设置超链接，链接到第五张幻灯片  total_score=[0.6]
                    //     32. “yswg.pptx”中，第二张幻灯片中第四个文本框应设置超链接，链接到第六张幻灯片  total_score=[0.6]
                    //     33. “yswg.pptx”中，应为所有的幻灯片设置切换效果  total_score=[1]
                    //────────┴──────────────────────────────────────────────────────────────────────────┴──────────
                    //                                                                      END OF TESTCASES
                    //─────────────────────────────────────────────────────────────────────────────────────────────
                    try
                    {
                        // Point 1.1 compares slide counts between the two documents; every point
                        // in this method uses an empty solution and the same marking mode.
                        ScorePoint scorePoint = new ScorePoint("1.1", CheckPrs.CheckSlideCount(ref user_doc, ref answer_doc));
                        // The {userValue} placeholder in the wrong-info template is left for
                        // ScorePoint to fill.
                        scorePoint.setDescription("“yswg.pptx”中，应存在七张幻灯片")
                        .setSolution("")
                        .setTotalScore(1)
                        .setWrongInfoTemplet("当前共有{userValue}张幻灯片")
                        .setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        // This append, score addition and wrong-info copy close every score point;
                        // on an exception none of them run, so data, totalScore and wrongInfo stay
                        // as they were.
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String s in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }

                    }
                    catch (Exception e)
                    {
                        // Failure line format is "评分点" + point id + "异常!(" + message + ")", so the
                        // point id stays visible even though the point has no entry in data.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Slide numbers are 1-based; point 1.2 checks the layout of slide 1 alone,
                        // with the flag argument set to false.
                        ScorePoint scorePoint = new ScorePoint("1.2", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 1 }, false));
                        scorePoint.setDescription("“yswg.pptx”中，第一张幻灯片应设置为“标题幻灯片”版式")
                        .setSolution("")
                        .setTotalScore(0.5)
                        .setWrongInfoTemplet("当前版式为“{userValue}”")
                        .setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String s in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same layout check as 1.2, applied to slide 2.
                        ScorePoint scorePoint = new ScorePoint("1.3", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 2 }, false));
                        scorePoint.setDescription("“yswg.pptx”中，第二张幻灯片应设置为“仅标题”版式")
                        .setSolution("")
                        .setTotalScore(0.5)
                        .setWrongInfoTemplet("当前版式为“{userValue}”")
                        .setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String s in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // One point covers slides 3 to 6 together, so a wrong layout on any of
                        // them fails the whole 0.5; its template uses {refValue} instead of
                        // {userValue}.
                        ScorePoint scorePoint = new ScorePoint("1.4", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 3, 4, 5, 6 }, false));
                        scorePoint.setDescription("“yswg.pptx”中，第三到第六张幻灯片应设置为“两栏内容”版式")
                        .setSolution("")
                        .setTotalScore(0.5)
                        .setWrongInfoTemplet("当前第3-6张幻灯片的版式未设置为“{refValue}”")
                        .setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String s in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same layout check for slide 7 alone.
                        ScorePoint scorePoint = new ScorePoint("1.5", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 7 }, false));
                        scorePoint.setDescription("“yswg.pptx”中，第七张幻灯片应设置为“空白”版式")
                        .setSolution("")
                        .setTotalScore(0.5)
                        .setWrongInfoTemplet("当前版式为“{userValue}”")
                        .setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String s in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
                    }
                    {
                        // Builds one key "bg" for point 1.6: a background string is made for each
                        // of slides 1 to 7 from the slide's own fill values, empty slots are
                        // filled from the slide master's background, and the flag is true only
                        // when all seven strings match and the first six avoid two rejected
                        // values.
                        GetPrs.GetPropertiesDelegate getProperties = delegate (ref PresentationDocument doc)
                        {
                            // Ends up holding exactly one key, "bg", whichever path the checks
                            // take.
                            JObject jObject = new JObject();

                            // 获取每张幻灯片的背景样式
                            JObject result = GetPrs.GetBackgroundPropertiesInSlide(ref doc, new List<int> { 1, 2, 3, 4, 5, 6, 7 });

                            // Index 0 holds slide 1 and index 6 holds slide 7; the list always
                            // ends with seven entries, empty strings included.
                            List<String> slideBackground = new List<String>();
                            // Keys in the per-slide result are prefixed with the slide number, so
                            // slide 3's solid colour is read from
                            // "3_bg_bgPr_solidFill_srgbClr_val".
                            for (int i = 1; i <= 7; i++)
                            {
                                // Each present value is appended in a fixed order and missing keys
                                // add nothing, so a slide with none of these keys keeps an empty
                                // string and later takes the master's string.
                                String sBg = "";
                                // 背景样式
                                sBg += (result[i + "_bg_bgPr_solidFill_srgbClr_val"] == null) ? "" : result[i + "_bg_bgPr_solidFill_srgbClr_val"].ToString();
                                // Solid fills contribute either an RGB value or a scheme colour
                                // with its luminance modifiers.
                                sBg += (result[i + "_bg_bgPr_solidFill_schemeClr_val"] == null) ? "" : result[i + "_bg_bgPr_solidFill_schemeClr_val"].ToString();
                                sBg += (result[i + "_bg_bgPr_solidFill_schemeClr_lumMod_val"] == null) ? "" : result[i + "_bg_bgPr_solidFill_schemeClr_lumMod_val"].ToString();
                                sBg += (result[i + "_bg_bgPr_solidFill_schemeClr_lumOff_val"] == null) ? "" : result[i + "_bg_bgPr_solidFill_schemeClr_lumOff_val"].ToString();

                                // Gradient fills contribute the scheme colour and luminance
                                // modifiers of stops gs0 to gs3; RGB values of gradient stops are
                                // not read, so two gradients that differ only in RGB stop colours
                                // give the same string.
                                sBg += (result[i + "_bg_bgPr_gradFill_gsLst_gs0_schemeClr_val"] == null) ? "" : result[i + "_bg_bgPr_gradFill_gsLst_gs0_schemeClr_val"].ToString();
                                sBg += (result[i + "_bg_bgPr_gradFill_gsLst_gs0_schemeClr_lumMod_val"] == null) ? "" : result[i + "_bg_bgPr_gradFill_gsLst_gs0_schemeClr_lumMod_val"].ToString();
                                sBg += (result[i + "_bg_bgPr_gradFill_gsLst_gs0_schemeClr_lumOff_val"] == null) ? "" : result[i + "_bg_bgPr_gradFill_gsLst_gs0_schemeClr_lumOff_val"].ToString();

                                sBg += (result[i + "_bg_bgPr_gradFill_gsLst_gs1_schemeClr_val"] == null) ? "" : result[i + "_bg_bgPr_gradFill_gsLst_gs1_schemeClr_val"].ToString();
                                sBg += (result[i + "_bg_bgPr_gradFill_gsLst_gs1_schemeClr_lumMod_val"] == null) ? "" : result[i + "_bg_bgPr_gradFill_gsLst_gs1_schemeClr_lumMod_val"].ToString();
                                sBg += (result[i + "_bg_bgPr_gradFill_gsLst_gs1_schemeClr_lumOff_val"] == null) ? "" : result[i + "_bg_bgPr_gradFill_gsLst_gs1_schemeClr_lumOff_val"].ToString();

                                sBg += (result[i + "_bg_bgPr_gradFill_gsLst_gs2_schemeClr_val"] == null) ? "" : result[i + "_bg_bgPr_gradFill_gsLst_gs2_schemeClr_val"].ToString();
                                sBg += (result[i + "_bg_bgPr_gradFill_gsLst_gs2_schemeClr_lumMod_val"] == null) ? "" : result[i + "_bg_bgPr_gradFill_gsLst_gs2_schemeClr_lumMod_val"].ToString();
                                sBg += (result[i + "_bg_bgPr_gradFill_gsLst_gs2_schemeClr_lumOff_val"] == null) ? "" : result[i + "_bg_bgPr_gradFill_gsLst_gs2_schemeClr_lumOff_val"].ToString();

                                sBg += (result[i + "_bg_bgPr_gradFill_gsLst_gs3_schemeClr_val"] == null) ? "" : result[i + "_bg_bgPr_gradFill_gsLst_gs3_schemeClr_val"].ToString();
                                sBg += (result[i + "_bg_bgPr_gradFill_gsLst_gs3_schemeClr_lumMod_val"] == null) ? "" : result[i + "_bg_bgPr_gradFill_gsLst_gs3_schemeClr_lumMod_val"].ToString();
                                sBg += (result[i + "_bg_bgPr_gradFill_gsLst_gs3_schemeClr_lumOff_val"] == null) ? "" : result[i + "_bg_bgPr_gradFill_gsLst_gs3_schemeClr_lumOff_val"].ToString();

                                // Appended even when empty; emptiness marks the slot for the
                                // master fallback below.
                                slideBackground.Add(sBg);
                            }

                            // 获取母版中定義的背景样式
                            result = GetPrs.GetBackgroundPropertiesInSlideMaster(ref doc, null);
                            // The master string does not depend on i, so every pass rebuilds the
                            // same string; only the slots left empty by the slide loop take it.
                            for (int i = 0; i < 7; i++)
                            {
                                String sBg = "";
                                // Only the master string starts with the background reference
                                // index and its scheme colour, so a slide-level fill and an
                                // inherited master background never give equal strings.
                                sBg += (result["bg_bgRef_idx"] == null) ? "" : result["bg_bgRef_idx"].ToString();
                                sBg += (result["bg_bgRef_schemeClr_val"] == null) ? "" : result["bg_bgRef_schemeClr_val"].ToString();
                                // 背景样式
                                sBg += (result["bg_bgPr_solidFill_srgbClr_val"] == null) ? "" : result["bg_bgPr_solidFill_srgbClr_val"].ToString();
                                sBg += (result["bg_bgPr_solidFill_schemeClr_val"] == null) ? "" : result["bg_bgPr_solidFill_schemeClr_val"].ToString();
                                sBg += (result["bg_bgPr_solidFill_schemeClr_lumMod_val"] == null) ? "" : result["bg_bgPr_solidFill_schemeClr_lumMod_val"].ToString();
                                sBg += (result["bg_bgPr_solidFill_schemeClr_lumOff_val"] == null) ? "" : result["bg_bgPr_solidFill_schemeClr_lumOff_val"].ToString();

                                sBg += (result["bg_bgPr_gradFill_gsLst_gs0_schemeClr_val"] == null) ? "" : result["bg_bgPr_gradFill_gsLst_gs0_schemeClr_val"].ToString();
                                sBg += (result["bg_bgPr_gradFill_gsLst_gs0_schemeClr_lumMod_val"] == null) ? "" : result["bg_bgPr_gradFill_gsLst_gs0_schemeClr_lumMod_val"].ToString();
                                sBg += (result["bg_bgPr_gradFill_gsLst_gs0_schemeClr_lumOff_val"] == null) ? "" : result["bg_bgPr_gradFill_gsLst_gs0_schemeClr_lumOff_val"].ToString();

                                sBg += (result["bg_bgPr_gradFill_gsLst_gs1_schemeClr_val"] == null) ? "" : result["bg_bgPr_gradFill_gsLst_gs1_schemeClr_val"].ToString();
                                sBg += (result["bg_bgPr_gradFill_gsLst_gs1_schemeClr_lumMod_val"] == null) ? "" : result["bg_bgPr_gradFill_gsLst_gs1_schemeClr_lumMod_val"].ToString();
                                sBg += (result["bg_bgPr_gradFill_gsLst_gs1_schemeClr_lumOff_val"] == null) ? "" : result["bg_bgPr_gradFill_gsLst_gs1_schemeClr_lumOff_val"].ToString();

                                sBg += (result["bg_bgPr_gradFill_gsLst_gs2_schemeClr_val"] == null) ? "" : result["bg_bgPr_gradFill_gsLst_gs2_schemeClr_val"].ToString();
                                sBg += (result["bg_bgPr_gradFill_gsLst_gs2_schemeClr_lumMod_val"] == null) ? "" : result["bg_bgPr_gradFill_gsLst_gs2_schemeClr_lumMod_val"].ToString();
                                sBg += (result["bg_bgPr_gradFill_gsLst_gs2_schemeClr_lumOff_val"] == null) ? "" : result["bg_bgPr_gradFill_gsLst_gs2_schemeClr_lumOff_val"].ToString();

                                sBg += (result["bg_bgPr_gradFill_gsLst_gs3_schemeClr_val"] == null) ? "" : result["bg_bgPr_gradFill_gsLst_gs3_schemeClr_val"].ToString();
                                sBg += (result["bg_bgPr_gradFill_gsLst_gs3_schemeClr_lumMod_val"] == null) ? "" : result["bg_bgPr_gradFill_gsLst_gs3_schemeClr_lumMod_val"].ToString();
                                sBg += (result["bg_bgPr_gradFill_gsLst_gs3_schemeClr_lumOff_val"] == null) ? "" : result["bg_bgPr_gradFill_gsLst_gs3_schemeClr_lumOff_val"].ToString();

                                // A slide's own background always wins; the master's value is used
                                // only when the slide contributed nothing.
                                if (slideBackground[i].Length == 0)
                                {
                                    slideBackground[i] = sBg;
                                }
                            }

                            // 检查背景样式是否统一
                            for (int i = 1; i < 7; i++)
                            {
                                // Comparing each slide with the next forces all seven strings to
                                // be equal; the two literal values are rejected only on slides 1
                                // to 6, but slide 7 must equal slide 6 anyway. If slides 1 to 3
                                // give one string and slide 4 another, the loop stops at i = 4.
                                if (slideBackground[i - 1] == "bg1" || slideBackground[i - 1] == "1001bg1" || slideBackground[i - 1] != slideBackground[i])
                                {
                                    // Adding false and breaking at the first failure means the key
                                    // is added at most once, so JObject.Add cannot meet a
                                    // duplicate key here.
                                    jObject.Add("bg", false);
                                    break;
                                }
                            }

                            // Turns presence into the final flag: no key means every comparison
                            // passed and "bg" becomes true; a stored false stays false.
                            jObject["bg"] = jObject["bg"] == null ? true : false;
                            return jObject;
                        };

                        try
                        {
                            // CheckOpenXmlElementProperties receives both documents and the
                            // delegate that reduces a document to the JObject built above.
                            ScorePoint scorePoint = new ScorePoint("1.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                            scorePoint.setDescription("“yswg.pptx”中，所有幻灯片应统一设置背景样式，且有预设颜色")
                            .setSolution("")
                            .setTotalScore(0.6)
                            .setWrongInfoTemplet("当前所有幻灯片未设置一种有预设颜色的背景样式")
                            .setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (String s in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(s);
                            }

                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点1.6异常!(" + e.Message + ")");
                        }
                    }
                    try
                    {
                        // Points 2.1 to 2.3 check placeholder text on slides 1 and 2, passing an
                        // empty text argument, the placeholder type value ("ctrTitle", "subTitle"
                        // or "title"), candidate names, the value 1 and one property key.
                        ScorePoint scorePoint = new ScorePoint("2.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "ctrTitle", new List<string>() { "标题","Title" }, 1, new List<string>() { "1_sp" }));
                        scorePoint.setDescription("“yswg.pptx”中，第一张幻灯片的标题应为“计算机发展简史”")
                        .setSolution("")
                        .setTotalScore(0.5)
                        .setWrongInfoTemplet("当前标题为“{userValue}”")
                        .setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String s in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // The subtitle point passes only the Chinese name "副标题", while the title
                        // points also pass the English "Title".
                        ScorePoint scorePoint = new ScorePoint("2.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "subTitle", new List<string>() { "副标题" }, 1, new List<string>() { "1_sp" }));
                        scorePoint.setDescription("“yswg.pptx”中，第一张幻灯片的副标题应为“计算机发展的四个阶段”")
                        .setSolution("")
                        .setTotalScore(0.5)
                        .setWrongInfoTemplet("当前副标题内容为“{userValue}”")
                        .setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String s in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Slide 2 uses the type value "title" where slide 1 used "ctrTitle".
                        ScorePoint scorePoint = new ScorePoint("2.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 2 }, "", "title", new List<string>() { "标题", "Title" }, 1, new List<string>() { "2_sp" }));
                        scorePoint.setDescription("“yswg.pptx”中，第二张幻灯片的标题应为“计算机发展的四个阶段”")
                        .setSolution("")
                        .setTotalScore(0.5)
                        .setWrongInfoTemplet("当前标题内容为“{userValue}”")
                        .setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String s in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                    }
                    {
                        // For point 2.4 the only value compared is the number of properties
                        // GetSmartArtData returns for slide 2 in the given area; what those
                        // properties contain is not examined here, and the SmartArt text is
                        // checked separately by point 2.5.
                        GetPrs.GetPropertiesDelegate getProperties = delegate (ref PresentationDocument doc)
                        {
                            JObject jObject = new JObject();
                            JObject result = GetPrs.GetSmartArtData(ref doc, 2, 0, 0, 12192000, 6858000, 1);
                            // result.Count counts top-level properties of the returned JObject,
                            // not shapes or nodes.
                            jObject.Add("cnt", result.Count);

                            return jObject;
                        };

                        try
                        {
                            ScorePoint scorePoint = new ScorePoint("2.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                            scorePoint.setDescription("“yswg.pptx”中，第二张幻灯片标题下方空白处应插入一个SmartArt图形，且包含四个文本框")
                            .setSolution("")
                            .setTotalScore(1)
                            .setWrongInfoTemplet("当前未正确插入SmartArt图形")
                            .setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (String s in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(s);
                            }

                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                        }
                    }
                    try
                    {
                        // The area here is the 0, 0, 12192000, 6858000 box used by 2.4 widened by
                        // 360000 on every side: -360000 + 12552000 = 12192000 + 360000 on the x
                        // axis, and 7218000 = 6858000 + 360000 on the y axis.
                        ScorePoint scorePoint = new ScorePoint("2.5", CheckPrs.CheckSmartArtData(ref user_doc, ref answer_doc, 2, -360000, -360000, 12552000, 7218000, 1, null));
                        scorePoint.setDescription("“yswg.pptx”中，第二张幻灯片中SmartArt图形文本框的内容应依次为“第一代计算机”，……，“第四代计算机”")
                        .setSolution("")
                        .setTotalScore(0.6)
                        .setWrongInfoTemplet("当前SmartArt的内容未设置正确")
                        .setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String s in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same widened area as 2.5; the reference string is passed with
                        // CheckMode.NotEqual.
                        ScorePoint scorePoint = new ScorePoint("2.6", CheckPrs.CheckSmartArtColor(ref user_doc, ref answer_doc, 2, -360000, -360000, 12552000, 7218000, 1, "accent111200", CheckPrs.CheckMode.NotEqual));
                        scorePoint.setDescription("“yswg.pptx”中，应更改第二张幻灯片中SmartArt图形的颜色")
                        .setSolution("")
                        .setTotalScore(0.6)
                        .setWrongInfoTemplet("当前SmartArt未设置一种颜色")
                        .setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String s in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6异常!(" + e.Message + ")");
                    }
                    {
                        // For point 2.7, finds the first paragraph in the SmartArt data holding
                        // each generation label and records up to two flags for it from that
                        // paragraph's first run: "n_sz" when a font size is set and "n_font" when
                        // an East Asian font element is present, with n from 0 to 3, for at most
                        // eight keys.
                        GetPrs.GetPropertiesDelegate getProperties = delegate (ref PresentationDocument doc)
                        {
                            JObject jObject = new JObject();
                            // This lookup passes a height of 9144000 where the other SmartArt
                            // checks on slide 2 pass 6858000 or 7218000.
                            DiagramDataPart diagramData = Common.GetSmartArtDataPart(ref doc, 2, 0, 0, 12192000, 9144000);
                            // With no SmartArt data part the delegate returns an empty object.
                            if (diagramData != null)
                            {
                                D.Diagrams.PointList pointList = diagramData.DataModelRoot.PointList;

                                // 第一个文本框
                                D.Paragraph paragraph = pointList.Descendants<D.Paragraph>().Where(p => p.InnerText.Contains("第一代计算机")).FirstOrDefault();
                                // Contains matches anywhere in the paragraph text, and only the
                                // first matching paragraph in document order is examined; a
                                // missing label adds no keys for that text box.
                                if (paragraph != null)
                                {
                                    // Only the first run is examined, so formatting applied to
                                    // later runs of the same paragraph does not count.
                                    D.Run run = paragraph.Descendants<D.Run>().FirstOrDefault();
                                    if (run != null)
                                    {
                                        // Only the presence of the font size attribute is tested;
                                        // its value is not compared.
                                        if (run.RunProperties?.FontSize != null)
                                        {
                                            jObject.Add("0_sz", true);
                                        }
                                        // The null-conditional yields null when the run has no
                                        // properties, and comparing with true turns that into
                                        // false instead of throwing.
                                        if (run.RunProperties?.Descendants<D.EastAsianFont>().Any() == true)
                                        {
                                            jObject.Add("0_font", true);
                                        }
                                    }
                                }

                                // 第二个文本框
                                paragraph = pointList.Descendants<D.Paragraph>().Where(p => p.InnerText.Contains("第二代计算机")).FirstOrDefault();
                                // Same steps as the first text box, with keys prefixed by 1.
                                if (paragraph != null)
                                {
                                    D.Run run = paragraph.Descendants<D.Run>().FirstOrDefault();
                                    if (run != null)
                                    {
                                        if (run.RunProperties?.FontSize != null)
                                        {
                                            jObject.Add("1_sz", true);
                                        }
                                        if (run.RunProperties?.Descendants<D.EastAsianFont>().Any() == true)
                                        {
                                            jObject.Add("1_font", true);
                                        }
                                    }
                                }

                                // 第三个文本框
                                paragraph = pointList.Descendants<D.Paragraph>().Where(p => p.InnerText.Contains("第三代计算机")).FirstOrDefault();
                                // Same steps, with keys prefixed by 2.
                                if (paragraph != null)
                                {
                                    D.Run run = paragraph.Descendants<D.Run>().FirstOrDefault();
                                    if (run != null)
                                    {
                                        if (run.RunProperties?.FontSize != null)
                                        {
                                            jObject.Add("2_sz", true);
                                        }
                                        if (run.RunProperties?.Descendants<D.EastAsianFont>().Any() == true)
                                        {
                                            jObject.Add("2_font", true);
                                        }
                                    }
                                }

                                // 第四个文本框
                                paragraph = pointList.Descendants<D.Paragraph>().Where(p => p.InnerText.Contains("第四代计算机")).FirstOrDefault();
                                // Same steps, with keys prefixed by 3.
                                if (paragraph != null)
                                {
                                    D.Run run = paragraph.Descendants<D.Run>().FirstOrDefault();
                                    if (run != null)
                                    {
                                        if (run.RunProperties?.FontSize != null)
                                        {
                                            jObject.Add("3_sz", true);
                                        }
                                        if (run.RunProperties?.Descendants<D.EastAsianFont>().Any() == true)
                                        {
                                            jObject.Add("3_font", true);
                                        }
                                    }
                                }
                            }

                            return jObject;
                        };

                        try
                        {
                            ScorePoint scorePoint = new ScorePoint("2.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                            scorePoint.setDescription("“yswg.pptx”中，应适当调整第二张幻灯片中SmartArt图形的字体和字号")
                            .setSolution("")
                            .setTotalScore(0.6)
                            .setWrongInfoTemplet("当前SmartArt中的文本字体和字号未调整")
                            .setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (String s in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(s);
                            }

                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.7异常!(" + e.Message + ")");
                        }
                    }

                    try
                    {
                        // Points 3.1, 3.4, 3.7 and 3.10 pass the exact expected title text for
                        // slides 3 to 6 with the "title" type value and compare the key slide
                        // number + "_sp_spPr".
                        ScorePoint scorePoint = new ScorePoint("3.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 3 }, "第一代计算机：电子管数字计算机（1946-1958年）", "title", new List<string>() { "标题", "Title" }, 1, new List<string>() { "3_sp_spPr" }));
                        scorePoint.setDescription("“yswg.pptx”中，第三张幻灯片标题应为“PPT-素材.docx”中的“1.第一代计算机······（1946-1958年）”")
                        .setSolution("")
                        .setTotalScore(0.5)
                        .setWrongInfoTemplet("当前标题未设置正确")
                        .setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String s in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // The text argument is "硬件方面", the opening words of the full paragraph
                        // that point 3.5 passes for slide 4; the type is empty and no names are
                        // given, and the compared key is "3_sp".
                        ScorePoint scorePoint = new ScorePoint("3.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 3 }, "硬件方面", "", null, 1, new List<string>() { "3_sp" }));
                        scorePoint.setDescription("“yswg.pptx”中，第三张幻灯片左侧内容应为标题对应的文字介绍")
                        .setSolution("")
                        .setTotalScore(0.5)
                        .setWrongInfoTemplet("当前左侧占位符中的内容未设置正确")
                        .setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String s in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Points 3.3, 3.6 and 3.9 compare "image_hash" for a picture on slides 3,
                        // 4 and 5 within an area whose x range starts at 1800000.
                        ScorePoint scorePoint = new ScorePoint("3.3", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 3, 1800000, 0, 12192000, 6858000, new List<string>() { "image_hash" }));
                        scorePoint.setDescription("“yswg.pptx”中，第三张幻灯片右侧应存在图片“第一代计算机.jpg”")
                        .setSolution("")
                        .setTotalScore(0.5)
                        .setWrongInfoTemplet("当前右侧占位符中未插入图片“第一代计算机.jpg”")
                        .setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String s in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("3.4", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 4 }, "第二代计算机：晶体管数字计算机（1958-1964年）", "title", new List<string>() { "标题", "Title" }, 1, new List<string>() { "4_sp_spPr" }));
                        scorePoint.setDescription("“yswg.pptx”中，第四张幻灯片标题应为“PPT-素材.docx”中的“2.第二代计算机······（1958-1964年）”")
                        .setSolution("")
                        .setTotalScore(0.5)
                        .setWrongInfoTemplet("当前标题未设置正确")
                        .setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String s in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Unlike the other left-column points, which pass only "硬件方面", slide 4 is
                        // checked against the full paragraph.
                        String newContent = "硬件方面，逻辑元件采用晶体管，主存储器采用磁芯，外存储器采用磁盘；软件方面出现了以批处理为主的操作系统、高级语言及其编译程序；应用领域以科学计算和事务处理为主。并开始进入工业控制领域；特点是体积缩小、能耗降低、可靠性提高、运算速度提高。";
                        // Compares "4_sp_spPr" rather than the "n_sp" key used by the other
                        // left-column points.
                        ScorePoint scorePoint = new ScorePoint("3.5", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 4 }, newContent, "", null, 1, new List<string>() { "4_sp_spPr" }));
                        scorePoint.setDescription("“yswg.pptx”中，第四张幻灯片左侧内容应为标题对应的文字介绍")
                        .setSolution("")
                        .setTotalScore(0.5)
                        .setWrongInfoTemplet("当前第4张幻灯片中左侧占位符中的内容未设置正确")
                        .setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String s in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.5异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same picture check as 3.3, on slide 4.
                        ScorePoint scorePoint = new ScorePoint("3.6", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 4, 1800000, 0, 12192000, 6858000, new List<string>() { "image_hash" }));
                        scorePoint.setDescription("“yswg.pptx”中，第四张幻灯片右侧应存在图片“第二代计算机.JPG”")
                        .setSolution("")
                        .setTotalScore(0.5)
                        .setWrongInfoTemplet("当前右侧占位符中未插入图片“第二代计算机.jpg”")
                        .setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String s in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.6异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same title check as 3.1, on slide 5.
                        ScorePoint scorePoint = new ScorePoint("3.7", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 5 }, "第三代计算机：集成电路数字计算机（1964-1970年）", "title", new List<string>() { "标题", "Title" }, 1, new List<string>() { "5_sp_spPr" }));
                        scorePoint.setDescription("“yswg.pptx”中，第五张幻灯片标题应为“PPT-素材.docx”中的“3.第三代计算机······（1964-1970年）”")
                        .setSolution("")
                        .setTotalScore(0.5)
                        .setWrongInfoTemplet("当前标题未设置正确")
                        .setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String s in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.7异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same left-column check as 3.2, on slide 5.
                        ScorePoint scorePoint = new ScorePoint("3.8", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 5 }, "硬件方面", "", null, 1, new List<string>() { "5_sp" }));
                        scorePoint.setDescription("“yswg.pptx”中，第五张幻灯片左侧内容应为标题对应的文字介绍")
                        .setSolution("")
                        .setTotalScore(0.5)
                        .setWrongInfoTemplet("当前左侧占位符中的内容未设置正确")
                        .setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String s in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.8异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same picture check as 3.3, on slide 5.
                        ScorePoint scorePoint = new ScorePoint("3.9", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 5, 1800000, 0, 12192000, 6858000, new List<string>() { "image_hash" }));
                        scorePoint.setDescription("“yswg.pptx”中，第五张幻灯片右侧应存在图片“第三代计算机.JPG”")
                        .setSolution("")
                        .setTotalScore(0.5)
                        .setWrongInfoTemplet("当前右侧占位符中未插入图片“第三代计算机.jpg”")
                        .setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String s in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.9异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same title check as 3.1, on slide 6.
                        ScorePoint scorePoint = new ScorePoint("3.10", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 6 }, "第四代计算机：大规模集成电路计算机（1970年至今）", "title", new List<string>() { "标题", "Title" }, 1, new List<string>() { "6_sp_spPr" }));
                        scorePoint.setDescription("“yswg.pptx”中，第六张幻灯片标题应为“PPT-素材.docx”中的“4.第四代计算机······（1970年至今）”")
                        .setSolution("")
                        .setTotalScore(0.5)
                        .setWrongInfoTemplet("当前标题未设置正确")
                        .setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String s in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.10异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same left-column check as 3.2, on slide 6.
                        ScorePoint scorePoint = new ScorePoint("3.11", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 6 }, "硬件方面", "", null, 1, new List<string>() { "6_sp" }));
                        scorePoint.setDescription("“yswg.pptx”中，第六张幻灯片左侧内容应为标题对应的文字介绍")
                        .setSolution("")
                        .setTotalScore(0.5)
                        .setWrongInfoTemplet("当前第6张幻灯片中左侧占位符中的内容未设置正确")
                        .setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String s in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.11异常!(" + e.Message + ")");
                    }
                    {
                        // For point 3.12, hashes the first two pictures on slide 6 and stores them
                        // under "1_image_hash" and "2_image_hash" ordered by vertical offset, so
                        // the higher picture is always stored first whatever its position in the
                        // shape tree.
                        GetPrs.GetPropertiesDelegate getProperties = delegate (ref PresentationDocument doc)
                        {
                            JObject jObject = new JObject();

                            // Without slide 6 the delegate returns an empty object.
                            SlidePart slidePart = Common.GetSlidePart(ref doc, 6);
                            if (slidePart != null)
                            {
                                // Only pictures that are direct children of the shape tree are
                                // listed; pictures inside group shapes are not found.
                                List<Picture> pics = slidePart.Slide.CommonSlideData.ShapeTree.Elements<Picture>().ToList();
                                // With fewer than two pictures no keys are added; with more than
                                // two, only the first two in tree order are used.
                                if (pics.Count > 1)
                                {
                                    String image1_hash = "";
                                    String image2_hash = "";

                                    Picture pic1 = pics[0];
                                    Picture pic2 = pics[1];
                                    // The relationship id of the embedded image is read from the
                                    // picture's blip.
                                    String imageRelId = ((DocumentFormat.OpenXml.StringValue)pic1.BlipFill.Blip.Embed).ToString();
                                    // An empty relationship id leaves that picture's hash as an
                                    // empty string.
                                    if (imageRelId.Length > 0)
                                    {
                                        // The part found by id is cast with as, so a part that is
                                        // not an ImagePart is passed on as null.
                                        image1_hash = Common.GetImageHash(slidePart.GetPartById(imageRelId) as ImagePart);
                                    }
                                    imageRelId = ((DocumentFormat.OpenXml.StringValue)pic2.BlipFill.Blip.Embed).ToString();
                                    if (imageRelId.Length > 0)
                                    {
                                        image2_hash = Common.GetImageHash(slidePart.GetPartById(imageRelId) as ImagePart);
                                    }

                                    // The 64-bit offset is parsed as int, so an offset outside the
                                    // Int32 range makes int.Parse throw OverflowException.
                                    int y1 = int.Parse(((DocumentFormat.OpenXml.Int64Value)pic1.ShapeProperties.Transform2D.Offset.Y).ToString());
                                    int y2 = int.Parse(((DocumentFormat.OpenXml.Int64Value)pic2.ShapeProperties.Transform2D.Offset.Y).ToString());
                                    // Example: if pic1 is at y = 3000000 and pic2 at y = 500000,
                                    // the else branch stores pic2's hash as "1_image_hash". Equal
                                    // offsets also take the else branch.
                                    if (y1 < y2)
                                    {
                                        jObject.Add("1_image_hash", image1_hash);
                                        jObject.Add("2_image_hash", image2_hash);
                                    }
                                    else
                                    {
                                        jObject.Add("1_image_hash", image2_hash);
                                        jObject.Add("2_image_hash", image1_hash);
                                    }
                                }
                            }

                            return jObject;
                        };

                        try
                        {
                            ScorePoint scorePoint = new ScorePoint("3.12", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                            scorePoint.setDescription("“yswg.pptx”中，第六张幻灯片右侧应存在图片“第四代计算机-1.JPG”和“第四代计算机-2.JPG”，且“第四代计算机-1.JPG”在上，“第四代计算机-2.JPG”在下")
                            .setSolution("")
                            .setTotalScore(0.6)
                            .setWrongInfoTemplet("当前第6张幻灯片中的图片未设置正确")
                            .setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (String s in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(s);
                            }

                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.12异常!(" + e.Message + ")");
                        }
                    }
                    {
                        // For point 3.13, counts the run formatting keys that GetShapeProperties
                        // returns for the shape on slide 7 whose text is "谢谢！" and sets
                        // "effectLst" to true when solid fill, outline, gradient fill and effect
                        // list keys add up to more than two.
                        GetPrs.GetPropertiesDelegate getProperties = delegate (ref PresentationDocument doc)
                        {
                            JObject jObject = new JObject();

                            JObject result = GetPrs.GetShapeProperties(ref doc, new List<int> { 7 }, "谢谢！", "", null, 1);
                            int solidFill = 0;
                            int ln = 0;
                            int gradFill = 0;
                            int effectLst = 0;
                            // The else-if chain counts each key at most once, in the order solid
                            // fill, line, gradient fill, effect list; a key such as
                            // "rPr_ln_solidFill" does not contain "rPr_solidFill", so it counts as
                            // a line key.
                            foreach (var item in result)
                            {
                                if (item.Key.Contains("rPr_solidFill"))
                                {
                                    solidFill++;
                                }
                                else if (item.Key.Contains("rPr_ln"))
                                {
                                    ln++;
                                }
                                else if (item.Key.Contains("rPr_gradFill"))
                                {
                                    gradFill++;
                                }
                                else if (item.Key.Contains("rPr_effectLst"))
                                {
                                    effectLst++;
                                }
                            }
                            // Example: two solid-fill keys and one line key give 3, which passes;
                            // exactly two formatting keys give an empty object.
                            if (solidFill + ln + gradFill + effectLst > 2)
                            {
                                jObject.Add("effectLst", true);
                            }

                            return jObject;
                        };

                        try
                        {
                            ScorePoint scorePoint = new ScorePoint("3.13", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                            scorePoint.setDescription("“yswg.pptx”中，第七张幻灯片中应插入艺术字，内容为“谢谢！”")
                            .setSolution("")
                            .setTotalScore(1)
                            .setWrongInfoTemplet("当前幻灯片中未插入艺术字“谢谢！”")
                            .setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (String s in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(s);
                            }

                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.13异常!(" + e.Message + ")");
                        }
                    }
                    try
                    {
                        // Passes slide 1, an empty text, the "subTitle" type and name, the values
                        // 1 and 1, the list {1}, null and CheckMode.Has.
                        ScorePoint scorePoint = new ScorePoint("4.1", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 1, "", "subTitle", new List<string> { "副标题" }, 1, 1, new List<int>() { 1 }, null, CheckPrs.CheckMode.Has));
                        scorePoint.setDescription("“yswg.pptx”中，第一张幻灯片的副标题应设置动画效果")
                        .setSolution("")
                        .setTotalScore(0.8)
                        .setWrongInfoTemplet("当前副标题占位符未设置一种动画效果")
                        .setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String s in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                    }
                    {
                        // For point 4.2, asks GetPictureAnimationsR for picture animations on
                        // slides 3, 4 and 5 over a single area and on slide 6 over two areas,
                        // adding one true flag per query that returns more than one property.
                        GetPrs.GetPropertiesDelegate getProperties = delegate (ref PresentationDocument doc)
                        {
                            JObject jObject = new JObject();

                            JObject jArray = GetPrs.GetPictureAnimationsR(ref doc, 3, 0, 0, 12192000, 6858000, 1, 1, new List<int> { 1 });
                            // The result is a JObject despite the variable name, and Count > 1
                            // means a single property is not enough to set the flag.
                            if (jArray.Count > 1)
                            {
                                jObject.Add("3", true);
                            }

                            jArray = GetPrs.GetPictureAnimationsR(ref doc, 4, 0, 0, 12192000, 6858000, 1, 1, new List<int> { 1 });
                            if (jArray.Count > 1)
                            {
                                jObject.Add("4", true);
                            }

                            jArray = GetPrs.GetPictureAnimationsR(ref doc, 5, 0, 0, 12192000, 6858000, 1, 1, new List<int> { 1 });
                            if (jArray.Count > 1)
                            {
                                jObject.Add("5", true);
                            }

                            // Slide 6 is queried twice, for y from 0 to 4200000 and from 2743000
                            // to 6858000; the two bands overlap between 2743000 and 4200000, and
                            // the results are stored as "6_0" and "6_1".
                            jArray = GetPrs.GetPictureAnimationsR(ref doc, 6, 0, 0, 12192000, 4200000, 1, 1, new List<int> { 1 });
                            if (jArray.Count > 1)
                            {
                                jObject.Add("6_0", true);
                            }
                            jArray = GetPrs.GetPictureAnimationsR(ref doc, 6, 0, 2743000, 12192000, 6858000, 1, 1, new List<int> { 1 });
                            if (jArray.Count > 1)
                            {
                                jObject.Add("6_1", true);
                            }

                            return jObject;
                        };

                        try
                        {
                            ScorePoint scorePoint = new ScorePoint("4.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                            scorePoint.setDescription("“yswg.pptx”中，第三到第六张幻灯片的图片应设置动画效果")
                            .setSolution("")
                            .setTotalScore(0.8)
                            .setWrongInfoTemplet("当前第3-6张幻灯片中的图片未全部设置动画效果")
                            .setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (String s in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(s);
                            }

                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                        }
                    }
                    try
                    {
                        // Points 4.3 to 4.6 compare the keys "0_0_hlink" to "0_3_hlink" in the
                        // SmartArt on slide 2; this area keeps the origin at 0, 0 with the widened
                        // width and height of 2.5.
                        ScorePoint scorePoint = new ScorePoint("4.3", CheckPrs.CheckHyperlinkInSmartArt(ref user_doc, ref answer_doc, 2, 0, 0, 12552000, 7218000, 1, new List<string> { "0_0_hlink" }));
                        scorePoint.setDescription("“yswg.pptx”中，第二张幻灯片中第一个文本框应设置超链接，链接到第三张幻灯片")
                        .setSolution("")
                        .setTotalScore(0.6)
                        .setWrongInfoTemplet("当前SmartArt中的第一个文本框的超链接未设置正确")
                        .setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String s in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same hyperlink check as 4.3, for the key "0_1_hlink".
                        ScorePoint scorePoint = new ScorePoint("4.4", CheckPrs.CheckHyperlinkInSmartArt(ref user_doc, ref answer_doc, 2, 0, 0, 12552000, 7218000, 1, new List<string> { "0_1_hlink" }));
                        scorePoint.setDescription("“yswg.pptx”中，第二张幻灯片中第二个文本框应设置超链接，链接到第四张幻灯片")
                        .setSolution("")
                        .setTotalScore(0.6)
                        .setWrongInfoTemplet("当前SmartArt中的第二个文本框的超链接未设置正确")
                        .setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String s in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same hyperlink check as 4.3, for the key "0_2_hlink".
                        ScorePoint scorePoint = new ScorePoint("4.5", CheckPrs.CheckHyperlinkInSmartArt(ref user_doc, ref answer_doc, 2, 0, 0, 12552000, 7218000, 1, new List<string> { "0_2_hlink" }));
                        scorePoint.setDescription("“yswg.pptx”中，第二张幻灯片中第三个文本框应设置超链接，链接到第五张幻灯片")
                        .setSolution("")
                        .setTotalScore(0.6)
                        .setWrongInfoTemplet("当前SmartArt中的第三个文本框的超链接未设置正确")
                        .setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String s in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same hyperlink check as 4.3, for the key "0_3_hlink".
                        ScorePoint scorePoint = new ScorePoint("4.6", CheckPrs.CheckHyperlinkInSmartArt(ref user_doc, ref answer_doc, 2, 0, 0, 12552000, 7218000, 1, new List<string> { "0_3_hlink" }));
                        scorePoint.setDescription("“yswg.pptx”中，第二张幻灯片中第四个文本框应设置超链接，链接到第六张幻灯片")
                        .setSolution("")
                        .setTotalScore(0.6)
                        .setWrongInfoTemplet("当前SmartArt中的第四个文本框的超链接未设置正确")
                        .setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String s in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.6异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Passes 1 and 7 to CheckSlideNumberWithTransition.
                        ScorePoint scorePoint = new ScorePoint("4.7", CheckPrs.CheckSlideNumberWithTransition(ref user_doc, ref answer_doc, 1, 7));
                        scorePoint.setDescription("“yswg.pptx”中，应为所有的幻灯片设置切换效果")
                        .setSolution("")
                        .setTotalScore(1)
                        .setWrongInfoTemplet("当前并非所有的幻灯片都设置了切换效果")
                        .setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String s in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.7异常!(" + e.Message + ")");
                    }
                    // Closed only on the path where it was opened and after every score point has
                    // used it.
                    answer_doc.Close();
                }
                // Closed last, after the answer document, on the path where it was opened.
                user_doc.Close();
            }

            // data, OpenDocErrors and WrongInfo are added only when non-empty, so a fully correct
            // submission has no WrongInfo key.
            if (data.HasValues) results.Add("data", data);
            if (openDocErrors.Any()) results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) results.Add("WrongInfo", wrongInfo);

            // Score, Count and Style are always present, even when no document opened; Count can
            // be below 33 when points threw.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            results.Add("Style", "Table");

            return results;
        }
    }
}
