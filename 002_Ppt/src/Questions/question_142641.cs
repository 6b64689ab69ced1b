/*
 * Grades a submitted PowerPoint file against an answer file by running thirteen scoring checks and
 * collecting their results into one JSON object. Check opens the user document and, only if that
 * works, the answer document. It then runs each check in its own try block: it builds a ScorePoint
 * from a CheckPrs result, adds that result to data, its score to totalScore and its messages to
 * wrongInfo. Three checks use local delegates that walk the Open XML tree directly to count
 * pictures, hyperlinks and animation presets. All state lives in instance fields that Check fills,
 * and the answer document is closed before the user document.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Presentation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Ppt.Questions
{
    /// <summary>
    /// Check writes into the fields declared at the bottom of the class rather than into local
    /// variables, so every value it returns is read from this instance's shared state.
    /// </summary>
    class question_142641
    {
        /// <summary>
        /// Returns a fixed status string without opening any document.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Only the user and answer paths are passed to Common.OpenDoc; source_file_path is not
        /// read here. When every check passes the total is 20 points: four 1-point checks in group
        /// 1, then 2, 1, 2, 2, 3, 2, 2, 0.5 and 1.5.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Open errors are collected, not thrown. A file that cannot be opened still yields a
            // result object with Score 0, Count 0 and the messages under OpenDocErrors. user_doc
            // is passed by ref so OpenDoc can set the field that is null-checked next.
            foreach (string err in Common.OpenDoc(user_file_path, user_file, ref user_doc))
                openDocErrors.Add(err);
            if(user_doc != null)
            {
                // The answer document is opened only after the user document opened. If the answer
                // fails, no check runs, but user_doc is still closed below.
                foreach (string err in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                    openDocErrors.Add(err);
                if(answer_doc != null)
                {
                    // Each check has its own try block. An exception drops only that point from
                    // data and totalScore, records a message prefixed with the point ID in
                    // wrongInfo, and lets the remaining checks run.
                    try
                    {
                        // Looks at slide 1 only, in Equal mode, so the user's layout must match
                        // the answer's.
                        ScorePoint p = new ScorePoint("1.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 1 }, false, CheckPrs.CheckMode.Equal));

                        p.setDescription("水资源利用与节水.pptx中第1张幻灯片的版式应设置为“标题幻灯片”");
                        p.setSolution("");
                        p.setTotalScore(1);
                        p.setWrongInfoTemplet("当前幻灯片的版式为“{userValue}”");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        // getResult goes into data and getUserScore into the running total; the
                        // final Count equals data.Count, so it counts only checks that finished
                        // without an exception.
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string s in p.getWrongInfo())
                            wrongInfo.Add(s);
                    }
                    catch (Exception error)
                    {
                        wrongInfo.Add("评分点1.1异常!(" + error.Message + ")");
                    }
                    try
                    {
                        // Compares the "ctrTitle" placeholder on slide 1 with the answer in Equal
                        // mode, so the user's title must match the answer's.
                        ScorePoint p = new ScorePoint("1.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "ctrTitle", new List<string>() { "标题", "Title" }, 1, new List<string>() { "1_sp" }, CheckPrs.CheckMode.Equal));

                        p.setDescription("水资源利用与节水.pptx中第1张幻灯片的标题框中内容应设置为“水资源利用与节水”");
                        p.setSolution("");
                        p.setTotalScore(1);
                        p.setWrongInfoTemplet("当前标题内容为“{userValue}”");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string s in p.getWrongInfo())
                            wrongInfo.Add(s);
                    }
                    catch (Exception error)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + error.Message + ")");
                    }
                    try
                    {
                        // Passes the literal text in Has mode, unlike the Equal mode of 1.2, so
                        // the subtitle must contain the text rather than equal it.
                        ScorePoint p = new ScorePoint("1.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "北京节水展馆", "subTitle", null, 1, new List<string>() { "1_sp_txBody" }, CheckPrs.CheckMode.Has));

                        p.setDescription("水资源利用与节水.pptx中第1张幻灯片的副标题框中应包含制作单位“北京节水展馆”");
                        p.setSolution("");
                        p.setTotalScore(1);
                        p.setWrongInfoTemplet("当前副标题未包含内容“北京节水展馆”");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string s in p.getWrongInfo())
                            wrongInfo.Add(s);
                    }
                    catch (Exception error)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + error.Message + ")");
                    }
                    try
                    {
                        // The pattern ".*年.*月.*日" is a regular expression that matches any text
                        // containing the year, month and day characters in that order, with
                        // anything (including nothing) between them.
                        ScorePoint p = new ScorePoint("1.4", CheckPrs.CheckHasTextInSlide(ref user_doc, ref answer_doc, 1, 1, ".*年.*月.*日", true, CheckPrs.CheckMode.Equal));

                        p.setDescription("水资源利用与节水.pptx中第1张幻灯片的副标题框中应包含“××××年×月×日”");
                        p.setSolution("");
                        p.setTotalScore(1);
                        p.setWrongInfoTemplet("当前副标题未包含“XXXX年X月X日”");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string s in p.getWrongInfo())
                            wrongInfo.Add(s);
                    }
                    catch (Exception error)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + error.Message + ")");
                    }
                    try
                    {
                        // Uses Has mode with an empty string; the message template describes the
                        // failure as no theme other than the default Office theme being applied.
                        ScorePoint p = new ScorePoint("2.1", CheckPrs.CheckTheme(ref user_doc, ref answer_doc, "", CheckPrs.CheckMode.Has));

                        p.setDescription("水资源利用与节水.pptx中应指定一个主题");
                        p.setSolution("");
                        p.setTotalScore(2);
                        p.setWrongInfoTemplet("当前演示文稿未设置一种主题（除了“Office 主题”之外的主题）");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string s in p.getWrongInfo())
                            wrongInfo.Add(s);
                    }
                    catch (Exception error)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + error.Message + ")");
                    }
                    try
                    {
                        // GreaterOrEqual with 5: a presentation with 4 slides fails, and one with
                        // 5 or more passes.
                        ScorePoint p = new ScorePoint("2.2", CheckPrs.CheckSlideCount(ref user_doc, ref answer_doc, 5, CheckPrs.CheckMode.GreaterOrEqual));

                        p.setDescription("水资源利用与节水.pptx中应至少存在5页幻灯片");
                        p.setSolution("");
                        p.setTotalScore(1);
                        p.setWrongInfoTemplet("当前幻灯片页数为“{userValue}”张");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string s in p.getWrongInfo())
                            wrongInfo.Add(s);
                    }
                    catch (Exception error)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + error.Message + ")");
                    }
                    try
                    {
                        // The 3 is the minimum number of distinct layouts named in the
                        // description.
                        ScorePoint p = new ScorePoint("2.3", CheckPrs.CheckFormatTypeCount(ref user_doc, ref answer_doc, 1, 10, 3, CheckPrs.CheckMode.GreaterOrEqual));

                        p.setDescription("水资源利用与节水.pptx中应至少使用3种不同的幻灯片版式");
                        p.setSolution("");
                        p.setTotalScore(2);
                        p.setWrongInfoTemplet("当前应用了{userValue}种版式");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string s in p.getWrongInfo())
                            wrongInfo.Add(s);
                    }
                    catch (Exception error)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + error.Message + ")");
                    }
                    // getProps is a single variable reassigned three times. Each ScorePoint call
                    // uses whichever delegate was assigned just before it, so moving a check means
                    // moving its assignment with it.
                    GetPrs.GetPropertiesDelegate getProps;
                    getProps = (ref PresentationDocument doc) =>
                    {
                        JObject res = new JObject();
                        int i_user_cnt = 0;
                        int s_user_cnt = 0;
                        // Iterates every slide part in the presentation part and counts Picture
                        // elements under each slide's common slide data.
                        foreach (SlidePart slide in doc.PresentationPart.SlideParts)
                        {
                            Slide slide1 = slide.Slide;
                            // Audio embedded in a slide is stored as a Picture element that
                            // carries AudioFromFile, so those are counted separately and
                            // subtracted. For example, 4 pictures of which 1 is audio give pic_cnt
                            // 3.
                            s_user_cnt += slide1.CommonSlideData.Descendants<DocumentFormat.OpenXml.Presentation.Picture>().Where(p => p.Descendants<AudioFromFile>().Any()).Count();
                            i_user_cnt += slide1.CommonSlideData.Descendants<DocumentFormat.OpenXml.Presentation.Picture>().Count();
                        }
                        var pic_cnt = i_user_cnt - s_user_cnt;
                        // Any count of 3 or more is collapsed into true, so all passing documents
                        // produce the same value. A count of 2 or fewer is stored as the number
                        // itself, for example "pic_cnt": 2.
                        if (pic_cnt > 2)
                            res.Add("pic_cnt", true);
                        else
                            res.Add("pic_cnt", pic_cnt);

                        return res;
                    };
                    try
                    {
                        ScorePoint p = new ScorePoint("3.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProps, null, CheckPrs.CheckMode.Equal));

                        p.setDescription("水资源利用与节水.pptx中应至少存在3张图片");
                        p.setSolution("");
                        p.setTotalScore(2);
                        p.setWrongInfoTemplet("当前应用了{userValue}张图片");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string s in p.getWrongInfo())
                            wrongInfo.Add(s);
                    }
                    catch (Exception error)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + error.Message + ")");
                    }
                    // Counts hyperlinks on slide positions 1 to 10 only; a position whose slide
                    // part comes back null is skipped.
                    getProps = delegate (ref PresentationDocument doc)
                    {
                        JObject res = new JObject();
                        int count_of_hyperlinks = 0;
                        for (int i = 1; i <= 10; i++)
                        {
                            SlidePart sp = Common.GetSlidePart(ref doc, i);
                            if (sp != null)
                            {
                                // Links set inside SmartArt live in the diagram data part and its
                                // persisted layout drawing rather than in the slide XML, so both
                                // parts are searched.
                                if (sp.DiagramDataParts.Any())
                                    foreach (DiagramDataPart dgp in sp.DiagramDataParts)
                                    {
                                        if (dgp.DataModelRoot != null)
                                        {
                                            foreach (HyperlinkOnClick hlc in dgp.DataModelRoot.Descendants<HyperlinkOnClick>())
                                            {
                                                if (hlc.Action != null && hlc.Action.ToString().Contains("hlink"))
                                                {
                                                    count_of_hyperlinks++;
                                                }
                                            }
                                        }
                                    }
                                if (sp.DiagramPersistLayoutParts.Any())
                                    foreach (DiagramPersistLayoutPart dplp in sp.DiagramPersistLayoutParts)
                                    {
                                        if (dplp.Drawing != null)
                                        {
                                            foreach (HyperlinkOnClick hlc in dplp.Drawing.Descendants<HyperlinkOnClick>())
                                            {
                                                if (hlc.Action != null && hlc.Action.ToString().Contains("hlink"))
                                                {
                                                    count_of_hyperlinks++;
                                                }
                                            }
                                        }
                                    }
                                if (sp.Slide != null)
                                {
                                    // On the slide itself, a click entry with no Action but a
                                    // non-empty relationship Id is also counted, since that is how
                                    // a plain link to a URL or file is stored. The diagram
                                    // branches above do not count this form.
                                    foreach (HyperlinkOnClick hlc in sp.Slide.Descendants<HyperlinkOnClick>())
                                    {
                                        if (hlc.Action != null)
                                        {
                                            if (hlc.Action.ToString().Contains("hlink"))
                                            {
                                                count_of_hyperlinks++;
                                            }
                                        }
                                        else
                                        {
                                            //隐式超链接
                                            if (hlc.Id != null && hlc.Id.ToString().Length > 0)
                                                count_of_hyperlinks++;
                                        }
                                    }
                                }
                            }
                        }
                        // Uses the same collapse as the picture count: 3 or more links become
                        // true, and fewer are stored as the count, for example 2 links give
                        // "hlink_count": 2.
                        if (count_of_hyperlinks >= 3)
                            res.Add("hlink_count", true);
                        else
                            res.Add("hlink_count", count_of_hyperlinks);
                        return res;
                    };
                    try
                    {
                        ScorePoint p = new ScorePoint("3.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProps, null, CheckPrs.CheckMode.Equal));

                        p.setDescription("水资源利用与节水.pptx中应至少设置3个超链接");
                        p.setSolution("");
                        p.setTotalScore(3);
                        p.setWrongInfoTemplet("当前应用了{userValue}个超链接");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string s in p.getWrongInfo())
                            wrongInfo.Add(s);
                    }
                    catch (Exception error)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + error.Message + ")");
                    }
                    try
                    {
                        // Unlike the other two delegates, this one adds "timing" only when the
                        // threshold is met. Otherwise it returns an empty object, so a failing
                        // document reports no count.
                        getProps = delegate (ref PresentationDocument doc)
                        {
                            JObject res = new JObject();
                            int slides_count = 0;
                            List<string> prestClsID = new List<string>();

                            // A presentation without a slide ID list gives slides_count 0, so no
                            // slide is inspected and the result stays empty.
                            if (doc.PresentationPart.Presentation.SlideIdList != null)
                                slides_count = doc.PresentationPart.Presentation.SlideIdList.Count();

                            for (int i = 1; i <= slides_count; i++)
                            {
                                Slide sl = Common.GetSlide(ref doc, i);
                                if (sl.Timing != null)
                                {
                                    // Only the first SequenceTimeNode in each slide's timing tree
                                    // is examined; later sequences on the same slide are not
                                    // scanned.
                                    var descendants = sl.Timing.Descendants<SequenceTimeNode>();
                                    List<ParallelTimeNode> non_nested_ptnList = new List<ParallelTimeNode>();
                                    if (descendants.Any())
                                    {
                                        // Effects sit in nested par nodes, and keeping only par
                                        // nodes that contain no other par picks the innermost
                                        // ones. For example, a click-group par holding a
                                        // with-previous par holding an effect par yields only the
                                        // effect par.
                                        foreach (ParallelTimeNode ptn in descendants.First().Descendants<ParallelTimeNode>())
                                        {
                                            if (!ptn.Descendants<ParallelTimeNode>().Any())
                                            {
                                                non_nested_ptnList.Add(ptn);
                                            }
                                        }
                                    }
                                    foreach (ParallelTimeNode ptn1 in non_nested_ptnList)
                                    {
                                        // Each leaf's preset ID is checked against the list and
                                        // added in string form if not found. Three or more entries
                                        // mark the check as met.
                                        if (ptn1.CommonTimeNode?.PresetId != null && !prestClsID.Contains(ptn1.CommonTimeNode.PresetId))
                                        {
                                            prestClsID.Add(ptn1.CommonTimeNode.PresetId.ToString());
                                        }
                                    }

                                }
                            }
                            if (prestClsID.Count >= 3)
                            {
                                res.Add("timing", true);
                            }
                            return res;
                        };
                        ScorePoint p = new ScorePoint("4.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProps, null, CheckPrs.CheckMode.Equal));

                        p.setDescription("水资源利用与节水.pptx中应至少设置3种不同的动画效果");
                        p.setSolution("");
                        p.setTotalScore(2);
                        p.setWrongInfoTemplet("当前未设置至少3种不同的动画效果");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string s in p.getWrongInfo())
                            wrongInfo.Add(s);
                    }
                    catch (Exception error)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + error.Message + ")");
                    }
                    try
                    {
                        // Takes the same 1, 10, 3 arguments as check 2.3; the 3 is the minimum
                        // number of distinct transitions in the description.
                        ScorePoint p = new ScorePoint("4.2", CheckPrs.CheckCountOfTransitionWay(ref user_doc, ref answer_doc, 1, 10, 3, CheckPrs.CheckMode.GreaterOrEqual));

                        p.setDescription("水资源利用与节水.pptx中应至少设置3种不同的幻灯片切换效果");
                        p.setSolution("");
                        p.setTotalScore(2);
                        p.setWrongInfoTemplet("当前未设置至少3种不同的幻灯片切换效果");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string s in p.getWrongInfo())
                            wrongInfo.Add(s);
                    }
                    catch (Exception error)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + error.Message + ")");
                    }
                    try
                    {
                        // Checks slide 1 for audio and compares the listed property with the
                        // answer document; worth 0.5 points.
                        ScorePoint p = new ScorePoint("5.1", CheckPrs.CheckAudioProperties(ref user_doc, ref answer_doc, 1, "", new List<string>() { "audio_cMediaNode" }, CheckPrs.CheckMode.Equal));

                        p.setDescription("水资源利用与节水.pptx中第一张幻灯片应存在音频文件");
                        p.setSolution("");
                        p.setTotalScore(0.5);
                        p.setWrongInfoTemplet("当前第1张幻灯片中未设置背景音乐");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string s in p.getWrongInfo())
                            wrongInfo.Add(s);
                    }
                    catch (Exception error)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + error.Message + ")");
                    }
                    try
                    {
                        // Worth 1.5 points, so the two audio checks together carry 2 of the 20
                        // points.
                        ScorePoint p = new ScorePoint("5.2", CheckPrs.CheckAudioProperties(ref user_doc, ref answer_doc, new List<int>() { 1 }, false, false, true, true, CheckPrs.CheckMode.Equal));

                        p.setDescription("水资源利用与节水.pptx中背景音乐应设置“跨幻灯片播放”、“循环播放，直至停止”");
                        p.setSolution("");
                        p.setTotalScore(1.5);
                        p.setWrongInfoTemplet("当前背景音乐未设置“跨幻灯片播放”，或者未设置“循环播放，直到停止”");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string s in p.getWrongInfo())
                            wrongInfo.Add(s);
                    }
                    catch (Exception error)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + error.Message + ")");
                    }
                    // Closing here, inside the answer_doc null check, means only an answer
                    // document that actually opened is closed. The user document is closed after
                    // it in the outer block.
                    answer_doc.Close();
                }

                user_doc.Close();
            }

            // data, OpenDocErrors and WrongInfo are added only when non-empty, while Score, Count
            // and Style are always present. A caller can therefore test whether a key exists to
            // detect errors.
            if (data.HasValues)
                results.Add("data", data);
            if (openDocErrors.Any())
                results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                results.Add("WrongInfo", wrongInfo);

            // totalScore is a double because two checks are worth 0.5 and 1.5 points.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            results.Add("Style", "Table");

            return results;
        }

        /// <summary>
        /// results is the object Check returns; the three arrays below are attached to it only if
        /// they hold entries.
        /// </summary>
        JObject results = new JObject();
        JArray data = new JArray();
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();
        /// <summary>
        /// The sum of getUserScore over the checks that completed, at most 20.
        /// </summary>
        double totalScore = 0;
        /// <summary>
        /// Both constants hold the same file name and are passed to Common.OpenDoc along with each
        /// path.
        /// </summary>
        const string user_file = "水资源利用与节水.pptx";
        const string answer_file = "水资源利用与节水.pptx";
        /// <summary>
        /// Set by ref in Common.OpenDoc and null after a failed open, which is what Check tests
        /// before any scoring.
        /// </summary>
        PresentationDocument user_doc;
        PresentationDocument answer_doc;
    }
}
