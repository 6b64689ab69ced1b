/*
 * Grades a submitted PowerPoint deck against an answer deck and builds a JSON report. Check opens
 * the submission, then the answer, collecting any open errors. Only when both open does it run
 * seventeen scoring points in a fixed order, from file existence through fonts, SmartArt,
 * animation, transitions, audio, hyperlink, sections and show settings. Each point gets its
 * verdict from a CheckPrs call, is configured on a ScorePoint, and adds its result, score and
 * wrong-info lines to fields shared across the whole call. Both documents are closed before the
 * report is assembled from those fields.
 */
using DocumentFormat.OpenXml.Presentation;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ppt.Questions
{
    /// <summary>
    /// Holds report state in instance fields that Check fills and never resets, so each instance
    /// serves a single Check call. A second call would reach results.Add("Score", ...) again, and
    /// JObject.Add throws when a property name already exists.
    /// </summary>
    class question_142521
    {
        /// <summary>
        /// The report object returned by Check; it stays empty until the assembly steps at the end
        /// of Check.
        /// </summary>
        JObject results = new JObject();

        /// <summary>
        /// One entry per scoring point whose try block reached data.Add; its Count is reported as
        /// "Count".
        /// </summary>
        JArray data = new JArray();

        /// <summary>
        /// Collects every string Common.OpenDoc yields for either document, and is reported only
        /// when non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();

        /// <summary>
        /// Collects wrong-info lines from each ScorePoint, plus one line for each scoring point
        /// that threw an exception.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// Running sum of getUserScore across the points that completed. The configured totals are
        /// 1.1 on four points and 1.2 on thirteen, giving 4.4 + 15.6 = 20.0.
        /// </summary>
        double totalScore = 0;

        /// <summary>
        /// Both names are "PPT.pptx", so the submission and the answer are opened under the same
        /// file name from their own paths.
        /// </summary>
        private const string user_file = "PPT.pptx";
        private const string answer_file = "PPT.pptx";
        /// <summary>
        /// Assigned through the ref parameter of Common.OpenDoc and later passed by ref to every
        /// check. Because a callee could replace the reference, the Close calls at the end act on
        /// whatever the field holds at that point.
        /// </summary>
        private DocumentFormat.OpenXml.Packaging.PresentationDocument user_doc;
        private DocumentFormat.OpenXml.Packaging.PresentationDocument answer_doc;
        
        /// <summary>
        /// Returns a fixed status string and reads no state, so it can be called before or without
        /// Check.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Opens the answer only after the submission opened. Each scoring point sits in its own
        /// try/catch, so one throwing point does not stop the later ones. A point that throws
        /// before data.Add is missing from "data" and "Count" and adds only the "评分点X异常!(message)"
        /// line to wrongInfo. source_file_path is accepted but never read here.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Each string the open call yields is recorded whether or not the document ended up
            // assigned; the null check that follows decides whether grading continues.
            foreach (string errorInfo in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(errorInfo);
            }
            // If the submission did not open, the answer is never opened and no points are scored.
            // The report then has Score 0 and Count 0, plus OpenDocErrors if any were yielded.
            if (user_doc != null)
            {
                // The answer is opened only inside the branch where user_doc is non-null, so its
                // errors always follow the submission's errors in openDocErrors.
                foreach (string errorInfo in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(errorInfo);
                }
                // A failed answer open skips every scoring point, but user_doc is still closed
                // below.
                if (answer_doc != null)
                {
                    ScorePoint scorePoint;
                    // The delegate type takes the document by ref, and C# requires lambdas with
                    // ref parameters to declare the parameter type explicitly, which is why each
                    // lambda below spells out PresentationDocument. The variable is reassigned for
                    // each point that needs its own extraction.
                    GetPrs.GetPropertiesDelegate GetPropertiesFunc;
                    #region 1.1 是否打开文件OK
                    // Both documents are known to be non-null here, so this lambda yields {"doc":
                    // true} for either of them.
                    GetPropertiesFunc = (ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc) =>
                    {
                        JObject properties = new JObject();
                        if (doc!=null)
                            properties.Add("doc", true);
                        else
                            properties.Add("doc", false);
                        return properties;
                    };
                    // Every point repeats the same shape: build the ScorePoint from a CheckPrs
                    // result, set description, solution, total score, wrong-info template and
                    // marking mode, then record the result. All seventeen use the same marking
                    // mode.
                    try
                    {
                        // The extraction delegate is passed together with both documents, and the
                        // ScorePoint is built from whatever that check returns.
                        scorePoint = new ScorePoint("1.1",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetPropertiesFunc));
                        scorePoint.setDescription("应存在“PPT.pptx”文件");
                        scorePoint.setSolution("");
                        // Sets this point's share of the 20.0 total configured across all
                        // seventeen points.
                        scorePoint.setTotalScore(1.1);
                        scorePoint.setWrongInfoTemplet("当前未存在“PPT.pptx”文件");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        // The result is appended before the score is added. If getUserScore or
                        // getWrongInfo then threw, the point would appear in data and Count
                        // without a contribution to totalScore.
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        // Copies each wrong-info line into the shared array, so wrongInfo keeps
                        // the order in which points ran.
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        // The prefix labels the line with the point number (评分点 means "scoring
                        // point", 异常 means "exception") and appends the exception message, so the
                        // report shows which point failed instead of aborting Check.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 2.1 替换字体
                    // Builds one flat JObject from five GetFont calls so that a single comparison
                    // covers titles, body text and three text fragments on slide 6. Suffixes keep
                    // keys from different calls apart: for a returned key k, the entries become k,
                    // k_body, k_1, k_2 and k_3.
                    GetPropertiesFunc = (ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc) =>
                    {
                        JObject properties = new JObject();
                        // The first call's result becomes the base object; the later calls merge
                        // into it.
                        JObject extract = GetPrs.GetFont(ref doc, new List<int> { 2, 3, 4, 5 }, "", "title", new List<string> { "标题", "Title" });
                        // Body fonts cover slides 1 to 5, one more slide than the title call,
                        // which covers 2 to 5.
                        foreach (var partProperty in GetPrs.GetFont(ref doc, new List<int> { 1, 2, 3, 4, 5 }, "", "body", new List<string> { "内容","文本"}))
                        {
                            // JObject.Add throws on a duplicate name. A body key that collides
                            // after adding "_body" would raise an exception here, and the catch
                            // would record it as a 2.1 failure.
                            extract.Add(partProperty.Key + "_body", partProperty.Value);
                        }
                        // The three slide-6 calls each pass a different Chinese text fragment, and
                        // only this one also passes "body"; the other two pass an empty string in
                        // that position.
                        foreach (var partProperty in GetPrs.GetFont(ref doc, new List<int> { 6 }, "使用先进的演示", "body", new List<string> { "内容","文本" }))
                        {
                            // The indexer assigns or replaces rather than throwing, so a repeated
                            // key within one slide-6 call keeps only the last value.
                            extract[partProperty.Key + "_1"] = partProperty.Value;
                        }
                        foreach (var partProperty in GetPrs.GetFont(ref doc, new List<int> { 6 }, "入门中心查找", "", new List<string> { "内容", "文本"}))
                        {
                            extract[partProperty.Key + "_2"] = partProperty.Value;
                        }
                        foreach (var partProperty in GetPrs.GetFont(ref doc, new List<int> { 6 }, "在“幻灯片放映”", "", new List<string> { "内容", "文本"}))
                        {
                            extract[partProperty.Key + "_3"] = partProperty.Value;
                        }
                        // The same lambda body runs for each document it is given, so any missing
                        // key shows up as a difference between the two extracted objects.
                        return extract;
                    };
                    
                    try
                    {
                        scorePoint = new ScorePoint("2.1",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetPropertiesFunc));
                        scorePoint.setDescription("PPT.pptx中，所有“宋体”的中文文字应修改为“微软雅黑”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.1);
                        scorePoint.setWrongInfoTemplet("当前中文文字的字体未替换为“微软雅黑”");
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
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 3.1 SmartArt
                    // Extraction for 3.1 is a single call on slide 2; its numeric arguments are
                    // passed unchanged from this code.
                    GetPropertiesFunc = (ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc) =>
                    {
                       return GetPrs.GetSmartArtLayoutPart(ref doc, 2, 0, 0, 12192000, 6858000);
                    };

                    try
                    {
                        scorePoint = new ScorePoint("3.1",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetPropertiesFunc));
                        scorePoint.setDescription("PPT.pptx中，第2张幻灯片中应把内容文本转化为“基本维恩图”的SmartArt图形");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.2);
                        scorePoint.setWrongInfoTemplet("当前内容区域未转换成布局为“基本维恩图”的SmartArt");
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
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 3.2 Color
                    // Points 3.2 to 9.2 call dedicated CheckPrs methods directly, without a
                    // GetPropertiesFunc, so the delegate's last value is not used after 3.1.
                    try
                    {
                        // Uses the same slide and coordinate arguments as 3.3, but adds a colour
                        // identifier with CheckMode.NotEqual. The wrong-info text treats this as
                        // "the colour was changed".
                        scorePoint = new ScorePoint("3.2",
                            CheckPrs.CheckSmartArtColor(ref user_doc, ref answer_doc, 2, -360000, -360000, 12552000, 7218000, 1, "accent111200", CheckPrs.CheckMode.NotEqual));
                        scorePoint.setDescription("PPT.pptx中，应修改第2张幻灯片中SmartArt图形的颜色");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.1);
                        scorePoint.setWrongInfoTemplet("当前内容区域未转换为SmartArt，或者SmartArt的颜色未更改");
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
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 3.3 样式
                    try
                    {
                        // Takes the same slide and coordinate arguments as 3.2, so both points
                        // look at the same SmartArt region.
                        scorePoint = new ScorePoint("3.3",
                            CheckPrs.CheckSmartArtStyle(ref user_doc, ref answer_doc, 2, -360000, -360000, 12552000, 7218000, 1));
                        scorePoint.setDescription("PPT.pptx中，应修改第2张幻灯片中SmartArt图形的样式为“强烈效果”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.1);
                        scorePoint.setWrongInfoTemplet("当前内容区域未转换为SmartArt，或者SmartArt的样式未设置为“强烈效果”");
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
                        wrongInfo.Add("评分点3.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 4.1 animation
                    try
                    {
                        // 4.1, 4.2 and 4.3 share slide 2, the empty text filter, the null
                        // argument, 1, 1 and the list {1}. They differ only in the final list of
                        // property names, so adding or removing names there changes what each
                        // point grades.
                        scorePoint = new ScorePoint("4.1",
                            CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 2, "", null, 1, 1, new List<int> { 1 }, new List<string> { "1_cTn_presetID", "1_cTn_presetClass" }));
                        scorePoint.setDescription("PPT.pptx中，应为第2张幻灯片的SmartArt图形添加“进入-缩放”的动画");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.2);
                        scorePoint.setWrongInfoTemplet("当前内容区域未转换为SmartArt，或者SmartArt未设置“缩放”动画效果");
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
                        wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 4.2 CenterCircle AllAtOnce
                    try
                    {
                        // The six names here include the same 1_cTn_presetID used in 4.1, so a
                        // submission that fails 4.1 on that property also fails here.
                        scorePoint = new ScorePoint("4.2",
                            CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 2, "", null, 1, 1,
                            new List<int> { 1 }, new List<string> { "1_cTn_presetID", "1_anim2_tavLst_tav0_val_fltVal_val", "1_anim2_tavLst_tav1_val_strVal_val", "1_anim3_tavLst_tav0_val_fltVal_val", "1_anim3_tavLst_tav1_val_strVal_val", "1_bldGraphic_bldSub_bldDgm_bld" }));
                        scorePoint.setDescription("PPT.pptx中，第2张幻灯片SmartArt图形的动画效果应修改为“幻灯片中心”和“逐个”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.2);
                        scorePoint.setWrongInfoTemplet("当前内容区域未转换为SmartArt，或者SmartArt的动画效果未设置“幻灯片中心”并且“逐个”播放");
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
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 4.3 start with previous
                    try
                    {
                        // Checks a single property name, so this point can pass or fail
                        // independently of the effect chosen in 4.1.
                        scorePoint = new ScorePoint("4.3",
                            CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 2, "", null, 1, 1,
                            new List<int> { 1 }, new List<string> { "1_cTn_nodeType" }));
                        scorePoint.setDescription("PPT.pptx中，第2张幻灯片SmartArt图形的动画开始方式应修改为“上一动画之后”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.2);
                        scorePoint.setWrongInfoTemplet("当前内容区域未转换为SmartArt，或者SmartArt的动画开始未设置为“上一动画之后”");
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
                        wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 5.1 Transition
                    try
                    {
                        // The arguments 1 and 6 match the slide range used by 9.2.
                        scorePoint = new ScorePoint("5.1",
                            CheckPrs.CheckTransition(ref user_doc, ref answer_doc, 1, 6));
                        scorePoint.setDescription("PPT.pptx中，应为每张幻灯片设置不同的切换方式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.2);
                        scorePoint.setWrongInfoTemplet("当前演示文稿未设置不同的切换方式");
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
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 6.1 背景音乐
                    try
                    {
                        // This overload takes a single slide number, a name and a property list.
                        // 6.2 below uses a different overload that takes a slide list and four
                        // booleans.
                        scorePoint = new ScorePoint("6.1",
                            CheckPrs.CheckAudioProperties(ref user_doc, ref answer_doc, 1, "BackMusic", new List<string> { "media_embed" }));
                        scorePoint.setDescription("PPT.pptx中，应存在背景音乐，文件是“BackMusic.mid”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.2);
                        scorePoint.setWrongInfoTemplet("当前第1张幻灯片中未插入声音文件“BackMusic.mid”");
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
                        wrongInfo.Add("评分点6.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 6.2 播放背景音乐
                    try
                    {
                        // The boolean pattern true, false, true, true is passed as given; the
                        // description lists automatic start, play across slides and loop until
                        // stopped.
                        scorePoint = new ScorePoint("6.2",
                            CheckPrs.CheckAudioProperties(ref user_doc, ref answer_doc, new List<int> { 1 }, true, false, true, true));
                        scorePoint.setDescription("PPT.pptx中，应为背景音乐设置开始方式为“自动”且“跨幻灯片播放”与“循环播放，直到停止”");
                        // This is the only point with a non-empty solution, "同上。" ("same as
                        // above"), which refers back to 6.1.
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(1.2);
                        scorePoint.setWrongInfoTemplet("当前幻灯片中未插入背景音乐，或者背景音乐的播放属性未设置正确");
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
                        wrongInfo.Add("评分点6.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 7.1 右下角图标有超链接
                    try
                    {
                        // Targets slide 6 with an empty text filter, the shape name "任意" and the
                        // single property 6_hlink.
                        scorePoint = new ScorePoint("7.1",
                            CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 6 }, "", "", new List<string> { "任意" }, 1, new List<string> { "6_hlink" }));
                        scorePoint.setDescription("PPT.pptx中，第6张幻灯片右下角图标应添加超链接至“www.microsoft.com”网址");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.2);
                        scorePoint.setWrongInfoTemplet("当前幻灯片中右下角图标未添加指向网址“www.microsoft.com”的超链接");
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
                        wrongInfo.Add("评分点7.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region sections
                    #region 8.1 sections
                    try
                    {
                        // 8.1, 8.2 and 8.3 pass the lists {1}, {2} and {3} with null. The slide
                        // ranges in their descriptions (1, 2-5 and 6) do not follow from those
                        // numbers in this code.
                        scorePoint = new ScorePoint("8.1",
                            CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int> { 1 }, null));
                        scorePoint.setDescription("PPT.pptx中，第1张幻灯片应为一个节，节名称为“开始”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.2);
                        scorePoint.setWrongInfoTemplet("当前演示文稿的第一节未设置正确");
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
                        wrongInfo.Add("评分点8.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 8.2 sections
                    try
                    {
                        scorePoint = new ScorePoint("8.2",
                            CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int> { 2 }, null));
                        scorePoint.setDescription("PPT.pptx中，第2-5张幻灯片应为一个节，节名称为“产品特性”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.2);
                        scorePoint.setWrongInfoTemplet("当前演示文稿的第二节未设置正确");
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
                        wrongInfo.Add("评分点8.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 8.3 sections
                    try
                    {
                        scorePoint = new ScorePoint("8.3",
                            CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int> { 3 }, null));
                        scorePoint.setDescription("PPT.pptx中，第6张幻灯片应为一个节，节名称为“更多信息”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.2);
                        scorePoint.setWrongInfoTemplet("当前演示文稿的第三节未设置正确");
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
                        wrongInfo.Add("评分点8.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #endregion

                    #region 9.1 展台浏览
                    try
                    {
                        // Takes only the two documents, so there are no per-point arguments to
                        // adjust.
                        scorePoint = new ScorePoint("9.1",
                            CheckPrs.CheckPlayMode(ref user_doc, ref answer_doc));
                        scorePoint.setDescription("PPT.pptx中，应为幻灯片设置放映方式为“在展台浏览”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.2);
                        scorePoint.setWrongInfoTemplet("当前演示文稿的放映类型未设置为“在展台浏览”");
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
                        wrongInfo.Add("评分点9.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 9.2 换页
                    try
                    {
                        // Checks slides 1 to 6 with the value 0.0 passed as given; the description
                        // asks for a 10-second interval.
                        scorePoint = new ScorePoint("9.2",
                            CheckPrs.CheckAutoSwitchTime(ref user_doc, ref answer_doc, 1, 6, 0.0));
                        scorePoint.setDescription("PPT.pptx中，应为所有幻灯片设置自动换片时间为“10秒”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.2);
                        // This is the only template with a {key} placeholder, so its wrong-info
                        // lines can vary by key rather than being one fixed message.
                        scorePoint.setWrongInfoTemplet("当前第{key}张幻灯片的自动换片时间未设置为10秒");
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
                        wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    // The answer is closed as the last step inside its branch, after every scoring
                    // point, because each check reads it by ref.
                    answer_doc.Close();
                }
                // The submission is closed whenever it opened, including when the answer failed to
                // open.
                user_doc.Close();
            }

            // The data, OpenDocErrors and WrongInfo keys appear only when their arrays have
            // entries, so consumers must treat each of these keys as optional.
            if (data.HasValues)
            {
                results.Add("data", data);
            }
            // Open errors are reported even when grading ran, for example when the submission
            // opened but the answer did not.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            // Any point that threw is visible only here, because it added nothing to data.
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }

            // Score, Count and Style are always present. For example, if 16 points complete and
            // one throws, Count is 16 and Score sums only those 16 user scores.
            results.Add("Score", totalScore);
            // Count is data.Count, not the number of defined points, so it falls below 17 whenever
            // a point throws before its result is added.
            results.Add("Count", data.Count);
            // Style is the fixed value "Table" for every report.
            results.Add("Style", "Table");

            // The same JObject held in the field is returned; further changes to the instance's
            // fields would show through it.
            return results;
        }
    }
}
