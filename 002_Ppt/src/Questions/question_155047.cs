/*
 * Grades a submitted presentation against a reference presentation by running a fixed sequence of
 * scoring points, numbered 1.1 through 7.10, over the two opened documents. Check opens the user
 * file and then the answer file through Common.Open, and the points run only when both open. Each
 * point builds a ScorePoint from a CheckPrs comparison of the two documents, then adds its result
 * entry, earned score and wrong-info messages to the shared instance fields. Many points pass a
 * local extractor delegate that reads one document and returns a flat JObject, often reading one
 * slide and falling back to the next when the first yields nothing. Each point sits in its own try
 * block, so a failing point adds only an error line and the rest still run. After both documents
 * are closed, Check packs entries, errors, messages, summed score and entry count into one
 * JObject.
 */
using System;
using System.Linq;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using A = DocumentFormat.OpenXml.Drawing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Ppt.Questions
{
    /// <summary>
    /// Holds the state that Check writes into: the two open documents, the running score and the
    /// JSON accumulators. All are created with the instance and are not cleared by Check. The
    /// accumulators receive each point's output in the order the points run.
    /// </summary>
    class question_155047
    {
        /// <summary>
        /// Both constants hold the same file name. Each is passed to Common.Open as the second
        /// argument, next to its own path parameter: one call for the submission, one for the
        /// reference.
        /// </summary>
        private const string user_file = "yswg.pptx";//用户提交的文件
        private const string answer_file = "yswg.pptx";//标准答案文件
        /// <summary>
        /// Filled through the ref parameter of Common.Open when opening succeeds and passed by ref
        /// to every check call. It is closed and set back to null once all points have run.
        /// </summary>
        private PresentationDocument user_doc = null;
        private PresentationDocument answer_doc = null;
        /// <summary>
        /// Running sum of getUserScore over the points that finish without an exception. The
        /// weights passed to setTotalScore add up to 15.0 across all points. Because the sum is a
        /// double, adding tenths such as 0.1 and 0.2 can leave small binary rounding residue.
        /// </summary>
        private double totalScore = 0.0;
        /// <summary>
        /// The object that Check returns. It is filled only at the end, after both documents are
        /// closed, from the three arrays, the score and the entry count.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per scoring point that reached its getResult call. Its Count is reported as
        /// Count in the summary, so a point that throws before that line leaves no entry here.
        /// </summary>
        JArray result = new JArray();
        /// <summary>
        /// Passed by ref to both Common.Open calls. Its elements are copied into the summary under
        /// OpenDocErrors only when it holds at least one.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects the wrong-info strings of each ScorePoint, plus one line for every point whose
        /// block threw. That line is made from the point number and the exception message.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// Returns the fixed string available on every call. It reads no state and has no other
        /// branch.
        /// </summary>
        public string Availability()
        {
            // Check if a function is an available and disabled state.
            return "available";
        }

        /// <summary>
        /// Runs every scoring point in a fixed order and returns the summary object. The order here
        /// decides only the order of entries in data and of messages in WrongInfo. If either
        /// document fails to open, no point runs, and the summary carries the open errors, the
        /// score as it stands and Count 0.
        /// </summary>
        public Newtonsoft.Json.Linq.JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The final false argument is the same for both open calls. When this call returns
            // false, the whole grading block is skipped and control goes straight to building the
            // summary, so user_doc is not closed because it was never set.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {
                // The answer document is opened only after the submission has opened. If this call
                // fails, no point runs, but the submission is still closed below because its Close
                // sits after this block inside the outer branch.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    //评分点1.1 登记：应用“柏林”主题
                    try
                    {
                        // The comparison runs inside the ScorePoint constructor call. An exception
                        // from the theme check therefore goes to this block's catch, and 1.1 adds
                        // no entry. The empty string argument is passed as given, with Equal mode.
                        ScorePoint sp1_1 = new ScorePoint("1.1",
                        CheckPrs.CheckTheme(ref user_doc, ref answer_doc, "", CheckPrs.CheckMode.Equal));
                        sp1_1.setDescription("yswg.pptx应用“柏林”主题");
                        sp1_1.setSolution("");
                        // Weight 0.2. Every block below keeps this order: description, empty
                        // solution, weight, wrong-info template and marking mode are set before
                        // getResult, getUserScore and getWrongInfo are read.
                        sp1_1.setTotalScore(0.2);
                        sp1_1.setWrongInfoTemplet("当前主题未设置为“柏林”");
                        sp1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The result entry is added first, then the earned score, then the
                        // messages. If getUserScore or getWrongInfo throws, the entry is already
                        // in data but its score is not counted.
                        result.Add(sp1_1.getResult());
                        totalScore += sp1_1.getUserScore();
                        // Messages are copied one by one as strings into the shared array, so
                        // WrongInfo becomes a flat list across all points rather than a list per
                        // point.
                        foreach (string s in sp1_1.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the exception message is kept, after the point number, and
                        // execution continues with the 1.2 block.
                        wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                    }

                    //评分点1.2 放映方式
                    try
                    {
                        // Compares the slide show play mode of both documents in Equal mode.
                        // Unlike most later points it takes no slide list and no key list. Weight
                        // 0.2.
                        ScorePoint sp1_2 = new ScorePoint("1.2",
                        CheckPrs.CheckPlayMode(ref user_doc, ref answer_doc, CheckPrs.CheckMode.Equal));
                        sp1_2.setDescription("放映方式应为“观众自行浏览”");
                        sp1_2.setSolution("");
                        sp1_2.setTotalScore(0.2);
                        sp1_2.setWrongInfoTemplet("当前放映类型未设置为“观众自行浏览”");
                        sp1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp1_2.getResult());
                        totalScore += sp1_2.getUserScore();
                        foreach (string s in sp1_2.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + ex.Message + ")");
                    }

                    //评分点2.1 登记：在第1张幻灯片前应插入一张新幻灯片
                    GetPrs.GetPropertiesDelegate doit2_1 = (ref PresentationDocument doc) =>
                    {
                        // Extractor for 2.1. It yields {count: true} when a reported slide count
                        // is above 1, and an empty object otherwise, so one-slide and multi-slide
                        // files differ only in whether the key exists. A reported count of 3 gives
                        // {count: true}; a count of 1 gives {}.
                        JObject ja = new JObject();
                        foreach (KeyValuePair<string, JToken> jt in GetPrs.GetSlideCount(ref doc))
                        {
                            // The count arrives as a JToken and is parsed from its text, so
                            // int.Parse throws FormatException on any value that is not integer
                            // text.
                            if (int.Parse(jt.Value.ToString()) > 1) ja.Add("count", true);
                        }
                        return ja;
                    };
                    try
                    {
                        // A null key list is passed for 2.1, as for most extractor-based points.
                        // Points that reuse one extractor for several checks pass a list naming
                        // the keys each one is about.
                        ScorePoint sp2_1 = new ScorePoint("2.1",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit2_1, null, CheckPrs.CheckMode.Equal));
                        sp2_1.setDescription("第1张幻灯片前应插入一张新幻灯片");
                        sp2_1.setSolution("");
                        // Weight 0.1, like the other slide-count and layout points below.
                        sp2_1.setTotalScore(0.1);
                        sp2_1.setWrongInfoTemplet("当前未在第1张幻灯片前面插入一张新幻灯片");
                        sp2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_1.getResult());
                        totalScore += sp2_1.getUserScore();
                        foreach (string s in sp2_1.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")");
                    }

                    //评分点2.2
                    GetPrs.GetPropertiesDelegate doit2_2 = (ref PresentationDocument doc) =>
                    {
                        JObject ja = new JObject();
                        // Extractor for 2.2. It walks the values reported for slides 1 and 2 and
                        // stops at the first that equals the two-column layout name, so that
                        // layout may sit on either slide. The false flag is passed as given.
                        foreach (KeyValuePair<string, JToken> jt in GetPrs.GetSlideLayout(ref doc, new List<int>() { 1, 2 }, false))
                        {
                            // Plain string equality: a trailing space or any other name adds no
                            // key, and the object stays empty.
                            if (jt.Value.ToString() == "两栏内容")
                            {
                                ja.Add("layout", true);
                                break;
                            }
                        }
                        return ja;
                    };
                    try
                    {
                        ScorePoint sp2_2 = new ScorePoint("2.2",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit2_2, null, CheckPrs.CheckMode.Equal));
                        sp2_2.setDescription("第1张幻灯片中，版式应为“两栏内容”");
                        sp2_2.setSolution("");
                        sp2_2.setTotalScore(0.1);
                        sp2_2.setWrongInfoTemplet("当前第1张幻灯片的版式不是“两栏内容”");
                        sp2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_2.getResult());
                        totalScore += sp2_2.getUserScore();
                        foreach (string s in sp2_2.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + ex.Message + ")");
                    }

                    //评分点2.3
                    GetPrs.GetPropertiesDelegate doit2_3 = (ref PresentationDocument doc) =>
                    {
                        JObject ja = new JObject();
                        // Extractor for 2.3. It reads slide 1 with the title filter arguments
                        // under key 1_sp, which is read back on the next line. It sets title to
                        // true when that text contains the expected title.
                        JObject jo = GetPrs.GetShapeProperties(ref doc, new List<int>() { 1 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "1_sp" });
                        // Contains, not equality, so extra text around the expected title still
                        // counts. A null token means the lookup returned nothing for 1_sp.
                        if (jo["1_sp"] != null && jo["1_sp"].ToString().Contains("长寿秘密--豆腐海带味噌汤"))
                        {
                            ja.Add("title", true);
                        }
                        else
                        {
                            // Falls back to slide 2 under key 2_sp, both when slide 1 has nothing
                            // under 1_sp and when its text lacks the title. If neither slide
                            // matches, the object is returned empty.
                            jo = GetPrs.GetShapeProperties(ref doc, new List<int>() { 2 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "2_sp" });
                            if (jo["2_sp"] != null && jo["2_sp"].ToString().Contains("长寿秘密--豆腐海带味噌汤"))
                            {
                                ja.Add("title", true);
                            }
                        }
                        return ja;
                    };
                    try
                    {
                        ScorePoint sp2_3 = new ScorePoint("2.3",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit2_3, null, CheckPrs.CheckMode.Equal));
                        sp2_3.setDescription("第1张幻灯片中，标题应为“长寿秘密--豆腐海带味噌汤”");
                        sp2_3.setSolution("");
                        sp2_3.setTotalScore(0.1);
                        sp2_3.setWrongInfoTemplet("当前第1张幻灯片标题内容设置错误");
                        sp2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_3.getResult());
                        totalScore += sp2_3.getUserScore();
                        foreach (string s in sp2_3.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + ex.Message + ")");
                    }

                    //评分点2.4
                    GetPrs.GetPropertiesDelegate doit2_4 = (ref PresentationDocument doc) =>
                    {
                        JObject ja = new JObject();
                        // Extractor for 2.4. It looks on slide 1 with a fixed opening fragment of
                        // the expected left-column text and the two name words, and falls back to
                        // slide 2 when that gives nothing usable.
                        ja = GetPrs.GetShapeProperties(ref doc, new List<int>() { 1 }, "据美国合众国际社最新报道", "", new List<string>() { "内容", "文本" }, 1, new List<string>() { "1_sp" });
                        // A Newtonsoft boolean false prints as False, so this test catches both an
                        // absent key and a lookup that returned false instead of text.
                        if (ja["1_sp"] == null || ja["1_sp"].ToString() == "False")
                        {
                            ja = GetPrs.GetShapeProperties(ref doc, new List<int>() { 2 }, "据美国合众国际社最新报道", "", new List<string>() { "内容", "文本" }, 1, new List<string>() { "2_sp" });
                        }
                        JObject res = new JObject();
                        // Every value is re-keyed as text with ordinary spaces removed, so the two
                        // documents compare under one key whether the shape came from slide 1 or
                        // slide 2. For example 1_sp = "A B" becomes text = "AB".
                        foreach (KeyValuePair<string, JToken> jt in ja) res.Add("text", jt.Value.ToString().Replace(" ", ""));
                        return res;
                    };
                    try
                    {
                        ScorePoint sp2_4 = new ScorePoint("2.4",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit2_4, null, CheckPrs.CheckMode.Equal));
                        sp2_4.setDescription("第1张幻灯片中，左侧内容区文本应正确");
                        sp2_4.setSolution("");
                        sp2_4.setTotalScore(0.2);
                        sp2_4.setWrongInfoTemplet("当前左侧内容未设置正确");
                        sp2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_4.getResult());
                        totalScore += sp2_4.getUserScore();
                        foreach (string s in sp2_4.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + ex.Message + ")");
                    }

                    //评分点2.5
                    GetPrs.GetPropertiesDelegate doit2_5 = (ref PresentationDocument doc) =>
                    {
                        // Extractor for 2.5. It asks for image_hash of a picture on slide 1 with
                        // fixed numeric arguments, and repeats the call for slide 2 only when that
                        // key is absent. The check then compares whatever image_hash each document
                        // reports.
                        JObject ja = GetPrs.GetPicturePropertiesInSlide(ref doc, 1, 3600000, 0, 12192000, 6858000, new List<string>() { "image_hash" });
                        if (ja["image_hash"] == null) ja = GetPrs.GetPicturePropertiesInSlide(ref doc, 2, 3600000, 0, 12192000, 6858000, new List<string>() { "image_hash" });

                        return ja;
                    };
                    try
                    {
                        ScorePoint sp2_5 = new ScorePoint("2.5",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit2_5, null, CheckPrs.CheckMode.Equal));
                        sp2_5.setDescription("第1张幻灯片中，右侧内容区应为图片ppt1.jpg");
                        sp2_5.setSolution("");
                        sp2_5.setTotalScore(0.2);
                        sp2_5.setWrongInfoTemplet("当前右侧栏未插入图片“ppt1.jpg”");
                        sp2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_5.getResult());
                        totalScore += sp2_5.getUserScore();
                        foreach (string s in sp2_5.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.5异常" + ex.Message);
                    }

                    //评分点2.6
                    GetPrs.GetPropertiesDelegate doit2_6 = (ref PresentationDocument doc) =>
                    {
                        // Extractor for 2.6. It asks for three picture keys: the preset geometry,
                        // the scene3d camera preset and the alpha of the outer shadow colour. It
                        // falls back to slide 2 when the slide 1 call returns an empty object.
                        JObject ja = GetPrs.GetPicturePropertiesInSlide(ref doc, 1, 3600000, 0, 12192000, 6858000, new List<string>() { "pic_spPr_prstGeom_prst", "pic_spPr_scene3d_camera_prst", "pic_spPr_effectLst_outerShdw_srgbClr_alpha_val" });
                        // HasValues is false only for an empty object. Any empty result from slide
                        // 1 triggers the slide 2 call, while a non-empty result from slide 1 is
                        // kept even if some of the three keys are absent.
                        if (!ja.HasValues) ja = GetPrs.GetPicturePropertiesInSlide(ref doc, 2, 3600000, 0, 12192000, 6858000, new List<string>() { "pic_spPr_prstGeom_prst", "pic_spPr_scene3d_camera_prst", "pic_spPr_effectLst_outerShdw_srgbClr_alpha_val" });

                        return ja;
                    };
                    try
                    {
                        ScorePoint sp2_6 = new ScorePoint("2.6",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit2_6, null, CheckPrs.CheckMode.Equal));
                        sp2_6.setDescription("第1张幻灯片中，图片样式应为“棱台透视”");
                        sp2_6.setSolution("");
                        sp2_6.setTotalScore(0.2);
                        sp2_6.setWrongInfoTemplet("当前第1张幻灯片未插入图片“ppt1.jpg”，或者图片样式未设置为“棱台透视”");
                        sp2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_6.getResult());
                        totalScore += sp2_6.getUserScore();
                        foreach (string s in sp2_6.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.6异常!(" + ex.Message + ")");
                    }

                    //评分点2.7
                    GetPrs.GetPropertiesDelegate doit2_7 = (ref PresentationDocument doc) =>
                    {
                        // Extractor for 2.7. The two keys are the top bevel preset and the contour
                        // colour under the picture's sp3d properties. Fallback to slide 2 follows
                        // the same empty-object rule as 2.6.
                        JObject ja = GetPrs.GetPicturePropertiesInSlide(ref doc, 1, 3600000, 0, 12192000, 6858000, new List<string>() { "pic_spPr_sp3d_bevelT_prst", "pic_spPr_sp3d_contourClr_srgbClr_val" });
                        if (!ja.HasValues) ja = GetPrs.GetPicturePropertiesInSlide(ref doc, 2, 3600000, 0, 12192000, 6858000, new List<string>() { "pic_spPr_sp3d_bevelT_prst", "pic_spPr_sp3d_contourClr_srgbClr_val" });

                        return ja;
                    };
                    try
                    {
                        ScorePoint sp2_7 = new ScorePoint("2.7",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit2_7, null, CheckPrs.CheckMode.Equal));
                        sp2_7.setDescription("第1张幻灯片中，图片效果应为“棱台/冷色斜面”");
                        sp2_7.setSolution("");
                        sp2_7.setTotalScore(0.2);
                        sp2_7.setWrongInfoTemplet("当前图片效果未设置为“棱台/冷色斜面”");
                        sp2_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_7.getResult());
                        totalScore += sp2_7.getUserScore();
                        foreach (string s in sp2_7.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.7异常!(" + ex.Message + ")");
                    }

                    //评分点2.8
                    GetPrs.GetPropertiesDelegate doit2_8 = (ref PresentationDocument doc) =>
                    {
                        // Extractor shared by 2.8 and 2.9. It reads picture animations on slide 1
                        // with fixed numeric arguments and a null last argument, and tries slide 2
                        // when nothing is returned.
                        JObject ja = GetPrs.GetPictureAnimations(ref doc, 1, 0, 0, 12192000, 6858000, 1, 1, null);
                        if (!ja.HasValues) ja = GetPrs.GetPictureAnimations(ref doc, 2, 0, 0, 12192000, 6858000, 1, 1, null);
                        JObject res = new JObject();
                        // The four names are copied into a fresh object, and false is written for
                        // any name the lookup did not produce. Both documents therefore always
                        // yield the same four keys, and an absent animation compares as false
                        // rather than as an absent key.
                        List<string> animationAttributeNames = new List<string>() { "1_cTn_presetID", "1_cTn_presetClass", "0_animEffect_transition", "0_animEffect_filter" };
                        foreach (string an in animationAttributeNames)
                        {
                            if (ja[an] != null) res.Add(an, ja[an]);
                            else res.Add(an, false);
                        }

                        return res;
                    };
                    try
                    {
                        // 2.8 is judged on the preset id and preset class keys. The transition and
                        // filter keys from the same extractor are left to 2.9.
                        ScorePoint sp2_8 = new ScorePoint("2.8",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit2_8, new List<string>() { "1_cTn_presetID", "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal));
                        sp2_8.setDescription("第1张幻灯片中，图片动画应为“进入/轮子”");
                        sp2_8.setSolution("");
                        sp2_8.setTotalScore(0.2);
                        sp2_8.setWrongInfoTemplet("当前图片未设置“进入/轮子”动画");
                        sp2_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_8.getResult());
                        totalScore += sp2_8.getUserScore();
                        foreach (string s in sp2_8.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.8异常!(" + ex.Message + ")");
                    }

                    //评分点2.9
                    try
                    {
                        // Reuses the 2.8 extractor, so the animations are read again from both
                        // documents. This point selects the animEffect transition and filter keys.
                        ScorePoint sp2_9 = new ScorePoint("2.9",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit2_8, new List<string>() { "0_animEffect_transition", "0_animEffect_filter" }, CheckPrs.CheckMode.Equal));
                        sp2_9.setDescription("第1张幻灯片中，图片动画效果选项应为“3轮辐图案(3)”");
                        sp2_9.setSolution("");
                        sp2_9.setTotalScore(0.2);
                        sp2_9.setWrongInfoTemplet("当前图片动画效果未设置为“3轮辐图案(3)");
                        sp2_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_9.getResult());
                        totalScore += sp2_9.getUserScore();
                        foreach (string s in sp2_9.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.9异常!(" + ex.Message + ")");
                    }

                    //评分点2.10
                    GetPrs.GetPropertiesDelegate doit2_10 = (ref PresentationDocument doc) =>
                    {
                        JObject ja = new JObject();
                        // Extractor for 2.10. It chooses the slide by its title, then reads the
                        // footer there. If slide 1 carries the expected title the footer comes
                        // from slide 1; otherwise it comes from slide 2, whose title is not
                        // checked.
                        JObject jo = GetPrs.GetShapeProperties(ref doc, new List<int>() { 1 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "1_sp" });
                        if (jo["1_sp"] != null && jo["1_sp"].ToString().Contains("长寿秘密--豆腐海带味噌汤"))
                        {
                            // The indexer overwrites, so if the footer lookup returns several
                            // values the last one becomes footer. If it returns none, the object
                            // stays empty.
                            foreach (KeyValuePair<string, JToken> jt in GetPrs.GetShapeProperties(ref doc, new List<int>() { 1 }, "", "", new List<string>() { "页脚" }, 1, new List<string>() { "1_sp" })) ja["footer"] = jt.Value.ToString();
                        }
                        else
                        {
                            foreach (KeyValuePair<string, JToken> jt in GetPrs.GetShapeProperties(ref doc, new List<int>() { 2 }, "", "", new List<string>() { "页脚" }, 1, new List<string>() { "2_sp" })) ja["footer"] = jt.Value.ToString();
                        }
                        return ja;
                    };
                    try
                    {
                        ScorePoint sp2_10 = new ScorePoint("2.10",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit2_10, null, CheckPrs.CheckMode.Equal));
                        sp2_10.setDescription("第1张幻灯片中，幻灯片的页脚内容应为“2”");
                        sp2_10.setSolution("");
                        sp2_10.setTotalScore(0.2);
                        sp2_10.setWrongInfoTemplet("当前页脚内容未设置正确");
                        sp2_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_10.getResult());
                        totalScore += sp2_10.getUserScore();
                        foreach (string s in sp2_10.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.10异常!(" + ex.Message + ")");
                    }

                    //评分点3.1
                    GetPrs.GetPropertiesDelegate doit3_1 = (ref PresentationDocument doc) =>
                    {
                        JObject ja = new JObject();
                        // Extractor for 3.1. It works like the 2.2 extractor but reads slides 2
                        // and 3, and sets layout on the first exact match of the title-and-content
                        // layout name.
                        foreach (KeyValuePair<string, JToken> jt in GetPrs.GetSlideLayout(ref doc, new List<int>() { 2, 3 }, false))
                        {
                            if (jt.Value.ToString() == "标题和内容")
                            {
                                ja.Add("layout", true);
                                break;
                            }
                        }
                        return ja;
                    };
                    try
                    {
                        ScorePoint sp3_1 = new ScorePoint("3.1",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit3_1, null, CheckPrs.CheckMode.Equal));
                        sp3_1.setDescription("第2张幻灯片中，版式应为“标题和内容”");
                        sp3_1.setSolution("");
                        sp3_1.setTotalScore(0.1);
                        sp3_1.setWrongInfoTemplet("当前第2张幻灯片的版式不是“标题和内容”");
                        sp3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_1.getResult());
                        totalScore += sp3_1.getUserScore();
                        foreach (string s in sp3_1.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")");
                    }

                    //评分点3.2
                    GetPrs.GetPropertiesDelegate doit3_2 = (ref PresentationDocument doc) =>
                    {
                        JObject ja = new JObject();
                        // Extractor for 3.2. It reads slide 2 first under key 2_sp, then slide 3
                        // under key 3_sp. Text containing the expected table heading on either
                        // slide sets title to true.
                        JObject jo = GetPrs.GetShapeProperties(ref doc, new List<int>() { 2 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "2_sp" });
                        if (jo["2_sp"] != null && jo["2_sp"].ToString().Contains("海带和豆腐的功效表"))
                        {
                            ja.Add("title", true);
                        }
                        else
                        {
                            jo = GetPrs.GetShapeProperties(ref doc, new List<int>() { 3 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "3_sp" });
                            if (jo["3_sp"] != null && jo["3_sp"].ToString().Contains("海带和豆腐的功效表"))
                            {
                                ja.Add("title", true);
                            }
                        }
                        return ja;
                    };
                    try
                    {
                        ScorePoint sp3_2 = new ScorePoint("3.2",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit3_2, null, CheckPrs.CheckMode.Equal));
                        sp3_2.setDescription("第2张幻灯片中，标题为“海带和豆腐的功效表”");
                        sp3_2.setSolution("");
                        sp3_2.setTotalScore(0.1);
                        sp3_2.setWrongInfoTemplet("当前第2张幻灯片标题内容设置错误");
                        sp3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_2.getResult());
                        totalScore += sp3_2.getUserScore();
                        foreach (string s in sp3_2.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + ex.Message + ")");
                    }

                    //评分点3.3
                    GetPrs.GetPropertiesDelegate doit3_3 = (ref PresentationDocument doc) =>
                    {
                        JObject ja = new JObject();
                        // Extractor for 3.3. It reads the table row count and grid column count
                        // keys from slide 2, and tries slide 3 when the result is empty. Both are
                        // compared in Equal mode with the answer file's values.
                        ja = GetPrs.GetTablePropertiesInSlide(ref doc, 2, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "tbl_tr_cnt", "tbl_gridCol_cnt" });
                        if (!ja.HasValues)
                        {
                            ja = GetPrs.GetTablePropertiesInSlide(ref doc, 3, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "tbl_tr_cnt", "tbl_gridCol_cnt" });
                        }
                        return ja;
                    };
                    try
                    {
                        ScorePoint sp3_3 = new ScorePoint("3.3",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit3_3, null, CheckPrs.CheckMode.Equal));
                        sp3_3.setDescription("第2张幻灯片中，内容区应插入10行2列表格");
                        sp3_3.setSolution("");
                        sp3_3.setTotalScore(0.2);
                        sp3_3.setWrongInfoTemplet("当前第2张幻灯片中，未插入10行2列的表格");
                        sp3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_3.getResult());
                        totalScore += sp3_3.getUserScore();
                        foreach (string s in sp3_3.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + ex.Message + ")");
                    }

                    //评分点3.4
                    GetPrs.GetPropertiesDelegate doit3_4 = (ref PresentationDocument doc) =>
                    {
                        JObject ja = new JObject();
                        // Extractor for 3.4. It reads only tableStyleId. In DrawingML a table
                        // style is referenced by a GUID string, so the style identifier is
                        // compared, not a display name.
                        ja = GetPrs.GetTablePropertiesInSlide(ref doc, 2, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "tblPr_tableStyleId" });
                        if (!ja.HasValues)
                        {
                            ja = GetPrs.GetTablePropertiesInSlide(ref doc, 3, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "tblPr_tableStyleId" });
                        }
                        return ja;
                    };
                    try
                    {
                        ScorePoint sp3_4 = new ScorePoint("3.4",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit3_4, null, CheckPrs.CheckMode.Equal));
                        sp3_4.setDescription("第2张幻灯片中，表格样式应为“浅色样式3-强调1”");
                        sp3_4.setSolution("");
                        sp3_4.setTotalScore(0.2);
                        sp3_4.setWrongInfoTemplet("当前第2张幻灯片中，表格样式设置错误");
                        sp3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_4.getResult());
                        totalScore += sp3_4.getUserScore();
                        foreach (string s in sp3_4.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + ex.Message + ")");
                    }

                    //评分点3.5
                    GetPrs.GetPropertiesDelegate doit3_5 = (ref PresentationDocument doc) =>
                    {
                        JObject ja = new JObject();
                        JObject res = new JObject();
                        // Extractor shared by 3.5 and 3.6. It finds the graphic frame that holds a
                        // table on slide 2, falling back to slide 3, with the same numeric
                        // arguments as the table lookups above.
                        GraphicFrame gf = Common.GetGraphicFrameOfTable(ref doc, 2, "", 0, 0, 12192000, 6858000, 1);
                        if (gf == null)
                        {
                            gf = Common.GetGraphicFrameOfTable(ref doc, 3, "", 0, 0, 12192000, 6858000, 1);
                        }
                        // With no frame on either slide, the result is an empty object and neither
                        // colwidth key exists for that document.
                        if (gf != null)
                        {
                            // First throws InvalidOperationException if the frame contains no
                            // table element. Only the first table in the frame is read.
                            A.Table t = gf.Descendants<A.Table>().First();
                            // Attribute keys are built with the table's local name as prefix,
                            // which is why the grid widths are read back as tbl_tblGrid_gridCol0_w
                            // and tbl_tblGrid_gridCol1_w.
                            Common.GetAllAttributes(t, t.LocalName, ref ja);
                            if (ja["tbl_tblGrid_gridCol0_w"] != null)
                            {
                                // Grid widths are in EMU, 360000 per centimetre. The width is
                                // converted and rounded to two decimals so centimetre values
                                // compare directly: 1008000 / 360000 = 2.8, the 2.8 cm set for
                                // column 1.
                                double d = Math.Round(double.Parse(ja["tbl_tblGrid_gridCol0_w"].ToString()) / 360000.0, 2);
                                res.Add("1_colwidth", d);
                            }
                            if (ja["tbl_tblGrid_gridCol1_w"] != null)
                            {
                                // Same conversion for column 2: 7020000 / 360000 = 19.5, the width
                                // named in 3.6. A width of 7023600 rounds to 19.51 and is no
                                // longer equal.
                                double d = Math.Round(double.Parse(ja["tbl_tblGrid_gridCol1_w"].ToString()) / 360000.0, 2);
                                res.Add("2_colwidth", d);
                            }
                        }
                        return res;
                    };
                    try
                    {
                        // 3.5 selects only 1_colwidth. If the table has no first grid column
                        // width, the key is absent for that document.
                        ScorePoint sp3_5 = new ScorePoint("3.5",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit3_5, new List<string>() { "1_colwidth" }, CheckPrs.CheckMode.Equal));
                        sp3_5.setDescription("第2张幻灯片中，表格第1列宽度应为2.8厘米");
                        sp3_5.setSolution("");
                        sp3_5.setTotalScore(0.2);
                        sp3_5.setWrongInfoTemplet("当前表格第1列宽度设置错误");
                        sp3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_5.getResult());
                        totalScore += sp3_5.getUserScore();
                        foreach (string s in sp3_5.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.5异常!(" + ex.Message + ")");
                    }

                    //评分点3.6
                    try
                    {
                        // Runs the 3.5 extractor again and selects only 2_colwidth, so each
                        // column's width is scored on its own at 0.2.
                        ScorePoint sp3_6 = new ScorePoint("3.6",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit3_5, new List<string>() { "2_colwidth" }, CheckPrs.CheckMode.Equal));
                        sp3_6.setDescription("第2张幻灯片中，表格第2列宽度应为19.5厘米");
                        sp3_6.setSolution("");
                        sp3_6.setTotalScore(0.2);
                        sp3_6.setWrongInfoTemplet("当前表格第2列宽度设置错误");
                        sp3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_6.getResult());
                        totalScore += sp3_6.getUserScore();
                        foreach (string s in sp3_6.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6异常!(" + ex.Message + ")");
                    }

                    //评分点3.7
                    GetPrs.GetPropertiesDelegate doit3_7 = (ref PresentationDocument doc) =>
                    {
                        JObject ja = new JObject();
                        // Extractor for 3.7. It reads one table cell from slide 2, trying slide 3
                        // when the result is empty. The integer arguments are passed as given, and
                        // the value comes back under 1_1tc.
                        ja = GetPrs.GetTableCellProperties(ref doc, 2, 1, 1, 1, 1, 1, new List<string>() { "1_1tc" });
                        if (!ja.HasValues)
                        {
                            ja = GetPrs.GetTableCellProperties(ref doc, 3, 1, 1, 1, 1, 1, new List<string>() { "1_1tc" });
                        }
                        // Ordinary spaces are stripped before comparison, so a cell typed with a
                        // space between its two characters still matches. Non-breaking spaces are
                        // kept, unlike in 4.4.
                        if (ja["1_1tc"] != null) ja["1_1tc"] = ja["1_1tc"].ToString().Replace(" ", "");
                        return ja;
                    };
                    try
                    {
                        ScorePoint sp3_7 = new ScorePoint("3.7",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit3_7, null, CheckPrs.CheckMode.Equal));
                        sp3_7.setDescription("第2张幻灯片中，第1行第1列内容应为“食材”");
                        sp3_7.setSolution("");
                        sp3_7.setTotalScore(0.1);
                        sp3_7.setWrongInfoTemplet("当前第1行第1列单元格内容设置错误");
                        sp3_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_7.getResult());
                        totalScore += sp3_7.getUserScore();
                        foreach (string s in sp3_7.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.7异常!(" + ex.Message + ")");
                    }

                    //评分点3.8
                    GetPrs.GetPropertiesDelegate doit3_8 = (ref PresentationDocument doc) =>
                    {
                        JObject ja = new JObject();
                        // Extractor for 3.8. It works like 3.7 with arguments for the row 1,
                        // column 2 cell, returned as 1_2tc and stripped of spaces the same way.
                        ja = GetPrs.GetTableCellProperties(ref doc, 2, 1, 1, 2, 1, 2, new List<string>() { "1_2tc" });
                        if (!ja.HasValues)
                        {
                            ja = GetPrs.GetTableCellProperties(ref doc, 3, 1, 1, 2, 1, 2, new List<string>() { "1_2tc" });
                        }
                        if (ja["1_2tc"] != null) ja["1_2tc"] = ja["1_2tc"].ToString().Replace(" ", "");
                        return ja;
                    };
                    try
                    {
                        ScorePoint sp3_8 = new ScorePoint("3.8",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit3_8, null, CheckPrs.CheckMode.Equal));
                        sp3_8.setDescription("第2张幻灯片中，第1行第2列内容应为“功效”");
                        sp3_8.setSolution("");
                        sp3_8.setTotalScore(0.1);
                        sp3_8.setWrongInfoTemplet("当前第1行第2列单元格内容设置错误");
                        sp3_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_8.getResult());
                        totalScore += sp3_8.getUserScore();
                        foreach (string s in sp3_8.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.8异常!(" + ex.Message + ")");
                    }

                    //评分点3.9
                    GetPrs.GetPropertiesDelegate doit3_9 = (ref PresentationDocument doc) =>
                    {
                        JObject ja = new JObject();
                        // Extractor for 3.9. It reads the merge attributes of column 1. DrawingML
                        // stores a vertical merge as rowSpan on the top cell and vMerge on each
                        // covered cell, so merging rows 2 to 5 gives rowSpan 4 on 2_1tc and vMerge
                        // on rows 3, 4 and 5.
                        ja = GetPrs.GetTablePropertiesInSlide(ref doc, 2, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "2_1tc_rowSpan", "3_1tc_vMerge", "4_1tc_vMerge", "5_1tc_vMerge" });
                        if (!ja.HasValues)
                        {
                            ja = GetPrs.GetTablePropertiesInSlide(ref doc, 3, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "2_1tc_rowSpan", "3_1tc_vMerge", "4_1tc_vMerge", "5_1tc_vMerge" });
                        }
                        return ja;
                    };
                    try
                    {
                        ScorePoint sp3_9 = new ScorePoint("3.9",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit3_9, null, CheckPrs.CheckMode.Equal));
                        sp3_9.setDescription("第2张幻灯片中，第1列的2~5行应合并成一个单元格");
                        sp3_9.setSolution("");
                        sp3_9.setTotalScore(0.2);
                        sp3_9.setWrongInfoTemplet("当前第1列的2~5行未合并为一个单元格");
                        sp3_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_9.getResult());
                        totalScore += sp3_9.getUserScore();
                        foreach (string s in sp3_9.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.9异常!(" + ex.Message + ")");
                    }

                    //评分点3.10
                    GetPrs.GetPropertiesDelegate doit3_10 = (ref PresentationDocument doc) =>
                    {
                        JObject ja = new JObject();
                        // Extractor for 3.10. It reads the row 2, column 1 cell, which is the top
                        // cell of the block merged in 3.9. Spaces are stripped as in 3.7.
                        ja = GetPrs.GetTableCellProperties(ref doc, 2, 1, 2, 1, 2, 1, new List<string>() { "2_1tc" });
                        if (!ja.HasValues)
                        {
                            ja = GetPrs.GetTableCellProperties(ref doc, 3, 1, 2, 1, 2, 1, new List<string>() { "2_1tc" });
                        }
                        if (ja["2_1tc"] != null) ja["2_1tc"] = ja["2_1tc"].ToString().Replace(" ", "");
                        return ja;
                    };
                    try
                    {
                        ScorePoint sp3_10 = new ScorePoint("3.10",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit3_10, null, CheckPrs.CheckMode.Equal));
                        sp3_10.setDescription("第2张幻灯片中，“食材”下方的单元格应输入“豆腐”");
                        sp3_10.setSolution("");
                        sp3_10.setTotalScore(0.2);
                        sp3_10.setWrongInfoTemplet("当前第2行第1列单元格内容设置错误");
                        sp3_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_10.getResult());
                        totalScore += sp3_10.getUserScore();
                        foreach (string s in sp3_10.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.10异常!(" + ex.Message + ")");
                    }

                    //评分点3.11
                    GetPrs.GetPropertiesDelegate doit3_11 = (ref PresentationDocument doc) =>
                    {
                        JObject ja = new JObject();
                        // Extractor for 3.11. It reads the same merge keys for rows 6 to 10; a
                        // merge of those rows gives 6_1tc rowSpan 5 and vMerge on rows 7 to 10.
                        ja = GetPrs.GetTablePropertiesInSlide(ref doc, 2, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "6_1tc_rowSpan", "7_1tc_vMerge", "8_1tc_vMerge", "9_1tc_vMerge", "10_1tc_vMerge" });
                        if (!ja.HasValues)
                        {
                            ja = GetPrs.GetTablePropertiesInSlide(ref doc, 3, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "6_1tc_rowSpan", "7_1tc_vMerge", "8_1tc_vMerge", "9_1tc_vMerge", "10_1tc_vMerge" });
                        }
                        return ja;
                    };
                    try
                    {
                        ScorePoint sp3_11 = new ScorePoint("3.11",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit3_11, null, CheckPrs.CheckMode.Equal));
                        sp3_11.setDescription("第2张幻灯片中，第1列的6~10行合并成一个单元格");
                        sp3_11.setSolution("");
                        sp3_11.setTotalScore(0.2);
                        sp3_11.setWrongInfoTemplet("当前第1列的6~10行未合并为一个单元格");
                        sp3_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_11.getResult());
                        totalScore += sp3_11.getUserScore();
                        foreach (string s in sp3_11.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.11异常!(" + ex.Message + ")");
                    }

                    //评分点3.12
                    GetPrs.GetPropertiesDelegate doit3_12 = (ref PresentationDocument doc) =>
                    {
                        JObject ja = new JObject();
                        // Extractor for 3.12. It reads the row 6, column 1 cell, the top of the
                        // block merged in 3.11, as 6_1tc with spaces removed.
                        ja = GetPrs.GetTableCellProperties(ref doc, 2, 1, 6, 1, 6, 1, new List<string>() { "6_1tc" });
                        if (!ja.HasValues)
                        {
                            ja = GetPrs.GetTableCellProperties(ref doc, 3, 1, 6, 1, 6, 1, new List<string>() { "6_1tc" });
                        }
                        if (ja["6_1tc"] != null) ja["6_1tc"] = ja["6_1tc"].ToString().Replace(" ", "");

                        return ja;
                    };
                    try
                    {
                        ScorePoint sp3_12 = new ScorePoint("3.12",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit3_12, null, CheckPrs.CheckMode.Equal));
                        sp3_12.setDescription("第2张幻灯片中，“豆腐”下方的单元格应输入“海带”");
                        sp3_12.setSolution("");
                        sp3_12.setTotalScore(0.2);
                        sp3_12.setWrongInfoTemplet("当前第6行第1列单元格内容设置错误");
                        sp3_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_12.getResult());
                        totalScore += sp3_12.getUserScore();
                        foreach (string s in sp3_12.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.12异常!(" + ex.Message + ")");
                    }

                    //评分点3.13
                    GetPrs.GetPropertiesDelegate doit3_13 = (ref PresentationDocument doc) =>
                    {
                        // Extractor for 3.13. It asks for the text keys of column 2, rows 2 to 10,
                        // in one call, so all nine cells are judged within a single 0.2 point.
                        JObject ja = GetPrs.GetTablePropertiesInSlide(ref doc, 2, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "2_2tc", "3_2tc", "4_2tc", "5_2tc", "6_2tc", "7_2tc", "8_2tc", "9_2tc", "10_2tc" });
                        if (!ja.HasValues)
                        {
                            ja = GetPrs.GetTablePropertiesInSlide(ref doc, 3, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "2_2tc", "3_2tc", "4_2tc", "5_2tc", "6_2tc", "7_2tc", "8_2tc", "9_2tc", "10_2tc" });
                        }
                        // Values are copied into a new object with spaces removed instead of being
                        // changed in place. Keys stay as returned, e.g. 2_2tc.
                        JObject jm = new JObject();
                        foreach (KeyValuePair<string, JToken> jt in ja)
                        {
                            jm.Add(jt.Key, jt.Value.ToString().Replace(" ", ""));
                        }
                        return jm;
                    };
                    try
                    {
                        ScorePoint sp3_13 = new ScorePoint("3.13",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit3_13, null, CheckPrs.CheckMode.Equal));
                        sp3_13.setDescription("第2张幻灯片中，表格第2列内容应正确");
                        sp3_13.setSolution("");
                        sp3_13.setTotalScore(0.2);
                        sp3_13.setWrongInfoTemplet("当前第2列内容未设置正确");
                        sp3_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_13.getResult());
                        totalScore += sp3_13.getUserScore();
                        foreach (string s in sp3_13.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.13异常!(" + ex.Message + ")");
                    }

                    //评分点3.14
                    GetPrs.GetPropertiesDelegate doit3_14 = (ref PresentationDocument doc) =>
                    {
                        JObject ja = new JObject();
                        // Extractor shared by 3.14 to 3.17. It reads paragraph alignment and cell
                        // anchor for the row 1 cells and for column 1 in rows 1, 2 and 6. After
                        // the merges in 3.9 and 3.11, rows 2 and 6 are the only other top cells of
                        // column 1, so no other rows are read.
                        ja = GetPrs.GetTablePropertiesInSlide(ref doc, 2, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "1_1tc_txBody_p0_pPr_algn", "1_2tc_txBody_p0_pPr_algn",
                        "1_1tc_tcPr_anchor", "1_2tc_tcPr_anchor", "2_1tc_txBody_p0_pPr_algn", "6_1tc_txBody_p0_pPr_algn", "2_1tc_tcPr_anchor", "6_1tc_tcPr_anchor" });
                        if (!ja.HasValues)
                        {
                            ja = GetPrs.GetTablePropertiesInSlide(ref doc, 3, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "1_1tc_txBody_p0_pPr_algn", "1_2tc_txBody_p0_pPr_algn",
                        "1_1tc_tcPr_anchor", "1_2tc_tcPr_anchor", "2_1tc_txBody_p0_pPr_algn", "6_1tc_txBody_p0_pPr_algn", "2_1tc_tcPr_anchor", "6_1tc_tcPr_anchor" });
                        }
                        return ja;
                    };
                    try
                    {
                        // 3.14 selects the two row 1 alignment keys. In DrawingML a centred
                        // paragraph has algn ctr.
                        ScorePoint sp3_14 = new ScorePoint("3.14",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit3_14, new List<string>() { "1_1tc_txBody_p0_pPr_algn", "1_2tc_txBody_p0_pPr_algn" }, CheckPrs.CheckMode.Equal));
                        sp3_14.setDescription("第2张幻灯片中，表格第1行文字应“居中”");
                        sp3_14.setSolution("");
                        sp3_14.setTotalScore(0.1);
                        sp3_14.setWrongInfoTemplet("当前第1行文字未设置“居中”");
                        sp3_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_14.getResult());
                        totalScore += sp3_14.getUserScore();
                        foreach (string s in sp3_14.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.14异常!(" + ex.Message + ")");
                    }

                    //评分点3.15
                    try
                    {
                        // 3.15 selects the two row 1 anchor keys. A vertically centred cell has
                        // anchor ctr in its tcPr.
                        ScorePoint sp3_15 = new ScorePoint("3.15",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit3_14, new List<string>() { "1_1tc_tcPr_anchor", "1_2tc_tcPr_anchor" }, CheckPrs.CheckMode.Equal));
                        sp3_15.setDescription("第2张幻灯片中，表格第1行文字应“垂直居中”");
                        sp3_15.setSolution("");
                        sp3_15.setTotalScore(0.1);
                        sp3_15.setWrongInfoTemplet("当前第1行文字未设置“垂直居中”");
                        sp3_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_15.getResult());
                        totalScore += sp3_15.getUserScore();
                        foreach (string s in sp3_15.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.15异常!(" + ex.Message + ")");
                    }

                    //评分点3.16
                    try
                    {
                        // 3.16 selects alignment for cells 1_1, 2_1 and 6_1. Key
                        // 1_1tc_txBody_p0_pPr_algn is also in the 3.14 list, so the top-left
                        // cell's alignment is compared in both points.
                        ScorePoint sp3_16 = new ScorePoint("3.16",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit3_14, new List<string>() { "1_1tc_txBody_p0_pPr_algn", "2_1tc_txBody_p0_pPr_algn", "6_1tc_txBody_p0_pPr_algn" }, CheckPrs.CheckMode.Equal));
                        sp3_16.setDescription("第2张幻灯片中，表格第1列文字应“居中”");
                        sp3_16.setSolution("");
                        sp3_16.setTotalScore(0.1);
                        sp3_16.setWrongInfoTemplet("当前第1列文字未设置“居中”");
                        sp3_16.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_16.getResult());
                        totalScore += sp3_16.getUserScore();
                        foreach (string s in sp3_16.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.16异常!(" + ex.Message + ")");
                    }

                    //评分点3.17
                    try
                    {
                        // 3.17 selects anchor for cells 1_1, 2_1 and 6_1, sharing the top-left
                        // cell's anchor key with 3.15 in the same way.
                        ScorePoint sp3_17 = new ScorePoint("3.17",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit3_14, new List<string>() { "1_1tc_tcPr_anchor", "2_1tc_tcPr_anchor", "6_1tc_tcPr_anchor" }, CheckPrs.CheckMode.Equal));
                        sp3_17.setDescription("第2张幻灯片中，表格第1列文字应“垂直居中”");
                        sp3_17.setSolution("");
                        sp3_17.setTotalScore(0.1);
                        sp3_17.setWrongInfoTemplet("当前第1列文字未设置“垂直居中”");
                        sp3_17.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_17.getResult());
                        totalScore += sp3_17.getUserScore();
                        foreach (string s in sp3_17.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.17异常!(" + ex.Message + ")");
                    }

                    //评分点3.18
                    GetPrs.GetPropertiesDelegate doit3_18 = (ref PresentationDocument doc) =>
                    {
                        JObject ja = new JObject();
                        // Extractor for 3.18. It reads the footer from slide 2 when slide 2's
                        // title contains the table heading, otherwise from slide 3. The footer key
                        // is overwritten for each value, as in 2.10.
                        JObject jo = GetPrs.GetShapeProperties(ref doc, new List<int>() { 2 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "2_sp" });
                        if (jo["2_sp"] != null && jo["2_sp"].ToString().Contains("海带和豆腐的功效表"))
                        {
                            foreach (KeyValuePair<string, JToken> jt in GetPrs.GetShapeProperties(ref doc, new List<int>() { 2 }, "", "", new List<string>() { "页脚" }, 1, new List<string>() { "2_sp" })) ja["footer"] = jt.Value.ToString();
                        }
                        else
                        {
                            foreach (KeyValuePair<string, JToken> jt in GetPrs.GetShapeProperties(ref doc, new List<int>() { 3 }, "", "", new List<string>() { "页脚" }, 1, new List<string>() { "3_sp" })) ja["footer"] = jt.Value.ToString();
                        }
                        return ja;
                    };
                    try
                    {
                        ScorePoint sp3_18 = new ScorePoint("3.18",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit3_18, null, CheckPrs.CheckMode.Equal));
                        sp3_18.setDescription("第2张幻灯片中，幻灯片的页脚内容应为“3”");
                        sp3_18.setSolution("");
                        sp3_18.setTotalScore(0.2);
                        sp3_18.setWrongInfoTemplet("当前页脚内容未设置正确");
                        sp3_18.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_18.getResult());
                        totalScore += sp3_18.getUserScore();
                        foreach (string s in sp3_18.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.18异常!(" + ex.Message + ")");
                    }

                    //评分点4.1
                    GetPrs.GetPropertiesDelegate doit4_1 = (ref PresentationDocument doc) =>
                    {
                        JObject ja = new JObject();
                        // Extractor for 4.1. It applies the same count test as 2.1 with a
                        // threshold above 2, so three or more slides give count true.
                        foreach (KeyValuePair<string, JToken> jt in GetPrs.GetSlideCount(ref doc))
                        {
                            if (int.Parse(jt.Value.ToString()) > 2) ja.Add("count", true);
                        }
                        return ja;
                    };
                    try
                    {
                        ScorePoint sp4_1 = new ScorePoint("4.1",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit4_1, null, CheckPrs.CheckMode.Equal));
                        sp4_1.setDescription("在第2张幻灯片后应插入一张新幻灯片");
                        sp4_1.setSolution("");
                        sp4_1.setTotalScore(0.1);
                        sp4_1.setWrongInfoTemplet("当前未在第2张幻灯片后面插入一张新幻灯片");
                        sp4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_1.getResult());
                        totalScore += sp4_1.getUserScore();
                        foreach (string s in sp4_1.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + ex.Message + ")");
                    }

                    //评分点4.2
                    GetPrs.GetPropertiesDelegate doit4_2 = (ref PresentationDocument doc) =>
                    {
                        JObject ja = new JObject();
                        // Extractor for 4.2. It reads slides 3 and 4, and the first exact match of
                        // the title-and-content layout name sets layout to true.
                        foreach (KeyValuePair<string, JToken> jt in GetPrs.GetSlideLayout(ref doc, new List<int>() { 3, 4 }, false))
                        {
                            if (jt.Value.ToString() == "标题和内容")
                            {
                                ja.Add("layout", true);
                                break;
                            }
                        }
                        return ja;
                    };
                    try
                    {
                        ScorePoint sp4_2 = new ScorePoint("4.2",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit4_2, null, CheckPrs.CheckMode.Equal));
                        sp4_2.setDescription("第3张幻灯片中，版式应为“标题和内容”");
                        sp4_2.setSolution("");
                        sp4_2.setTotalScore(0.1);
                        sp4_2.setWrongInfoTemplet("当前第3张幻灯片的版式不是“标题和内容”");
                        sp4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_2.getResult());
                        totalScore += sp4_2.getUserScore();
                        foreach (string s in sp4_2.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + ex.Message + ")");
                    }

                    //评分点4.3
                    GetPrs.GetPropertiesDelegate doit4_3 = (ref PresentationDocument doc) =>
                    {
                        JObject ja = new JObject();
                        // Extractor for 4.3. It passes slide indexes -1 and then -2 instead of
                        // positive numbers, and reads back keys -1_sp and -2_sp to match. The
                        // title must contain the expected text.
                        JObject jo = GetPrs.GetShapeProperties(ref doc, new List<int>() { -1 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "-1_sp" });
                        if (jo["-1_sp"] != null && jo["-1_sp"].ToString().Contains("豆腐海带味噌汤做法"))
                        {
                            ja.Add("title", true);
                        }
                        else
                        {
                            jo = GetPrs.GetShapeProperties(ref doc, new List<int>() { -2 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "-2_sp" });
                            if (jo["-2_sp"] != null && jo["-2_sp"].ToString().Contains("豆腐海带味噌汤做法"))
                            {
                                ja.Add("title", true);
                            }
                        }
                        return ja;
                    };
                    try
                    {
                        ScorePoint sp4_3 = new ScorePoint("4.3",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit4_3, null, CheckPrs.CheckMode.Equal));
                        sp4_3.setDescription("第3张幻灯片中，标题应为“豆腐海带味噌汤做法”");
                        sp4_3.setSolution("");
                        sp4_3.setTotalScore(0.1);
                        sp4_3.setWrongInfoTemplet("当前第3张幻灯片标题内容设置错误");
                        sp4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_3.getResult());
                        totalScore += sp4_3.getUserScore();
                        foreach (string s in sp4_3.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + ex.Message + ")");
                    }

                    //评分点4.4
                    GetPrs.GetPropertiesDelegate doit4_4 = (ref PresentationDocument doc) =>
                    {
                        JObject ja = new JObject();
                        // Extractor for 4.4. It does the same fragment-based lookup as 2.4, with
                        // indexes -1 then -2 and a fragment from the start of the expected
                        // content.
                        ja = GetPrs.GetShapeProperties(ref doc, new List<int>() { -1 }, "豆腐切小块、甜椒洗净切片", "", new List<string>() { "内容", "文本" }, 1, new List<string>() { "-1_sp" });
                        if (ja["-1_sp"] == null || ja["-1_sp"].ToString() == "False")
                        {
                            ja = GetPrs.GetShapeProperties(ref doc, new List<int>() { -2 }, "豆腐切小块、甜椒洗净切片", "", new List<string>() { "内容", "文本" }, 1, new List<string>() { "-2_sp" });
                        }
                        JObject res = new JObject();
                        // Both ordinary spaces and U+00A0 non-breaking spaces are removed before
                        // the value is re-keyed as text, so pasted text with non-breaking spaces
                        // matches text without them.
                        foreach (KeyValuePair<string, JToken> jt in ja) res.Add("text", jt.Value.ToString().Replace(" ", "").Replace("\u00A0", ""));
                        return res;
                    };
                    try
                    {
                        ScorePoint sp4_4 = new ScorePoint("4.4",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit4_4, null, CheckPrs.CheckMode.Equal));
                        sp4_4.setDescription("第3张幻灯片中，内容区插入SC.docx文档的相关内容");
                        sp4_4.setSolution("");
                        sp4_4.setTotalScore(0.2);
                        sp4_4.setWrongInfoTemplet("当前内容区文本内容未设置正确");
                        sp4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_4.getResult());
                        totalScore += sp4_4.getUserScore();
                        foreach (string s in sp4_4.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + ex.Message + ")");
                    }

                    //评分点4.5
                    GetPrs.GetPropertiesDelegate doit4_5 = (ref PresentationDocument doc) =>
                    {
                        JObject ja = new JObject();
                        // Extractor for 4.5. If the title at index -1 contains the shorter word
                        // for method, the footer is read there with an empty type filter.
                        // Otherwise it is read at index -2 with the ftr type filter.
                        JObject jo = GetPrs.GetShapeProperties(ref doc, new List<int>() { -1 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "-1_sp" });
                        if (jo["-1_sp"] != null && jo["-1_sp"].ToString().Contains("做法"))
                        {
                            foreach (KeyValuePair<string, JToken> jt in GetPrs.GetShapeProperties(ref doc, new List<int>() { -1 }, "", "", new List<string>() { "页脚" }, 1, new List<string>() { "-1_sp" })) ja["footer"] = jt.Value.ToString();
                        }
                        else
                        {
                            foreach (KeyValuePair<string, JToken> jt in GetPrs.GetShapeProperties(ref doc, new List<int>() { -2 }, "", "ftr", new List<string>() { "页脚" }, 1, new List<string>() { "-2_sp" })) ja["footer"] = jt.Value.ToString();
                        }
                        return ja;
                    };
                    try
                    {
                        ScorePoint sp4_5 = new ScorePoint("4.5",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit4_5, null, CheckPrs.CheckMode.Equal));
                        sp4_5.setDescription("第3张幻灯片中，页脚内容应为“4”");
                        sp4_5.setSolution("");
                        sp4_5.setTotalScore(0.2);
                        sp4_5.setWrongInfoTemplet("当前页脚内容未设置正确");
                        sp4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_5.getResult());
                        totalScore += sp4_5.getUserScore();
                        foreach (string s in sp4_5.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + ex.Message + ")");
                    }

                    //评分点5.1
                    GetPrs.GetPropertiesDelegate doit5_1 = (ref PresentationDocument doc) =>
                    {
                        JObject ja = new JObject();
                        // Extractor for 5.1, with an inverted title test. If slide 1 still carries
                        // the earlier first-slide title, title is false. It is true only when that
                        // title is on slide 2, and the object is empty when neither slide has it.
                        JObject jo1 = GetPrs.GetShapeProperties(ref doc, new List<int>() { 1 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "1_sp" });
                        if (jo1["1_sp"] != null && jo1["1_sp"].ToString().Contains("长寿秘密--豆腐海带味噌汤"))
                        {
                            ja.Add("title", false);
                        }
                        else
                        {
                            jo1 = GetPrs.GetShapeProperties(ref doc, new List<int>() { 2 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "2_sp" });
                            if (jo1["2_sp"] != null && jo1["2_sp"].ToString().Contains("长寿秘密--豆腐海带味噌汤"))
                            {
                                ja.Add("title", true);
                            }
                        }
                        return ja;
                    };
                    try
                    {
                        ScorePoint sp5_1 = new ScorePoint("5.1",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit5_1, null, CheckPrs.CheckMode.Equal));
                        sp5_1.setDescription("在第1张幻灯片前应插入一张新幻灯片");
                        sp5_1.setSolution("");
                        sp5_1.setTotalScore(0.2);
                        sp5_1.setWrongInfoTemplet("当前未在第1张幻灯片前面插入一张新幻灯片");
                        sp5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_1.getResult());
                        totalScore += sp5_1.getUserScore();
                        foreach (string s in sp5_1.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + ex.Message + ")");
                    }

                    //评分点5.2
                    try
                    {
                        // Compares the layout of slide 1 directly through CheckSlideLayout with
                        // the false flag, without an extractor. No layout name is fixed here; the
                        // answer file's slide 1 layout is what the submission is compared with.
                        ScorePoint sp5_2 = new ScorePoint("5.2",
                        CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 1 }, false, CheckPrs.CheckMode.Equal));
                        sp5_2.setDescription("第1张幻灯片中，版式应为“标题幻灯片”");
                        sp5_2.setSolution("");
                        sp5_2.setTotalScore(0.2);
                        sp5_2.setWrongInfoTemplet("当前第1张幻灯片的版式不是“标题幻灯片”");
                        sp5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_2.getResult());
                        totalScore += sp5_2.getUserScore();
                        foreach (string s in sp5_2.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + ex.Message + ")");
                    }

                    //评分点5.3
                    try
                    {
                        // Reads the shape on slide 1 with placeholder type ctrTitle under key
                        // 1_sp. In PresentationML, ctrTitle is the centre-title placeholder of a
                        // title slide.
                        ScorePoint sp5_3 = new ScorePoint("5.3",
                        CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "ctrTitle", new List<string>() { "标题" }, 1, new List<string>() { "1_sp" }, CheckPrs.CheckMode.Equal));
                        sp5_3.setDescription("第1张幻灯片中，主标题应为“豆腐海带味噌汤”");
                        sp5_3.setSolution("");
                        sp5_3.setTotalScore(0.2);
                        sp5_3.setWrongInfoTemplet("当前第1张幻灯片的主标题未设置正确");
                        sp5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_3.getResult());
                        totalScore += sp5_3.getUserScore();
                        foreach (string s in sp5_3.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + ex.Message + ")");
                    }

                    //评分点5.4
                    try
                    {
                        // Same lookup with the subTitle placeholder type and its name word, still
                        // under key 1_sp.
                        ScorePoint sp5_4 = new ScorePoint("5.4",
                        CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "subTitle", new List<string>() { "副标题" }, 1, new List<string>() { "1_sp" }, CheckPrs.CheckMode.Equal));
                        sp5_4.setDescription("第1张幻灯片中，副标题应为“长寿秘密”");
                        sp5_4.setSolution("");
                        sp5_4.setTotalScore(0.2);
                        sp5_4.setWrongInfoTemplet("当前第1张幻灯片的副标题未设置正确");
                        sp5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_4.getResult());
                        totalScore += sp5_4.getUserScore();
                        foreach (string s in sp5_4.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.4异常!(" + ex.Message + ")");
                    }

                    //评分点5.5
                    try
                    {
                        // The key points to the Latin typeface of the first run in the first
                        // paragraph of the title, so only that run's font is compared.
                        ScorePoint sp5_5 = new ScorePoint("5.5",
                        CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "ctrTitle", new List<string>() { "标题" }, 1, new List<string>() { "1_sp_txBody_p0_r0_rPr_latin_typeface" }, CheckPrs.CheckMode.Equal));
                        sp5_5.setDescription("第1张幻灯片中，主标题应为黑体");
                        sp5_5.setSolution("");
                        sp5_5.setTotalScore(0.2);
                        sp5_5.setWrongInfoTemplet("当前主标题字体未设置正确");
                        sp5_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_5.getResult());
                        totalScore += sp5_5.getUserScore();
                        foreach (string s in sp5_5.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.5异常!(" + ex.Message + ")");
                    }

                    //评分点5.6
                    try
                    {
                        // A DrawingML run's sz is in hundredths of a point, so the 49 pt size in
                        // the description is stored as 4900 on the first run.
                        ScorePoint sp5_6 = new ScorePoint("5.6",
                        CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "ctrTitle", new List<string>() { "标题" }, 1, new List<string>() { "1_sp_txBody_p0_r0_rPr_sz" }, CheckPrs.CheckMode.Equal));
                        sp5_6.setDescription("第1张幻灯片中，主标题应为49磅字");
                        sp5_6.setSolution("");
                        sp5_6.setTotalScore(0.2);
                        sp5_6.setWrongInfoTemplet("当前主标题字号未设置正确");
                        sp5_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_6.getResult());
                        totalScore += sp5_6.getUserScore();
                        foreach (string s in sp5_6.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.6异常!(" + ex.Message + ")");
                    }

                    //评分点5.7
                    try
                    {
                        // Subtitle size is read from its first run; 22 pt is stored as sz 2200.
                        ScorePoint sp5_7 = new ScorePoint("5.7",
                        CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "subTitle", new List<string>() { "副标题" }, 1, new List<string>() { "1_sp_txBody_p0_r0_rPr_sz" }, CheckPrs.CheckMode.Equal));
                        sp5_7.setDescription("第1张幻灯片中，副标题应为22磅字");
                        sp5_7.setSolution("");
                        sp5_7.setTotalScore(0.2);
                        sp5_7.setWrongInfoTemplet("当前副标题字号未设置正确");
                        sp5_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_7.getResult());
                        totalScore += sp5_7.getUserScore();
                        foreach (string s in sp5_7.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.7异常!(" + ex.Message + ")");
                    }

                    //评分点5.8
                    try
                    {
                        // Reads the footer placeholder of slide 1 by the ftr type and its name
                        // word, and compares it under the whole-shape key 1_sp.
                        ScorePoint sp5_8 = new ScorePoint("5.8",
                        CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "ftr", new List<string>() { "页脚" }, 1, new List<string>() { "1_sp" }, CheckPrs.CheckMode.Equal));
                        sp5_8.setDescription("第1张幻灯片中，页脚内容应为“1”");
                        sp5_8.setSolution("");
                        sp5_8.setTotalScore(0.2);
                        sp5_8.setWrongInfoTemplet("当前第1张幻灯片的页脚内容未设置正确");
                        sp5_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_8.getResult());
                        totalScore += sp5_8.getUserScore();
                        foreach (string s in sp5_8.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.8异常!(" + ex.Message + ")");
                    }

                    //评分点6.1
                    GetPrs.GetPropertiesDelegate doit6_1 = (ref PresentationDocument doc) =>
                    {
                        JObject ja = new JObject();
                        // Extractor for 6.1. count is true above 4 slides. addNew is false when
                        // the slide at index -1 contains the soup title text and true when it does
                        // not.
                        foreach (KeyValuePair<string, JToken> jt in GetPrs.GetSlideCount(ref doc))
                        {
                            if (int.Parse(jt.Value.ToString()) > 4) ja.Add("count", true);
                        }
                        // InnerText joins all text on the slide, so the title text in any shape on
                        // that slide sets addNew to false.
                        if (Common.GetSlide(ref doc, -1).InnerText.Contains("豆腐海带味噌汤")) ja.Add("addNew", false);
                        else ja.Add("addNew", true);
                        return ja;
                    };
                    try
                    {
                        ScorePoint sp6_1 = new ScorePoint("6.1",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit6_1, null, CheckPrs.CheckMode.Equal));
                        sp6_1.setDescription("在第4张幻灯片后应插入一张新幻灯片");
                        sp6_1.setSolution("");
                        sp6_1.setTotalScore(0.2);
                        sp6_1.setWrongInfoTemplet("当前未在第4张幻灯片后面插入一张新幻灯片");
                        sp6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_1.getResult());
                        totalScore += sp6_1.getUserScore();
                        foreach (string s in sp6_1.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + ex.Message + ")");
                    }

                    //评分点6.2
                    try
                    {
                        // Compares the slide 5 layout directly, as 5.2 does for slide 1, with
                        // slide list {5}.
                        ScorePoint sp6_2 = new ScorePoint("6.2",
                        CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 5 }, false, CheckPrs.CheckMode.Equal));
                        sp6_2.setDescription("第5张幻灯片中，版式应为“空白”");
                        sp6_2.setSolution("");
                        sp6_2.setTotalScore(0.2);
                        sp6_2.setWrongInfoTemplet("当前第5张幻灯片的版式不是“空白”");
                        sp6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_2.getResult());
                        totalScore += sp6_2.getUserScore();
                        foreach (string s in sp6_2.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + ex.Message + ")");
                    }

                    //评分点6.3
                    try
                    {
                        // Finds a shape on slide 5 by the two scroll name words and compares its
                        // prstGeom prst value, the preset that gives the shape type.
                        ScorePoint sp6_3 = new ScorePoint("6.3",
                        CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 5 }, "", "", new List<string>() { "竖卷形", "卷形" }, 1, new List<string>() { "5_sp_spPr_prstGeom_prst" }, CheckPrs.CheckMode.Equal));
                        sp6_3.setDescription("第5张幻灯片中，应插入“星与旗帜/竖卷形”");
                        sp6_3.setSolution("");
                        sp6_3.setTotalScore(0.3);
                        sp6_3.setWrongInfoTemplet("当前未插入“星与旗帜/竖卷形”");
                        sp6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_3.getResult());
                        totalScore += sp6_3.getUserScore();
                        foreach (string s in sp6_3.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + ex.Message + ")");
                    }

                    //评分点6.4
                    GetPrs.GetPropertiesDelegate doit6_4 = (ref PresentationDocument doc) =>
                    {
                        // Selects shapes by drawing name: any shape whose name contains the scroll
                        // word passes, whatever comes before it.
                        Func<Shape, bool> verticalScrollPredict = delegate (Shape s)
                        {
                            return s.NonVisualShapeProperties.NonVisualDrawingProperties.Name.InnerText.Contains("卷形");
                        };
                        // Drops shapes with no explicit offset X, because the ordering below is
                        // built from that value. Placeholder shapes that inherit their position
                        // from a layout have no xfrm and are left out.
                        Func<Shape, bool> verticalScrollPredict_1 = delegate (Shape s)
                        {
                            if (s.ShapeProperties is null || s.ShapeProperties.Transform2D is null || s.ShapeProperties.Transform2D.Offset is null ||
                            s.ShapeProperties.Transform2D.Offset.X is null)
                            {
                                return false;
                            }
                            else return true;
                        };
                        JObject ja = new JObject();
                        // Returns an empty object when slide 5 cannot be fetched, so that document
                        // has no keys for 6.4 and 6.5.
                        Slide slide = Common.GetSlide(ref doc, 5);
                        if (slide is null) { return ja; }
                        // The query is deferred and runs again each time shapes is enumerated
                        // below. The slide is not changed between those runs, so each run yields
                        // the same shapes.
                        IEnumerable<Shape> shapes = slide.Descendants<Shape>().Where(verticalScrollPredict).Where(verticalScrollPredict_1);
                        List<int> offx = new List<int>();
                        foreach (Shape s in shapes)
                        {
                            // TryParse keeps only offsets that are integer text; an offset that
                            // fails to parse is left out of the ordering.
                            if (int.TryParse(s?.ShapeProperties?.Transform2D?.Offset?.X?.InnerText.ToString(), out int x))
                            {//确保转换成功
                                offx.Add(x);
                            }
                        }
                        // The ascending sort puts the leftmost shape first. Offsets 4500000,
                        // 828000 and 2700000 become 828000, 2700000, 4500000, so the shape at
                        // 828000 is chosen.
                        offx.Sort();
                        if (offx.Count < 1)
                        {
                            return ja;
                        }
                        // Maps the smallest offset back to a shape by comparing offset text. If
                        // two shapes share that X, the first in document order is returned.
                        Shape first_vs = shapes.Where(s => s.ShapeProperties?.Transform2D?.Offset?.X?.InnerText.ToString() == offx.ElementAt(0).ToString()).FirstOrDefault();
                        // Attributes are written with the 5_sp prefix, giving keys such as
                        // 5_sp_spPr_xfrm_off_x and 5_sp_spPr_xfrm_off_y, which 6.4 and 6.5 select.
                        if (first_vs != null) Common.GetAllAttributes(first_vs, "5_sp", ref ja);
                        return ja;
                    };
                    try
                    {
                        // Offsets are in EMU: 2.3 cm is 2.3 × 360000 = 828000, the X compared for
                        // the leftmost scroll.
                        ScorePoint sp6_4 = new ScorePoint("6.4",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit6_4, new List<string>() { "5_sp_spPr_xfrm_off_x" }, CheckPrs.CheckMode.Equal));
                        sp6_4.setDescription("第5张幻灯片中，形状水平位置应为：2.3厘米，自左上角");
                        sp6_4.setSolution("");
                        sp6_4.setTotalScore(0.2);
                        sp6_4.setWrongInfoTemplet("当前形状水平位置设置错误");
                        sp6_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_4.getResult());
                        totalScore += sp6_4.getUserScore();
                        foreach (string s in sp6_4.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.4异常!(" + ex.Message + ")");
                    }

                    //评分点6.5
                    try
                    {
                        // Reuses the 6.4 extractor for the Y offset of the same leftmost shape; 6
                        // cm is 6 × 360000 = 2160000 EMU.
                        ScorePoint sp6_5 = new ScorePoint("6.5",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit6_4, new List<string>() { "5_sp_spPr_xfrm_off_y" }, CheckPrs.CheckMode.Equal));
                        sp6_5.setDescription("第5张幻灯片中，形状垂直位置应为：6厘米，自左上角");
                        sp6_5.setSolution("");
                        sp6_5.setTotalScore(0.2);
                        sp6_5.setWrongInfoTemplet("当前形状垂直位置设置错误");
                        sp6_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_5.getResult());
                        totalScore += sp6_5.getUserScore();
                        foreach (string s in sp6_5.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常!(" + ex.Message + ")");
                    }

                    //评分点6.6
                    try
                    {
                        // Compares four glow keys on the matched shape: scheme colour, saturation
                        // modifier, radius and alpha. The radius is in EMU at 12700 per point, so
                        // a 5 pt glow has rad 63500.
                        ScorePoint sp6_6 = new ScorePoint("6.6",
                        CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 5 }, "", "", new List<string>() { "竖卷形", "卷形" }, 1, new List<string>() { "5_sp_spPr_effectLst_glow_schemeClr_val", "5_sp_spPr_effectLst_glow_schemeClr_satMod_val", "5_sp_spPr_effectLst_glow_rad", "5_sp_spPr_effectLst_glow_schemeClr_alpha_val" }, CheckPrs.CheckMode.Equal));
                        sp6_6.setDescription("第5张幻灯片中，形状效果应为“发光/橙色，5pt发光，个性色1”");
                        sp6_6.setSolution("");
                        sp6_6.setTotalScore(0.2);
                        sp6_6.setWrongInfoTemplet("当前形状效果设置错误");
                        sp6_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_6.getResult());
                        totalScore += sp6_6.getUserScore();
                        foreach (string s in sp6_6.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.6异常!(" + ex.Message + ")");
                    }

                    //评分点6.7
                    try
                    {
                        // Height is the cy extent in EMU; 8.6 cm is 8.6 × 360000 = 3096000. Here
                        // the shape is chosen by name, not by leftmost offset as in 6.4.
                        ScorePoint sp6_7 = new ScorePoint("6.7",
                        CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 5 }, "", "", new List<string>() { "竖卷形", "卷形" }, 1, new List<string>() { "5_sp_spPr_xfrm_ext_cy" }, CheckPrs.CheckMode.Equal));
                        sp6_7.setDescription("第5张幻灯片中，形状高度应为8.6厘米");
                        sp6_7.setSolution("");
                        sp6_7.setTotalScore(0.3);
                        sp6_7.setWrongInfoTemplet("当前形状高度设置错误");
                        sp6_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_7.getResult());
                        totalScore += sp6_7.getUserScore();
                        foreach (string s in sp6_7.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.7异常!(" + ex.Message + ")");
                    }

                    //评分点6.8
                    try
                    {
                        // Width is the cx extent; 3.1 cm is 3.1 × 360000 = 1116000 EMU.
                        ScorePoint sp6_8 = new ScorePoint("6.8",
                        CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 5 }, "", "", new List<string>() { "竖卷形", "卷形" }, 1, new List<string>() { "5_sp_spPr_xfrm_ext_cx" }, CheckPrs.CheckMode.Equal));
                        sp6_8.setDescription("第5张幻灯片中，形状宽度应为3.1厘米");
                        sp6_8.setSolution("");
                        sp6_8.setTotalScore(0.3);
                        sp6_8.setWrongInfoTemplet("当前形状宽度设置错误");
                        sp6_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_8.getResult());
                        totalScore += sp6_8.getUserScore();
                        foreach (string s in sp6_8.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.8异常!(" + ex.Message + ")");
                    }

                    //评分点6.9
                    GetPrs.GetPropertiesDelegate doit6_9 = (ref PresentationDocument doc) =>
                    {
                        JObject ja = new JObject();
                        JObject jo = new JObject();
                        Slide slide = Common.GetSlide(ref doc, 5);
                        if (slide is null) { return ja; }
                        // Extractor for 6.9. It takes every shape on slide 5 whose name contains
                        // the scroll word, without the offset filter used by the other slide 5
                        // extractors, and keeps document order.
                        IEnumerable<Shape> shapes = slide.Descendants<Shape>().Where(s => s.NonVisualShapeProperties.NonVisualDrawingProperties.Name.InnerText.Contains("卷形"));
                        // Fewer than six matching shapes return an empty object. Count() runs the
                        // query once here, and the loop below runs it again.
                        if (shapes.Count() < 6)
                        {
                            return ja;
                        }
                        int n = 1;
                        foreach (Shape s in shapes)
                        {
                            // jo is not cleared between shapes. Each call adds keys under a new
                            // prefix such as 1_5_sp or 2_5_sp, and later passes copy earlier keys
                            // again with the same values.
                            Common.GetAllAttributes(s, n.ToString() + "_5_sp", ref jo);
                            foreach (KeyValuePair<string, JToken> jt in jo)
                            {
                                // The substring tests keep only the extent keys, so the result
                                // holds a cx and a cy for each shape, from 1_5_sp_spPr_xfrm_ext_cx
                                // to 6_5_sp_spPr_xfrm_ext_cy: twelve keys in all.
                                if (jt.Key.Contains("5_sp_spPr_xfrm_ext_cx")) ja[jt.Key] = jt.Value;
                                if (jt.Key.Contains("5_sp_spPr_xfrm_ext_cy")) ja[jt.Key] = jt.Value;
                            }
                            n++;
                            // Stops after the sixth shape in document order; any further scroll
                            // shapes are ignored.
                            if (n > 6) break;
                        }
                        return ja;
                    };
                    try
                    {
                        // A null key list is passed, as for the other whole-object extractors. The
                        // keys carry a document-order index, so each size is tied to one position
                        // among the first six scrolls.
                        ScorePoint sp6_9 = new ScorePoint("6.9",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit6_9, null, CheckPrs.CheckMode.Equal));
                        sp6_9.setDescription("第5张幻灯片中，应存在与第一个竖卷形格式大小相同的5个竖卷形");
                        sp6_9.setSolution("");
                        sp6_9.setTotalScore(0.3);
                        sp6_9.setWrongInfoTemplet("当前未存在与第一个竖卷形格式大小相同的5个竖卷形");
                        sp6_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_9.getResult());
                        totalScore += sp6_9.getUserScore();
                        foreach (string s in sp6_9.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.9异常!(" + ex.Message + ")");
                    }

                    //评分点6.10
                    GetPrs.GetPropertiesDelegate doit6_10 = (ref PresentationDocument doc) =>
                    {
                        Func<Shape, bool> verticalScrollPredict = delegate (Shape s)
                        {
                            return s.NonVisualShapeProperties.NonVisualDrawingProperties.Name.InnerText.Contains("卷形");
                        };
                        Func<Shape, bool> verticalScrollPredict_1 = delegate (Shape s)
                        {
                            if (s.ShapeProperties is null || s.ShapeProperties.Transform2D is null || s.ShapeProperties.Transform2D.Offset is null ||
                            s.ShapeProperties.Transform2D.Offset.X is null)
                            {
                                return false;
                            }
                            else return true;
                        };
                        JObject ja = new JObject();
                        Slide slide = Common.GetSlide(ref doc, 5);
                        if (slide is null) { return ja; }
                        IEnumerable<Shape> shapes = slide.Descendants<Shape>().Where(verticalScrollPredict).Where(verticalScrollPredict_1);
                        List<int> offx = new List<int>();
                        foreach (Shape s in shapes)
                        {
                            if (int.TryParse(s?.ShapeProperties?.Transform2D?.Offset?.X?.InnerText.ToString(), out int x))
                            {//确保转换成功
                                offx.Add(x);
                            }
                        }
                        offx.Sort();
                        // Extractor shared by 6.10 to 6.15, with one key per parsed offset,
                        // numbered from the left. Scrolls at 900000, 100000 and 500000 give 1_text
                        // for the one at 100000, 2_text for 500000 and 3_text for 900000.
                        for (int i = 1; i <= offx.Count; ++i)
                        {
                            // Finds the shape for the i-th smallest offset by text comparison, as
                            // in 6.4. Equal offsets map to the same first shape.
                            Shape s1 = shapes.Where(s => s.ShapeProperties?.Transform2D?.Offset?.X?.InnerText.ToString() == offx.ElementAt(i - 1).ToString()).FirstOrDefault();
                            // Shape text is cleaned by removing spaces, the full-width semicolon
                            // and the full-width full stop, so that punctuation does not change
                            // the comparison.
                            ja.Add(i.ToString() + "_text", s1.InnerText.Replace(" ", "").Replace("；", "").Replace("。", ""));
                        }
                        return ja;
                    };
                    try
                    {
                        // 6.10 selects only 1_text, the leftmost scroll's text. A document with no
                        // scrolls yields no 1_text key.
                        ScorePoint sp6_10 = new ScorePoint("6.10",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit6_10, new List<string>() { "1_text" }, CheckPrs.CheckMode.Equal));
                        sp6_10.setDescription("第5张幻灯片中，第1个竖卷形中文本应为：做汤最好选用嫩豆腐");
                        sp6_10.setSolution("");
                        sp6_10.setTotalScore(0.2);
                        sp6_10.setWrongInfoTemplet("当前第1个竖卷形文本设置错误");
                        sp6_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_10.getResult());
                        totalScore += sp6_10.getUserScore();
                        foreach (string s in sp6_10.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.10异常!(" + ex.Message + ")");
                    }

                    //评分点6.11
                    try
                    {
                        // Same extractor; the second scroll from the left, through key 2_text.
                        ScorePoint sp6_11 = new ScorePoint("6.11",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit6_10, new List<string>() { "2_text" }, CheckPrs.CheckMode.Equal));
                        sp6_11.setDescription("第5张幻灯片中，第2个竖卷形中文本应为：海带一定要清洗干净");
                        sp6_11.setSolution("");
                        sp6_11.setTotalScore(0.2);
                        sp6_11.setWrongInfoTemplet("当前第2个竖卷形文本设置错误");
                        sp6_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_11.getResult());
                        totalScore += sp6_11.getUserScore();
                        foreach (string s in sp6_11.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.11异常!(" + ex.Message + ")");
                    }

                    //评分点6.12
                    try
                    {
                        // Third scroll from the left, through 3_text. The extractor runs again for
                        // this point.
                        ScorePoint sp6_12 = new ScorePoint("6.12",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit6_10, new List<string>() { "3_text" }, CheckPrs.CheckMode.Equal));
                        sp6_12.setDescription("第5张幻灯片中，第3个竖卷形中文本应为：浓缩鸡汁可以用熬制的高汤替换");
                        sp6_12.setSolution("");
                        sp6_12.setTotalScore(0.2);
                        sp6_12.setWrongInfoTemplet("当前第3个竖卷形文本设置错误");
                        sp6_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_12.getResult());
                        totalScore += sp6_12.getUserScore();
                        foreach (string s in sp6_12.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.12异常!(" + ex.Message + ")");
                    }

                    //评分点6.13
                    try
                    {
                        // 4_text: the shape at the fourth offset in ascending order.
                        ScorePoint sp6_13 = new ScorePoint("6.13",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit6_10, new List<string>() { "4_text" }, CheckPrs.CheckMode.Equal));
                        sp6_13.setDescription("第5张幻灯片中，第4个竖卷形中文本应为：吃海带后不要马上喝茶");
                        sp6_13.setSolution("");
                        sp6_13.setTotalScore(0.2);
                        sp6_13.setWrongInfoTemplet("当前第4个竖卷形文本设置错误");
                        sp6_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_13.getResult());
                        totalScore += sp6_13.getUserScore();
                        foreach (string s in sp6_13.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.13异常!(" + ex.Message + ")");
                    }

                    //评分点6.14
                    try
                    {
                        // 5_text: the fifth scroll from the left.
                        ScorePoint sp6_14 = new ScorePoint("6.14",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit6_10, new List<string>() { "5_text" }, CheckPrs.CheckMode.Equal));
                        sp6_14.setDescription("第5张幻灯片中，第5个竖卷形中文本应为：甲亢患者不宜食海带");
                        sp6_14.setSolution("");
                        sp6_14.setTotalScore(0.2);
                        sp6_14.setWrongInfoTemplet("当前第5个竖卷形文本设置错误");
                        sp6_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_14.getResult());
                        totalScore += sp6_14.getUserScore();
                        foreach (string s in sp6_14.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.14异常!(" + ex.Message + ")");
                    }

                    //评分点6.15
                    try
                    {
                        // 6_text exists only when at least six scroll shapes have parsed offsets.
                        // With five, the key is absent for that document.
                        ScorePoint sp6_15 = new ScorePoint("6.15",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit6_10, new List<string>() { "6_text" }, CheckPrs.CheckMode.Equal));
                        sp6_15.setDescription("第5张幻灯片中，第6个竖卷形中文本应为：孕妇和乳母不宜多吃海带");
                        sp6_15.setSolution("");
                        sp6_15.setTotalScore(0.2);
                        sp6_15.setWrongInfoTemplet("当前第6个竖卷形文本设置错误");
                        sp6_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_15.getResult());
                        totalScore += sp6_15.getUserScore();
                        foreach (string s in sp6_15.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.15异常!(" + ex.Message + ")");
                    }

                    //评分点6.16
                    GetPrs.GetPropertiesDelegate doit6_16 = (ref PresentationDocument doc) =>
                    {
                        Func<Shape, bool> verticalScrollPredict = delegate (Shape s)
                        {
                            return s.NonVisualShapeProperties.NonVisualDrawingProperties.Name.InnerText.Contains("卷形");
                        };
                        Func<Shape, bool> verticalScrollPredict_1 = delegate (Shape s)
                        {
                            if (s.ShapeProperties is null || s.ShapeProperties.Transform2D is null || s.ShapeProperties.Transform2D.Offset is null ||
                            s.ShapeProperties.Transform2D.Offset.X is null)
                            {
                                return false;
                            }
                            else return true;
                        };
                        JObject ja = new JObject();
                        Slide slide = Common.GetSlide(ref doc, 5);
                        if (slide is null) { return ja; }
                        IEnumerable<Shape> shapes = slide.Descendants<Shape>().Where(verticalScrollPredict).Where(verticalScrollPredict_1);
                        List<int> offx = new List<int>();
                        foreach (Shape s in shapes)
                        {
                            if (int.TryParse(s?.ShapeProperties?.Transform2D?.Offset?.X?.InnerText.ToString(), out int x))
                            {//确保转换成功
                                offx.Add(x);
                            }
                        }
                        offx.Sort();
                        if (offx.Count < 1)
                        {
                            return ja;
                        }
                        // The chosen shape's drawing id, as a string, links the shape to its
                        // animation in the slide timing. Here it is the id of the leftmost scroll.
                        string shapeId = shapes.Where(s => s.ShapeProperties?.Transform2D?.Offset?.X?.InnerText.ToString() == offx.ElementAt(0).ToString()).FirstOrDefault().NonVisualShapeProperties.NonVisualDrawingProperties.Id.ToString();
                        // The timing of slide 5 is fetched separately and passed with the id to
                        // the animation lookup, along with the fixed 1, {1} and true arguments.
                        DocumentFormat.OpenXml.Presentation.Timing timing = Common.GetTiming(ref doc, 5);
                        // The lookup runs only for a non-empty id; otherwise ja stays the empty
                        // object created above.
                        if (shapeId.Length > 0) ja = Common.GetAnimationAttributesR(timing, 1, new List<int>() { 1 }, shapeId, true);
                        JObject jaR = new JObject();
                        // For the first scroll only preset id and class are kept, each set to
                        // false when absent, so 6.16 always compares exactly these two keys.
                        List<string> animationAttributeNames = new List<string>() { "1_cTn_presetID", "1_cTn_presetClass" };
                        foreach (string an in animationAttributeNames)
                        {
                            if (ja[an] != null) jaR.Add(an, ja[an]);
                            else jaR.Add(an, false);
                        }

                        return jaR;
                    };
                    try
                    {
                        // In PresentationML an entrance effect has presetClass entr. The preset id
                        // is compared with the answer file's value.
                        ScorePoint sp6_16 = new ScorePoint("6.16",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit6_16, new List<string>() { "1_cTn_presetID", "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal));
                        sp6_16.setDescription("第5张幻灯片中，第1个竖卷形的动画应为“进入/翻转式由远及近”");
                        sp6_16.setSolution("");
                        sp6_16.setTotalScore(0.2);
                        sp6_16.setWrongInfoTemplet("当前第1个竖卷形动画未设置“进入/翻转式由远及近”");
                        sp6_16.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_16.getResult());
                        totalScore += sp6_16.getUserScore();
                        foreach (string s in sp6_16.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.16异常!(" + ex.Message + ")");
                    }

                    //评分点6.17
                    GetPrs.GetPropertiesDelegate doit6_17 = (ref PresentationDocument doc) =>
                    {
                        Func<Shape, bool> verticalScrollPredict = delegate (Shape s)
                        {
                            return s.NonVisualShapeProperties.NonVisualDrawingProperties.Name.InnerText.Contains("卷形");
                        };
                        Func<Shape, bool> verticalScrollPredict_1 = delegate (Shape s)
                        {
                            if (s.ShapeProperties is null || s.ShapeProperties.Transform2D is null || s.ShapeProperties.Transform2D.Offset is null ||
                            s.ShapeProperties.Transform2D.Offset.X is null)
                            {
                                return false;
                            }
                            else return true;
                        };
                        JObject ja = new JObject();
                        Slide slide = Common.GetSlide(ref doc, 5);
                        if (slide is null) { return ja; }
                        IEnumerable<Shape> shapes = slide.Descendants<Shape>().Where(verticalScrollPredict).Where(verticalScrollPredict_1);
                        List<int> offx = new List<int>();
                        foreach (Shape s in shapes)
                        {
                            if (int.TryParse(s?.ShapeProperties?.Transform2D?.Offset?.X?.InnerText.ToString(), out int x))
                            {//确保转换成功
                                offx.Add(x);
                            }
                        }
                        offx.Sort();
                        // Extractor for 6.17 to 6.19. It needs at least two parsed offsets and
                        // takes the second smallest, at index 1 after sorting.
                        if (offx.Count < 2)
                        {
                            return ja;
                        }
                        // The second scroll from the left gives the id; the rest matches the 6.16
                        // extractor.
                        string shapeId = shapes.Where(s => s.ShapeProperties?.Transform2D?.Offset?.X?.InnerText.ToString() == offx.ElementAt(1).ToString()).FirstOrDefault().NonVisualShapeProperties.NonVisualDrawingProperties.Id.ToString();
                        DocumentFormat.OpenXml.Presentation.Timing timing = Common.GetTiming(ref doc, 5);
                        if (shapeId.Length > 0) ja = Common.GetAnimationAttributesR(timing, 1, new List<int>() { 1 }, shapeId, true);
                        JObject jaR = new JObject();
                        // Four keys are kept: preset id and class, the node type that holds the
                        // start trigger, and the duration of the first animation behaviour.
                        List<string> animationAttributeNames = new List<string>() { "1_cTn_presetID", "1_cTn_presetClass", "1_cTn_nodeType", "1_anim0_cBhvr_cTn_dur" };
                        foreach (string an in animationAttributeNames)
                        {
                            if (ja[an] != null) jaR.Add(an, ja[an]);
                            else jaR.Add(an, false);
                        }

                        return jaR;
                    };
                    try
                    {
                        // 6.17 selects preset id and class only; the same extractor serves 6.18
                        // and 6.19.
                        ScorePoint sp6_17 = new ScorePoint("6.17",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit6_17, new List<string>() { "1_cTn_presetID", "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal));
                        sp6_17.setDescription("第5张幻灯片中，第2个竖卷形的动画应为“进入/翻转式由远及近”");
                        sp6_17.setSolution("");
                        sp6_17.setTotalScore(0.2);
                        sp6_17.setWrongInfoTemplet("当前第2个竖卷形动画未设置“进入/翻转式由远及近”");
                        sp6_17.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_17.getResult());
                        totalScore += sp6_17.getUserScore();
                        foreach (string s in sp6_17.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.17异常!(" + ex.Message + ")");
                    }

                    //评分点6.18
                    try
                    {
                        // nodeType holds when the effect starts. In PresentationML, a start after
                        // the previous animation is afterEffect.
                        ScorePoint sp6_18 = new ScorePoint("6.18",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit6_17, new List<string>() { "1_cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        sp6_18.setDescription("第5张幻灯片中，第2个竖卷形的动画应为“上一动画之后”");
                        sp6_18.setSolution("");
                        sp6_18.setTotalScore(0.2);
                        sp6_18.setWrongInfoTemplet("当前第2个竖卷形动画未设置“上一动画之后”");
                        sp6_18.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_18.getResult());
                        totalScore += sp6_18.getUserScore();
                        foreach (string s in sp6_18.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.18异常!(" + ex.Message + ")");
                    }

                    //评分点6.19 持续时间
                    try
                    {
                        // Duration is the dur of the first behaviour's time node, in milliseconds,
                        // so 2 seconds is 2000.
                        ScorePoint sp6_19 = new ScorePoint("6.19",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit6_17, new List<string>() { "1_anim0_cBhvr_cTn_dur" }, CheckPrs.CheckMode.Equal));
                        sp6_19.setDescription("第5张幻灯片中，第2个竖卷形的动画“持续时间”应为“2秒”");
                        sp6_19.setSolution("");
                        sp6_19.setTotalScore(0.1);
                        sp6_19.setWrongInfoTemplet("当前第2个竖卷形动画“持续时间”未设置为“2秒”");
                        sp6_19.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_19.getResult());
                        totalScore += sp6_19.getUserScore();
                        foreach (string s in sp6_19.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.19异常!(" + ex.Message + ")");
                    }

                    //评分点6.20
                    GetPrs.GetPropertiesDelegate doit6_20 = (ref PresentationDocument doc) =>
                    {
                        Func<Shape, bool> verticalScrollPredict = delegate (Shape s)
                        {
                            return s.NonVisualShapeProperties.NonVisualDrawingProperties.Name.InnerText.Contains("卷形");
                        };
                        Func<Shape, bool> verticalScrollPredict_1 = delegate (Shape s)
                        {
                            if (s.ShapeProperties is null || s.ShapeProperties.Transform2D is null || s.ShapeProperties.Transform2D.Offset is null ||
                            s.ShapeProperties.Transform2D.Offset.X is null)
                            {
                                return false;
                            }
                            else return true;
                        };
                        JObject ja = new JObject();
                        Slide slide = Common.GetSlide(ref doc, 5);
                        if (slide is null) { return ja; }
                        IEnumerable<Shape> shapes = slide.Descendants<Shape>().Where(verticalScrollPredict).Where(verticalScrollPredict_1);
                        List<int> offx = new List<int>();
                        foreach (Shape s in shapes)
                        {
                            if (int.TryParse(s?.ShapeProperties?.Transform2D?.Offset?.X?.InnerText.ToString(), out int x))
                            {//确保转换成功
                                offx.Add(x);
                            }
                        }
                        offx.Sort();
                        // Third scroll: at least three offsets are needed, and index 2 of the
                        // sorted list is used.
                        if (offx.Count < 3)
                        {
                            return ja;
                        }
                        // The count check above ensures an offset exists at index 2 before the id
                        // is read from the matched shape.
                        string shapeId = shapes.Where(s => s.ShapeProperties?.Transform2D?.Offset?.X?.InnerText.ToString() == offx.ElementAt(2).ToString()).FirstOrDefault().NonVisualShapeProperties.NonVisualDrawingProperties.Id.ToString();
                        DocumentFormat.OpenXml.Presentation.Timing timing = Common.GetTiming(ref doc, 5);
                        if (shapeId.Length > 0) ja = Common.GetAnimationAttributesR(timing, 1, new List<int>() { 1 }, shapeId, true);
                        JObject jaR = new JObject();
                        List<string> animationAttributeNames = new List<string>() { "1_cTn_presetID", "1_cTn_presetClass", "1_cTn_nodeType", "1_anim0_cBhvr_cTn_dur" };
                        foreach (string an in animationAttributeNames)
                        {
                            if (ja[an] != null) jaR.Add(an, ja[an]);
                            else jaR.Add(an, false);
                        }

                        return jaR;
                    };
                    try
                    {
                        // 6.20 to 6.22 repeat the 6.17 to 6.19 split for the third scroll: effect
                        // type, then trigger, then duration.
                        ScorePoint sp6_20 = new ScorePoint("6.20",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit6_20, new List<string>() { "1_cTn_presetID", "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal));
                        sp6_20.setDescription("第5张幻灯片中，第3个竖卷形的动画应为“进入/翻转式由远及近”");
                        sp6_20.setSolution("");
                        sp6_20.setTotalScore(0.2);
                        sp6_20.setWrongInfoTemplet("当前第3个竖卷形动画未设置“进入/翻转式由远及近”");
                        sp6_20.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_20.getResult());
                        totalScore += sp6_20.getUserScore();
                        foreach (string s in sp6_20.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.20异常!(" + ex.Message + ")");
                    }

                    //评分点6.21
                    try
                    {
                        // Trigger check for the third scroll through 1_cTn_nodeType; the extractor
                        // keys stay numbered 1 because each lookup returns one animation.
                        ScorePoint sp6_21 = new ScorePoint("6.21",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit6_20, new List<string>() { "1_cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        sp6_21.setDescription("第5张幻灯片中，第3个竖卷形的动画应为“上一动画之后”");
                        sp6_21.setSolution("");
                        sp6_21.setTotalScore(0.2);
                        sp6_21.setWrongInfoTemplet("当前第3个竖卷形动画未设置“上一动画之后”");
                        sp6_21.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_21.getResult());
                        totalScore += sp6_21.getUserScore();
                        foreach (string s in sp6_21.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.21异常!(" + ex.Message + ")");
                    }

                    //评分点6.22
                    try
                    {
                        // Duration check for the third scroll, weight 0.1 like the other duration
                        // points.
                        ScorePoint sp6_22 = new ScorePoint("6.22",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit6_20, new List<string>() { "1_anim0_cBhvr_cTn_dur" }, CheckPrs.CheckMode.Equal));
                        sp6_22.setDescription("第5张幻灯片中，第3个竖卷形的动画“持续时间”应为“2秒”");
                        sp6_22.setSolution("");
                        sp6_22.setTotalScore(0.1);
                        sp6_22.setWrongInfoTemplet("当前第3个竖卷形动画“持续时间”未设置为“2秒”");
                        sp6_22.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_22.getResult());
                        totalScore += sp6_22.getUserScore();
                        foreach (string s in sp6_22.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.22异常!(" + ex.Message + ")");
                    }

                    //评分点6.23
                    GetPrs.GetPropertiesDelegate doit6_23 = (ref PresentationDocument doc) =>
                    {
                        Func<Shape, bool> verticalScrollPredict = delegate (Shape s)
                        {
                            return s.NonVisualShapeProperties.NonVisualDrawingProperties.Name.InnerText.Contains("卷形");
                        };
                        Func<Shape, bool> verticalScrollPredict_1 = delegate (Shape s)
                        {
                            if (s.ShapeProperties is null || s.ShapeProperties.Transform2D is null || s.ShapeProperties.Transform2D.Offset is null ||
                            s.ShapeProperties.Transform2D.Offset.X is null)
                            {
                                return false;
                            }
                            else return true;
                        };
                        JObject ja = new JObject();
                        Slide slide = Common.GetSlide(ref doc, 5);
                        if (slide is null) { return ja; }
                        IEnumerable<Shape> shapes = slide.Descendants<Shape>().Where(verticalScrollPredict).Where(verticalScrollPredict_1);
                        List<int> offx = new List<int>();
                        foreach (Shape s in shapes)
                        {
                            if (int.TryParse(s?.ShapeProperties?.Transform2D?.Offset?.X?.InnerText.ToString(), out int x))
                            {//确保转换成功
                                offx.Add(x);
                            }
                        }
                        offx.Sort();
                        // Fourth scroll: at least four offsets, index 3.
                        if (offx.Count < 4)
                        {
                            return ja;
                        }
                        string shapeId = shapes.Where(s => s.ShapeProperties?.Transform2D?.Offset?.X?.InnerText.ToString() == offx.ElementAt(3).ToString()).FirstOrDefault().NonVisualShapeProperties.NonVisualDrawingProperties.Id.ToString();
                        DocumentFormat.OpenXml.Presentation.Timing timing = Common.GetTiming(ref doc, 5);
                        if (shapeId.Length > 0) ja = Common.GetAnimationAttributesR(timing, 1, new List<int>() { 1 }, shapeId, true);
                        JObject jaR = new JObject();
                        List<string> animationAttributeNames = new List<string>() { "1_cTn_presetID", "1_cTn_presetClass", "1_cTn_nodeType", "1_anim0_cBhvr_cTn_dur" };
                        foreach (string an in animationAttributeNames)
                        {
                            if (ja[an] != null) jaR.Add(an, ja[an]);
                            else jaR.Add(an, false);
                        }

                        return jaR;
                    };
                    try
                    {
                        // 6.23 to 6.25 cover the fourth scroll, and each point runs doit6_23
                        // again.
                        ScorePoint sp6_23 = new ScorePoint("6.23",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit6_23, new List<string>() { "1_cTn_presetID", "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal));
                        sp6_23.setDescription("第5张幻灯片中，第4个竖卷形的动画应为“进入/翻转式由远及近”");
                        sp6_23.setSolution("");
                        sp6_23.setTotalScore(0.2);
                        sp6_23.setWrongInfoTemplet("当前第4个竖卷形动画未设置“进入/翻转式由远及近”");
                        sp6_23.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_23.getResult());
                        totalScore += sp6_23.getUserScore();
                        foreach (string s in sp6_23.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.23异常!(" + ex.Message + ")");
                    }

                    //评分点6.24
                    try
                    {
                        // Trigger check for the fourth scroll.
                        ScorePoint sp6_24 = new ScorePoint("6.24",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit6_23, new List<string>() { "1_cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        sp6_24.setDescription("第5张幻灯片中，第4个竖卷形的动画应为“上一动画之后”");
                        sp6_24.setSolution("");
                        sp6_24.setTotalScore(0.2);
                        sp6_24.setWrongInfoTemplet("当前第4个竖卷形动画未设置“上一动画之后”");
                        sp6_24.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_24.getResult());
                        totalScore += sp6_24.getUserScore();
                        foreach (string s in sp6_24.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.24异常!(" + ex.Message + ")");
                    }

                    //评分点6.25
                    try
                    {
                        // Duration check for the fourth scroll; 2 seconds is dur 2000.
                        ScorePoint sp6_25 = new ScorePoint("6.25",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit6_23, new List<string>() { "1_anim0_cBhvr_cTn_dur" }, CheckPrs.CheckMode.Equal));
                        sp6_25.setDescription("第5张幻灯片中，第4个竖卷形的动画“持续时间”应为“2秒”");
                        sp6_25.setSolution("");
                        sp6_25.setTotalScore(0.1);
                        sp6_25.setWrongInfoTemplet("当前第4个竖卷形动画“持续时间”未设置为“2秒”");
                        sp6_25.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_25.getResult());
                        totalScore += sp6_25.getUserScore();
                        foreach (string s in sp6_25.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.25异常!(" + ex.Message + ")");
                    }

                    //评分点6.26
                    GetPrs.GetPropertiesDelegate doit6_26 = (ref PresentationDocument doc) =>
                    {
                        Func<Shape, bool> verticalScrollPredict = delegate (Shape s)
                        {
                            return s.NonVisualShapeProperties.NonVisualDrawingProperties.Name.InnerText.Contains("卷形");
                        };
                        Func<Shape, bool> verticalScrollPredict_1 = delegate (Shape s)
                        {
                            if (s.ShapeProperties is null || s.ShapeProperties.Transform2D is null || s.ShapeProperties.Transform2D.Offset is null ||
                            s.ShapeProperties.Transform2D.Offset.X is null)
                            {
                                return false;
                            }
                            else return true;
                        };
                        JObject ja = new JObject();
                        Slide slide = Common.GetSlide(ref doc, 5);
                        if (slide is null) { return ja; }
                        IEnumerable<Shape> shapes = slide.Descendants<Shape>().Where(verticalScrollPredict).Where(verticalScrollPredict_1);
                        List<int> offx = new List<int>();
                        foreach (Shape s in shapes)
                        {
                            if (int.TryParse(s?.ShapeProperties?.Transform2D?.Offset?.X?.InnerText.ToString(), out int x))
                            {//确保转换成功
                                offx.Add(x);
                            }
                        }
                        offx.Sort();
                        // Fifth scroll: at least five offsets, index 4.
                        if (offx.Count < 5)
                        {
                            return ja;
                        }
                        string shapeId = shapes.Where(s => s.ShapeProperties?.Transform2D?.Offset?.X?.InnerText.ToString() == offx.ElementAt(4).ToString()).FirstOrDefault().NonVisualShapeProperties.NonVisualDrawingProperties.Id.ToString();
                        DocumentFormat.OpenXml.Presentation.Timing timing = Common.GetTiming(ref doc, 5);
                        if (shapeId.Length > 0) ja = Common.GetAnimationAttributesR(timing, 1, new List<int>() { 1 }, shapeId, true);
                        JObject jaR = new JObject();
                        List<string> animationAttributeNames = new List<string>() { "1_cTn_presetID", "1_cTn_presetClass", "1_cTn_nodeType", "1_anim0_cBhvr_cTn_dur" };
                        foreach (string an in animationAttributeNames)
                        {
                            if (ja[an] != null) jaR.Add(an, ja[an]);
                            else jaR.Add(an, false);
                        }

                        return jaR;
                    };
                    try
                    {
                        // 6.26 to 6.28 cover the fifth scroll with the same three-way split.
                        ScorePoint sp6_26 = new ScorePoint("6.26",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit6_26, new List<string>() { "1_cTn_presetID", "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal));
                        sp6_26.setDescription("第5张幻灯片中，第5个竖卷形的动画应为“进入/翻转式由远及近”");
                        sp6_26.setSolution("");
                        sp6_26.setTotalScore(0.2);
                        sp6_26.setWrongInfoTemplet("当前第5个竖卷形动画未设置“进入/翻转式由远及近”");
                        sp6_26.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_26.getResult());
                        totalScore += sp6_26.getUserScore();
                        foreach (string s in sp6_26.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.26异常!(" + ex.Message + ")");
                    }

                    //评分点6.27
                    try
                    {
                        // Trigger check for the fifth scroll.
                        ScorePoint sp6_27 = new ScorePoint("6.27",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit6_26, new List<string>() { "1_cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        sp6_27.setDescription("第5张幻灯片中，第5个竖卷形的动画应为“上一动画之后”");
                        sp6_27.setSolution("");
                        sp6_27.setTotalScore(0.2);
                        sp6_27.setWrongInfoTemplet("当前第5个竖卷形动画未设置“上一动画之后”");
                        sp6_27.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_27.getResult());
                        totalScore += sp6_27.getUserScore();
                        foreach (string s in sp6_27.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.27异常!(" + ex.Message + ")");
                    }

                    //评分点6.28
                    try
                    {
                        // Duration check for the fifth scroll.
                        ScorePoint sp6_28 = new ScorePoint("6.28",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit6_26, new List<string>() { "1_anim0_cBhvr_cTn_dur" }, CheckPrs.CheckMode.Equal));
                        sp6_28.setDescription("第5张幻灯片中，第5个竖卷形的动画“持续时间”应为“2秒”");
                        sp6_28.setSolution("");
                        sp6_28.setTotalScore(0.1);
                        sp6_28.setWrongInfoTemplet("当前第5个竖卷形动画“持续时间”未设置为“2秒”");
                        sp6_28.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_28.getResult());
                        totalScore += sp6_28.getUserScore();
                        foreach (string s in sp6_28.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.28异常!(" + ex.Message + ")");
                    }

                    //评分点6.29
                    GetPrs.GetPropertiesDelegate doit6_29 = (ref PresentationDocument doc) =>
                    {
                        Func<Shape, bool> verticalScrollPredict = delegate (Shape s)
                        {
                            return s.NonVisualShapeProperties.NonVisualDrawingProperties.Name.InnerText.Contains("卷形");
                        };
                        Func<Shape, bool> verticalScrollPredict_1 = delegate (Shape s)
                        {
                            if (s.ShapeProperties is null || s.ShapeProperties.Transform2D is null || s.ShapeProperties.Transform2D.Offset is null ||
                            s.ShapeProperties.Transform2D.Offset.X is null)
                            {
                                return false;
                            }
                            else return true;
                        };
                        JObject ja = new JObject();
                        Slide slide = Common.GetSlide(ref doc, 5);
                        if (slide is null) { return ja; }
                        IEnumerable<Shape> shapes = slide.Descendants<Shape>().Where(verticalScrollPredict).Where(verticalScrollPredict_1);
                        List<int> offx = new List<int>();
                        foreach (Shape s in shapes)
                        {
                            if (int.TryParse(s?.ShapeProperties?.Transform2D?.Offset?.X?.InnerText.ToString(), out int x))
                            {//确保转换成功
                                offx.Add(x);
                            }
                        }
                        offx.Sort();
                        // Sixth scroll: at least six offsets, index 5, which is the rightmost when
                        // exactly six are present.
                        if (offx.Count < 6)
                        {
                            return ja;
                        }
                        string shapeId = shapes.Where(s => s.ShapeProperties?.Transform2D?.Offset?.X?.InnerText.ToString() == offx.ElementAt(5).ToString()).FirstOrDefault().NonVisualShapeProperties.NonVisualDrawingProperties.Id.ToString();
                        DocumentFormat.OpenXml.Presentation.Timing timing = Common.GetTiming(ref doc, 5);
                        if (shapeId.Length > 0) ja = Common.GetAnimationAttributesR(timing, 1, new List<int>() { 1 }, shapeId, true);
                        JObject jaR = new JObject();
                        List<string> animationAttributeNames = new List<string>() { "1_cTn_presetID", "1_cTn_presetClass", "1_cTn_nodeType", "1_anim0_cBhvr_cTn_dur" };
                        foreach (string an in animationAttributeNames)
                        {
                            if (ja[an] != null) jaR.Add(an, ja[an]);
                            else jaR.Add(an, false);
                        }

                        return jaR;
                    };
                    try
                    {
                        // 6.29 to 6.31 cover the sixth scroll.
                        ScorePoint sp6_29 = new ScorePoint("6.29",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit6_29, new List<string>() { "1_cTn_presetID", "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal));
                        sp6_29.setDescription("第5张幻灯片中，第6个竖卷形的动画应为“进入/翻转式由远及近”");
                        sp6_29.setSolution("");
                        sp6_29.setTotalScore(0.2);
                        sp6_29.setWrongInfoTemplet("当前第6个竖卷形动画未设置“进入/翻转式由远及近”");
                        sp6_29.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_29.getResult());
                        totalScore += sp6_29.getUserScore();
                        foreach (string s in sp6_29.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.29异常!(" + ex.Message + ")");
                    }

                    //评分点6.30
                    try
                    {
                        // Trigger check for the sixth scroll.
                        ScorePoint sp6_30 = new ScorePoint("6.30",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit6_29, new List<string>() { "1_cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        sp6_30.setDescription("第5张幻灯片中，第6个竖卷形的动画应为“上一动画之后”");
                        sp6_30.setSolution("");
                        sp6_30.setTotalScore(0.2);
                        sp6_30.setWrongInfoTemplet("当前第6个竖卷形动画未设置“上一动画之后”");
                        sp6_30.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_30.getResult());
                        totalScore += sp6_30.getUserScore();
                        foreach (string s in sp6_30.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.30异常!(" + ex.Message + ")");
                    }

                    //评分点6.31
                    try
                    {
                        // Duration check for the sixth scroll, the last of the six 0.1 duration
                        // points.
                        ScorePoint sp6_31 = new ScorePoint("6.31",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doit6_29, new List<string>() { "1_anim0_cBhvr_cTn_dur" }, CheckPrs.CheckMode.Equal));
                        sp6_31.setDescription("第5张幻灯片中，第6个竖卷形的动画“持续时间”应为“2秒”");
                        sp6_31.setSolution("");
                        sp6_31.setTotalScore(0.1);
                        sp6_31.setWrongInfoTemplet("当前第6个竖卷形动画“持续时间”未设置为“2秒”");
                        sp6_31.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_31.getResult());
                        totalScore += sp6_31.getUserScore();
                        foreach (string s in sp6_31.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.31异常!(" + ex.Message + ")");
                    }

                    //评分点6.32
                    try
                    {
                        // Reads the footer placeholder of slide 5 by type ftr and compares it
                        // under 5_sp.
                        ScorePoint sp6_32 = new ScorePoint("6.32",
                        CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 5 }, "", "ftr", new List<string>() { "页脚" }, 1, new List<string>() { "5_sp" }, CheckPrs.CheckMode.Equal));
                        sp6_32.setDescription("第5张幻灯片中，页脚内容应为“5”");
                        sp6_32.setSolution("");
                        sp6_32.setTotalScore(0.2);
                        sp6_32.setWrongInfoTemplet("当前第5张幻灯片的页脚内容未设置正确");
                        sp6_32.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_32.getResult());
                        totalScore += sp6_32.getUserScore();
                        foreach (string s in sp6_32.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.32异常!(" + ex.Message + ")");
                    }

                    //评分点7.1
                    try
                    {
                        // Compares the transition of slide 1 on key 1 alone; the transition keys
                        // are named by slide number.
                        ScorePoint sp7_1 = new ScorePoint("7.1",
                        CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 1 }, new List<string>() { "1" }, CheckPrs.CheckMode.Equal));
                        sp7_1.setDescription("第1张幻灯片中，切换方式应为“传送带”");
                        sp7_1.setSolution("");
                        sp7_1.setTotalScore(0.2);
                        sp7_1.setWrongInfoTemplet("当前第1张幻灯片的切换方式未设置为“传送带”");
                        sp7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_1.getResult());
                        totalScore += sp7_1.getUserScore();
                        foreach (string s in sp7_1.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + ex.Message + ")");
                    }

                    //评分点7.2
                    try
                    {
                        // Adds 1_dir to key 1, so the direction option is compared together with
                        // the transition itself.
                        ScorePoint sp7_2 = new ScorePoint("7.2",
                        CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 1 }, new List<string>() { "1", "1_dir" }, CheckPrs.CheckMode.Equal));
                        sp7_2.setDescription("第1张幻灯片中，切换效果选项应为“自左侧”");
                        sp7_2.setSolution("");
                        sp7_2.setTotalScore(0.1);
                        sp7_2.setWrongInfoTemplet("当前第1张幻灯片的切换效果未设置为“自左侧”");
                        sp7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_2.getResult());
                        totalScore += sp7_2.getUserScore();
                        foreach (string s in sp7_2.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + ex.Message + ")");
                    }

                    //评分点7.3
                    try
                    {
                        // Slide 3 transition type, through key 3.
                        ScorePoint sp7_3 = new ScorePoint("7.3",
                        CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 3 }, new List<string>() { "3" }, CheckPrs.CheckMode.Equal));
                        sp7_3.setDescription("第3张幻灯片中，切换方式应为“传送带”");
                        sp7_3.setSolution("");
                        sp7_3.setTotalScore(0.2);
                        sp7_3.setWrongInfoTemplet("当前第3张幻灯片的切换方式未设置为“传送带”");
                        sp7_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_3.getResult());
                        totalScore += sp7_3.getUserScore();
                        foreach (string s in sp7_3.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.3异常!(" + ex.Message + ")");
                    }

                    //评分点7.4
                    try
                    {
                        // Slide 3 type plus 3_dir, as in 7.2.
                        ScorePoint sp7_4 = new ScorePoint("7.4",
                        CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 3 }, new List<string>() { "3", "3_dir" }, CheckPrs.CheckMode.Equal));
                        sp7_4.setDescription("第3张幻灯片中，切换效果选项应为“自左侧”");
                        sp7_4.setSolution("");
                        sp7_4.setTotalScore(0.1);
                        sp7_4.setWrongInfoTemplet("当前第3张幻灯片的切换效果未设置为“自左侧”");
                        sp7_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_4.getResult());
                        totalScore += sp7_4.getUserScore();
                        foreach (string s in sp7_4.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.4异常!(" + ex.Message + ")");
                    }

                    //评分点7.5
                    try
                    {
                        // Slide 5 transition type, through key 5.
                        ScorePoint sp7_5 = new ScorePoint("7.5",
                        CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 5 }, new List<string>() { "5" }, CheckPrs.CheckMode.Equal));
                        sp7_5.setDescription("第5张幻灯片中，切换方式应为“传送带”");
                        sp7_5.setSolution("");
                        sp7_5.setTotalScore(0.2);
                        sp7_5.setWrongInfoTemplet("当前第5张幻灯片的切换方式未设置为“传送带”");
                        sp7_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_5.getResult());
                        totalScore += sp7_5.getUserScore();
                        foreach (string s in sp7_5.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.5异常!(" + ex.Message + ")");
                    }

                    //评分点7.6
                    try
                    {
                        // Slide 5 type plus 5_dir.
                        ScorePoint sp7_6 = new ScorePoint("7.6",
                        CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 5 }, new List<string>() { "5", "5_dir" }, CheckPrs.CheckMode.Equal));
                        sp7_6.setDescription("第5张幻灯片中，切换效果选项应为“自左侧”");
                        sp7_6.setSolution("");
                        sp7_6.setTotalScore(0.1);
                        sp7_6.setWrongInfoTemplet("当前第5张幻灯片的切换效果未设置为“自左侧”");
                        sp7_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_6.getResult());
                        totalScore += sp7_6.getUserScore();
                        foreach (string s in sp7_6.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.6异常!(" + ex.Message + ")");
                    }

                    //评分点7.7
                    try
                    {
                        // Slide 2 transition type, through key 2. Slides 2 and 4 are checked with
                        // their own pair of points.
                        ScorePoint sp7_7 = new ScorePoint("7.7",
                        CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 2 }, new List<string>() { "2" }, CheckPrs.CheckMode.Equal));
                        sp7_7.setDescription("第2张幻灯片中，切换方式应为“飞过”");
                        sp7_7.setSolution("");
                        sp7_7.setTotalScore(0.2);
                        sp7_7.setWrongInfoTemplet("当前第2张幻灯片的切换方式未设置为“飞过”");
                        sp7_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_7.getResult());
                        totalScore += sp7_7.getUserScore();
                        foreach (string s in sp7_7.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.7异常!(" + ex.Message + ")");
                    }

                    //评分点7.8
                    try
                    {
                        // Unlike 7.2, this key list leaves out the bare 2 key and pairs the
                        // transition duration with the direction.
                        ScorePoint sp7_8 = new ScorePoint("7.8",
                        CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 2 }, new List<string>() { "2_transition_dur", "2_dir" }, CheckPrs.CheckMode.Equal));
                        sp7_8.setDescription("第2张幻灯片中，切换效果选项应为“弹跳切出”");
                        sp7_8.setSolution("");
                        sp7_8.setTotalScore(0.1);
                        sp7_8.setWrongInfoTemplet("当前第2张幻灯片的切换效果未设置为“弹跳切出”");
                        sp7_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_8.getResult());
                        totalScore += sp7_8.getUserScore();
                        foreach (string s in sp7_8.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.8异常!(" + ex.Message + ")");
                    }

                    //评分点7.9
                    try
                    {
                        // Slide 4 transition type, through key 4.
                        ScorePoint sp7_9 = new ScorePoint("7.9",
                        CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 4 }, new List<string>() { "4" }, CheckPrs.CheckMode.Equal));
                        sp7_9.setDescription("第4张幻灯片中，切换方式应为“飞过”");
                        sp7_9.setSolution("");
                        sp7_9.setTotalScore(0.2);
                        sp7_9.setWrongInfoTemplet("当前第4张幻灯片的切换方式未设置为“飞过”");
                        sp7_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_9.getResult());
                        totalScore += sp7_9.getUserScore();
                        foreach (string s in sp7_9.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.9异常!(" + ex.Message + ")");
                    }

                    //评分点7.10
                    try
                    {
                        // Slide 4 duration plus direction, matching the 7.8 key list.
                        ScorePoint sp7_10 = new ScorePoint("7.10",
                        CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 4 }, new List<string>() { "4_transition_dur", "4_dir" }, CheckPrs.CheckMode.Equal));
                        sp7_10.setDescription("第4张幻灯片中，切换效果选项应为“弹跳切出”");
                        sp7_10.setSolution("");
                        sp7_10.setTotalScore(0.1);
                        sp7_10.setWrongInfoTemplet("当前第4张幻灯片的切换效果未设置为“弹跳切出”");
                        sp7_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_10.getResult());
                        totalScore += sp7_10.getUserScore();
                        foreach (string s in sp7_10.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.10异常!(" + ex.Message + ")");
                    }
                    // Reached only when the answer file opened. Closing and nulling it here leaves
                    // the field holding no open document after Check.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // Runs whether or not the answer file opened, because it sits in the outer branch.
                user_doc.Close();
                user_doc = null;
            }
            // data, OpenDocErrors and WrongInfo are added only when not empty, so a run where
            // nothing opened has no data key. Score, Count and Style are always present.
            if (result.HasValues) results.Add("data", result);
            if (openDocErrors.Any()) results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) results.Add("WrongInfo", wrongInfo);
            results.Add("Score", totalScore);
            // Count is the number of entries in data, at most 85 when every point from 1.1 to 7.10
            // completes.
            results.Add("Count", result.Count);
            // Style is always the fixed string Table.
            results.Add("Style", "Table");
            return results;
        }
    }
}
