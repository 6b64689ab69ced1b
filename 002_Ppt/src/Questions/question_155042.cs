/*
 * Grades a submitted presentation against an answer presentation and returns the outcome as one
 * JSON object. Check opens both files through Common.OpenDoc, then runs 29 independent scoring
 * blocks, each in its own try/catch so that a failing point does not stop the rest. Every block
 * builds a ScorePoint from a CheckPrs comparison of the two documents. Some blocks first define a
 * local delegate that pulls selected values into a JObject. Each block then adds its result to
 * data, its score to totalScore and its messages to wrongInfo. Those shared instance fields are
 * copied into results once both documents have been closed.
 */
using System;
using System.Collections.Generic;

using System.Linq;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Wordprocessing;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Drawing.Imaging;

namespace Ppt.Questions
{
    /// <summary>
    /// State lives in instance fields that Check fills and never resets, so each instance serves
    /// one Check call. A second call on the same object would keep the earlier entries, and
    /// results.Add("Score", ...) would throw because JObject.Add rejects a key that already exists.
    /// </summary>
    class question_155042
    {
        /// <summary>
        /// The response object. It gets keys only at the very end of Check, after all scoring has
        /// finished and both documents are closed.
        /// </summary>
        private JObject results = new JObject();

        //错误信息
        private JArray data = new JArray();
        /// <summary>
        /// Messages returned by Common.OpenDoc for either file, user file first. They are reported
        /// under "OpenDocErrors" only when there is at least one.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Holds every score point's wrong-info messages in block order, plus one labelled line for
        /// each block that threw. It is reported under "WrongInfo" only when non-empty.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over the blocks that got that far. It starts at the default
        /// 0 and is written as "Score" even when no block ran. The totals passed to setTotalScore
        /// across the 29 points add up to 15.0.
        /// </summary>
        private double totalScore;

        /// <summary>
        /// Returns a fixed status string. It reads no fields and does not depend on whether Check
        /// has run.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// The user file is opened first, and the answer file is tried only when that succeeds. If
        /// the user file cannot be opened, no point is scored and the result holds Score 0, Count 0
        /// and the open errors. Both files are looked up under the same file name, each in its own
        /// directory argument.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // 用户文件
            const string user_file = "yswg.pptx";
            // Passed by ref so that OpenDoc can assign it. If it is still null afterwards, the
            // file could not be opened and every scoring block is skipped.
            PresentationDocument user_doc = null;

            // 解答文件
            const string answer_file = "yswg.pptx";
            // Same ref convention as user_doc. A null value after opening skips scoring, but the
            // user document is still closed.
            PresentationDocument answer_doc = null;

            // 打开用户文件
            foreach (var errorMessage in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                // Each message from opening the user file is kept in the order OpenDoc returns it.
                openDocErrors.Add(errorMessage);
            }

            // 打开用户文件成功与否
            if (user_doc != null)
            {
                // 打开解答文件
                foreach (var errorMessage in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    // Answer-file messages follow the user-file messages in the same array, so the
                    // two sources stay separable only by their position and text.
                    openDocErrors.Add(errorMessage);
                }

                // 判断解答文件能否正确打开
                if (answer_doc != null)
                {

                    #region 1
                    // Every scoring block follows one shape. It builds a ScorePoint from a
                    // CheckPrs result, sets its texts, total and marking mode, then adds getResult
                    // to data, getUserScore to totalScore and getWrongInfo to wrongInfo. An
                    // exception at any step only adds a labelled message to wrongInfo. When the
                    // exception happens before data.Add, that point has no entry, so Count can be
                    // lower than 29 while later blocks still run.
                    try
                    {
                        // Theme check for the whole presentation: the two documents, an empty
                        // string and Equal mode are passed as given. The point is worth 0.5.
                        ScorePoint scorePoint = new ScorePoint("1.1", CheckPrs.CheckTheme(ref user_doc, ref answer_doc, "", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("整个演示文稿应用“切片”主题");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前未设置“切片”主题");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.1异常!" + "(" + e.Message + ")");
                    }

                    try
                    {
                        // Builds, for each of two marker texts, the transition found on a slide
                        // containing that text. The text decides which slide is read, so the check
                        // does not depend on a fixed slide position.
                        GetPrs.GetPropertiesDelegate gPrpDelegate = (ref PresentationDocument doc) => {
                            JObject ret = new JObject();
                            // index runs 1 to 4 inclusive because the condition is index < 5. The
                            // same value is passed in both slide arguments of the text lookup.
                            for (int index = 1; index < 5; index++)
                            {

                                // The lookup result is keyed by the searched text. Only the exact
                                // string "True" counts as a hit, so a missing key or any other
                                // value skips this slide for this text.
                                var hasText = GetPrs.GetHasTextInSlide(ref doc, index, index, "民航方面", false);
                                if (hasText["民航方面"] != null && hasText["民航方面"].ToString() == "True")
                                {
                                    // Transition properties are requested for this one slide and
                                    // read back under its number as a string key. For example,
                                    // index 3 reads sp["3"].
                                    var sp = GetPrs.GetTransitionProperties(ref doc, new List<int>() { index });
                                    if (sp[index.ToString()] != null)
                                    {
                                        // A later matching slide overwrites an earlier one. Each
                                        // text key therefore ends up holding the transition of the
                                        // highest-numbered slide among 1–4 that contains the text.
                                        // If no slide contains the text, the key is absent.
                                        ret["民航方面"] = sp[index.ToString()].ToString();
                                    }
                                }
                                // The second text is checked on its own for the same slide, so
                                // both keys may come from one slide or from different slides.
                                hasText = GetPrs.GetHasTextInSlide(ref doc, index, index, "地区的PM2.5浓度超过500微克", false);
                                if (hasText["地区的PM2.5浓度超过500微克"] != null && hasText["地区的PM2.5浓度超过500微克"].ToString() == "True")
                                {
                                    var sp = GetPrs.GetTransitionProperties(ref doc, new List<int>() { index });
                                    if (sp[index.ToString()] != null)
                                    {
                                        ret["地区的PM2.5浓度超过500微克"] = sp[index.ToString()].ToString();
                                    }
                                }

                            }
                            PresentationPart presentationPart = doc.PresentationPart;
                            DocumentFormat.OpenXml.Presentation.Presentation presentation = presentationPart.Presentation;
                            return ret;
                        };

                        // The delegate goes to CheckOpenXmlElementProperties together with both
                        // documents. The null argument and Equal mode are passed as given.
                        ScorePoint scorePoint = new ScorePoint("1.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, gPrpDelegate, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("每张幻灯片切换方式应为“门”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.6);
                        scorePoint.setWrongInfoTemplet("当前未将每张幻灯片切换方式设置为“门”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!" + "(" + e.Message + ")");
                    }

                    try
                    {
                        // Same slide search as point 1.2, but it also collects the transition
                        // direction for each marker text.
                        GetPrs.GetPropertiesDelegate gPrpDelegate = (ref PresentationDocument doc) => {
                            JObject ret = new JObject();
                            for (int index = 1; index < 5; index++)
                            {

                                var hasText = GetPrs.GetHasTextInSlide(ref doc, index, index, "民航方面", false);
                                if (hasText["民航方面"] != null && hasText["民航方面"].ToString() == "True")
                                {
                                    var sp = GetPrs.GetTransitionProperties(ref doc, new List<int>() { index });
                                    // Both the transition value and its "_dir" companion must be
                                    // present. If sp["2"] exists but sp["2_dir"] is absent, slide
                                    // 2 adds neither key, so a slide with a transition but no
                                    // direction does not count.
                                    if (sp[index.ToString()] != null && sp[index.ToString() + "_dir"] != null)
                                    {
                                        ret["民航方面"] = sp[index.ToString()].ToString();
                                        // The direction is stored under the text plus "dir", with
                                        // no underscore. This keeps it separate from the plain
                                        // transition key for the same text.
                                        ret["民航方面dir"] = sp[index.ToString() + "_dir"].ToString();
                                    }
                                }
                                hasText = GetPrs.GetHasTextInSlide(ref doc, index, index, "地区的PM2.5浓度超过500微克", false);
                                if (hasText["地区的PM2.5浓度超过500微克"] != null && hasText["地区的PM2.5浓度超过500微克"].ToString() == "True")
                                {
                                    var sp = GetPrs.GetTransitionProperties(ref doc, new List<int>() { index });
                                    if (sp[index.ToString()] != null && sp[index.ToString() + "_dir"] != null)
                                    {
                                        ret["地区的PM2.5浓度超过500微克"] = sp[index.ToString()].ToString();
                                        // Second marker text: same rule, both values or neither.
                                        ret["地区的PM2.5浓度超过500微克dir"] = sp[index.ToString() + "_dir"].ToString();
                                    }
                                }

                            }
                            return ret;
                        };
                        ScorePoint scorePoint = new ScorePoint("1.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, gPrpDelegate, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("每张幻灯片切换效果选项应为“水平”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.6);
                        scorePoint.setWrongInfoTemplet("当前未将每张幻灯片切换效果设置为“水平”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Collects the edited messages so they can replace the point's own
                        // wrong-info list below.
                        var temp = new JArray();
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string item in scorePoint.getWrongInfo())
                        {
                            // Every "_dir" substring is removed from each message before it is
                            // recorded. wrongInfo and temp receive the same edited string.
                            string res = item.Replace("_dir", "");
                            temp.Add(res);
                            wrongInfo.Add(res);
                        }
                        // Replaces the ScorePoint's wrong-info list with the edited copy. This
                        // runs after its result and score were already added to data and
                        // totalScore.
                        scorePoint.setWrongInfo(temp);
                        
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!" + "(" + e.Message + ")");
                    }

                    try
                    {
                        // Unlike most checks here, this call takes no slide or property list, only
                        // the two documents and the mode.
                        ScorePoint scorePoint = new ScorePoint("1.4", CheckPrs.CheckPlayMode(ref user_doc, ref answer_doc, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("放映方式应为“在展台浏览”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前演示文稿的放映类型未设置为“在展台浏览”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!" + "(" + e.Message + ")");
                    }
                    #endregion

                    #region 2
                    try
                    {
                        // Returns the marker-text lookup for slide argument -3, with a flag added
                        // that depends on the slide count.
                        GetPrs.GetPropertiesDelegate gPrpDelegate =
                        (ref PresentationDocument doc) =>
                        {
                            JObject ret = new JObject();
                            // The fresh JObject is replaced by the lookup result, so ret starts
                            // with whatever keys GetHasTextInSlide returns.
                            ret = GetPrs.GetHasTextInSlide(ref doc, -3, -3, "民航方面", false);
                            var presentation = doc.PresentationPart.Presentation;

                            // Count() enumerates the SlideId entries. With 3 or more slides
                            // "newadd" is added as true. With 2 or fewer the key is simply absent,
                            // not false.
                            if (presentation.SlideIdList != null && presentation.SlideIdList.Count() > 2)  //2+1
                            {
                                ret.Add("newadd", true);
                            }

                            return ret;
                        };
                        ScorePoint scorePoint = new ScorePoint("2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, gPrpDelegate, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("在第2张幻灯片前应插入一张新的幻灯片");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前未在第2张幻灯片前插入一张新幻灯片");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!" + "(" + e.Message + ")");
                    }

                    try
                    {
                        GetPrs.GetPropertiesDelegate gPrpDelegate = (ref PresentationDocument doc) =>
                        {
                            JObject ret = new JObject();
                            // Slides 2 and 3 are both read, and either one holding the two-column
                            // layout name is accepted.
                            var layout = GetPrs.GetSlideLayout(ref doc, new List<int>() { 2, 3 }, false);
                            // Slide 2 is tested first. If its layout has any other name but slide
                            // 3 has "两栏内容", "layout" is still true. If neither matches, no key is
                            // written.
                            if (layout["2"] != null && layout["2"].ToString() == "两栏内容")
                            {
                                ret["layout"] = true;
                            }
                            else if (layout["3"] != null && layout["3"].ToString() == "两栏内容")
                            {
                                ret["layout"] = true;
                            }
                            return ret;
                        };
                        ScorePoint scorePoint = new ScorePoint("2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, gPrpDelegate, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2张幻灯片中，版式应为“两栏内容”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前第2张幻灯片，版式设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!" + "(" + e.Message + ")");
                    }

                    try
                    {
                        // The property key "-2_sp" carries the same -2 as the slide list. Keys in
                        // these calls begin with the slide argument and an underscore, so changing
                        // the slide means changing both.
                        ScorePoint scorePoint = new ScorePoint("2.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { -2 }, "", "title", new List<string> { "标题" }, 1, new List<string>() { "-2_sp" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2张幻灯片中，标题应为“京津冀地区遭遇严重污染的雾霾天气”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前第2张幻灯片的标题内容设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!" + "(" + e.Message + ")");
                    }

                    // 右侧内容区中插入图片文件ppt1.jpg
                    try
                    {
                        // Compares the "image_hash" property for slide -2. The four numbers after
                        // the slide are repeated unchanged in points 2.6, 2.7 and 3.3. They must
                        // stay in step so that those points get the same inputs.
                        ScorePoint scorePoint = new ScorePoint("2.4", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, -2, 4096000, 0, 12192000, 6858000, new List<string> {"image_hash" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2张幻灯片中，右侧内容区应插入图片文件ppt1.jpg");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前第2张幻灯片中右侧未插入图片“ppt1.jpg”或插入错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }

                        
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常!" + "(" + e.Message + ")");
                    }

                    try
                    {
                        // Produces the left text's content under key "9", plus a flag when the
                        // text shape sits left of an x offset of 4000000. The offset is taken from
                        // the slide shape, or from its layout placeholder when the shape has none.
                        GetPrs.GetPropertiesDelegate gPrpDelegate = (ref PresentationDocument doc) =>
                        {
                            
                            // 左侧内容区是否有文本
                            JObject ret = new JObject();
                            // Receives the flattened attributes of the found shape. The keys read
                            // below start with "sp", the LocalName of a presentation shape
                            // element.
                            JObject tempValues = new JObject();
                            // If the slide argument resolves to no slide, ret stays empty.
                            var slide = Common.GetSlide(ref doc, -2);

                            
                            if (slide != null)
                            {
                                // The shape is found by its leading text and the listed name
                                // hints, with 1 passed as given. If no shape matches, ret stays
                                // empty.
                                var shape = Common.GetShape(slide, "北京、天津等20多个城市", "", new List<string>() { "文本", "内容" }, 1);

                                if (shape != null)
                                {
                                    // Key "9" holds the text with both ends trimmed and every
                                    // ASCII space removed. For example, " 北京 天津 " becomes "北京天津".
                                    // Tabs or other whitespace inside the text are kept.
                                    ret.Add("9", shape.InnerText.Trim().Replace(" ", ""));
                                    Common.GetAllAttributes(shape, shape.LocalName, ref tempValues);
                                    
                                    // An explicit offset on the slide shape is used when present.
                                    // The placeholder fallback runs only when that offset key is
                                    // missing.
                                    if (tempValues["sp_spPr_xfrm_off_x"] != null)
                                    {

                                        // The offset must be strictly below 4000000: 3999999 adds
                                        // the flag, 4000000 does not. A present but too large
                                        // offset does not fall back to the layout. int.Parse
                                        // throws on non-integer text, and nothing in the delegate
                                        // catches it.
                                        if (int.Parse(tempValues["sp_spPr_xfrm_off_x"].ToString()) < 4000000)
                                        {
                                            ret.Add("sp_spPr_xfrm_off_x", true);
                                        }

                                    }
                                    else if (tempValues["sp_nvSpPr_nvPr_ph_idx"] != null)
                                    {
                                        // A placeholder without its own transform takes its
                                        // position from the layout placeholder with the same idx.
                                        // That layout shape is searched for here.
                                        var tempsp = slide.SlidePart.SlideLayoutPart.SlideLayout.CommonSlideData.ShapeTree
                                                                .Elements<DocumentFormat.OpenXml.Presentation.Shape>()
                                                                .Where((sp) =>
                                                                {
                                                                    // Null-conditional access turns layout shapes that
                                                                    // lack a placeholder index into null, which never
                                                                    // equals the slide's idx string. The first layout
                                                                    // shape with a matching idx is used.
                                                                    if (sp.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties?.PlaceholderShape?.Index?.ToString() == tempValues["sp_nvSpPr_nvPr_ph_idx"].ToString())
                                                                    {
                                                                        return true;
                                                                    }
                                                                    else
                                                                    {
                                                                        return false;
                                                                    }
                                                                })
                                                                .FirstOrDefault();
                                        if (tempsp != null)
                                        {
                                            // Cleared first so that only the layout shape's
                                            // flattened values are read, with nothing left over
                                            // from the slide shape.
                                            tempValues.RemoveAll();
                                            Common.GetAllAttributes(tempsp, tempsp.LocalName, ref tempValues);
                                            if (tempValues["sp_spPr_xfrm_off_x"] != null)
                                            {

                                                // Same strict threshold as for a positioned slide
                                                // shape: 3999999 passes, 4000000 does not.
                                                if (int.Parse(tempValues["sp_spPr_xfrm_off_x"].ToString()) < 4000000)
                                                {
                                                    ret.Add("sp_spPr_xfrm_off_x", true);
                                                }

                                            }
                                        }
                                    }
                                }
                            }

                            // ret may hold "9" alone, "9" plus the offset flag, or nothing. No
                            // false value is ever written, so a left position shows only as the
                            // key being present.
                            return ret;
                        };
                        ScorePoint scorePoint = new ScorePoint("2.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, gPrpDelegate, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2张幻灯片中，左侧内容区的文本应正确");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("第2张幻灯片中，左侧内容区的文本错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常!" + "(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares three picture properties together on slide -2: preset geometry,
                        // line colour value and outer-shadow blur radius. All three are read with
                        // the shared numeric inputs.
                        ScorePoint scorePoint = new ScorePoint("2.6", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, -2, 4096000, 0, 12192000, 6858000, new List<string> {"pic_spPr_prstGeom_prst", "pic_spPr_ln_solidFill_srgbClr_val" , "pic_spPr_effectLst_outerShdw_blurRad"}, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2张幻灯片中，图片样式应为“金属椭圆”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前第2张幻灯片中图片样式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常!" + "(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares the 3D camera preset of the same slide -2 picture, with the
                        // same numeric inputs as points 2.4 and 2.6.
                        ScorePoint scorePoint = new ScorePoint("2.7", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, -2, 4096000, 0, 12192000, 6858000, new List<string> { "pic_spPr_scene3d_camera_prst" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2张幻灯片中，图片效果应为“三维旋转/倾斜/倾斜右上”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前第2张幻灯片的图片效果设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.6异常!" + "(" + e.Message + ")");
                    }

                    try
                    {
                        GetPrs.GetPropertiesDelegate gPrpDelegate =
                        (ref PresentationDocument doc) =>
                        {
                            JObject ret = new JObject();
                            // Each name listed here becomes one key of ret, provided some
                            // animation key contains it.
                            List<string> checkNames = new List<string>() { "animRot_cBhvr" };
                            // The picture-animation lookup takes slide -2 and a different set of
                            // four numbers from the picture checks, with 0 in the second place.
                            // The two 1s and the list {1, 2, 3} are passed as given.
                            var temp = GetPrs.GetPictureAnimations(ref doc, -2, 0, 0, 12192000, 6858000, 1, 1, new List<int>() { 1, 2, 3 });
                            foreach (var item in checkNames)
                            {
                                foreach (var item2 in temp)
                                {
                                    // Substring match: the first key in temp's order that contains
                                    // the name supplies the value, and break stops there. For
                                    // example, if both "a_animRot_cBhvr" and "b_animRot_cBhvr"
                                    // were present, only a's value would be used. With no match
                                    // the name is left out of ret.
                                    if (item2.Key.Contains(item))
                                    {
                                        ret[item] = item2.Value;
                                        break;
                                    }
                                }
                            }
                            return ret;
                        };
                        ScorePoint scorePoint = new ScorePoint("2.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, gPrpDelegate, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2张幻灯片中，图片动画应为“强调/陀螺旋”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前第2张幻灯片中，图片动画设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.1异常!" + "(" + e.Message + ")");
                    }

                    try
                    {
                        GetPrs.GetPropertiesDelegate gPrpDelegate =
                        (ref PresentationDocument doc) =>
                        {
                            JObject ret = new JObject();
                            // Same lookup as point 2.8, keyed on "animRot_by". Point 2.10 also
                            // collects "animRot_by", but from the text shape's animations.
                            List<string> checkNames = new List<string>() { "animRot_by" };
                            var temp = GetPrs.GetPictureAnimations(ref doc, -2, 0, 0, 12192000, 6858000, 1, 1, new List<int>() { 1, 2, 3 });
                            foreach (var item in checkNames)
                            {
                                foreach (var item2 in temp)
                                {
                                    if (item2.Key.Contains(item))
                                    {
                                        ret[item] = item2.Value;
                                        break;
                                    }
                                }
                            }
                            return ret;
                        };
                        ScorePoint scorePoint = new ScorePoint("2.9", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, gPrpDelegate, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2张幻灯片中，图片动画效果选项应为“旋转两周”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前第2张幻灯片中，图片动画效果设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.1异常!" + "(" + e.Message + ")");
                    }

                    try
                    {
                        GetPrs.GetPropertiesDelegate gPrpDelegate =
                        (ref PresentationDocument doc) =>
                        {
                            JObject ret = new JObject();
                            // Animations of the slide -2 text shape, found by a longer leading
                            // text than point 2.5 uses, with the "body" type argument. The numeric
                            // arguments and the final true are passed as given.
                            var temp = GetPrs.GetShapeAnimations(ref doc, -2, "北京、天津等20多个城市启动最高级别的重污", "body", new List<String>() { "文本", "内容" }, 1, 1, new List<int>() { 1, 2, 3 }, true);
                            // Six names, each matched as a substring against the animation keys.
                            // All six that match are compared together as one point.
                            List<string> checkNames = new List<string>() { "cTn_presetClass", "anim2_from", "anim2_to", "animRot_by", "set_cBhvr_cTn_stCondLst_cond_delay", "anim2_cBhvr_cTn_stCondLst_cond_delay" };

                            foreach (var item in checkNames)
                            {
                                foreach (var item2 in temp)
                                {
                                    // Because Contains is used, a short name such as
                                    // "cTn_presetClass" also matches any longer key containing it.
                                    // The first such key in temp's order wins.
                                    if (item2.Key.Contains(item))
                                    {
                                        ret[item] = item2.Value;
                                        break;
                                    }
                                }
                            }
                            return ret;
                        };
                        ScorePoint scorePoint = new ScorePoint("2.10", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, gPrpDelegate, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2张幻灯片中，左侧文字应设置动画“进入/空翻”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前第2张幻灯片中，文本框内的文字动画设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3.15异常!" + "(" + e.Message + ")");
                    }

                    try
                    {
                        GetPrs.GetPropertiesDelegate gPrpDelegate =
                        (ref PresentationDocument doc) =>
                        {
                            JObject ret = new JObject();

                            // Same text shape as point 2.5, but only {1} is passed in the list
                            // argument, and only the entry count is used below.
                            var temp = GetPrs.GetShapeAnimations(ref doc, -2, "北京、天津等20多个城市", "", new List<String>() { "文本", "内容" }, 1, 1, new List<int>() { 1 }, true);
                            // 0 or 1 entries give "values": false, and 2 or more give true. The
                            // key is always written, unlike in most delegates here.
                            if (temp.Count > 1)
                            {
                                ret.Add("values", true);
                            }
                            else
                            {
                                ret.Add("values", false);
                            }
                            return ret;
                        };
                        ScorePoint scorePoint = new ScorePoint("2.11", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, gPrpDelegate, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2张幻灯片中，动画顺序应是先文字后图片");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前动画出现的顺序未设置为先文本后图片");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.9异常!" + "(" + e.Message + ")");
                    }

                    try
                    {
                        GetPrs.GetPropertiesDelegate gPrpDelegate =
                        (ref PresentationDocument doc) =>
                        {
                            JObject ret = new JObject();

                            
                            // Note texts for slide argument -2, given twice. Each property value
                            // is searched for the exact sentence.
                            JObject typeRef = GetPrs.GetNotes(ref doc, -2, -2);
                            
                            foreach (var item in typeRef)
                            {
                                // Contains allows text before or after the sentence in the same
                                // note value, but the sentence itself, punctuation included, must
                                // match exactly.
                                if (item.Value.ToString().Contains("京津冀等地空气出现严重污染，多地PM2.5浓度超过500微克/立方米。"))
                                {
                                    ret.Add("remark", true);
                                    // break ends the search at the first hit. It also keeps
                                    // JObject.Add from being called a second time with "remark",
                                    // which would throw.
                                    break;
                                }
                            }

                            return ret;
                        };
                        ScorePoint scorePoint = new ScorePoint("2.12", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, gPrpDelegate, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2张幻灯片中，应插入备注“京津冀等地空气出现严重污染，多地PM2.5浓度超过500微克/立方米。”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前第2张幻灯片中的备注内容未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.1异常!" + "(" + e.Message + ")");
                    }
                    #endregion

                    #region 3
                    // layout 1
                    try
                    {
                        // Layout of slide -3 compared in Equal mode. The false argument is passed
                        // as given.
                        ScorePoint scorePoint = new ScorePoint("3.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { -3 }, false, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第1张幻灯片中，版式应为“比较”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        // This template carries a {userValue} placeholder, while the other points
                        // use fixed text.
                        scorePoint.setWrongInfoTemplet("当前版式为“{userValue}”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1.1异常!" + "(" + e.Message + ")");
                    }

                    try
                    {
                        // Title check on slide -3 with the "ctrTitle" type and key "-3_sp". The
                        // key prefix matches the slide argument, as in point 2.3.
                        ScorePoint scorePoint = new ScorePoint("3.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { -3 }, "", "ctrTitle", new List<string> { "标题" }, 1, new List<string>() { "-3_sp" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第1张幻灯片中，主标题应为“雾霾对交通影响明显”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前第1张幻灯片的主标题内容设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!" + "(" + e.Message + ")");
                    }

                    try
                    {
                        // Same image_hash comparison and the same four numbers as point 2.4, but
                        // on slide -3.
                        ScorePoint scorePoint = new ScorePoint("3.3", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, -3, 4096000, 0, 12192000, 6858000, new List<string> { "image_hash" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第1张幻灯片中，右侧内容区应插入图片ppt2.jpg");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前第1张幻灯片中右侧未插入图片“ppt2.jpg”或插入错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常!" + "(" + e.Message + ")");
                    }
                    #endregion


                    #region 4
                    #region 4.1
                    try
                    {
                        GetPrs.GetPropertiesDelegate gPrpDelegate =
                        (ref PresentationDocument doc) =>
                        {
                            JObject ret = new JObject();
                            // Same logic as point 2.1, except that the text lookup uses slide
                            // argument 2 in both places instead of -3.
                            ret = GetPrs.GetHasTextInSlide(ref doc, 2, 2, "民航方面", false);
                            var presentation = doc.PresentationPart.Presentation;

                            // At least 3 slides add "newadd": true. Otherwise the key is absent.
                            if (presentation.SlideIdList != null && presentation.SlideIdList.Count() > 2)  //2+1
                            {
                                ret.Add("newadd", true);
                            }

                            return ret;
                        };
                        ScorePoint scorePoint = new ScorePoint("4.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, gPrpDelegate, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第1张幻灯片前应插入一张新的幻灯片");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前未在最前面插入一张新幻灯片");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!" + "(" + e.Message + ")");
                    }
                    #endregion

                    #region 4.2
                    try
                    {
                        // Layout of slide -4, compared the same way as point 3.1.
                        ScorePoint scorePoint = new ScorePoint("4.2", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { -4 }, false, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第1张幻灯片，版式应为“空白”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前未新添加幻灯片或版式设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1.1异常!" + "(" + e.Message + ")");
                    }

                    try
                    {
                        GetPrs.GetPropertiesDelegate gPrpDelegate =
                        (ref PresentationDocument doc) =>
                        {
                        JObject res = new JObject();
                            // Text and type are empty and the name list is null, with 1 passed as
                            // given. Only the x offset key for slide -4 is requested.
                            var temp = GetPrs.GetShapeProperties(ref doc, new List<int>() { -4 }, "", "", null, 1, new List<string>() { "-4_sp_spPr_xfrm_off_x" });
                            // Writes the whole lookup result to standard output each time the
                            // delegate runs.
                            Console.WriteLine(temp);
                            if (temp["-4_sp_spPr_xfrm_off_x"] != null)
                            {
                                try
                                {
                                    // Both bounds are exclusive: 756000 gives true, while 755000
                                    // and 757000 leave res empty. The value is parsed twice, once
                                    // for each bound.
                                    if (int.Parse(temp["-4_sp_spPr_xfrm_off_x"].ToString()) > 755000 && int.Parse(temp["-4_sp_spPr_xfrm_off_x"].ToString()) < 757000)
                                    {
                                        res.Add("highth", true);
                                    }
                                }
                                catch
                                {
                                    // If parsing fails, the result is "highth": false. So there
                                    // are three distinct outcomes: {"highth": true}, {"highth":
                                    // false}, and {} for a value out of range or a missing key.
                                    res.Add("highth", false);
                                }
                            }
                            return res;
                        };
                        ScorePoint scorePoint = new ScorePoint("4.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, gPrpDelegate, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第1张幻灯片，艺术字位置应为水平：2.1厘米，自左上角");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.6);
                        scorePoint.setWrongInfoTemplet("当前艺术字水平距幻灯片左侧边缘的距离未设置为2.1厘米");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.3.3异常" + "(" + e.Message + ")");
                    }

                    try
                    {
                        GetPrs.GetPropertiesDelegate gPrpDelegate =
                        (ref PresentationDocument doc) =>
                        {
                            JObject res = new JObject();
                            // Same shape selection as point 4.3, but it requests the y offset key.
                            var temp = GetPrs.GetShapeProperties(ref doc, new List<int>() { -4 }, "", "", null, 1, new List<string>() { "-4_sp_spPr_xfrm_off_y" });
                            if (temp["-4_sp_spPr_xfrm_off_y"] != null)
                            {
                                try
                                {
                                    // Exclusive bounds again: 2967000 gives true, while 2966000
                                    // and 2968000 leave res empty.
                                    if (int.Parse(temp["-4_sp_spPr_xfrm_off_y"].ToString()) > 2966000 && int.Parse(temp["-4_sp_spPr_xfrm_off_y"].ToString()) < 2968000)
                                    {
                                        res.Add("highth", true);
                                    }
                                }
                                catch
                                {
                                    // Non-integer text yields "highth": false, so it is
                                    // distinguishable from an out-of-range value, which yields an
                                    // empty object.
                                    res.Add("highth", false);
                                }
                            }
                            return res;
                        };
                        ScorePoint scorePoint = new ScorePoint("4.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, gPrpDelegate, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第1张幻灯片，艺术字位置应为垂直：8.24厘米，自左上角");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.6);
                        scorePoint.setWrongInfoTemplet("当前艺术字垂直距幻灯片上侧边缘的距离未设置为8.24厘米");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.3.3异常" + "(" + e.Message + ")");
                    }

                    try
                    {
                        // Four text-body properties of the slide -4 shape are compared together:
                        // wrap, left inset, the first run's outer shadow and its pattern fill. All
                        // of them must hold for the point.
                        ScorePoint scorePoint = new ScorePoint("4.5", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { -4 }, "", "", null, 1, new List<string>() { "-4_sp_txBody_bodyPr_wrap", "-4_sp_txBody_bodyPr_lIns", "-4_sp_txBody_p0_r0_rPr_effectLst_outerShdw", "-4_sp_txBody_p0_r0_rPr_pattFill" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第1张幻灯片，艺术字样式应为“填充-白色，文本1，阴影”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.6);
                        scorePoint.setWrongInfoTemplet("当前第1张幻灯片，艺术字样式设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.3异常!" + "(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares the first paragraph entry of the slide -4 shape's text body,
                        // using the same selection arguments as point 4.5.
                        ScorePoint scorePoint = new ScorePoint("4.6", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { -4 }, "", "", null, 1, new List<string>() { "-4_sp_txBody_p0" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第1张幻灯片，艺术字内容应为“重霾天气笼罩京津冀地区”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前第1张幻灯片，艺术字内容设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.3异常!" + "(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares only the shape width, cx, with no tolerance range, unlike the
                        // offset checks in points 4.3 and 4.4.
                        ScorePoint scorePoint = new ScorePoint("4.7", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { -4 }, "", "", null, 1, new List<string>() { "-4_sp_spPr_xfrm_ext_cx" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第1张幻灯片，艺术字宽度应为24厘米");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前艺术字的宽度未设置为24厘米");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常!" + "(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares the preset text-warp name on the slide -4 shape's body
                        // properties.
                        ScorePoint scorePoint = new ScorePoint("4.8", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { -4 }, "", "", null, 1, new List<string>() { "-4_sp_txBody_bodyPr_prstTxWarp_prst" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第1张幻灯片，艺术字文字效果应为“转换/弯曲/正方形”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前艺术字的文字效果设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常!" + "(" + e.Message + ")");
                    }
                    #endregion
                    #region 4.3
                    try
                    {
                        GetPrs.GetPropertiesDelegate gPrpDelegate =
                        (ref PresentationDocument doc) =>
                        {
                            JObject ret = new JObject();
                            // Preset class plus the first two attribute names of a motion
                            // behaviour are compared together.
                            List<string> checkNames = new List<string>() { "cTn_presetClass", "animMotion_cBhvr_attrNameLst_attrName0", "animMotion_cBhvr_attrNameLst_attrName1" };
                            // This uses GetShapeAnimationsR, not GetShapeAnimations. The shape is
                            // found on slide -4 by name hints only, including "Rectangle", with no
                            // leading text. The list {1} and the other arguments are passed as
                            // given.
                            var temp = GetPrs.GetShapeAnimationsR(ref doc, -4, "", "", new List<String>() { "Rectangle", "文本", "矩形" }, 1, 1, new List<int>() { 1 }, true);
                            foreach (var item in checkNames)
                            {
                                foreach (var item2 in temp)
                                {
                                    // First key containing each name wins, the same substring rule
                                    // as the earlier animation points.
                                    if (item2.Key.Contains(item))
                                    {
                                        ret[item] = item2.Value;
                                        break;
                                    }
                                }
                            }
                            return ret;
                        };
                        ScorePoint scorePoint = new ScorePoint("4.9", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, gPrpDelegate, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第1张幻灯片，艺术字动画应为“强调/波浪形”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前第1张幻灯片中，艺术字动画设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3.15异常!" + "(" + e.Message + ")");
                    }
                    #endregion
                    #region 4.4
                    try
                    {
                        // The background of slide -4 is compared through the "-4_image_hash" key,
                        // whose prefix again matches the slide argument.
                        ScorePoint scorePoint = new ScorePoint("4.10", CheckPrs.CheckBackgroundPropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { -4 }, new List<string> { "-4_image_hash" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第1张幻灯片，背景应设置为“胡桃”纹理");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前背景未以“胡桃”纹理填充");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!" + "(" + e.Message + ")");
                    }
                    #endregion
                    #endregion

                    ((OpenXmlPackage)answer_doc).Close();
                }
                ((OpenXmlPackage)user_doc).Close();
            }


            // By this point the answer document has been closed, inside its own branch, and then
            // the user document. The three optional keys below are omitted when empty, so a
            // consumer must treat a missing key as none.
            if (data.HasValues)
            {
                results.Add("data", data);
            }
            //错误信息
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }

            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }

            // "Score" and "Count" are always written. Count is data.Count: the number of points
            // that reached data.Add, at most 29, and 0 when either file failed to open.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);


            // A fixed display hint, added on every call.
            results.Add("Style", "Table");

            // Returns the same JObject instance held in the results field.
            return results;
        }

    }

}
