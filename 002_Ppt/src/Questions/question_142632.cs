/*
 * Grades one presentation-editing exercise by comparing a student's .pptx with a reference .pptx
 * over eleven scoring points worth 20 points in total. Check opens the student file first and
 * opens the reference file only if that succeeds. Each scoring point then runs a CheckPrs
 * comparison, wraps the outcome in a ScorePoint, and adds its result, score and wrong-answer
 * messages to shared instance fields. Both documents are closed before the fields are packed into
 * the JObject that Check returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Office.CustomUI;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using D = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;
using Paragraph = DocumentFormat.OpenXml.Drawing.Paragraph;
using Text = DocumentFormat.OpenXml.Drawing.Text;
using System.IO.Packaging;

namespace Ppt.Questions
{
    /// <summary>
    /// The fields below build up during Check and are never reset, so each instance is meant for a
    /// single Check call; a second call would add the same property names to results again.
    /// </summary>
    class question_142632
    {
        /// <summary>
        /// Running sum of getUserScore over the scoring points that finish; the per-point maxima
        /// below add up to 20 (2+2+1+1+2+2+2+2+2+2+2).
        /// </summary>
        double totalScore = 0;
        /// <summary>
        /// Both constants hold the same name; each is passed to Common.OpenDoc together with the
        /// matching path argument.
        /// </summary>
        const string user_file = "新员工入职培训.pptx";
        const string answer_file = "新员工入职培训.pptx";
        /// <summary>
        /// Set through the ref parameter of Common.OpenDoc; a null value after that call means the
        /// file could not be opened and grading is skipped.
        /// </summary>
        PresentationDocument user_doc;
        PresentationDocument answer_doc;
        JObject results = new JObject();
        /// <summary>
        /// Gets one entry for each scoring point whose try block finishes; its Count is reported as
        /// "Count", so a point that throws is missing from both.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Collects the messages Common.OpenDoc returns for either file, reported under
        /// "OpenDocErrors".
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Holds the ScorePoint wrong-answer lines and the exception messages of failed scoring
        /// points, reported under "WrongInfo".
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// Returns a fixed status string; nothing in this class changes it.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// 判定试卷题目结果
        /// </summary>
        /// <param name="user_file_path">考试文件路径</param>
        /// <param name="source_file_path">标准解答所在路径</param>
        /// <param name="answer_file_path">老师上传的标答路径</param>
        /// <returns>判分结果</returns>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            //打开用户文件和答案文件
            List<string> errors;
            // source_file_path is not used in Check; only the student and reference paths are
            // opened.
            errors = Common.OpenDoc(user_file_path, user_file, ref user_doc);
            foreach (string error in errors)
                openDocErrors.Add(error);
            if (user_doc != null)
            {
                // Opened only after the student document exists, so a bad student file produces
                // open errors and a zero score without touching the reference file.
                errors = Common.OpenDoc(answer_file_path, answer_file, ref answer_doc);
                foreach (string error in errors)
                    openDocErrors.Add(error);
                if (answer_doc != null)
                {
                    #region 评分点1.1
                    // Each scoring point has its own try block, so an exception adds a message to
                    // wrongInfo and grading continues with the next point; the failed point adds
                    // nothing to data or totalScore.
                    try
                    {
                        // The list selects slide 2 for the layout comparison; checkTheme is false,
                        // so only the layout is compared and 1.3 grades the theme separately.
                        ScorePoint sp = new ScorePoint("1.1",
                            CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 2 }, checkTheme: false, CheckPrs.CheckMode.Equal));
                        sp.setDescription("新员工入职培训.pptx中，第2张幻灯片的版式应为标题和竖排文字");
                        sp.setSolution("");
                        sp.setTotalScore(2);
                        // {userValue} in the template is a placeholder for the value read from the
                        // student's file, so the message shows the layout the student actually
                        // used.
                        sp.setWrongInfoTemplet("当前版式为“{userValue}”");
                        // Every point in this file uses the same mode: all compared properties
                        // must hold, and when one fails only the first failing one is reported.
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")"); };
                    #endregion

                    #region 评分点1.2
                    try
                    {
                        ScorePoint sp = new ScorePoint("1.2",
                            CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 4 }, checkTheme: false, CheckPrs.CheckMode.Equal));
                        sp.setDescription("新员工入职培训.pptx中，第4张幻灯片的版式应为比较");
                        sp.setSolution("");
                        sp.setTotalScore(2);
                        sp.setWrongInfoTemplet("当前版式为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.2异常!(" + ex.Message + ")"); };
                    #endregion

                    #region 评分点1.3
                    try
                    {
                        ScorePoint sp = new ScorePoint("1.3",
                            CheckPrs.CheckTheme(ref user_doc, ref answer_doc, "", CheckPrs.CheckMode.Has));
                        sp.setDescription("新员工入职培训.pptx中，应为整个演示文稿应用任意一种主题");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setWrongInfoTemplet("当前未设置一种主题");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.3异常!(" + ex.Message + ")"); };
                    #endregion

                    #region 评分点2.1
                    try
                    {
                        // The watermark text is the search key. The last list names the properties
                        // compared in Equal mode: the text body and the userDrawn flag.
                        ScorePoint sp = new ScorePoint("2.1",
                            CheckPrs.CheckShapePropertiesInSlideMaster(ref user_doc, ref answer_doc, null, "新世界数码", "", new List<string> { "" }, 1, new List<string> { "sp_txBody", "sp_nvSpPr_nvPr_userDrawn" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("新员工入职培训.pptx中，幻灯片母版中应存在“新世界数码”艺术字水印文字");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setWrongInfoTemplet("当前母版中未插入艺术字“新世界数码”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")"); };
                    #endregion

                    #region 评分点2.2
                    try
                    {
                        // Same master-shape lookup as 2.1, but Has mode with the rotation
                        // property, so any rotation angle passes instead of the reference angle.
                        ScorePoint sp = new ScorePoint("2.2",
                            CheckPrs.CheckShapePropertiesInSlideMaster(ref user_doc, ref answer_doc, null, "新世界数码", "", new List<string> { "" }, 1, new List<string> { "sp_nvSpPr_nvPr_userDrawn", "sp_spPr_xfrm_rot" }, CheckPrs.CheckMode.Has));
                        sp.setDescription("新员工入职培训.pptx中，“新世界数码”水印应旋转一定角度");
                        sp.setSolution("");
                        sp.setTotalScore(2);
                        sp.setWrongInfoTemplet("当前母版中的艺术字未旋转");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.2异常!(" + ex.Message + ")"); };
                    #endregion

                    #region 评分点3.1
                    try
                    {
                        // Slide 5 and four numeric bounds are passed; 12192000 × 6858000 is the
                        // 16:9 slide size in EMU (914400 per inch, so 13.333 × 7.5 inches).
                        ScorePoint sp = new ScorePoint("3.1",
                            CheckPrs.CheckSmartArtLayoutPart(ref user_doc, ref answer_doc, 5, 0, 0, 12192000, 6858000, 1, CheckPrs.CheckMode.Equal));
                        sp.setDescription("新员工入职培训.pptx中，第5张幻灯片应根据右侧文字创建组织结构图");
                        sp.setSolution("");
                        sp.setTotalScore(2);
                        sp.setWrongInfoTemplet("当前未创建一个布局为“组织结构图”的SmartArt");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")"); };
                    #endregion

                    #region 评分点3.2
                    try
                    {
                        // Compared with 3.1, the first two bounds move down by 360000 (0 →
                        // -360000) and the last two grow by 360000 (12192000 → 12552000, 6858000 →
                        // 7218000). The single string in the list is the node key that this point
                        // checks.
                        ScorePoint sp = new ScorePoint("3.2",
                            CheckPrs.CheckSmartArtData(ref user_doc, ref answer_doc, 5, -360000, -360000, 12552000, 7218000, 1, new List<string> { "0_0_4_asst" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("新员工入职培训.pptx中，组织结构图中“总经理助理”应为助理级别");
                        sp.setSolution("");
                        sp.setTotalScore(2);
                        sp.setWrongInfoTemplet("当前组织结构图中的“总经理助理”未设置为助理级别");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.2异常!(" + ex.Message + ")"); };
                    #endregion

                    #region 评分点3.3
                    try
                    {
                        // Has mode on slide 5 means any animation on the SmartArt passes; the
                        // string list and integer arguments are passed through to CheckPrs
                        // unchanged.
                        ScorePoint sp = new ScorePoint("3.3",
                            CheckPrs.CheckSmartArtAnimationsInSlideR(ref user_doc, ref answer_doc, 5, "", new List<string> { "图示", "内容" }, 1, 1, new List<int> { 1 }, null, CheckPrs.CheckMode.Has));
                        sp.setDescription("新员工入职培训.pptx中，应为组织结构图添加任意动画效果");
                        sp.setSolution("");
                        sp.setTotalScore(2);
                        sp.setWrongInfoTemplet("当前SmartArt未设置一种动画效果");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.3异常!(" + ex.Message + ")"); };
                    #endregion

                    #region 评分点4.1
                    try
                    {
                        // Looks up the run with the given text on slide 6 and compares its
                        // hyperlink with the reference file in Equal mode, so the target must
                        // match the reference.
                        ScorePoint sp = new ScorePoint("4.1",
                            CheckPrs.CheckHyperlink(ref user_doc, ref answer_doc, 6, "员工守则", "", null, 1, "", null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("新员工入职培训.pptx中，第6张幻灯片左侧文字“员工守则”应链接到“员工守则.docx”");
                        sp.setSolution("");
                        sp.setTotalScore(2);
                        sp.setWrongInfoTemplet("当前文本“员工守则”未链接到文件“员工守则.docx”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.1异常!(" + ex.Message + ")"); };
                    #endregion

                    // Custom property reader passed to CheckOpenXmlElementProperties in 4.2. It
                    // takes a document by ref, so the same logic can be applied to either file. It
                    // sets "shape_animation" to true when any of three slide-6 shapes (the title
                    // and two text matches) has an animation lookup result with more than one
                    // entry. If none does, the JObject stays empty.
                    GetPrs.GetPropertiesDelegate CheckShapeProperties = delegate (ref PresentationDocument doc)
                    {
                        JObject jo = new JObject();
                        // The threshold is Count > 1, not > 0. For example, counts of 1, 2 and 0
                        // for the three shapes set the key, while counts of 1, 1 and 1 leave the
                        // object empty.
                        if (GetPrs.GetShapeAnimationsR(ref doc, 6, "", "title", null, 1, 1, new List<int> { 1 }, true).Count > 1)
                        {
                            jo["shape_animation"] = true;
                        }
                        // The three ifs are independent and all write the same key, so two
                        // matching shapes still produce just one true value.
                        if (GetPrs.GetShapeAnimationsR(ref doc, 6, "员工招聘", "", null, 1, 1, new List<int> { 1 }, true).Count > 1)
                        {
                            jo["shape_animation"] = true;
                        }
                        if (GetPrs.GetShapeAnimationsR(ref doc, 6, "公平", "", null, 1, 1, new List<int> { 1 }, true).Count > 1)
                        {
                            jo["shape_animation"] = true;
                        }
                        return jo;
                    };
                    #region 评分点4.2
                    try
                    {
                        // Equal mode compares the JObjects the delegate builds from the student
                        // and reference files, so the student passes only when both contain the
                        // same "shape_animation" value.
                        ScorePoint sp = new ScorePoint("4.2",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, CheckShapeProperties, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("新员工入职培训.pptx中，应为第6张幻灯片添加任意动画效果");
                        sp.setSolution("");
                        sp.setTotalScore(2);
                        sp.setWrongInfoTemplet("当前未设置一种动画效果");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.2异常!(" + ex.Message + ")"); };
                    #endregion

                    #region 评分点5.1
                    try
                    {
                        // Counts the distinct transition types on slides 1 to 6. In GreaterOrEqual
                        // mode 3 is the minimum, so 4 distinct transitions pass and 2 fail, with
                        // {userValue} showing the student's count.
                        ScorePoint sp = new ScorePoint("5.1",
                            CheckPrs.CheckCountOfTransitionWay(ref user_doc, ref answer_doc, 1, 6, 3, CheckPrs.CheckMode.GreaterOrEqual));
                        sp.setDescription("新员工入职培训.pptx中，整个演示文稿不少于3种切换效果");
                        sp.setSolution("");
                        sp.setTotalScore(2);
                        sp.setWrongInfoTemplet("当前共有{userValue}种幻灯片切换方式");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点5.1异常!(" + ex.Message + ")"); };
                    #endregion

                    //关闭答案文件
                    answer_doc.Close();
                }
                //关闭用户文件
                user_doc.Close();
            }

            // The data, OpenDocErrors and WrongInfo keys appear only when they have content.
            // Score, Count and Style are always present, so a student file that fails to open
            // returns Score 0 and Count 0 along with OpenDocErrors.
            if (data.HasValues) results.Add("data", data);
            if (openDocErrors.Any()) results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) results.Add("WrongInfo", wrongInfo);
            results.Add("Score", totalScore);
            // Counts scoring points that finished, not the eleven defined; two failed points give
            // Count 9.
            results.Add("Count", data.Count);
            results.Add("Style", "Table");
            return results;
        }
    }
}
