/*
 * Grades a submitted PowerPoint file against an answer file. Check opens both files through
 * Common.OpenDoc, then runs a fixed sequence of 49 scoring points. Each point asks CheckPrs to
 * read the same properties from the user document and from the answer document and to compare
 * them. Every point builds one ScorePoint inside its own try block, appends the point's result to
 * data, adds its user score to totalScore and copies its messages into wrongInfo, so one failing
 * point loses only itself. Where no ready-made CheckPrs method fits, a local delegate stored in
 * delegateGetPrs extracts and normalizes a JObject, and CheckOpenXmlElementProperties runs it on
 * both files; at the end the opened documents are closed and the arrays, score and count are
 * packed into one report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing;

namespace Ppt.Questions
{
    /// <summary>
    /// One grading run per instance. The result arrays and totalScore are fields that Check fills
    /// and never resets, so each Check call expects a fresh object. A second call on the same
    /// object would append to the old arrays and then meet the existing "Score" and "Count" keys in
    /// results, where JObject.Add throws because the property name is already present.
    /// </summary>
    class question_155033
    {
        
        /// <summary>
        /// Running sum of getUserScore over every point that finishes. It is a plain double, so
        /// sums of tenths carry binary rounding: 0.3 added three times gives 0.8999999999999999,
        /// not 0.9. The totals set on the points in Check add up to 15.0.
        /// </summary>
        double totalScore = 0.0;//总分
        /// <summary>
        /// Returns a fixed status string. It reads no field and does not depend on Check having
        /// run.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// Final report, written only at the end of Check. Its optional keys appear only when the
        /// matching array has entries.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// One entry per point, in the order the points run, holding that point's getResult; its
        /// size becomes the Count field of the report.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Messages returned by Common.OpenDoc for both files. CheckNoOpenErrors reads this array,
        /// so it has to be filled before point 1.1 runs, which the order of steps in Check
        /// provides.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Feedback lines from all points, plus one line for each point whose try block threw,
        /// carrying the exception message.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// File names handed to Common.OpenDoc beside the caller's paths; the user file and the
        /// answer file share the same name, yswg.pptx.
        /// </summary>
        private const string user_file = "yswg.pptx";
        private const string source_file = "";
        private const string answer_file = "yswg.pptx";
        /// <summary>
        /// Set by Common.OpenDoc through ref. A null value afterwards is what the two guards in
        /// Check test, and both documents are passed by ref into every CheckPrs call.
        /// </summary>
        private PresentationDocument user_doc, source_doc, answer_doc;
        /// <summary>
        /// Returns the report JObject. When Common.OpenDoc leaves user_doc null, no point runs and
        /// the report holds only OpenDocErrors if any, Score 0, Count 0 and Style "Table".
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            #region 打开用户文档
            // Every message returned for the user file is kept, whether or not the document ends
            // up open.
            foreach (string error in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(error);
            }
            #endregion

            // The answer file is opened only once the user file is open, so a failed user open
            // leaves answer_doc null and produces no answer-file messages.
            if (user_doc != null)
            {
                #region 打开答案文档
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(error);
                }
                #endregion
                // All scoring needs both documents, because each comparison reads the same
                // properties from the user file and from the answer file.
                if (answer_doc != null)
                {
                    #region 整合试卷属性
                    //获取试卷属性的委托是GetPrs.GetPropertiesDelegate类型的委托，在GetPrs.cs中定义（搜索对应的delegate可找到）
                    //注意：GetPrs中的大部分函数返回值都是JObject类型，但所有返回值的根节点都是该试卷的名称
                    GetPrs.GetPropertiesDelegate delegateGetPrs;
                    #region 评分点1.1
                    // Each point repeats one pattern: build the ScorePoint from a CheckPrs
                    // comparison, set its texts and total, store getResult in data, add the user
                    // score, then copy its messages. An exception thrown by the comparison,
                    // including one raised inside a delegate, skips the rest of the block, so that
                    // point adds nothing to data or to totalScore.
                    try
                    {
                        // CheckNoOpenErrors is passed as the property getter, so 1.1 passes exactly when the
                        // user-side and answer-side objects are equal. See CheckNoOpenErrors for how both are
                        // built.
                        ScorePoint s = new ScorePoint("1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, CheckNoOpenErrors, null, CheckPrs.CheckMode.Equal));

                        s.setDescription("考生文件夹中应存在yswg.pptx");
                        s.setSolution("");
                        // Point weights range from 0.2 to 1.2; this point, 1.3 at 1.2 and 6.3 at
                        // 0.5 stand out among the 0.2 and 0.3 values.
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前考生文件夹中不存在yswg.pptx");
                        // Every point in Check uses this same marking mode.
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        // The user score is added only after the result has been stored in data,
                        // so a point that reaches this step is counted in both Score and Count.
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        // The catch keeps grading going: the exception text goes into wrongInfo
                        // under a fixed label, and the remaining points still run.
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点1.2
                    // Reduces the slide-count data to a flag. "count" is added only for an item
                    // whose value parses to 4. A file with 4 slides yields {"count": true} and one
                    // with 5 yields an empty object, so the two no longer compare equal. A value
                    // that is not an integer makes int.Parse throw, which the catch of this point
                    // receives because the delegate runs inside the try below.
                    delegateGetPrs = delegate (ref PresentationDocument doc)
                    {
                        JObject test = new JObject();
                        foreach (var item in GetPrs.GetSlideCount(ref doc))
                        {
                            if (int.Parse(item.Value.ToString()) == 4)
                            {
                                test.Add("count", true);
                            }
                        }
                        return test;
                    };
                    try
                    {
                        // The delegate runs inside CheckOpenXmlElementProperties, once for each
                        // document, so it must work on either file, and whatever it throws lands
                        // in this point's catch.
                        ScorePoint s = new ScorePoint("1.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateGetPrs, null, CheckPrs.CheckMode.Equal));

                        s.setDescription("yswg.pptx，应存在4张幻灯片");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前未存在4张幻灯片");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.3
                    // Each value returned for keys 1_sp to 4_sp on slides 1 to 4 becomes a
                    // property name set to true. The object therefore records which values occur,
                    // not which slide held them. Footers "1","2","3","4" give the same four names
                    // whether the slides run in order or reversed, so this point gives the same
                    // object before or after the reordering checked in 2.3 to 2.6. The indexer is
                    // used instead of Add, so a value seen twice overwrites its entry instead of
                    // throwing.
                    delegateGetPrs = delegate (ref PresentationDocument doc)
                    {
                        JObject test = new JObject();
                        foreach (var item in GetPrs.GetShapeProperties(ref doc, new List<int> { 1, 2, 3, 4 }, "", "ftr", null, 1, new List<string> { "1_sp", "2_sp", "3_sp", "4_sp" }))
                        {
                            test[item.Value.ToString()] = true;
                        }
                        return test;
                    };
                    try
                    {
                        ScorePoint s = new ScorePoint("1.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateGetPrs, null, CheckPrs.CheckMode.Equal));

                        s.setDescription("yswg.pptx中，每张幻灯片应插入页脚，页脚内容分别为1、2、3、4");
                        s.setSolution("");
                        s.setTotalScore(1.2);
                        s.setWrongInfoTemplet("当前幻灯片页脚未设置正确");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点2.1
                    try
                    {
                        // The theme comparison, like the play-mode comparison in 2.2, happens
                        // wholly inside CheckPrs; no keys are extracted here.
                        ScorePoint s = new ScorePoint("2.1", CheckPrs.CheckTheme(ref user_doc, ref answer_doc, "", CheckPrs.CheckMode.Equal));

                        s.setDescription("应使用“剪切”主题");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前未设置“剪切”主题");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点2.2
                    try
                    {
                        ScorePoint s = new ScorePoint("2.2", CheckPrs.CheckPlayMode(ref user_doc, ref answer_doc, CheckPrs.CheckMode.Equal));

                        s.setDescription("放映方式应为“观众自行浏览（窗口）”");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前演示文稿的放映类型未设置为“观众自行浏览（窗口）”");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点2.3
                    try
                    {
                        // Points 2.3 to 2.6 each read one slide's footer key, so slide position
                        // now matters. The user's slide 1 footer must equal the answer file's
                        // slide 1 footer, which the description gives as "4". The slide number in
                        // the list and the number prefix of the key always name the same slide.
                        ScorePoint s = new ScorePoint("2.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "ftr", null, 1, new List<string>() { "1_sp" }, CheckPrs.CheckMode.Equal));

                        s.setDescription("顺序重排后，第1张幻灯片的页脚内容应为“4”");
                        s.setSolution("");
                        s.setTotalScore(0.2);
                        s.setWrongInfoTemplet("当前第1张幻灯片页脚未设置正确");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same footer check for slide 2 with key 2_sp; the list entry and the key
                        // prefix change together.
                        ScorePoint s = new ScorePoint("2.4", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 2 }, "", "ftr", null, 1, new List<string>() { "2_sp" }, CheckPrs.CheckMode.Equal));

                        s.setDescription("顺序重排后，第2张幻灯片的页脚内容应为“3”");
                        s.setSolution("");
                        s.setTotalScore(0.2);
                        s.setWrongInfoTemplet("当前第2张幻灯片页脚未设置正确");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same footer check for slide 3 with key 3_sp.
                        ScorePoint s = new ScorePoint("2.5", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 3 }, "", "ftr", null, 1, new List<string>() { "3_sp" }, CheckPrs.CheckMode.Equal));

                        s.setDescription("顺序重排后，第3张幻灯片的页脚内容应为“2”");
                        s.setSolution("");
                        s.setTotalScore(0.2);
                        s.setWrongInfoTemplet("当前第3张幻灯片页脚未设置正确");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same footer check for slide 4 with key 4_sp. This one is worth 0.3,
                        // where the other three are worth 0.2.
                        ScorePoint s = new ScorePoint("2.6", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 4 }, "", "ftr", null, 1, new List<string>() { "4_sp" }, CheckPrs.CheckMode.Equal));

                        s.setDescription("顺序重排后，第4张幻灯片的页脚内容应为“1”");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前第4张幻灯片页脚未设置正确");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }

                    #endregion

                    #region 评分点3.1
                    try
                    {
                        // Layout checks pass a one-slide list and the flag false. The same form is
                        // used for slides 2, 3 and 4 in 4.1, 5.1 and 6.1.
                        ScorePoint s = new ScorePoint("3.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 1 }, false, CheckPrs.CheckMode.Equal));

                        s.setDescription("第1张幻灯片中，版式应为“标题幻灯片”");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前在第1张幻灯片中，版式未修改为“标题和内容”");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点3.2
                    try
                    {
                        // Slide 1's title is searched with the type ctrTitle and the name list
                        // {标题}. Slides 2 to 4 use the type title, and the subtitle uses subTitle
                        // with {副标题}.
                        ScorePoint s = new ScorePoint("3.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "ctrTitle", new List<string> { "标题" }, 1, new List<string>() {"1_sp" }, CheckPrs.CheckMode.Equal));

                        s.setDescription("第1张幻灯片中，主标题应为：冰箱不是食品的“保险箱”");
                        s.setSolution("");
                        s.setTotalScore(0.2);
                        s.setWrongInfoTemplet("当前第1张幻灯片的主标题内容设置错误");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点3.3
                    try
                    {
                        ScorePoint s = new ScorePoint("3.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "subTitle", new List<string> { "副标题" }, 1, new List<string>() { "1_sp" }, CheckPrs.CheckMode.Equal));

                        s.setDescription("第1张幻灯片中，副标题应为：不适合放入冰箱的食物");
                        s.setSolution("");
                        s.setTotalScore(0.2);
                        s.setWrongInfoTemplet("当前第1张幻灯片的副标题内容设置错误");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点3.4
                    try
                    {
                        // The key follows the element path txBody, first paragraph (p0), first run
                        // (r0), run properties, east Asian font, typeface. Only the first run's ea
                        // typeface is compared, so later runs of the title are not read by this
                        // key.
                        ScorePoint s = new ScorePoint("3.4", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "ctrTitle", new List<string> { "标题" }, 1, new List<string>() { "1_sp_txBody_p0_r0_rPr_ea_typeface" }, CheckPrs.CheckMode.Equal));

                        s.setDescription("第1张幻灯片中，主标题字体应为黑体");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前第1张幻灯片的主标题未设置字体为“黑体”");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点3.5
                    try
                    {
                        // In DrawingML, sz on run properties is in hundredths of a point, so 53 pt
                        // is stored as 5300. A title at 54 pt (5400) differs from that value. Only
                        // the first run of the first paragraph is read here.
                        ScorePoint s = new ScorePoint("3.5", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "ctrTitle", new List<string> { "标题" }, 1, new List<string>() { "1_sp_txBody_p0_r0_rPr_sz" }, CheckPrs.CheckMode.Equal));

                        s.setDescription("第1张幻灯片中，主标题字号应为53磅");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前第1张幻灯片的主标题字号未设置为53磅");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点3.6
                    try
                    {
                        // Same sz key on the subtitle: 25 pt is stored as 2500.
                        ScorePoint s = new ScorePoint("3.6", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "subTitle", new List<string> { "副标题" }, 1, new List<string>() { "1_sp_txBody_p0_r0_rPr_sz" }, CheckPrs.CheckMode.Equal));

                        s.setDescription("第1张幻灯片中，副标题字号应为25磅");
                        s.setSolution("");
                        s.setTotalScore(0.2);
                        s.setWrongInfoTemplet("当前第1张幻灯片的副标题字号未设置为25磅");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点3.7
                    try
                    {
                        // The background is compared through the hash of its image, key
                        // 1_image_hash. The texture must therefore be the same picture data as in
                        // the answer file, as far as the hash tells.
                        ScorePoint s = new ScorePoint("3.7", CheckPrs.CheckBackgroundPropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, new List<string>() { "1_image_hash" }, CheckPrs.CheckMode.Equal));

                        s.setDescription("第1张幻灯片中，背景应为“斜纹布”纹理");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前背景未以“斜纹布”纹理填充");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                    }
                    #endregion


                    #region 评分点4.1
                    try
                    {
                        // Layout of slide 2 alone; the Count in the report includes this point
                        // only if CheckSlideLayout returns without throwing.
                        ScorePoint s = new ScorePoint("4.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 2 }, false, CheckPrs.CheckMode.Equal));

                        s.setDescription("第2张幻灯片中，版式应为“两栏内容”");
                        s.setSolution("");
                        s.setTotalScore(0.2);
                        s.setWrongInfoTemplet("当前第2张幻灯片中，版式未修改为“两栏内容”");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点4.2
                    try
                    {
                        // The title on slide 2 is found by the type title and the name list {标题}.
                        // Key 2_sp follows the same slide-number prefix rule as the footer checks.
                        ScorePoint s = new ScorePoint("4.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 2 }, "", "title", new List<string> { "标题" }, 1, new List<string>() { "2_sp" }, CheckPrs.CheckMode.Equal));

                        s.setDescription("第2张幻灯片中，标题应为“冰箱不是万能的”");
                        s.setSolution("");
                        s.setTotalScore(0.2);
                        s.setWrongInfoTemplet("当前第2张幻灯片的标题内容设置错误");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点4.3
                    try
                    {
                        // Points 4.3, 4.4 and 4.5 pass the same slide and numeric arguments, so
                        // they select the same picture. Only 4.3 uses CheckMode.CheckImage with
                        // key image_hash, judging the picture content rather than its formatting.
                        ScorePoint s = new ScorePoint("4.3", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 2, 4096000, 0, 12192000, 6858000, new List<string>() { "image_hash" }, CheckPrs.CheckMode.CheckImage));

                        s.setDescription("第2张幻灯片中，右侧内容区应插入PPT1.jpg");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前第2张幻灯片中右侧未插入图片“PPT1.jpg”或插入错误");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点4.4
                    try
                    {
                        // The picture style is judged by three recorded values: the preset
                        // geometry, the shade value of the solid fill colour and the blur radius
                        // of the reflection effect.
                        ScorePoint s = new ScorePoint("4.4", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 2, 4096000, 0, 12192000, 6858000, new List<string>() { "pic_spPr_prstGeom_prst", "pic_spPr_solidFill_srgbClr_shade_val", "pic_spPr_effectLst_reflection_blurRad" }, CheckPrs.CheckMode.Equal));

                        s.setDescription("第2张幻灯片中，图片样式应为“复杂框架，黑色”");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前第2张幻灯片中图片样式错误");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点4.5
                    try
                    {
                        // Glow is judged by its radius, scheme colour, saturation modifier and
                        // alpha. rad is in EMU, 12700 per point, so an 11 pt glow is stored as
                        // 139700.
                        ScorePoint s = new ScorePoint("4.5", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 2, 4096000, 0, 12192000, 6858000, new List<string>() { "pic_spPr_effectLst_glow_rad", "pic_spPr_effectLst_glow_schemeClr_val", "pic_spPr_effectLst_glow_schemeClr_satMod_val", "pic_spPr_effectLst_glow_schemeClr_alpha_val" }, CheckPrs.CheckMode.Equal));

                        s.setDescription("第2张幻灯片中，图片效果应为“水绿色，11pt发光，个性色5”");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前图片未设置“水绿色，11pt发光，个性色5”效果");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.6异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点4.6
                    // Pulls the picture's animation data from slide 2, then keeps one value per
                    // wanted fragment. The first property whose name contains the fragment, in the
                    // object's order, is copied under the bare fragment name. For example, a
                    // prefixed name ending in cTn_presetClass is stored as
                    // result["cTn_presetClass"]. A fragment with no match leaves its key out, so
                    // equality needs both files to have it or both to lack it.
                    delegateGetPrs = delegate (ref PresentationDocument doc)
                    {
                        JObject result = new JObject();
                        JObject test = new JObject();
                        List<string> list = new List<string>();
                        list.Add("animEffect_filter");
                        list.Add("animEffect_transition");
                        list.Add("cTn_presetClass");
                        // Matching is by substring, so each fragment has to be specific enough
                        // that its first hit is the intended property. This one spells out the
                        // whole path to the start-condition delay.
                        list.Add("animRot0_cBhvr_cTn_stCondLst_cond_delay");
                        test = GetPrs.GetPictureAnimations(ref doc, 2, 0, 0, 12192000, 6858000, 1, 1, new List<int> { 1, 2, 3 });
                        foreach (string keystring in list)
                        {
                            foreach (var item in test)
                            {
                                if (item.Key.Contains(keystring))
                                {
                                    result[keystring] = item.Value;
                                    // The break keeps only the first hit, so later properties
                                    // containing the same fragment are ignored.
                                    break;
                                }
                            }
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint s = new ScorePoint("4.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateGetPrs, null, CheckPrs.CheckMode.Equal));

                        s.setDescription("第2张幻灯片中，图片动画应为“强调/跷跷板”");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前第2张幻灯片中，图片动画设置错误");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点4.7
                    // Checks the text and horizontal position of the shape that Common.GetShape
                    // finds on slide 2 from the given text and the names 文本 and 内容. Key "9" holds
                    // the trimmed full text, so it must equal the answer's text apart from leading
                    // and trailing white space. The position key is added only when the x offset
                    // is below 4000000 EMU: 838200 adds it, 6172200 does not. If the slide or the
                    // shape is not found, the object stays empty.
                    delegateGetPrs = delegate (ref PresentationDocument doc)
                    {
                        JObject test = new JObject();
                        DocumentFormat.OpenXml.Presentation.Slide slide = Common.GetSlide(ref doc, 2);
                        if (slide != null)
                        {
                            DocumentFormat.OpenXml.Presentation.Shape shape = Common.GetShape(slide, "许多上班族习惯周末大采购", "", new List<string> { "文本", "内容" }, 1);
                            if (shape != null)
                            {
                                test.Add("9", shape.InnerText.Trim());
                                JObject tempValues = new JObject();
                                Common.GetAllAttributes(shape, shape.LocalName, ref tempValues);
                                // An offset on the slide shape itself takes priority. Only when
                                // the shape has none is the placeholder index used, because a
                                // placeholder that keeps its layout position carries no xfrm on
                                // the slide. An own offset of 4000000 or more ends the check
                                // without consulting the layout.
                                if (tempValues["sp_spPr_xfrm_off_x"] != null)
                                {
                                    if (int.Parse(tempValues["sp_spPr_xfrm_off_x"].ToString()) < 4000000)
                                    {
                                        test.Add("sp_spPr_xfrm_off_x", true);
                                    }
                                }
                                else if (tempValues["sp_nvSpPr_nvPr_ph_idx"] != null)
                                {
                                    // Finds the layout shape whose placeholder index equals the
                                    // slide shape's idx, comparing both as strings. Layout shapes
                                    // without a placeholder give null and never match, and the
                                    // first match wins.
                                    DocumentFormat.OpenXml.Presentation.Shape layoutShape = slide.SlidePart.SlideLayoutPart.SlideLayout.CommonSlideData.ShapeTree.Elements<DocumentFormat.OpenXml.Presentation.Shape>().
                                            Where(sp => sp.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties?.PlaceholderShape?.Index?.ToString() == tempValues["sp_nvSpPr_nvPr_ph_idx"].ToString()).FirstOrDefault();
                                    if (layoutShape != null)
                                    {
                                        // Cleared so the layout's attributes are read into an
                                        // empty object and none of the slide shape's keys remain.
                                        tempValues.RemoveAll();
                                        Common.GetAllAttributes(layoutShape, layoutShape.LocalName, ref tempValues);
                                        // If the layout shape has no offset either, the position
                                        // key stays out and the object differs from an answer that
                                        // has it.
                                        if (tempValues["sp_spPr_xfrm_off_x"] != null)
                                        {
                                            if (int.Parse(tempValues["sp_spPr_xfrm_off_x"].ToString()) < 4000000)
                                            {
                                                test.Add("sp_spPr_xfrm_off_x", true);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        return test;
                    };
                    try
                    {
                        ScorePoint s = new ScorePoint("4.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateGetPrs, null, CheckPrs.CheckMode.Equal));

                        s.setDescription("第2张幻灯片中，左侧内容区应插入SC.docx文档第1段文本");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("第2张幻灯片中，未在左侧内容区插入SC.docx文档第1段文本");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点4.8
                    // Same first-substring reduction as 4.6, applied to the text shape's
                    // animations. It keeps the preset class and the string value in the first
                    // time-animate value of anim1. The shape is found from the same text as in
                    // 4.7, here with the type body.
                    delegateGetPrs = delegate (ref PresentationDocument doc)
                    {
                        JObject result = new JObject();
                        JObject test = new JObject();
                        List<string> list = new List<string>();
                        list.Add("cTn_presetClass");
                        list.Add("anim1_tavLst_tav0_val_strVal_val");
                        test = GetPrs.GetShapeAnimations(ref doc, 2, "许多上班族习惯周末大采购", "body", new List<string> { "文本", "内容" }, 1, 1, new List<int>() { 1, 2, 3 }, true);
                        foreach (string keystring in list)
                        {
                            foreach (var item in test)
                            {
                                if (item.Key.Contains(keystring))
                                {
                                    result[keystring] = item.Value;
                                    break;
                                }
                            }
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint s = new ScorePoint("4.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateGetPrs, null, CheckPrs.CheckMode.Equal));

                        s.setDescription("第2张幻灯片中，文本的动画应为“退出/字幕式”");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前第2张幻灯片中，文本框内的文字动画设置错误");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3.15异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点4.9
                    // Reduces slide 2's animation data to one flag: "values" is true when
                    // GetShapeAnimations returns more than one property, and false for zero or
                    // one. The comparison sees only this flag, so the point passes when both files
                    // fall on the same side of that count.
                    delegateGetPrs = delegate (ref PresentationDocument doc)
                    {
                        JObject test = new JObject();
                        return GetPrs.GetShapeAnimations(ref doc, 2, "", "", new List<string> { "文本", "内容" }, 1, 1, new List<int>() { 1 }, true).Count > 1 ? new JObject() { { "values", true } } : new JObject() { { "values", false } };
                    };
                    try
                    {
                        ScorePoint s = new ScorePoint("4.9", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateGetPrs, null, CheckPrs.CheckMode.Equal));

                        s.setDescription("第2张幻灯片中，动画顺序应是先文本后图片");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前动画出现的顺序未设置为先文本后图片");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.9异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点5.1
                    try
                    {
                        // The templet carries the placeholder {userValue} in braces, as 6.1 does.
                        // This class passes the text as written and leaves any filling to
                        // ScorePoint.
                        ScorePoint s = new ScorePoint("5.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 3 }, false, CheckPrs.CheckMode.Equal));

                        s.setDescription("第3张幻灯片中，版式应为“两栏内容”");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前版式为“{userValue}”");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点5.2
                    try
                    {
                        ScorePoint s = new ScorePoint("5.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 3 }, "", "title", new List<string> { "标题" }, 1, new List<string>() { "3_sp" }, CheckPrs.CheckMode.Equal));

                        s.setDescription("第3张幻灯片中，标题应为“冰箱不适合储存巧克力”");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前第3张幻灯片的标题内容设置错误");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点5.3
                    try
                    {
                        // Same picture check as 4.3, moved to slide 3 with the same numeric
                        // arguments.
                        ScorePoint s = new ScorePoint("5.3", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 3, 4096000, 0, 12192000, 6858000, new List<string>() { "image_hash" }, CheckPrs.CheckMode.CheckImage));

                        s.setDescription("第3张幻灯片中，右侧内容区应插入PPT2.jpg");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前第3张幻灯片中右侧未插入图片“PPT2.jpg”或插入错误");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点5.4
                    // Same text-and-position check as 4.7, on slide 3, with one difference. ASCII
                    // spaces are removed from the text as well as trimmed, so "储存 巧克力" and "储存巧克力"
                    // compare equal, while tabs and full-width spaces (U+3000) are kept. The
                    // position rule is a copy of the 4.7 delegate, so a change to one needs the
                    // same change in the other.
                    delegateGetPrs = delegate (ref PresentationDocument doc)
                    {
                        JObject test = new JObject();
                        DocumentFormat.OpenXml.Presentation.Slide slide = Common.GetSlide(ref doc, 3);
                        if (slide != null)
                        {
                            DocumentFormat.OpenXml.Presentation.Shape shape = Common.GetShape(slide, "储存巧克力的最佳温度", "", new List<string>() { "文本", "内容" }, 1);
                            if (shape != null)
                            {
                                test.Add("9", shape.InnerText.Trim().Replace(" ", ""));
                                JObject tempValues = new JObject();
                                Common.GetAllAttributes(shape, shape.LocalName, ref tempValues);
                                if (tempValues["sp_spPr_xfrm_off_x"] != null)
                                {
                                    if (int.Parse(tempValues["sp_spPr_xfrm_off_x"].ToString()) < 4000000)
                                    {
                                        test.Add("sp_spPr_xfrm_off_x", true);
                                    }
                                }
                                else if (tempValues["sp_nvSpPr_nvPr_ph_idx"] != null)
                                {
                                    DocumentFormat.OpenXml.Presentation.Shape layoutShape = slide.SlidePart.SlideLayoutPart.SlideLayout.CommonSlideData.ShapeTree.Elements<DocumentFormat.OpenXml.Presentation.Shape>().
                                            Where(sp => sp.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties?.PlaceholderShape?.Index?.ToString() == tempValues["sp_nvSpPr_nvPr_ph_idx"].ToString()).FirstOrDefault();
                                    if (layoutShape != null)
                                    {
                                        tempValues.RemoveAll();
                                        Common.GetAllAttributes(layoutShape, layoutShape.LocalName, ref tempValues);
                                        if (tempValues["sp_spPr_xfrm_off_x"] != null)
                                        {
                                            if (int.Parse(tempValues["sp_spPr_xfrm_off_x"].ToString()) < 4000000)
                                            {
                                                test.Add("sp_spPr_xfrm_off_x", true);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        return test;
                    };
                    try
                    {
                        ScorePoint s = new ScorePoint("5.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateGetPrs, null, CheckPrs.CheckMode.Equal));

                        s.setDescription("第3张幻灯片中，左侧内容区应插入SC.docx文档第2、3段文本");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("第2张幻灯片中，未在左侧内容区插入SC.docx文档第2、3段文本");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点6.1
                    try
                    {
                        // Layout of slide 4, checked in the same form as the layouts of slides 1
                        // to 3.
                        ScorePoint s = new ScorePoint("6.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 4 }, false, CheckPrs.CheckMode.Equal));

                        s.setDescription("第4张幻灯片中，版式应为“标题和内容”");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前版式为“{userValue}”");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点6.2
                    try
                    {
                        ScorePoint s = new ScorePoint("6.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 4 }, "", "title", new List<string> { "标题" }, 1, new List<string>() { "4_sp" }, CheckPrs.CheckMode.Equal));

                        s.setDescription("第4张幻灯片中，标题应为“不该存放在冰箱中的8种食物表”");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前第4张幻灯片的标题内容设置错误");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点6.3
                    try
                    {
                        // The table on slide 4 is located by the arguments passed here, which 6.4
                        // and 6.9 to 6.12 repeat exactly. tbl_tr_cnt and tbl_gridCol_cnt count
                        // rows and grid columns, so a 9 by 2 table gives 9 and 2, and a table with
                        // an extra row fails.
                        ScorePoint s = new ScorePoint("6.3", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 4, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "tbl_tr_cnt", "tbl_gridCol_cnt" }, CheckPrs.CheckMode.Equal));

                        s.setDescription("第4张幻灯片中，内容区应插入9行2列表格");
                        s.setSolution("");
                        s.setTotalScore(0.5);
                        s.setWrongInfoTemplet("当前第4张幻灯片中，未插入9行2列的表格");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点6.4
                    try
                    {
                        // tableStyleId on tblPr holds the style identifier (a GUID in DrawingML),
                        // so the style is judged by that identifier rather than by the table's
                        // look.
                        ScorePoint s = new ScorePoint("6.4", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 4, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "tblPr_tableStyleId" }, CheckPrs.CheckMode.Equal));

                        s.setDescription("第4张幻灯片中，表格样式应为“中度样式4”");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前表格样式未设置为“中度样式4”");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.4异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点6.5
                    // Finds the same table frame as 6.3 through Common.GetGraphicFrameOfTable and
                    // records only the first grid column's width, under key "0". A frame without a
                    // transform records nothing. First() throws if the frame holds no table, and
                    // this point's catch receives that exception.
                    delegateGetPrs = delegate (ref PresentationDocument doc)
                    {
                        JObject test = new JObject();
                        var shape = Common.GetGraphicFrameOfTable(ref doc, 4, "", 0, 0, 12192000, 6858000, 1);
                        if (shape != null && shape.Transform != null)
                        {
                            var tab = shape.Descendants<DocumentFormat.OpenXml.Drawing.Table>().First();
                            if (tab.TableGrid != null && tab.TableGrid.Elements<GridColumn>().Any())
                            {
                                var gridCols = shape.Descendants<GridColumn>();
                                // The bound 1 limits the loop to column 0. A bound of n would
                                // record columns 0 to n-1, and ElementAt throws once n exceeds the
                                // number of columns.
                                for (int i = 0; i < 1; ++i)
                                {
                                    var gridCol = gridCols.ElementAt(i);
                                    if (gridCol.Width != null)
                                    {
                                        // The width is compared as its EMU string. At 360000 EMU
                                        // per cm, 4.23 cm is 1522800 EMU; if the answer stores
                                        // 1522800, a user width of 1523000 fails.
                                        test.Add(i.ToString(), gridCol.Width.ToString());
                                    }
                                }
                            }
                        }
                        return test;
                    };
                    try
                    {
                        ScorePoint s = new ScorePoint("6.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateGetPrs, null, CheckPrs.CheckMode.Equal));

                        s.setDescription("第4张幻灯片中，第1列列宽应为4.23厘米");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前第4张幻灯片中的表格，第一列列宽设置错误");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.5异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点6.6
                    try
                    {
                        // Cell keys read row_column: 1_1tc is row 1, column 1, and 1_2tc in 6.7 is
                        // row 1, column 2, which matches the point descriptions.
                        ScorePoint s = new ScorePoint("6.6", CheckPrs.CheckTableCellProperties(ref user_doc, ref answer_doc, 4, 1, 1, 1, 1, 1, new List<string>() { "1_1tc" }, CheckPrs.CheckMode.Equal));

                        s.setDescription("第4张幻灯片中，第1行第1列内容应为“种类”");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前表格第1行第1列内容未设置正确");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.5异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点6.7
                    try
                    {
                        ScorePoint s = new ScorePoint("6.7", CheckPrs.CheckTableCellProperties(ref user_doc, ref answer_doc, 4, 1, 1, 1, 1, 2, new List<string>() { "1_2tc" }, CheckPrs.CheckMode.Equal));

                        s.setDescription("第4张幻灯片中，第1行第2列内容应为“不宜存放的原因”");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前表格第1行第2列内容未设置正确");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.5异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点6.8
                    // Reads the 16 cells of rows 2 to 9 in both columns and strips full-width and
                    // ASCII colons from each value, so "原因：x", "原因:x" and "原因x" all become "原因x".
                    // The items come from a keyed result, so Add never meets a duplicate. All 16
                    // values are judged together as one point.
                    delegateGetPrs = delegate (ref PresentationDocument doc)
                    {
                        JObject test = new JObject();
                        foreach (var item in GetPrs.GetTableCellProperties(ref doc, 4, 1, 2, 1, 9, 2, new List<string>() { "2_1tc", "2_2tc", "3_2tc", "3_1tc", "4_2tc", "4_1tc", "5_1tc", "5_2tc", "6_1tc", "6_2tc", "7_1tc", "7_2tc", "8_1tc", "8_2tc", "9_1tc", "9_2tc" }))
                        {
                            test.Add(item.Key, item.Value.ToString().Replace("：", "").Replace(":", ""));
                        }
                        return test;
                    };
                    try
                    {
                        ScorePoint s = new ScorePoint("6.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateGetPrs, null, CheckPrs.CheckMode.Equal));

                        s.setDescription("第4张幻灯片中，表格其余8行内容应正确");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前表格其余内容未设置正确");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.5异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点6.9
                    // algn is read on the first paragraph (p0) of each header cell; centred text
                    // is stored as algn="ctr" in DrawingML. Other paragraphs of a cell are not
                    // read by these keys.
                    try
                    {
                        ScorePoint s = new ScorePoint("6.9", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 4, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "1_1tc_txBody_p0_pPr_algn", "1_2tc_txBody_p0_pPr_algn" }, CheckPrs.CheckMode.Equal));

                        s.setDescription("表格第1行文字应居中");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前表格中的第1行文字未居中");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点6.10
                    try
                    {
                        // anchor on tcPr is the cell's vertical anchor, and ctr means vertically
                        // centred. Both header cells must match.
                        ScorePoint s = new ScorePoint("6.10", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 4, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "1_1tc_tcPr_anchor", "1_2tc_tcPr_anchor" }, CheckPrs.CheckMode.Equal));

                        s.setDescription("表格第1行文字应垂直居中");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前表格中第1行文字未全部设置垂直居中");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点6.11
                    try
                    {
                        // Nine keys cover column 1 in rows 1 to 9. Cell 1_1tc is also part of 6.9,
                        // so its alignment counts towards both points.
                        ScorePoint s = new ScorePoint("6.11", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 4, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "1_1tc_txBody_p0_pPr_algn", "2_1tc_txBody_p0_pPr_algn", "3_1tc_txBody_p0_pPr_algn", "4_1tc_txBody_p0_pPr_algn", "5_1tc_txBody_p0_pPr_algn", "6_1tc_txBody_p0_pPr_algn", "7_1tc_txBody_p0_pPr_algn", "8_1tc_txBody_p0_pPr_algn", "9_1tc_txBody_p0_pPr_algn" }, CheckPrs.CheckMode.Equal));

                        s.setDescription("表格第1列文字应居中");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前表格中的第1列文字未居中");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点6.12
                    try
                    {
                        // Same nine cells as 6.11, read for the vertical anchor instead of the
                        // alignment.
                        ScorePoint s = new ScorePoint("6.12", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 4, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "1_1tc_tcPr_anchor", "2_1tc_tcPr_anchor", "3_1tc_tcPr_anchor", "4_1tc_tcPr_anchor", "5_1tc_tcPr_anchor", "6_1tc_tcPr_anchor", "7_1tc_tcPr_anchor", "8_1tc_tcPr_anchor", "9_1tc_tcPr_anchor" }, CheckPrs.CheckMode.Equal));

                        s.setDescription("表格第1列文字应垂直居中");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前表格中第1列文字未全部设置垂直居中");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点7.1
                    try
                    {
                        // Key "1" is the transition of slide 1 itself, while "1_dir" and
                        // "1_pattern" in 7.2 are its options. The slide list and the key prefix
                        // always name the same slide. The templet's {key} is a placeholder name,
                        // and the only key here is "1".
                        ScorePoint s = new ScorePoint("7.1", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 1 }, new List<string>() { "1" }, CheckPrs.CheckMode.Equal));

                        s.setDescription("第1张幻灯片中，切换方式应为“碎片”");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前第{key}张幻灯片的切换方式未设置为“碎片”");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点7.2
                    try
                    {
                        // Option check for slide 1 reads two keys, direction and pattern; this is
                        // the only option point that reads pattern.
                        ScorePoint s = new ScorePoint("7.2", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 1 }, new List<string>() { "1_dir", "1_pattern" }, CheckPrs.CheckMode.Equal));

                        s.setDescription("第1张幻灯片中，切换效果选项应为“向外条纹”");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前第1张幻灯片的切换效果选项未设置为“向外条纹”");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        // Wrong-info lines of the option points are rewritten with every "_dir"
                        // removed before they reach wrongInfo, so a line naming 1_dir shows 1,
                        // while "_pattern" is left in place. The cleaned lines also replace the
                        // point's own list through setWrongInfo, which runs after getResult has
                        // already been stored in data.
                        JArray test = new JArray();
                        foreach (string i in s.getWrongInfo())
                        {
                            string tempi = i.Replace("_dir", "");
                            test.Add(tempi);
                            wrongInfo.Add(tempi);
                        }
                        s.setWrongInfo(test);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点7.3
                    try
                    {
                        // Transition of slide 2, key "2"; the templet again uses the {key}
                        // placeholder.
                        ScorePoint s = new ScorePoint("7.3", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 2 }, new List<string>() { "2" }, CheckPrs.CheckMode.Equal));

                        s.setDescription("第2张幻灯片中，切换方式应为“飞过”");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前第{key}张幻灯片的切换效果未设置为“飞过”");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点7.4
                    try
                    {
                        // Option check for slide 2 reads only the direction key 2_dir.
                        ScorePoint s = new ScorePoint("7.4", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 2 }, new List<string>() { "2_dir" }, CheckPrs.CheckMode.Equal));

                        s.setDescription("第2张幻灯片中，切换效果选项应为“弹跳切出”");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前第2张幻灯片的切换效果选项未设置为“弹跳切出”");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        // Same "_dir" clean-up as in 7.2, for slide 2's option messages.
                        JArray test = new JArray();
                        foreach (string i in s.getWrongInfo())
                        {
                            string tempi = i.Replace("_dir", "");
                            test.Add(tempi);
                            wrongInfo.Add(tempi);
                        }
                        s.setWrongInfo(test);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点7.5
                    try
                    {
                        // Transition of slide 3, key "3"; unlike 7.1, this templet names the slide
                        // directly instead of using {key}.
                        ScorePoint s = new ScorePoint("7.5", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 3 }, new List<string>() { "3" }, CheckPrs.CheckMode.Equal));

                        s.setDescription("第3张幻灯片中，切换方式应为“碎片”");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前第3张幻灯片的切换方式未设置为“碎片”");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点7.6
                    try
                    {
                        // Option check for slide 3 reads only the direction key 3_dir.
                        ScorePoint s = new ScorePoint("7.6", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 3 }, new List<string>() { "3_dir" }, CheckPrs.CheckMode.Equal));

                        s.setDescription("第3张幻灯片中，切换效果选项应为“向外条纹”");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前第3张幻灯片的切换效果选项未设置为“向外条纹”");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        // Same "_dir" clean-up as in 7.2, for slide 3's option messages.
                        JArray test = new JArray();
                        foreach (string i in s.getWrongInfo())
                        {
                            string tempi = i.Replace("_dir", "");
                            test.Add(tempi);
                            wrongInfo.Add(tempi);
                        }
                        s.setWrongInfo(test);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点7.7
                    try
                    {
                        // Transition of slide 4, key "4", with the {key} placeholder in the
                        // templet.
                        ScorePoint s = new ScorePoint("7.7", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 4 }, new List<string>() { "4" }, CheckPrs.CheckMode.Equal));

                        s.setDescription("第4张幻灯片中，切换方式应为“飞过”");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前第{key}张幻灯片的切换效果未设置为“飞过”");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        foreach (string wrong in s.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点7.8
                    try
                    {
                        // Option check for slide 4 reads only the direction key 4_dir; it is the
                        // last point to run.
                        ScorePoint s = new ScorePoint("7.8", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 4 }, new List<string>() { "4_dir" }, CheckPrs.CheckMode.Equal));

                        s.setDescription("第4张幻灯片中，切换效果选项应为“弹跳切出”");
                        s.setSolution("");
                        s.setTotalScore(0.3);
                        s.setWrongInfoTemplet("当前第4张幻灯片的切换效果选项未设置为“弹跳切出”");
                        s.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(s.getResult());
                        totalScore += s.getUserScore();
                        // Same "_dir" clean-up as in 7.2, for slide 4's option messages.
                        JArray test = new JArray();
                        foreach (string i in s.getWrongInfo())
                        {
                            string tempi = i.Replace("_dir", "");
                            test.Add(tempi);
                            wrongInfo.Add(tempi);
                        }
                        s.setWrongInfo(test);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    
                    // The answer file is closed inside its own branch, after the last point,
                    // because every point above reads it; closing it earlier would make the later
                    // CheckPrs calls work on a closed document.
                    answer_doc.Close();
                }
                // The user file is closed whether or not the answer file opened.
                user_doc.Close();
            }
            #endregion

            // data, OpenDocErrors and WrongInfo appear only when non-empty, so a reader has to
            // treat an absent key as an empty list.
            if (data.HasValues) results.Add("data", data);
            if (openDocErrors.Any()) results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) results.Add("WrongInfo", wrongInfo);
            // Score and Count are always present. Count is data.Count, the number of points that
            // got as far as data.Add, at most 49.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            //评分Style，1代表IndividualControl,2代表Table,3代表Event(其他数值需要修改程序)
            results.Add("Style", "Table");

            return results;
        }

        /// <summary>
        /// Property getter for point 1.1. It ignores doc and looks only at openDocErrors, so the
        /// user-side and answer-side calls read the same list and return the same object. With no
        /// open messages that object is {"true": true}; with any message it is empty.
        /// </summary>
        private JObject CheckNoOpenErrors(ref PresentationDocument doc) {
            JObject test = new JObject();
            if (!openDocErrors.HasValues)
            {
                test.Add("true", true);
            }
            return test;
        }
    }

}
