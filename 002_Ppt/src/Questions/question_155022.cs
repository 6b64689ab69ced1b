/*
 * Grades a submitted PowerPoint file against an answer file and returns the outcome as one JSON
 * object. Check opens the user document first and opens the answer document only if that
 * succeeded; with both open it runs 61 score points in a fixed order. Each score point gets its
 * data from a CheckPrs call or from an inline delegate that reads properties into a JObject, and
 * wraps it in a ScorePoint with a description, a total score, a wrong-info template and a marking
 * mode. Every result goes into data, every user score into totalScore and every message into
 * wrongInfo, and these fields are assembled into the returned object at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using A = DocumentFormat.OpenXml.Drawing;
using D = DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Validation;
using P = DocumentFormat.OpenXml.Presentation;
using Newtonsoft.Json.Linq;

namespace Ppt.Questions
{
    /// <summary>
    /// Instance fields carry state through a single Check call and are never reset, so each
    /// instance should run Check once: a second call would append to the same arrays and call
    /// results.Add("Score", …) again, and Newtonsoft's JObject.Add throws on an existing property
    /// name.
    /// </summary>
    class question_155022
    {
        /// <summary>
        /// Output object; its keys are only written in the final block of Check, after all score
        /// points have run.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// One entry per score point whose try block reached data.Add without throwing; its length
        /// becomes the "Count" output, so a score point that throws lowers Count.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Collects the error strings returned by Common.OpenDoc for both files; emitted as
        /// "OpenDocErrors" only when at least one exists.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects messages from score points the user failed plus one message per score point
        /// that threw; emitted as "WrongInfo" only when non-empty.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over all score points; the setTotalScore values below add up
        /// to 15.0 across the 61 points (1.4, 2.2, 3.2, 2.0, 2.2, 2.5 and 1.5 for sections 1 to 7).
        /// </summary>
        private double totalScore = 0.0;

        /// <summary>
        /// Passed as the second argument to Common.OpenDoc together with the user path; answer_file
        /// holds the same value and is passed with the answer path.
        /// </summary>
        private const string user_file = "yswg.pptx";
        private const string source_file = "";
        private const string answer_file = "yswg.pptx";
        /// <summary>
        /// Written through the ref parameter of Common.OpenDoc; if it is still null afterwards, no
        /// score point runs and the answer file is never opened.
        /// </summary>
        private PresentationDocument user_doc = null;
        private PresentationDocument source_doc = null;
        /// <summary>
        /// Filled by Common.OpenDoc only after user_doc opened; every CheckPrs call below receives
        /// it by ref beside user_doc.
        /// </summary>
        private PresentationDocument answer_doc = null;


        /// <summary>
        /// Returns the constant "available" and touches no fields or files.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs every score point in sequence and builds the result object. The answer file is
        /// opened only when the user file opened; each score point has its own try/catch so one
        /// exception costs only that point. Both documents are closed inside the branches that
        /// opened them. On any path the returned object carries "Score", "Count" and "Style", and
        /// "data", "OpenDocErrors" and "WrongInfo" appear only when they have content.
        /// </summary>
        public JObject Check(string user_file_path,string source_file_path,string answer_file_path)
        {
            //user_file
            IEnumerable<string> fileErrors = Common.OpenDoc(user_file_path, user_file, ref user_doc);
            // Errors are copied whether or not user_doc ended up non-null, so a partly failed open
            // can still report messages.
            foreach (var item in fileErrors)
            {
                openDocErrors.Add(item);
            }
            //answer_file
            if (user_doc != null)
            {
                // The answer file is opened only inside the user_doc != null branch, so an
                // unreadable submission never touches the answer file.
                fileErrors = Common.OpenDoc(answer_file_path,answer_file, ref answer_doc);
                foreach (var item in fileErrors)
                {
                    openDocErrors.Add(item);
                }
                // When the answer document fails to open, no score point runs; the output then has
                // Score 0 and Count 0, plus whatever OpenDocErrors were collected.
                if (answer_doc != null)
                {
                    // Each score point sits in its own try block: any exception from extraction,
                    // ScorePoint or its getters skips the rest of that block and lets the next
                    // score point run.
                    try
                    {
                        // The anonymous method gets a PresentationDocument by ref from
                        // CheckOpenXmlElementProperties, which also receives both user_doc and
                        // answer_doc, and returns a JObject of named properties. Its result
                        // becomes the second ScorePoint argument, beside the id "1.1".
                        ScorePoint sp = new ScorePoint(
                        "1.1",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            // Keys are only added when a condition holds, so a document meeting
                            // neither condition yields an empty object rather than false values.
                            JObject prs = new JObject();
                            // Each value from GetSlideCount is parsed as an int. For example 5
                            // adds "count": true and 4 adds nothing. If two values exceeded 4, the
                            // second prs.Add would hit the existing "count" key and throw, ending
                            // this score point in its catch.
                            foreach (var item in GetPrs.GetSlideCount(ref doc))
                            {
                                // int.Parse throws FormatException on a non-numeric value; the
                                // catch below turns that into a wrongInfo message.
                                if (int.Parse(item.Value.ToString()) > 4)
                                {
                                    prs.Add("count", true);
                                }
                            }
                            // Looks at the slide Common.GetSlide returns for index 3 and tests its
                            // whole InnerText for the substring; a null slide would throw
                            // NullReferenceException and land in the catch.
                            if (Common.GetSlide(ref doc, 3).InnerText.Contains("市场需求"))
                            {
                                prs.Add("position", true);
                            }
                            // The returned object can hold "count", "position", both or neither,
                            // depending on which tests passed.
                            return prs;
                        })
                        );
                        sp.setDescription("yswg.pptx，最前面应插入1张新幻灯片");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前未在最前面插入一张新幻灯片");
                        // All five setters run before getResult and getUserScore are read, the
                        // same order every score point below follows.
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        // The result goes into data before the score is added and the messages are
                        // copied, so a throw from getUserScore or getWrongInfo leaves the entry in
                        // data but adds no score.
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        // The message is built from a fixed prefix and the exception's Message;
                        // nothing is added to data or totalScore for this score point.
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                        "1.2",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            JObject prs = new JObject();
                            // SlideSize comes from the presentation part's root element; a missing
                            // presentation part or SlideSize element throws here and is caught
                            // below.
                            SlideSize s = doc.PresentationPart.Presentation.SlideSize;
                            // The type attribute is optional in the sldSz element; without it the
                            // delegate returns an empty object and no "sldSz_type" key exists.
                            if (s.Type != null)
                            {
                                // The enum value is stored as its string form, so the property is
                                // a string, not a bool.
                                prs.Add("sldSz_type", s.Type.ToString());
                            }
                            return prs;
                        })
                        );
                        sp.setDescription("幻灯片的大小应为“全屏显示（16:9）”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前幻灯片大小未设置为“全屏显示（16:9）”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                        "1.3",
                        CheckPrs.CheckTheme(ref user_doc, ref answer_doc, "")
                        );
                        sp.setDescription("应使用“离子会议室”主题");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前未设置“离子会议室”主题");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                        "1.4",
                        CheckPrs.CheckPlayMode(ref user_doc, ref answer_doc)
                        );
                        sp.setDescription("放映方式应为“观众自行浏览（窗口）”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前演示文稿的放映类型未设置为“观众自行浏览（窗口）”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                    "1.5",
                    CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1,2,3,4,5 }, "", "ftr", null, 1, new List<string> { "1_sp", "2_sp", "3_sp", "4_sp", "5_sp" })
                    );
                        sp.setDescription("除了标题幻灯片外其它每张幻灯片的页脚应插入“晶泰来水晶吊坠”七个字");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前幻灯片页脚未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        var dd = sp.getUserData();
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
                    }
                    //幻灯片1
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                    "2.1",
                    CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 1 }, false)
                    );
                        sp.setDescription("第1张幻灯片中，版式应为“标题幻灯片”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前在第1张幻灯片中，版式未修改为“标题和内容”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                    "2.2",
                    CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "ctrTitle", new List<string> { "标题" }, 1, new List<string> { "1_sp" })
                    );
                        sp.setDescription("第1张幻灯片中，主标题应为“产品策划书”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前第1张幻灯片的主标题内容设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                    "2.3",
                    CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "subTitle", new List<string> { "副标题" }, 1, new List<string> { "1_sp" })
                    );
                        sp.setDescription("第1张幻灯片中，副标题应为“晶泰来水晶吊坠”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前第1张幻灯片的副标题内容设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                    "2.4",
                    CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "ctrTitle", new List<string> { "标题" }, 1, new List<string> { "1_sp_txBody_p0_r0_rPr_ea_typeface" })
                    );
                        sp.setDescription("第1张幻灯片中，主标题字体应为华文行楷");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前第1张幻灯片的主标题未设置字体为“华文行楷”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                    "2.5",
                    CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "ctrTitle", new List<string> { "标题" }, 1, new List<string> { "1_sp_txBody_p0_r0_rPr_sz" })
                    );
                        sp.setDescription("第1张幻灯片中，主标题字号应为80磅");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前第1张幻灯片的主标题字号未设置为80磅");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                    "2.6",
                    CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "subTitle", new List<string> { "副标题" }, 1, new List<string> { "1_sp_txBody_p0_r0_rPr_ea_typeface" })
                    );
                        sp.setDescription("第1张幻灯片中，副标题字体应为楷体");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前第1张幻灯片的副标题未设置字体为“楷体”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                    "2.7",
                    CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "subTitle", new List<string> { "副标题" }, 1, new List<string> { "1_sp_txBody_p0_r0_rPr_b" })
                    );
                        sp.setDescription("第1张幻灯片中，副标题应加粗");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前第1张幻灯片的副标题未设置字体加粗");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                    "2.8",
                    CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "subTitle", new List<string> { "副标题" }, 1, new List<string> { "1_sp_txBody_p0_r0_rPr_sz" })
                    );
                        sp.setDescription("第1张幻灯片中，副标题字号应为34磅");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前第1张幻灯片的副标题字号未设置为34磅");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }
                    //slide1 anim
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                    "2.9",
                    CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                    {
                        // Builds a result with at most these four keys, copying values out of the
                        // animation properties of slide 1's subtitle.
                        JObject result = new JObject();
                        List<string> needProperties = new List<string>();
                        needProperties.Add("animEffect_transition");
                        needProperties.Add("animEffect_filter");
                        needProperties.Add("anim0_tavLst_tav1_val_strVal_val");
                        needProperties.Add("anim1_tavLst_tav1_val_strVal_val");
                        JObject properties = new JObject();
                        // First lookup by placeholder type "subTitle" and name only, with an empty
                        // text filter; the trailing true and list {1} are passed unchanged. Its
                        // result may include a "par_cnt" entry used below.
                        properties = GetPrs.GetShapeAnimationsInFormat(ref doc, 1, "", "subTitle", new List<string> { "副标题" }, 1, 1, new List<int> { 1 }, true);
                        int par_cnt = 0;
                        // par_cnt stays 0 when the key is missing, and int.TryParse also leaves it
                        // 0 when the value is not an integer.
                        if (properties["par_cnt"] != null)
                        {
                            int.TryParse(properties["par_cnt"].ToString(), out par_cnt);
                        }
                        // The condition is true whenever par_cnt is 0 or less. For example a
                        // missing key gives 1 - 0 = 1 > 0 and triggers the second lookup, while
                        // par_cnt 2 gives -1 and keeps the first result.
                        if (1 - par_cnt > 0)
                        {
                            // The second lookup replaces the first result completely. It adds the
                            // subtitle text as a filter, accepts "Title" as well as "副标题" in the
                            // name list, and uses GetShapeAnimations instead of the InFormat
                            // variant.
                            properties = GetPrs.GetShapeAnimations(ref doc, 1, "晶泰来水晶吊坠", "subTitle", new List<string> { "副标题", "Title" }, 1, 1, new List<int> { 1 }, true);
                        }
                        // For each wanted name, the first property whose key contains it as a
                        // substring supplies the value, and break stops at that first hit. For
                        // example "animEffect_filter" matches a key "1_animEffect_filter". JObject
                        // keeps insertion order, so with several matches the earliest key wins.
                        foreach (var need in needProperties)
                        {
                            foreach (var item in properties)
                            {
                                if (item.Key.Contains(need))
                                {
                                    result[need] = item.Value;
                                    break;
                                }
                            }
                        }
                        // If no key matched, the two effect properties are set to false so they
                        // exist in the result; the two tav1 properties get no such default and
                        // stay absent.
                        if (result["animEffect_transition"] == null)
                        {
                            result.Add("animEffect_transition", false);
                        }
                        if (result["animEffect_filter"] == null)
                        {
                            result.Add("animEffect_filter", false);
                        }
                        return result;
                    })
                    );
                        sp.setDescription("第1张幻灯片中，副标题的动画应为“进入/浮入”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前副标题未设置“进入/浮入”进入动画");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                    "2.10",
                    CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 1, "", "subTitle", new List<string> { "副标题" }, 1, 1, new List<int> { 1 }, new List<string> { "1_anim1_tavLst_tav0_val_strVal_val", "1_anim0_tavLst_tav0_val_strVal_val" })
                    );
                        sp.setDescription("第1张幻灯片中，副标题动画效果选项为“下浮”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前第1张幻灯片中，副标题的动画效果设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3.15异常!(" + e.Message + ")");
                    }
                    //slide2
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                    "3.1",
                    CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 2 }, false)
                    );
                        sp.setDescription("第2张幻灯片中，版式应为“两栏内容”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前第2张幻灯片中，版式未修改为“两栏内容”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                        "3.2",
                        CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 2,4096000,0, 12192000, 6858000, new List<string> { "image_hash" }, CheckPrs.CheckMode.CheckImage)
                        );
                        sp.setDescription("第2张幻灯片中，幻灯片右侧内容区应插入图片shuijing1.jpg");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前第2张幻灯片中右侧未插入图片“shuijing1.jpg”或插入错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
                    }
                    //image style
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                        "3.3",
                        CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 2, 4096000, 0, 12192000, 6858000, new List<string> { "pic_spPr_prstGeom_prst", "pic_spPr_solidFill_srgbClr_shade_val", "pic_spPr_effectLst_reflection_blurRad" })
                        );
                        sp.setDescription("第2张幻灯片中，图片样式应为“金属框架”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前第2张幻灯片中图片样式错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
                    }
                    //image effect
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                        "3.4",
                        CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 2,4096000, 0, 12192000, 6858000, new List<string> { "pic_spPr_effectLst_glow_rad", "pic_spPr_effectLst_glow_schemeClr_val", "pic_spPr_effectLst_glow_schemeClr_satMod_val", "pic_spPr_effectLst_glow_schemeClr_alpha_val" })
                        );
                        sp.setDescription("第2张幻灯片中，图片效果应为“发光/紫色，8pt发光，个性色6”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前图片未设置“发光/紫色，8pt发光，个性色6”效果");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.6异常!(" + e.Message + ")");
                    }
                    //image anim
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                        "3.5",
                        CheckPrs.CheckPictureAnimationsInSlide(ref user_doc, ref answer_doc, 2,0,0,12192000,6858000, 1,1,new List<int> { 4 },new List<string> { "4_animEffect_filter", "4_animEffect_transition" })
                        );
                        sp.setDescription("第2张幻灯片中，图片动画应为“进入/十字形扩展”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前第2张幻灯片中，图片动画设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                        "3.6",
                        CheckPrs.CheckPictureAnimationsInSlide(ref user_doc, ref answer_doc, 2,0,0,12192000,6858000, 1,1,new List<int> { 4 },new List<string> { "4_animEffect_transition", "4_animEffect_filter" })
                        );
                        sp.setDescription("第2张幻灯片中，图片动画效果选项应为“切出”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前第2张幻灯片中，图片动画效果设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                        "3.7",
                        CheckPrs.CheckPictureAnimationsInSlide(ref user_doc, ref answer_doc, 2,0,0,12192000,6858000, 1,1,new List<int> { 4 }, new List<string> { "4_cTn_nodeType" })
                        );
                        sp.setDescription("第2张幻灯片中，图片动画“开始”应为“上一动画之后”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前第2张幻灯片中，图片动画“开始”设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.1异常!(" + e.Message + ")");
                    }
                    //content animation
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                    "3.8",
                    CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 2,"水晶既有清澈透明的特点","body",new List<string>{"文本", "内容"},1,1,new List<int> {2}, new List<string> { "2_cTn_presetClass", "2_animRot0_cBhvr_cTn_stCondLst_cond_delay" })
                    );
                        sp.setDescription("第2张幻灯片中，左侧内容文字动画应为“强调/跷跷板”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前第2张幻灯片中，文本框内的文字动画设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3.15异常!(" + e.Message + ")");
                    }
                    //title
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                        "3.9",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            // Same substring matching as in 2.9, but with no false defaults: a
                            // missing animation leaves keys absent.
                            JObject result = new JObject();
                            List<string> needProperties = new List<string>();
                            needProperties.Add("anim0_tavLst_tav1_val_strVal_val");
                            needProperties.Add("anim1_tavLst_tav1_val_strVal_val");
                            needProperties.Add("animEffect");
                            JObject properties = new JObject();
                            // Title lookup on slide 2, filtered by the text "市场需求" and placeholder
                            // type "title", across animation indexes 1, 2 and 3.
                            properties = GetPrs.GetShapeAnimations(ref doc, 2, "市场需求", "title", new List<string> { "标题" }, 1, 1, new List<int> { 1,2,3}, true);
                            // Prints the extracted properties to standard output on every run.
                            Console.WriteLine(properties);
                            foreach (var need in needProperties)
                            {
                                foreach (var item in properties)
                                {
                                    if (item.Key.Contains(need))
                                    {
                                        result[need] = item.Value;
                                        break;
                                    }
                                }
                            }
                            return result;
                        }, new List<string> { "anim0_tavLst_tav1_val_strVal_val", "anim1_tavLst_tav1_val_strVal_val", "animEffect" })
                        );
                        sp.setDescription("第2张幻灯片中，标题动画应为“进入/基本缩放”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前第2张幻灯片中，文本框内的文字动画设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3.15异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                        "3.10",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            JObject result = new JObject();
                            List<string> needProperties = new List<string>();
                            // Nine keys: for anim0 to anim3, the float value of time-value entry
                            // tav0 and the string value of tav1, plus animEffect. Same lookup as
                            // 3.9.
                            needProperties.Add("anim0_tavLst_tav0_val_fltVal_val");
                            needProperties.Add("anim0_tavLst_tav1_val_strVal_val");
                            needProperties.Add("anim1_tavLst_tav0_val_fltVal_val");
                            needProperties.Add("anim1_tavLst_tav1_val_strVal_val");
                            needProperties.Add("anim2_tavLst_tav0_val_fltVal_val");
                            needProperties.Add("anim2_tavLst_tav1_val_strVal_val");
                            needProperties.Add("anim3_tavLst_tav0_val_fltVal_val");
                            needProperties.Add("anim3_tavLst_tav1_val_strVal_val");
                            needProperties.Add("animEffect");
                            JObject properties = new JObject();
                            properties = GetPrs.GetShapeAnimations(ref doc, 2, "市场需求", "title", new List<string> { "标题" }, 1, 1, new List<int> { 1, 2, 3 }, true);
                            foreach (var need in needProperties)
                            {
                                foreach (var item in properties)
                                {
                                    if (item.Key.Contains(need))
                                    {
                                        result[need] = item.Value;
                                        break;
                                    }
                                }
                            }
                            // Each key holds the value from the first matching property or is
                            // absent; nothing is defaulted.
                            return result;
                        }, new List<string> { "anim0_tavLst_tav0_val_fltVal_val", "anim0_tavLst_tav1_val_strVal_val", "anim1_tavLst_tav0_val_fltVal_val", "anim1_tavLst_tav1_val_strVal_val", "anim2_tavLst_tav0_val_fltVal_val", "anim2_tavLst_tav1_val_strVal_val", "anim3_tavLst_tav0_val_fltVal_val", "anim3_tavLst_tav1_val_strVal_val", "animEffect" })
                        );
                        sp.setDescription("第2张幻灯片中，标题动画效果选项应为“从屏幕中心放大”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前第2张幻灯片中，标题动画效果设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3.15异常!(" + e.Message + ")");
                    }
                    //animation ordering
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                        "3.11",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            JObject result = new JObject();
                            // Both lookups pass empty text and empty placeholder type, so only the
                            // name list and the animation index distinguish them: "标题" with index
                            // 1, "内容" with index 2.
                            JObject titleAnimations = GetPrs.GetShapeAnimations(ref doc, 2, "", "", new List<string> { "标题" }, 1, 1, new List<int> { 1 }, true);
                            JObject contentAnimations = GetPrs.GetShapeAnimations(ref doc, 2, "", "", new List<string> { "内容" }, 1, 1, new List<int> { 2 }, true);
                            // Count is the number of properties in each JObject. For example 4
                            // title properties and 3 content properties give true, while 4 and 1
                            // give false. "values" is always present, as true or false.
                            if (titleAnimations.Count > 1 && contentAnimations.Count > 1)
                            {
                                result.Add("values", true);
                            }
                            else
                            {
                                result.Add("values", false);
                            }
                            return result;
                        })
                        );
                        sp.setDescription("第2张幻灯片中，动画顺序应是先标题、内容文本，最后是图片");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前动画出现的顺序未设置为先标题、内容文本，最后是图片");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                    }
                    //slide3
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                    "4.1",
                    CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 3 }, false)
                    );
                        sp.setDescription("第3张幻灯片中，版式应为“内容与标题”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前版式为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                    "4.2",
                    CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                    {
                        JObject result = new JObject();
                        // The slide for index 3 may be null; in that case this first test is
                        // skipped and the check falls through to the block below.
                        Slide slide3 = Common.GetSlide(ref doc, 3);
                        if (slide3 != null)
                        {
                            // Looks up a shape in the layout named "内容与标题" with a null second
                            // argument, an empty string and four numbers; only whether the result
                            // is null is used.
                            var layoutShape = Common.GetShapeInSlideLayout(ref doc, null, "内容与标题", "", 0, 0, 8900000,6858000,1);
                            // A deferred LINQ query over all Shape descendants of the slide whose
                            // text contains the sentence; Count() enumerates it.
                            var p = slide3.Descendants<Shape>().Where(shape => shape.InnerText.Contains("水晶饰品越来越受到人们的喜爱"));
                            // Both conditions are needed: the layout must provide the shape and
                            // the slide must hold the sentence in a shape.
                            if (layoutShape != null&& p.Count() > 0)
                            {
                                result.Add("sp", true);
                            }
                        }
                        // Runs when the first test added nothing, whether because of the layout
                        // lookup or the missing text. It uses slide3 without a null check, so a
                        // missing slide throws here and goes to the catch.
                        if(!result.HasValues)
                        {
                            var p = slide3.Descendants<Shape>().Where(shape => shape.InnerText.Contains("水晶饰品越来越受到人们的喜爱"));
                            if (p.Any())
                            {
                                // Takes the transform of the first shape that holds the text. The
                                // position test applies to that shape.
                                A.Transform2D transform = p.First().ShapeProperties?.Transform2D;
                                
                                // Without an xfrm on the shape's own properties (for example a
                                // placeholder that inherits its position) no key is added.
                                if (transform!=null)
                                {
                                    // Writes the x offset to standard output.
                                    Console.WriteLine(transform.Offset.X.ToString());
                                    // Offset.X plus Extents.Cx is the shape's right edge in EMU.
                                    // For example X 500000 and Cx 8000000 give 8500000 < 8900000,
                                    // so "sp" is true, while X 1000000 and Cx 8000000 give 9000000
                                    // and add nothing. Values above int.MaxValue would make
                                    // int.Parse throw OverflowException.
                                    if (int.Parse(transform.Offset.X.ToString())+ int.Parse(transform.Extents.Cx.ToString())< 8900000)
                                    {
                                        result.Add("sp", true);
                                    }
                                }
                            }
                        }
                        // The result holds "sp": true or is empty, never false.
                        return result;
                    })
                    );
                        sp.setDescription("第3张幻灯片中，左侧标题下方的文本框中应输入“水晶饰品越来越受到人们的喜爱”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("第3张幻灯片中，未在左侧标题下方的文本框中输入“水晶饰品越来越受到人们的喜爱”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                        "4.3",
                        CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 3 }, "水晶饰品越来越受到人们的喜爱", "body", new List<string> { "文本", "内容" }, 1, new List<string> { "3_sp_txBody_p0_r0_rPr_ea_typeface" })
                        );
                        sp.setDescription("第3张幻灯片中，文本框中字体应为“微软雅黑”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前第3张幻灯片的文本框中字体不为“微软雅黑”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                    "4.4",
                    CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 3 }, "水晶饰品越来越受到人们的喜爱", "body", new List<string> { "文本", "内容" }, 1, new List<string> { "3_sp_txBody_p0_r0_rPr_sz" })
                    );
                        sp.setDescription("第3张幻灯片中，文本框中字号应为16磅");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前第3张幻灯片的文本框中字体字号不为16磅");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                        "4.5",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            JObject result = new JObject();
                            // The JObject from GetSmartArtLayoutPart replaces the empty one
                            // created above and is returned unchanged.
                            result = GetPrs.GetSmartArtLayoutPart(ref doc, 3, 4096000, 0, 12192000, 6858000,1);
                            return result;
                        })
                        );
                        sp.setDescription("第3张幻灯片中，幻灯片右侧文本框中的文字应转换成为“垂直项目符号列表”SmartArt图形");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前未插入布局为“垂直项目符号列表”的SmartArt图形");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }

                    //SmartArt animation
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                        "4.6",
                        CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 3,"", new List<string> { "图示","内容", },1,1, new List<int> {1},new List<string>{"1_animEffect_transition","1_animEffect_filter","1_anim0_tavLst_tav1_val_strVal_val","1_anim1_tavLst_tav1_val_strVal_val" })
                        );
                        sp.setDescription("第3张幻灯片中，SmartArt图形动画效果应为“进入/飞入”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前SmartArt未设置“进入/飞入”动画");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                        "4.7",
                        CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 3, "", new List<string> { "图示", "内容"},1,1, new List<int> { 1 }, new List<string> { "1_anim0_tavLst_tav0_val_strVal_val", "1_anim1_tavLst_tav0_val_strVal_val" })
                        );
                        sp.setDescription("第3张幻灯片中，SmartArt图形动画方向应为“自右侧”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前SmartArt的动画方向未设置为“自右侧”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.7异常" + e.Message);
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                        "4.8",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            JObject result = new JObject();
                            // Reads the SmartArt animation properties and uses only the build key
                            // for index 1.
                            JObject properties = GetPrs.GetSmartArtAnimations(ref doc, 3, "", new List<string> { "图示", "内容" }, 1, 1, new List<int> { 1 });
                            // HasValues and the null test stop the indexer from yielding null for
                            // a missing key. Any value containing "one" is written as exactly
                            // "one"; anything else leaves the result empty.
                            if (properties.HasValues && properties["1_bldGraphic_bldSub_bldDgm_bld"] != null && properties["1_bldGraphic_bldSub_bldDgm_bld"].ToString().Contains("one"))
                            {
                                result.Add("1_bldGraphic_bldSub_bldDgm_bld", "one");
                            }
                            return result;
                        })
                        );
                        sp.setDescription("第3张幻灯片中，SmartArt图形动画序列应为“逐个”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前SmartArt动画未设置“逐个”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.4.3异常!(" + e.Message + ")");
                    }
                    //slide4
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                    "5.1",
                    CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 4 }, false)
                    );
                        sp.setDescription("第4张幻灯片中，版式应为“两栏内容”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前版式为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                        "5.2",
                        CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 4,4096000,0, 12192000, 6858000, new List<string> { "image_hash" }, CheckPrs.CheckMode.CheckImage)
                        );
                        sp.setDescription("第4张幻灯片中，幻灯片右侧的内容区应插入shuijing2.jpg");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前第4张幻灯片中右侧未插入图片“shuijing2.jpg”或插入错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                        "5.3",
                        CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 4,4064000,0, 12192000, 6858000, new List<string> { "pic_spPr_xfrm_ext_cy" })
                        );
                        sp.setDescription("第4张幻灯片中，图片高度应为8厘米");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前图片的大小未设置高度为8厘米");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                        "5.4",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            JObject result = new JObject();
                            // A null slide part leaves the result empty.
                            SlidePart slidePart = Common.GetSlidePart(ref doc, 4);
                            if (slidePart != null)
                            {
                                // Elements reads only direct children of the shape tree, so
                                // pictures inside a group shape are not counted or checked.
                                List<Picture> pictures = slidePart.Slide.CommonSlideData.ShapeTree.Elements<Picture>().ToList();
                                for (int i = 0; i < pictures.Count; i++)
                                {
                                    Picture picture = pictures[i];
                                    // Picture locks are optional, so the ?. returns null when
                                    // there are none; the key is then skipped, as it is when the
                                    // noChangeAspect attribute is absent.
                                    if (picture.NonVisualPictureProperties.NonVisualPictureDrawingProperties.PictureLocks?.NoChangeAspect != null)
                                    {
                                        // The key prefix is the picture's position among top-level
                                        // pictures. For example, if only the second picture has
                                        // the attribute, the result is a single key "1_picLocks"
                                        // holding its string form.
                                        result.Add(i.ToString() + "_picLocks", picture.NonVisualPictureProperties.NonVisualPictureDrawingProperties.PictureLocks.NoChangeAspect.ToString());
                                    }
                                }
                            }
                            return result;
                        })
                        );
                        sp.setDescription("第4张幻灯片中，图片应“锁定纵横比”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前图片未锁定纵横比");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                    "5.5",
                    CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 4,4064000,0, 12192000, 6858000, new List<string> { "pic_spPr_xfrm_off_x" })
                    );
                        sp.setDescription("第4张幻灯片中，图片位置应为水平13厘米，自“左上角”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前图片水平位置设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                    "5.6",
                    CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 4,4064000,0, 12192000, 6858000, new List<string> { "pic_spPr_xfrm_off_y" })
                    );
                        sp.setDescription("第4张幻灯片中，图片位置应为垂直5厘米，自“左上角”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前图片垂直位置设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                        "5.7",
                        CheckPrs.CheckPictureAnimationsInSlide(ref user_doc, ref answer_doc, 4,4096000,0, 12192000, 6858000, 1, 1, new List<int> { 1 }, new List<string> { "1_anim0_tavLst_tav1_val_strVal_val", "1_anim1_tavLst_tav1_val_strVal_val" })
                        );
                        sp.setDescription("第4张幻灯片中，图片动画效果应为“进入/浮入”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前第4张幻灯片中，图片动画设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                        "5.8",
                        CheckPrs.CheckPictureAnimationsInSlide(ref user_doc, ref answer_doc, 4, 4096000, 0, 12192000, 6858000, 1, 1, new List<int> { 1 }, new List<string> { "1_animEffect_transition", "1_animEffect_filter", "1_anim1_tavLst_tav0_val_strVal_val" })
                        );
                        sp.setDescription("第4张幻灯片中，图片动画效果选项应为“下浮”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前第4张幻灯片中，图片动画效果设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.1异常!(" + e.Message + ")");
                    }
                    //slide5
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                    "6.1",
                    CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 5 }, false)
                    );
                        sp.setDescription("第5张幻灯片中，版式应为“标题和内容”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前版式为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                        "6.2",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            JObject result = new JObject();
                            // The layout part properties of the SmartArt found on slide 5 in the
                            // given region start the result.
                            result = GetPrs.GetSmartArtLayoutPart(ref doc, 5, -360000, -360000, 12552000, 9144000, 1);
                            // Each SmartArt data value is trimmed and becomes a key set to true.
                            // For example "  A " gives "A": true. The indexer overwrites rather
                            // than throws, so duplicate texts collapse into one key, and a text
                            // equal to a layout key would overwrite it.
                            foreach (var item in GetPrs.GetSmartArtData(ref doc, 5, -360000, -360000, 12552000, 9144000, 1))
                            {
                                result[item.Value.ToString().Trim()] = true;
                            }
                            return result;
                        })
                        );
                        sp.setDescription("第5张幻灯片中，文字应转换成“基本日程表”SmartArt图形");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setWrongInfoTemplet("当前文字未转换成为“基本日程表”的SmartArt图形");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                        "6.3",
                        CheckPrs.CheckSmartArtStyle(ref user_doc, ref answer_doc, 5, -360000, -360000, 12552000, 7218000, 1, "", CheckPrs.CheckMode.Equal)
                        );
                        sp.setDescription("第5张幻灯片中，SmartArt图形样式应为“优雅”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前第5张幻灯片中图形样式错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                        "6.4",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            JObject result = new JObject();
                            List<string> needProperties = new List<string>();
                            needProperties.Add("animEffect_transition");
                            needProperties.Add("animEffect_filter");
                            needProperties.Add("anim0_tavLst_tav1_val_strVal_val");
                            needProperties.Add("anim1_tavLst_tav1_val_strVal_val");
                            JObject properties = new JObject();
                            // SmartArt on slide 5, searched across animation indexes 1 to 3;
                            // matching copies the first hit for each of the four names, as in 2.9
                            // but with no false defaults.
                            properties = GetPrs.GetSmartArtAnimations(ref doc, 5, "", new List<string> { "图示","内容" }, 1, 1, new List<int> { 1, 2, 3 });
                            foreach (var need in needProperties)
                            {
                                foreach (var item in properties)
                                {
                                    if (item.Key.Contains(need))
                                    {
                                        result[need] = item.Value;
                                        break;
                                    }
                                }
                            }
                            return result;
                        })
                        );
                        sp.setDescription("第5张幻灯片中，SmartArt图形的动画效果应为“进入/弹跳”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前SmartArt未设置“进入/弹跳”动画");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                        "6.5",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            JObject result = new JObject();
                            // Same normalisation as 4.8, but for animation index 2 and the key
                            // with the "2_" prefix.
                            JObject properties = GetPrs.GetSmartArtAnimations(ref doc, 5, "", new List<string> { "图示","内容" }, 1, 1, new List<int> { 2 });
                            if (properties.HasValues && properties["2_bldGraphic_bldSub_bldDgm_bld"] != null && properties["2_bldGraphic_bldSub_bldDgm_bld"].ToString().Contains("one"))
                            {
                                result.Add("2_bldGraphic_bldSub_bldDgm_bld", "one");
                            }
                            return result;
                        })
                        );
                        sp.setDescription("第3张幻灯片中，SmartArt图形动画序列应为“逐个”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前SmartArt动画未设置“逐个”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.4.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                        "6.6",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            JObject result = new JObject();                          
                            List<string> needProperties = new List<string>();
                            needProperties.Add("cTn_presetClass");
                            needProperties.Add("cTn_presetSubtype");
                            JObject properties = new JObject();
                            // Title on slide 5, filtered by its text and placeholder type "title",
                            // over animation indexes 1 to 8; only preset class and preset subtype
                            // are kept.
                            properties = GetPrs.GetShapeAnimations(ref doc, 5, "产品的市场推广", "title", new List<string> { "标题" }, 1, 1, new List<int> { 1, 2, 3, 4, 5, 6, 7, 8 }, true);
                            // Prints the extracted properties to standard output on every run.
                            Console.WriteLine(properties);
                            foreach (var need in needProperties)
                            {
                                foreach (var item in properties)
                                {
                                    if (item.Key.Contains(need))
                                    {
                                        result[need] = item.Value;
                                        break;
                                    }
                                }
                            }
                            return result;
                        })
                        );
                        sp.setDescription("第5张幻灯片中，标题动画应为“进入/圆形扩展”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前第5张幻灯片中，标题动画设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3.15异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                        "6.7",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            JObject result = new JObject();                            
                            List<string> needProperties = new List<string>();
                            // Same lookup as 6.6, keeping only the effect filter.
                            needProperties.Add("animEffect_filter");
                            JObject properties = new JObject();
                            properties = GetPrs.GetShapeAnimations(ref doc, 5, "产品的市场推广", "title", new List<string> { "标题" }, 1, 1, new List<int> { 1, 2, 3, 4, 5, 6, 7, 8 }, true);
                            foreach (var need in needProperties)
                            {
                                foreach (var item in properties)
                                {
                                    if (item.Key.Contains(need))
                                    {
                                        result[need] = item.Value;
                                        break;
                                    }
                                }
                            }
                            return result;
                        })
                        );
                        sp.setDescription("第5张幻灯片中，标题动画效果选项应为“菱形”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前第5张幻灯片中，标题动画效果设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3.15异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                        "6.8",
                        CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            JObject result = new JObject();
                            List<string> needProperties = new List<string>();
                            // Same lookup again, keeping only the cTn nodeType, the start type of
                            // the timing node.
                            needProperties.Add("cTn_nodeType");
                            JObject properties = new JObject();
                            properties = GetPrs.GetShapeAnimations(ref doc, 5, "产品的市场推广", "title", new List<string> { "标题" }, 1, 1, new List<int> { 1, 2, 3, 4, 5, 6, 7, 8 }, true);
                            foreach (var need in needProperties)
                            {
                                foreach (var item in properties)
                                {
                                    if (item.Key.Contains(need))
                                    {
                                        result[need] = item.Value;
                                        break;
                                    }
                                }
                            }
                            return result;
                        })
                        );
                        sp.setDescription("第5张幻灯片中，动画“开始”应为“上一动画同时”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前标题的动画开始未设置为“与上一动画同时”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4.5异常" + e.Message);
                    }
                    //animation ordering
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                    "6.9",
                    CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                    {
                        JObject result = new JObject();
                        JObject properties = new JObject();
                        // Only title animations at index 1 are inspected. For example 3 properties
                        // give "values": true and 0 or 1 property gives false; the SmartArt's
                        // position in the sequence is not read here.
                        properties = GetPrs.GetShapeAnimations(ref doc, 5, "", "", new List<string> { "标题" }, 1, 1, new List<int> { 1 }, true);
                        if (properties.Count > 1)
                        {
                            result.Add("values", true);
                        }
                        else
                        {
                            result.Add("values", false);
                        }
                        return result;
                    })
                    );
                        sp.setDescription("第5张幻灯片中，动画顺序应先标题后图形");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前动画出现的顺序未设置为先标题后是图形");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                    }

                    //slide transition
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                    "7.1",
                    CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int> { 1 }, new List<string> { "1" })
                    );
                        sp.setDescription("第1张幻灯片的切换效果应为“揭开”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前第{key}张幻灯片的切换效果未设置为“揭开”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                    "7.2",
                    CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int> { 1 }, new List<string> { "1_dir" })
                    );
                        sp.setDescription("第1张幻灯片的切换效果选项为“从右下部”");
                        sp.setSolution("");
                        sp.setTotalScore(0.1);
                        sp.setWrongInfoTemplet("当前第{key}张幻灯片的切换效果选项未设置为“从右下部”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        // The wrong-info strings are rewritten before they reach wrongInfo and sp.
                        JArray temp = new JArray();
                        foreach (var item in sp.getWrongInfo())
                        {
                            // Strips every "_dir" from the message. For example a message
                            // containing "第1_dir张" becomes "第1张", which matters when {key} in the
                            // template is filled with the key name.
                            string dir = item.Replace("_dir", "");
                            temp.Add(dir);
                            wrongInfo.Add(dir);
                        }
                        // The cleaned list is handed to sp only after sp.getResult() was already
                        // added to data.
                        sp.setWrongInfo(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                    "7.3",
                    CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int> { 3 }, new List<string> { "3" })
                    );
                        sp.setDescription("第3张幻灯片的切换效果应为“揭开”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前第{key}张幻灯片的切换效果未设置为“揭开”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                    "7.4",
                    CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int> { 3 }, new List<string> { "3_dir" })
                    );
                        sp.setDescription("第3张幻灯片的切换效果选项为“从右下部”");
                        sp.setSolution("");
                        sp.setTotalScore(0.1);
                        sp.setWrongInfoTemplet("当前第{key}张幻灯片的切换效果选项未设置为“从右下部”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        JArray temp = new JArray();
                        foreach (var item in sp.getWrongInfo())
                        {
                            string dir = item.Replace("_dir", "");
                            temp.Add(dir);
                            wrongInfo.Add(dir);
                        }
                        sp.setWrongInfo(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                    "7.5",
                    CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int> { 5 }, new List<string> { "5" })
                    );
                        sp.setDescription("第5张幻灯片的切换效果应为“揭开”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前第{key}张幻灯片的切换效果未设置为“揭开”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                    "7.6",
                    CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int> { 5 }, new List<string> { "5_dir" })
                    );
                        sp.setDescription("第5张幻灯片的切换效果选项为“从右下部”");
                        sp.setSolution("");
                        sp.setTotalScore(0.1);
                        sp.setWrongInfoTemplet("当前第{key}张幻灯片的切换效果选项未设置为“从右下部”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        JArray temp = new JArray();
                        foreach (var item in sp.getWrongInfo())
                        {
                            string dir = item.Replace("_dir", "");
                            temp.Add(dir);
                            wrongInfo.Add(dir);
                        }
                        sp.setWrongInfo(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                    "7.7",
                    CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int> { 2 }, new List<string> { "2" })
                    );
                        sp.setDescription("第2张幻灯片的切换效果应为“梳理”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前第{key}张幻灯片的切换效果未设置为“梳理”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                    "7.8",
                    CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int> { 2 }, new List<string> { "2_dir" })
                    );
                        sp.setDescription("第2张幻灯片的切换效果选项为“垂直”");
                        sp.setSolution("");
                        sp.setTotalScore(0.1);
                        sp.setWrongInfoTemplet("当前第{key}张幻灯片的切换效果选项未设置为“垂直”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        JArray temp = new JArray();
                        foreach (var item in sp.getWrongInfo())
                        {
                            string dir = item.Replace("_dir", "");
                            temp.Add(dir);
                            wrongInfo.Add(dir);
                        }
                        sp.setWrongInfo(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                    "7.9",
                    CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int> { 4 }, new List<string> { "4" })
                    );
                        sp.setDescription("第4张幻灯片的切换效果应为“梳理”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前第{key}张幻灯片的切换效果未设置为“梳理”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                    "7.10",
                    CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int> { 4 }, new List<string> { "4_dir" })
                    );
                        sp.setDescription("第4张幻灯片的切换效果选项为“垂直”");
                        sp.setSolution("");
                        sp.setTotalScore(0.1);
                        sp.setWrongInfoTemplet("当前第{key}张幻灯片的切换效果选项未设置为“垂直”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        JArray temp = new JArray();
                        foreach (var item in sp.getWrongInfo())
                        {
                            string dir = item.Replace("_dir", "");
                            temp.Add(dir);
                            wrongInfo.Add(dir);
                        }
                        sp.setWrongInfo(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.3异常!(" + e.Message + ")");
                    }

                    ((OpenXmlPackage)answer_doc).Close();
                }
                ((OpenXmlPackage)user_doc).Close();
            }

            // "data" is omitted when no score point completed, for example when a document failed
            // to open.
            if (data.HasValues)
            {
                results.Add("data", data);
            }
            // Errors from opening either file appear here even when scoring never ran.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Always written: 0.0 when nothing ran, otherwise the plain double sum of user scores.
            results.Add("Score", totalScore);
            // Number of score points that completed; 61 when none threw.
            results.Add("Count", data.Count);
            // Always the constant "Table", whatever the outcome.
            results.Add("Style", "Table");

            return results;
        }
    }
}
