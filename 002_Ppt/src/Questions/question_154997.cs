/*
 * Grades a submitted PowerPoint file against an answer file for one exercise and returns the
 * outcome as a JSON object. Check opens the user document and, only if that works, the answer
 * document. It then runs a fixed sequence of 67 score points. Each one wraps a CheckPrs call in a
 * ScorePoint that carries a description, a maximum score, a wrong-answer template and a marking
 * mode. Many score points hand CheckPrs.CheckOpenXmlElementProperties one of the private helpers
 * below, together with both documents. Each helper reads one feature from the document it is given
 * and returns it as a JObject of named values. The instance fields collect every point's JSON
 * entry, feedback lines and score, and Check turns them into the returned object after closing the
 * documents it opened.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using Presentation = DocumentFormat.OpenXml.Presentation;

namespace Ppt.Questions
{
    /// <summary>
    /// Keeps all per-run state in instance fields that Check appends to and never clears. An
    /// instance therefore gives a clean result only on its first Check call, because the arrays and
    /// the score keep whatever an earlier call added.
    /// </summary>
    class question_154997
    {
        //定义基本返回json
        JObject results = new JObject();
        /// <summary>
        /// Holds one JSON entry for every score point that got as far as result.Add. Its Count
        /// becomes the returned Count, which is 67 when no score point threw. The data key is
        /// omitted when this array stayed empty.
        /// </summary>
        JArray result = new JArray();
        /// <summary>
        /// Collects the messages yielded by Common.OpenDoc for both files. The user file's messages
        /// come first, because the answer file is only opened after the user file opened. The array
        /// is returned as OpenDocErrors only when it is non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Holds feedback lines in score-point order. These are the texts each ScorePoint returns
        /// from getWrongInfo, plus one 评分点&lt;id&gt;异常(&lt;message&gt;) line for every score point
        /// whose code threw.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over the score points that completed. The maximum scores
        /// passed to setTotalScore add up to 20. Because the sum is built from doubles such as 0.3
        /// and 0.2, it can carry binary rounding instead of being an exact decimal.
        /// </summary>
        private double totalScore = 0; // 总分
        /// <summary>
        /// Both file-name constants hold the same text, so the user and answer paths are opened
        /// with the same file-name argument.
        /// </summary>
        private const string user_file = "PPT.pptx";
        private const string answer_file = "PPT.pptx";
        /// <summary>
        /// Common.OpenDoc sets this field through its ref parameter. Check treats null afterwards
        /// as a failed open and then skips all grading. Check also closes this document itself
        /// after grading.
        /// </summary>
        private PresentationDocument user_doc = null; // 用户文档对象
        /// <summary>
        /// Opened only when user_doc is non-null. It is passed with user_doc to every CheckPrs call
        /// and is closed before user_doc.
        /// </summary>
        private PresentationDocument answer_doc = null; // 标准答案文档对象
        /// <summary>
        /// Returns the same fixed text every time and reads no state.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// Grades the user file against the answer file and returns a JObject. The data,
        /// OpenDocErrors and WrongInfo entries are optional; Score, Count and Style are always
        /// present. If the user file cannot be opened, no score point runs, and the result holds
        /// only the open errors, Score 0, Count 0 and Style Table. The same outcome follows when
        /// only the answer file fails, except that the already opened user document is still
        /// closed.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // 打开用户文件
            foreach (string err in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                // The loop copies every yielded message before user_doc is tested, so messages are
                // kept whether or not the open succeeded.
                openDocErrors.Add(err);
            }
            // Everything below depends on a successful user open, including opening the answer
            // file. On failure, control goes straight to building the JSON.
            if (user_doc != null)
            {
                // 打开标准答案文件
                foreach (string err in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(err);
                }
                // Each score point sits in its own try/catch. An exception in one of them is
                // recorded as an error line for that point only, and grading continues with the
                // next point. Typical causes are an absent part, a failed int.Parse or a Substring
                // past the end. A point that throws before result.Add adds neither a data entry
                // nor any score.
                if (answer_doc != null)
                {
                    // 评分点2.1
                    try
                    {
                        // Every score point follows this pattern. The CheckPrs call yields what is
                        // to be marked, and the setters then fill in text, the maximum score (0.4
                        // here) and the marking mode. Only after that are getResult, getUserScore
                        // and getWrongInfo read, so the setters must run before those getters.
                        // getSliderSizeProperty is passed as a delegate next to both documents.
                        ScorePoint sp2_1 = new ScorePoint("2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getSliderSizeProperty));
                        sp2_1.setDescription("PPT.pptx中，幻灯片的大小应设置为“全屏显示（16:9）”，并最大化内容");
                        sp2_1.setSolution("");
                        sp2_1.setTotalScore(0.4);
                        sp2_1.setWrongInfoTemplet("当前幻灯片大小未设置为“全屏显示（16:9）”,或未最大化内容");
                        sp2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The entry is stored before the score is added, so if getUserScore threw,
                        // this point's entry would already be in data.
                        result.Add(sp2_1.getResult());
                        totalScore += sp2_1.getUserScore();
                        // The point's feedback lines are appended one by one to the shared
                        // wrongInfo array, which keeps them in score-point order.
                        foreach (string wrong in sp2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Every catch uses the same 评分点<id>异常(<exception message>) format. A
                        // failing helper therefore appears as text in WrongInfo and does not end
                        // Check with an exception.
                        wrongInfo.Add("评分点2.1异常(" + ex.Message + ")");
                    }
                    // 评分点2.2.1
                    try
                    {
                        // getTitleStyle1 supplies the east-Asian and latin typefaces of level 1 of
                        // the master title style. The description asks for 微软雅黑 and Arial.
                        ScorePoint sp2_2_1 = new ScorePoint("2.2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getTitleStyle1));
                        sp2_2_1.setDescription("PPT.pptx中，幻灯片母版标题占位符中的中文字体应设置为微软雅黑，西文字体应设置为Arial");
                        sp2_2_1.setSolution("");
                        sp2_2_1.setTotalScore(0.4);
                        sp2_2_1.setWrongInfoTemplet("当前母版中标题占位符的中文字体未设置为“微软雅黑”,或西文字体未设置为Arial");
                        sp2_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_2_1.getResult());
                        totalScore += sp2_2_1.getUserScore();
                        foreach (string wrong in sp2_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2.1异常(" + ex.Message + ")");
                    }
                    // 评分点2.2.2
                    try
                    {
                        // getTitleStyle2 returns at most one effectLst flag. This point therefore
                        // looks for some combination of outline, fill and effect settings on the
                        // title style, not for one specific art style.
                        ScorePoint sp2_2_2 = new ScorePoint("2.2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getTitleStyle2));
                        sp2_2_2.setDescription("PPT.pptx中，幻灯片母版标题占位符中的文本应添加一种恰当的艺术字样式");
                        sp2_2_2.setSolution("");
                        sp2_2_2.setTotalScore(0.2);
                        sp2_2_2.setWrongInfoTemplet("当前母版中的标题占位符未设置一种艺术字样式");
                        sp2_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_2_2.getResult());
                        totalScore += sp2_2_2.getUserScore();
                        foreach (string wrong in sp2_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2.2异常(" + ex.Message + ")");
                    }
                    // 评分点2.2.3
                    try
                    {
                        // getBodyStyle reports the east-Asian and latin typefaces for levels 1 to
                        // 5 of the master body style, not only level 1 as the title check does.
                        ScorePoint sp2_2_3 = new ScorePoint("2.2.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getBodyStyle));
                        sp2_2_3.setDescription("PPT.pptx中，幻灯片母版内容占位符中的中文字体应设置为幼圆，西文字体应设置为Arial");
                        sp2_2_3.setSolution("");
                        sp2_2_3.setTotalScore(0.4);
                        sp2_2_3.setWrongInfoTemplet("当前母版内容占位符的中文字体未设置为“幼圆”,或西文字体未设置为Arial");
                        sp2_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_2_3.getResult());
                        totalScore += sp2_2_3.getUserScore();
                        foreach (string wrong in sp2_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2.3异常(" + ex.Message + ")");
                    }
                    // 评分点2.3.1
                    try
                    {
                        // Unlike most points, 2.3.1 calls CheckBackgroundPropertiesInFormat
                        // directly for the layout named 标题幻灯片. It compares only the image_hash key
                        // with CheckMode.Equal and passes the null argument through unchanged.
                        ScorePoint sp2_3_1 = new ScorePoint("2.3.1", CheckPrs.CheckBackgroundPropertiesInFormat(ref user_doc, ref answer_doc, null, "标题幻灯片", new List<string>() { "image_hash" }, CheckPrs.CheckMode.Equal));
                        sp2_3_1.setDescription("PPT.pptx中，应将“Ppic01.png”图片作为“标题幻灯片”版式的背景");
                        sp2_3_1.setSolution("");
                        sp2_3_1.setTotalScore(0.3);
                        sp2_3_1.setWrongInfoTemplet("当前“标题幻灯片”版式的背景图片未设置为“Ppic01.png”");
                        // 2.3.1 is the only score point in Check that uses the
                        // SHOW_ALL_FALSE_PROPERTIES marking mode. Every other score point uses
                        // SHOW_FIRST_FALSE_PROPERTY.
                        sp2_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        result.Add(sp2_3_1.getResult());
                        totalScore += sp2_3_1.getUserScore();
                        foreach (string wrong in sp2_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3.1异常(" + ex.Message + ")");
                    }
                    // 评分点2.3.2
                    try
                    {
                        // getBackgroundImage2 reads three layouts into one JObject, so a single
                        // score point covers all three backgrounds. The same image hash key is
                        // compared per layout name.
                        ScorePoint sp2_3_2 = new ScorePoint("2.3.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getBackgroundImage2));
                        sp2_3_2.setDescription("PPT.pptx中，应将“Ppic02.png”图片作为“标题和内容”、“内容与标题”、“两栏内容”版式的背景");
                        sp2_3_2.setSolution("");
                        sp2_3_2.setTotalScore(0.3);
                        sp2_3_2.setWrongInfoTemplet("当前“标题和内容”、“内容与标题”或者“两栏内容”版式的背景图片未设置为“Ppic02.png”");
                        sp2_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_3_2.getResult());
                        totalScore += sp2_3_2.getUserScore();
                        foreach (string wrong in sp2_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3.2异常(" + ex.Message + ")");
                    }
                    // 评分点3.1
                    try
                    {
                        // smartArtColor1tRPr merges the SmartArt layout data of slides 2, 6 and 9
                        // into one object. The template below contains a {key} placeholder, and
                        // 3.2 uses the same placeholder.
                        ScorePoint sp3_1 = new ScorePoint("3.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, smartArtColor1tRPr));
                        sp3_1.setDescription("PPT.pptx中，应将第2张、第6张和第9张幻灯片中的项目符号列表转换为SmartArt图形，布局为“梯形列表”");
                        sp3_1.setSolution("");
                        sp3_1.setTotalScore(0.3);
                        sp3_1.setWrongInfoTemplet("当前第{key}张幻灯片的内容占位符未转换成布局为“梯形列表”的SmartArt图形");
                        sp3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_1.getResult());
                        totalScore += sp3_1.getUserScore();
                        foreach (string wrong in sp3_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常(" + ex.Message + ")");
                    }
                    // 评分点3.2
                    try
                    {
                        // colorStyle follows the same three-slide merge as 3.1, but it reads the
                        // SmartArt colour data instead of the layout data.
                        ScorePoint sp3_2 = new ScorePoint("3.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, colorStyle));
                        sp3_2.setDescription("PPT.pptx中，SmartArt图形“梯形列表”的主题颜色应设置为“彩色轮廓-个性色1”");
                        sp3_2.setSolution("");
                        sp3_2.setTotalScore(0.3);
                        sp3_2.setWrongInfoTemplet("当前第{key}张幻灯片的SmartArt的主题颜色未设置为“彩色轮廓-个性色1”");
                        sp3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_2.getResult());
                        totalScore += sp3_2.getUserScore();
                        foreach (string wrong in sp3_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常(" + ex.Message + ")");
                    }
                    // 评分点3.3
                    try
                    {
                        // 3.3, 3.4 and 3.5 each check one SmartArt node style, on slides 2, 6 and
                        // 9 in turn. Each node is found by its own text.
                        ScorePoint sp3_3 = new ScorePoint("3.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, smartArtColor1Shape));
                        sp3_3.setDescription("PPT.pptx中，第2张幻灯片的左侧形状应设置为“细微效果-水绿色，强调颜色5”");
                        sp3_3.setSolution("");
                        sp3_3.setTotalScore(0.3);
                        sp3_3.setWrongInfoTemplet("当前SmartArt的左侧形状未设置“细微效果-水绿色，强调颜色5”样式");
                        sp3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_3.getResult());
                        totalScore += sp3_3.getUserScore();
                        foreach (string wrong in sp3_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常(" + ex.Message + ")");
                    }
                    // 评分点3.4
                    try
                    {
                        ScorePoint sp3_4 = new ScorePoint("3.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, smartArtColor2Shape));
                        sp3_4.setDescription("PPT.pptx中，第6张幻灯片的中间形状应设置为“细微效果-水绿色，强调颜色5”");
                        sp3_4.setSolution("");
                        sp3_4.setTotalScore(0.3);
                        sp3_4.setWrongInfoTemplet("当前SmartArt的中间形状未设置“细微效果-水绿色，强调颜色5”样式");
                        sp3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_4.getResult());
                        totalScore += sp3_4.getUserScore();
                        foreach (string wrong in sp3_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常(" + ex.Message + ")");
                    }
                    // 评分点3.5
                    try
                    {
                        ScorePoint sp3_5 = new ScorePoint("3.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, smartArtColor3Shape));
                        sp3_5.setDescription("PPT.pptx中，第9张幻灯片的右侧形状应设置为“细微效果-水绿色，强调颜色5”");
                        sp3_5.setSolution("");
                        sp3_5.setTotalScore(0.3);
                        sp3_5.setWrongInfoTemplet("当前SmartArt的右侧形状未设置“细微效果-水绿色，强调颜色5”样式");
                        sp3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_5.getResult());
                        totalScore += sp3_5.getUserScore();
                        foreach (string wrong in sp3_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.5异常(" + ex.Message + ")");
                    }
                    // 评分点4.1
                    try
                    {
                        // 4.1 calls CheckSmartArtLayoutPart directly for slide 3. It uses the
                        // argument set 0, 0, 12192000, 6858000, 1, which smartArtSize also passes
                        // when it looks up the same slide's SmartArt frame.
                        ScorePoint sp4_1 = new ScorePoint("4.1", CheckPrs.CheckSmartArtLayoutPart(ref user_doc, ref answer_doc, 3, 0, 0, 12192000, 6858000, 1));
                        sp4_1.setDescription("PPT.pptx中，第3张幻灯片中的项目符号列表应转换为SmartArt图形，布局为“水平项目符号列表”");
                        sp4_1.setSolution("");
                        sp4_1.setTotalScore(0.3);
                        sp4_1.setWrongInfoTemplet("当前内容占位符未转换成布局为“水平项目符号列表”的SmartArt图形");
                        sp4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_1.getResult());
                        totalScore += sp4_1.getUserScore();
                        foreach (string wrong in sp4_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常(" + ex.Message + ")");
                    }
                    // 评分点4.2
                    try
                    {
                        // smartArtSize reports only whether the SmartArt frame's size differs from
                        // one fixed pair of values. Any resize counts, however small.
                        ScorePoint sp4_2 = new ScorePoint("4.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, smartArtSize));
                        sp4_2.setDescription("PPT.pptx中，应适当调整SmartArt图形“水平项目符号列表”的大小");
                        sp4_2.setSolution("");
                        sp4_2.setTotalScore(0.2);
                        sp4_2.setWrongInfoTemplet("当前SmartArt的大小未调整");
                        sp4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_2.getResult());
                        totalScore += sp4_2.getUserScore();
                        foreach (string wrong in sp4_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2异常(" + ex.Message + ")");
                    }
                    // 评分点4.3
                    try
                    {
                        // 4.3 and 5.4 pass -360000, -360000, 12552000, 7218000 instead of 0, 0,
                        // 12192000, 6858000. Each of the four numbers differs by 360000, for
                        // example 12552000 = 12192000 + 360000. These are also the only calls here
                        // with CheckMode.NotEqual, here against the style name simple10100.
                        ScorePoint sp4_3 = new ScorePoint("4.3", CheckPrs.CheckSmartArtStyle(ref user_doc, ref answer_doc, 3, -360000, -360000, 12552000, 7218000, 1, "simple10100", CheckPrs.CheckMode.NotEqual));
                        sp4_3.setDescription("PPT.pptx中，SmartArt图形“水平项目符号列表”应应用一种恰当的SmartArt样式");
                        sp4_3.setSolution("");
                        sp4_3.setTotalScore(0.3);
                        sp4_3.setWrongInfoTemplet("当前SmartArt未设置一种样式");
                        sp4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_3.getResult());
                        totalScore += sp4_3.getUserScore();
                        foreach (string wrong in sp4_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3异常(" + ex.Message + ")");
                    }
                    // 评分点5.1
                    try
                    {
                        // 5.1 checks slide 4's layout against the answer file with
                        // CheckMode.Equal. 6.1 and 8.1.1 repeat the same call with a one-element
                        // list for slides 7 and 13. Each of their templates contains a {userValue}
                        // placeholder.
                        ScorePoint sp5_1 = new ScorePoint("5.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 4 }, false, CheckPrs.CheckMode.Equal));
                        sp5_1.setDescription("PPT.pptx中，第4张幻灯片的版式应修改为“内容与标题”");
                        sp5_1.setSolution("");
                        sp5_1.setTotalScore(0.3);
                        sp5_1.setWrongInfoTemplet("当前版式为“{userValue}”");
                        sp5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_1.getResult());
                        totalScore += sp5_1.getUserScore();
                        foreach (string wrong in sp5_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常(" + ex.Message + ")");
                    }
                    // 评分点5.2
                    try
                    {
                        // getRPr reads the line spacing of the first paragraph of the slide 4
                        // shape that holds the given long text. It returns only an lnSpc flag.
                        ScorePoint sp5_2 = new ScorePoint("5.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getRPr));
                        sp5_2.setDescription("PPT.pptx中，第4张幻灯片原内容占位符的首段文字应移动到左侧文本占位符中，并适当加大行距");
                        sp5_2.setSolution("");
                        sp5_2.setTotalScore(0.3);
                        sp5_2.setWrongInfoTemplet("当前左侧文本占位符的内容不正确，或者未适当增大行距");
                        sp5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_2.getResult());
                        totalScore += sp5_2.getUserScore();
                        foreach (string wrong in sp5_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2异常(" + ex.Message + ")");
                    }
                    // 评分点5.3
                    try
                    {
                        // 5.3 passes 3000000 where 4.1 passes 0. Apart from the slide number, that
                        // is the only change between the two CheckSmartArtLayoutPart calls.
                        ScorePoint sp5_3 = new ScorePoint("5.3", CheckPrs.CheckSmartArtLayoutPart(ref user_doc, ref answer_doc, 4, 3000000, 0, 12192000, 6858000, 1));
                        sp5_3.setDescription("PPT.pptx中，第4张幻灯片右侧剩余内容应转换为SmartArt图形，布局为“圆箭头”");
                        sp5_3.setSolution("");
                        sp5_3.setTotalScore(0.3);
                        sp5_3.setWrongInfoTemplet("当前右侧内容占位符未转换成布局为“圆箭头”的SmartArt图形");
                        sp5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_3.getResult());
                        totalScore += sp5_3.getUserScore();
                        foreach (string wrong in sp5_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3异常(" + ex.Message + ")");
                    }
                    // 评分点5.4
                    try
                    {
                        ScorePoint sp5_4 = new ScorePoint("5.4", CheckPrs.CheckSmartArtStyle(ref user_doc, ref answer_doc, 4, -360000, -360000, 12552000, 7218000, 1, "simple10100",CheckPrs.CheckMode.NotEqual));
                        sp5_4.setDescription("PPT.pptx中，第4张幻灯片的SmartArt图形“圆箭头流程”应应用一种恰当的SmartArt样式");
                        sp5_4.setSolution("");
                        sp5_4.setTotalScore(0.3);
                        sp5_4.setWrongInfoTemplet("当前SmartArt未应用一种样式");
                        sp5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_4.getResult());
                        totalScore += sp5_4.getUserScore();
                        foreach (string wrong in sp5_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.4异常(" + ex.Message + ")");
                    }
                    // 评分点6.1
                    try
                    {
                        ScorePoint sp6_1 = new ScorePoint("6.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 7 }, false, CheckPrs.CheckMode.Equal));
                        sp6_1.setDescription("PPT.pptx中，第7张幻灯片的版式应修改为“两栏内容”");
                        sp6_1.setSolution("");
                        sp6_1.setTotalScore(0.2);
                        sp6_1.setWrongInfoTemplet("当前版式为“{userValue}”");
                        sp6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_1.getResult());
                        totalScore += sp6_1.getUserScore();
                        foreach (string wrong in sp6_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常(" + ex.Message + ")");
                    }
                    // 评分点6.2
                    try
                    {
                        // barChartOfslid7 and pieChartOfslid7 combine a chart's series layout with
                        // a flag that is set only when the chart data names the expected chart
                        // type.
                        ScorePoint sp6_2 = new ScorePoint("6.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, barChartOfslid7));
                        sp6_2.setDescription("PPT.pptx中，第7张幻灯片左侧应插入一个柱形图");
                        sp6_2.setSolution("");
                        sp6_2.setTotalScore(0.4);
                        sp6_2.setWrongInfoTemplet("当前左侧图表未插入一个柱形图");
                        sp6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_2.getResult());
                        totalScore += sp6_2.getUserScore();
                        foreach (string wrong in sp6_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常(" + ex.Message + ")");
                    }
                    // 评分点6.3
                    try
                    {
                        ScorePoint sp6_3 = new ScorePoint("6.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, pieChartOfslid7));
                        sp6_3.setDescription("PPT.pptx中，第7张幻灯片右侧应插入一个饼图");
                        sp6_3.setSolution("");
                        sp6_3.setTotalScore(0.4);
                        sp6_3.setWrongInfoTemplet("当前右侧图表未插入一个饼图");
                        sp6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_3.getResult());
                        totalScore += sp6_3.getUserScore();
                        foreach (string wrong in sp6_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3异常(" + ex.Message + ")");
                    }
                    // 评分点6.4
                    try
                    {
                        // getChart64Layout adds to the 同比增长率 series layout the position of every
                        // value axis that series' chart group refers to. A secondary axis
                        // therefore shows up as an extra position key.
                        ScorePoint sp6_4 = new ScorePoint("6.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getChart64Layout));
                        sp6_4.setDescription("PPT.pptx中，柱形图与折线图中同比增长率的图表类型应为“带数据标记的折线图”，并勾选“次坐标轴”复选框");
                        sp6_4.setSolution("");
                        sp6_4.setTotalScore(0.4);
                        sp6_4.setWrongInfoTemplet("当前左侧图表数据系列“同比增长率”的类型未设置为“带数据标记的折线图”，或者该数据系列未绘制在次坐标轴上");
                        sp6_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_4.getResult());
                        totalScore += sp6_4.getUserScore();
                        foreach (string wrong in sp6_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.4异常(" + ex.Message + ")");
                    }
                    // 评分点6.5
                    try
                    {
                        ScorePoint sp6_5 = new ScorePoint("6.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getChart65Title));
                        sp6_5.setDescription("PPT.pptx中，柱形图与折线图图表标题应设置为“2016年中国企业云服务整体市场规模”");
                        sp6_5.setSolution("");
                        sp6_5.setTotalScore(0.2);
                        sp6_5.setWrongInfoTemplet("当前左侧图表的标题未设置正确");
                        sp6_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_5.getResult());
                        totalScore += sp6_5.getUserScore();
                        foreach (string wrong in sp6_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常(" + ex.Message + ")");
                    }
                    // 评分点6.6
                    try
                    {
                        // 6.6 and 6.7 share one label test and differ only in the final index
                        // argument, 0 for the bar labels and 1 for the line labels.
                        ScorePoint sp6_6 = new ScorePoint("6.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getDlblsOfBarChartIn64));
                        sp6_6.setDescription("PPT.pptx中，柱形图应添加数据标签，且数字保留1位小数");
                        sp6_6.setSolution("");
                        sp6_6.setTotalScore(0.4);
                        sp6_6.setWrongInfoTemplet("当前左侧图表中的柱形图的数据标签未设置正确");
                        sp6_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_6.getResult());
                        totalScore += sp6_6.getUserScore();
                        foreach (string wrong in sp6_6.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.6异常(" + ex.Message + ")");
                    }
                    // 评分点6.7
                    try
                    {
                        ScorePoint sp6_7 = new ScorePoint("6.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getDlblsFromLineChartIn65));
                        sp6_7.setDescription("PPT.pptx中，折线图应添加数据标签，且数字保留1位小数");
                        sp6_7.setSolution("");
                        sp6_7.setTotalScore(0.4);
                        sp6_7.setWrongInfoTemplet("当前左侧图表中的折线图的数据标签未设置正确");
                        sp6_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_7.getResult());
                        totalScore += sp6_7.getUserScore();
                        foreach (string wrong in sp6_7.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.7异常(" + ex.Message + ")");
                    }
                    // 评分点6.8
                    try
                    {
                        // getAxisSetOfslide7Char returns a count of major-gridline elements and a
                        // tick flag for the first value axis. Both must match the answer's values.
                        ScorePoint sp6_8 = new ScorePoint("6.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getAxisSetOfslide7Char));
                        sp6_8.setDescription("PPT.pptx中，柱形图与折线图的网格线、纵坐标轴标签和线条应设置为无");
                        sp6_8.setSolution("");
                        sp6_8.setTotalScore(0.4);
                        sp6_8.setWrongInfoTemplet("当前左侧图表的网格线、纵坐标轴和线条未设置为“无”");
                        sp6_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_8.getResult());
                        totalScore += sp6_8.getUserScore();
                        foreach (string wrong in sp6_8.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.8异常(" + ex.Message + ")");
                    }
                    // 评分点6.9
                    try
                    {
                        // getMarkerLineChartIlid65 reports the marker symbol and size of the
                        // series at index 1 as strings. The description asks for the built-in
                        // circle marker with size 7.
                        ScorePoint sp6_9 = new ScorePoint("6.9", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getMarkerLineChartIlid65));
                        sp6_9.setDescription("PPT.pptx中，折线图的数据标记应设置为内置圆形，大小为7");
                        sp6_9.setSolution("");
                        sp6_9.setTotalScore(0.4);
                        sp6_9.setWrongInfoTemplet("当前左侧图表中的折线图的数据标记未设置正确");
                        sp6_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_9.getResult());
                        totalScore += sp6_9.getUserScore();
                        foreach (string wrong in sp6_9.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.9异常(" + ex.Message + ")");
                    }
                    // 评分点6.10
                    try
                    {
                        ScorePoint sp6_10 = new ScorePoint("6.10", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getLegendOfChartIn65));
                        sp6_10.setDescription("PPT.pptx中，柱形图与折线图的图例位置应设置为图表下方");
                        sp6_10.setSolution("");
                        sp6_10.setTotalScore(0.4);
                        sp6_10.setWrongInfoTemplet("当前左侧图表的图例位置未设置正确");
                        sp6_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_10.getResult());
                        totalScore += sp6_10.getUserScore();
                        foreach (string wrong in sp6_10.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.10异常(" + ex.Message + ")");
                    }
                    // 评分点6.11
                    try
                    {
                        // 6.11 calls CheckChartDataLabels directly with 3600000 as the second
                        // number. getChart612Title and getLegendOfPieChartIn612 pass the same
                        // value. The call compares the showCatName_val and showPercent_val keys
                        // with CheckMode.Equal.
                        ScorePoint sp6_11 = new ScorePoint("6.11", CheckPrs.CheckChartDataLabels(ref user_doc, ref answer_doc,7,3600000,0,12192000,6858000,1,"",0,new List<string>() { "showCatName_val","showPercent_val" },CheckPrs.CheckMode.Equal));
                        sp6_11.setDescription("PPT.pptx中，饼图添加数据标签，应勾选类别名称和百分比的复选框");
                        sp6_11.setSolution("");
                        sp6_11.setTotalScore(0.4);
                        sp6_11.setWrongInfoTemplet("当前右侧图表的数据标签未设置正确");
                        sp6_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_11.getResult());
                        totalScore += sp6_11.getUserScore();
                        foreach (string wrong in sp6_11.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.11异常(" + ex.Message + ")");
                    }
                    // 评分点6.12
                    try
                    {
                        ScorePoint sp6_12 = new ScorePoint("6.12", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getChart612Title));
                        sp6_12.setDescription("PPT.pptx中，饼图图表标题应设置为“2016年中国公有云市场占比”");
                        sp6_12.setSolution("");
                        sp6_12.setTotalScore(0.2);
                        sp6_12.setWrongInfoTemplet("当前右侧图表的标题未设置正确");
                        sp6_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_12.getResult());
                        totalScore += sp6_12.getUserScore();
                        foreach (string wrong in sp6_12.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.12异常(" + ex.Message + ")");
                    }
                    // 评分点6.13
                    try
                    {
                        // getLegendOfPieChartIn612 returns false when the chart has no legend
                        // position. A removed legend and one that is still present thus give
                        // different values.
                        ScorePoint sp6_13 = new ScorePoint("6.13", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getLegendOfPieChartIn612));
                        sp6_13.setDescription("PPT.pptx中，应删除饼图图例");
                        sp6_13.setSolution("");
                        sp6_13.setTotalScore(0.2);
                        sp6_13.setWrongInfoTemplet("当前右侧图表的图例未删除");
                        sp6_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_13.getResult());
                        totalScore += sp6_13.getUserScore();
                        foreach (string wrong in sp6_13.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.13异常(" + ex.Message + ")");
                    }
                    // 评分点7.1
                    try
                    {
                        // 7.1, 7.2 and 7.3 test the slide 12 table's frame size, first row height
                        // and first five column widths against fixed values. Each of them only
                        // reports that something changed.
                        ScorePoint sp7_1 = new ScorePoint("7.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getFrameOfTable));
                        sp7_1.setDescription("PPT.pptx中，参考“Ppic04.png”图片效果，第12张幻灯片中表格的大小应适当调整");
                        sp7_1.setSolution("");
                        sp7_1.setTotalScore(0.2);
                        sp7_1.setWrongInfoTemplet("当前表格的大小未适当调整");
                        sp7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_1.getResult());
                        totalScore += sp7_1.getUserScore();
                        foreach (string wrong in sp7_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1异常(" + ex.Message + ")");
                    }
                    // 评分点7.2
                    try
                    {
                        ScorePoint sp7_2 = new ScorePoint("7.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getTrOfTable));
                        sp7_2.setDescription("PPT.pptx中，参考“Ppic04.png”图片效果，第12张幻灯片中表格的行高应适当调整");
                        sp7_2.setSolution("");
                        sp7_2.setTotalScore(0.2);
                        sp7_2.setWrongInfoTemplet("当前表格的行高未适当调整");
                        sp7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_2.getResult());
                        totalScore += sp7_2.getUserScore();
                        foreach (string wrong in sp7_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2异常(" + ex.Message + ")");
                    }
                    // 评分点7.3
                    try
                    {
                        ScorePoint sp7_3 = new ScorePoint("7.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getGridColOfTable));
                        sp7_3.setDescription("PPT.pptx中，参考“Ppic04.png”图片效果，第12张幻灯片中表格的列宽应适当调整");
                        sp7_3.setSolution("");
                        sp7_3.setTotalScore(0.2);
                        sp7_3.setWrongInfoTemplet("当前表格的列宽未适当调整");
                        sp7_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_3.getResult());
                        totalScore += sp7_3.getUserScore();
                        foreach (string wrong in sp7_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.3异常(" + ex.Message + ")");
                    }
                    // 评分点7.4
                    try
                    {
                        // getTablePropertiesOfSlid12 returns the header-row flag, defaulting to
                        // "0", and a flag that is set only when the style id differs from one
                        // fixed id.
                        ScorePoint sp7_4 = new ScorePoint("7.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getTablePropertiesOfSlid12));
                        sp7_4.setDescription("PPT.pptx中，参考“Ppic04.png”图片效果，第12张幻灯片中表格应应用一种恰当的样式并取消标题行");
                        sp7_4.setSolution("");
                        sp7_4.setTotalScore(0.4);
                        sp7_4.setWrongInfoTemplet("当前表未应用一种样式，或者未取消表格的标题行");
                        sp7_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_4.getResult());
                        totalScore += sp7_4.getUserScore();
                        foreach (string wrong in sp7_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.4异常(" + ex.Message + ")");
                    }
                    // 评分点7.5
                    try
                    {
                        // The keys follow the row_column pattern that 7.6 also uses. 2_1tc_rowSpan
                        // is read from the cell in row 2, column 1, and 3_1tc_vMerge from row 3,
                        // column 1, which are the two cells the description asks to merge.
                        ScorePoint sp7_5 = new ScorePoint("7.5", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc,12,"",0,0,12192000, 6858000,1,new List<string>() { "2_1tc_rowSpan", "3_1tc_vMerge" }, CheckPrs.CheckMode.Equal));
                        sp7_5.setDescription("PPT.pptx中，第12张幻灯片中表格的第1列第2行和第3行单元格应合并");
                        sp7_5.setSolution("");
                        sp7_5.setTotalScore(0.2);
                        sp7_5.setWrongInfoTemplet("当前表格第1列的第2行和第3行未合并");
                        sp7_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_5.getResult());
                        totalScore += sp7_5.getUserScore();
                        foreach (string wrong in sp7_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.5异常(" + ex.Message + ")");
                    }
                    // 评分点7.6
                    try
                    {
                        // getTablePropertiesInSlid12_1 combines the gridSpan of row 4 cell 1 and
                        // the hMerge of row 4 cell 2 with a flag for non-empty text in cell 3.
                        ScorePoint sp7_6 = new ScorePoint("7.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getTablePropertiesInSlid12_1));
                        sp7_6.setDescription("PPT.pptx中，第12张幻灯片中表格的第4行第1个和第2个单元格应合并");
                        sp7_6.setSolution("");
                        sp7_6.setTotalScore(0.2);
                        sp7_6.setWrongInfoTemplet("当前表格第4行第1列单元格和第2列单元格未合并");
                        sp7_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_6.getResult());
                        totalScore += sp7_6.getUserScore();
                        foreach (string wrong in sp7_6.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.6异常(" + ex.Message + ")");
                    }
                    // 评分点8.1.1
                    try
                    {
                        ScorePoint sp8_1_1 = new ScorePoint("8.1.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 13 }, false, CheckPrs.CheckMode.Equal));
                        sp8_1_1.setDescription("PPT.pptx中，第13张幻灯片的版式应修改为“空白”");
                        sp8_1_1.setSolution("");
                        sp8_1_1.setTotalScore(0.2);
                        sp8_1_1.setWrongInfoTemplet("当前版式为“{userValue}”");
                        sp8_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp8_1_1.getResult());
                        totalScore += sp8_1_1.getUserScore();
                        foreach (string wrong in sp8_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1.1异常(" + ex.Message + ")");
                    }
                    // 评分点8.1.2
                    try
                    {
                        // 8.1.2 compares three keys of slide 13's background solid fill with
                        // CheckMode.Equal: the scheme colour, its lumMod value and its lumOff
                        // value. Each key starts with the slide number 13.
                        ScorePoint sp8_1_2 = new ScorePoint("8.1.2", CheckPrs.CheckBackgroundPropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 13 },new List<string>() { "13_bg_bgPr_solidFill_schemeClr_val" ,"13_bg_bgPr_solidFill_schemeClr_lumMod_val","13_bg_bgPr_solidFill_schemeClr_lumOff_val" },CheckPrs.CheckMode.Equal));
                        sp8_1_2.setDescription("PPT.pptx中，第13张幻灯片的背景颜色应设置为“蓝色，个性色1，淡色80%”");
                        sp8_1_2.setSolution("");
                        sp8_1_2.setTotalScore(0.3);
                        sp8_1_2.setWrongInfoTemplet("当前幻灯片的背景颜色未设置为“蓝色，个性色1，淡色80%”");
                        sp8_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp8_1_2.getResult());
                        totalScore += sp8_1_2.getUserScore();
                        foreach (string wrong in sp8_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1.2异常(" + ex.Message + ")");
                    }
                    // 评分点8.2.1
                    try
                    {
                        // 8.2.1 to 8.2.6 all look at the first slide 13 shape whose name contains
                        // 任意多边形. Most of them also return three geometry keys, so the user's shape
                        // must match the answer's shape as well as meet the size, style or
                        // position rule.
                        ScorePoint sp8_2_1 = new ScorePoint("8.2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getShapePropertiesOf81));
                        sp8_2_1.setDescription("PPT.pptx中，第13张幻灯片中应存在由一个“正圆形”和一个“太阳形”构成的徽标图形，制作效果与示例图“Ppic05.png”一致");
                        sp8_2_1.setSolution("");
                        sp8_2_1.setTotalScore(0.3);
                        sp8_2_1.setWrongInfoTemplet("当前幻灯片中的徽标图形未设置正确");
                        sp8_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp8_2_1.getResult());
                        totalScore += sp8_2_1.getUserScore();
                        foreach (string wrong in sp8_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2.1异常(" + ex.Message + ")");
                    }
                    // 评分点8.2.2
                    try
                    {
                        // 2160000 EMU is 6 cm at 360000 EMU per centimetre. getShapePropertiesOf82
                        // and getShapePropertiesOf83 snap values within 0.1 cm of that to exactly
                        // 2160000.
                        ScorePoint sp8_2_2 = new ScorePoint("8.2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getShapePropertiesOf82));
                        sp8_2_2.setDescription("PPT.pptx中，徽标图形的高度应设置为“6厘米”");
                        sp8_2_2.setSolution("");
                        sp8_2_2.setTotalScore(0.3);
                        sp8_2_2.setWrongInfoTemplet("当前徽标的高度未设置为“6厘米”");
                        sp8_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp8_2_2.getResult());
                        totalScore += sp8_2_2.getUserScore();
                        foreach (string wrong in sp8_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2.2异常(" + ex.Message + ")");
                    }
                    // 评分点8.2.3
                    try
                    {
                        ScorePoint sp8_2_3 = new ScorePoint("8.2.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getShapePropertiesOf83));
                        sp8_2_3.setDescription("PPT.pptx中，徽标图形的宽度应设置为“6厘米”");
                        sp8_2_3.setSolution("");
                        sp8_2_3.setTotalScore(0.3);
                        sp8_2_3.setWrongInfoTemplet("当前徽标的宽度未设置为“6厘米”");
                        sp8_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp8_2_3.getResult());
                        totalScore += sp8_2_3.getUserScore();
                        foreach (string wrong in sp8_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2.3异常(" + ex.Message + ")");
                    }
                    // 评分点8.2.4
                    try
                    {
                        ScorePoint sp8_2_4 = new ScorePoint("8.2.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getShapePropertiesOf84));
                        sp8_2_4.setDescription("PPT.pptx中，徽标图形应添加恰当的“形状样式”");
                        sp8_2_4.setSolution("");
                        sp8_2_4.setTotalScore(0.3);
                        sp8_2_4.setWrongInfoTemplet("当前徽标未设置一种“形状样式”");
                        sp8_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp8_2_4.getResult());
                        totalScore += sp8_2_4.getUserScore();
                        foreach (string wrong in sp8_2_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2.4异常(" + ex.Message + ")");
                    }
                    // 评分点8.2.5
                    try
                    {
                        // getShapePropertiesOf85 turns the shape's x offset and width into an
                        // h_algn flag. It then drops both raw numbers, so only the centring counts
                        // for this point.
                        ScorePoint sp8_2_5 = new ScorePoint("8.2.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getShapePropertiesOf85));
                        sp8_2_5.setDescription("PPT.pptx中，徽标图形的对齐方式应设置为“水平居中”");
                        sp8_2_5.setSolution("");
                        sp8_2_5.setTotalScore(0.3);
                        sp8_2_5.setWrongInfoTemplet("当前徽标未设置水平居中对齐");
                        sp8_2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp8_2_5.getResult());
                        totalScore += sp8_2_5.getUserScore();
                        foreach (string wrong in sp8_2_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2.5异常(" + ex.Message + ")");
                    }
                    // 评分点8.2.6
                    try
                    {
                        // getShapePropertiesOf86 applies no tolerance, unlike the height and width
                        // helpers. The y offset is returned exactly as stored.
                        ScorePoint sp8_2_6 = new ScorePoint("8.2.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getShapePropertiesOf86));
                        sp8_2_6.setDescription("PPT.pptx中，徽标图形的垂直位置应设置为距幻灯片上侧边缘“2.5厘米”");
                        sp8_2_6.setSolution("");
                        sp8_2_6.setTotalScore(0.3);
                        sp8_2_6.setWrongInfoTemplet("当前徽标垂直距幻灯片上侧边缘的距离未设置为2.5厘米");
                        sp8_2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp8_2_6.getResult());
                        totalScore += sp8_2_6.getUserScore();
                        foreach (string wrong in sp8_2_6.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2.6异常(" + ex.Message + ")");
                    }
                    // 评分点8.3.1
                    try
                    {
                        // 8.3.1, 8.3.2 and 8.3.3 all find the art text by its content, CLOUDSHARE,
                        // instead of by the shape name.
                        ScorePoint sp8_3_1 = new ScorePoint("8.3.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getShapePropertiesOf831));
                        sp8_3_1.setDescription("PPT.pptx中，徽标下方应添加艺术字“CLOUDSHARE”，并设置一种恰当的样式");
                        sp8_3_1.setSolution("");
                        sp8_3_1.setTotalScore(0.3);
                        sp8_3_1.setWrongInfoTemplet("当前幻灯片中未插入艺术字“CLOUDSHARE”");
                        sp8_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp8_3_1.getResult());
                        totalScore += sp8_3_1.getUserScore();
                        foreach (string wrong in sp8_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.3.1异常(" + ex.Message + ")");
                    }
                    // 评分点8.3.2
                    try
                    {
                        ScorePoint sp8_3_2 = new ScorePoint("8.3.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getShapePropertiesOf832));
                        sp8_3_2.setDescription("PPT.pptx中，徽标下方艺术字的对齐方式应设置为“水平居中”");
                        sp8_3_2.setSolution("");
                        sp8_3_2.setTotalScore(0.2);
                        sp8_3_2.setWrongInfoTemplet("当前幻灯片中艺术字未设置水平居中对齐");
                        sp8_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp8_3_2.getResult());
                        totalScore += sp8_3_2.getUserScore();
                        foreach (string wrong in sp8_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.3.2异常(" + ex.Message + ")");
                    }
                    // 评分点8.3.3
                    try
                    {
                        // 8.3.3 uses CheckShapePropertiesInSlide directly for the CLOUDSHARE shape
                        // on slide 13. It compares only the y offset with CheckMode.Equal.
                        ScorePoint sp8_3_3 = new ScorePoint("8.3.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 13 }, "CLOUDSHARE","", null, 1,new List<string>() { "13_sp_spPr_xfrm_off_y" }, CheckPrs.CheckMode.Equal));
                        sp8_3_3.setDescription("PPT.pptx中，徽标下方艺术字的垂直位置应设置为距幻灯片上侧边缘“9.5厘米”");
                        sp8_3_3.setSolution("");
                        sp8_3_3.setTotalScore(0.3);
                        sp8_3_3.setWrongInfoTemplet("当前艺术字垂直距幻灯片上侧边缘的距离未设置为9.5厘米");
                        sp8_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp8_3_3.getResult());
                        totalScore += sp8_3_3.getUserScore();
                        foreach (string wrong in sp8_3_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.3.3异常(" + ex.Message + ")");
                    }
                    // 评分点9.1
                    try
                    {
                        // 9.1 to 9.5 each pass one section number, 1 to 5, to CheckSectionSetting.
                        // The slide ranges appear only in the descriptions: slide 1, slides 2 to
                        // 5, 6 to 8, 9 to 12, and slide 13.
                        ScorePoint sp9_1 = new ScorePoint("9.1", CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int>() { 1 }));
                        sp9_1.setDescription("PPT.pptx中，第1张幻灯片应设置为单独的一节，且节名为“封面”");
                        sp9_1.setSolution("");
                        sp9_1.setTotalScore(0.2);
                        sp9_1.setWrongInfoTemplet("当前演示文稿的第1节未设置正确");
                        sp9_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp9_1.getResult());
                        totalScore += sp9_1.getUserScore();
                        foreach (string wrong in sp9_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.1异常(" + ex.Message + ")");
                    }
                    // 评分点9.2
                    try
                    {
                        ScorePoint sp9_2 = new ScorePoint("9.2", CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int>() { 2 }));
                        sp9_2.setDescription("PPT.pptx中，第2～5张幻灯片应设置为单独的一节，且节名为“云服务概述”");
                        sp9_2.setSolution("");
                        sp9_2.setTotalScore(0.2);
                        sp9_2.setWrongInfoTemplet("当前演示文稿的第2节未设置正确");
                        sp9_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp9_2.getResult());
                        totalScore += sp9_2.getUserScore();
                        foreach (string wrong in sp9_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.2异常(" + ex.Message + ")");
                    }
                    // 评分点9.3
                    try
                    {
                        ScorePoint sp9_3 = new ScorePoint("9.3", CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int>() { 3 }));
                        sp9_3.setDescription("PPT.pptx中，第6～8张幻灯片应设置为单独的一节，且节名为“云服务行业及市场分析”");
                        sp9_3.setSolution("");
                        sp9_3.setTotalScore(0.2);
                        sp9_3.setWrongInfoTemplet("当前演示文稿的第3节未设置正确");
                        sp9_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp9_3.getResult());
                        totalScore += sp9_3.getUserScore();
                        foreach (string wrong in sp9_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.3异常(" + ex.Message + ")");
                    }
                    // 评分点9.4
                    try
                    {
                        ScorePoint sp9_4 = new ScorePoint("9.4", CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int>() { 4 }));
                        sp9_4.setDescription("PPT.pptx中，第9～12张幻灯片应设置为单独的一节，且节名为“云服务发展趋势分析”");
                        sp9_4.setSolution("");
                        sp9_4.setTotalScore(0.2);
                        sp9_4.setWrongInfoTemplet("当前演示文稿第4节未设置正确");
                        sp9_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp9_4.getResult());
                        totalScore += sp9_4.getUserScore();
                        foreach (string wrong in sp9_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.4异常(" + ex.Message + ")");
                    }
                    // 评分点9.5
                    try
                    {
                        ScorePoint sp9_5 = new ScorePoint("9.5", CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int>() { 5 }));
                        sp9_5.setDescription("PPT.pptx中，第13张幻灯片应设置为单独的一节，且节名为“结束页”");
                        sp9_5.setSolution("");
                        sp9_5.setTotalScore(0.2);
                        sp9_5.setWrongInfoTemplet("当前演示文稿第5节未设置正确");
                        sp9_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp9_5.getResult());
                        totalScore += sp9_5.getUserScore();
                        foreach (string wrong in sp9_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.5异常(" + ex.Message + ")");
                    }
                    // 评分点10.1
                    try
                    {
                        // 10.1 to 10.3 use the getTransition helpers. These read the transition
                        // data of slides 2 to 12 and split it at the same section boundaries as
                        // 9.2 to 9.4.
                        ScorePoint sp10_1 = new ScorePoint("10.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getTransition1));
                        sp10_1.setDescription("PPT.pptx中，第2节应设置一种切换效果，且不同于第3和第4节");
                        sp10_1.setSolution("");
                        sp10_1.setTotalScore(0.2);
                        sp10_1.setWrongInfoTemplet("当前第2节幻灯片未设置一种切换效果，且不同于第3和第4节");
                        sp10_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp10_1.getResult());
                        totalScore += sp10_1.getUserScore();
                        foreach (string wrong in sp10_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.1异常(" + ex.Message + ")");
                    }
                    // 评分点10.2
                    try
                    {
                        ScorePoint sp10_2 = new ScorePoint("10.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getTransition2));
                        sp10_2.setDescription("PPT.pptx中，第3节应设置一种切换效果，且不同于第2和第4节");
                        sp10_2.setSolution("");
                        sp10_2.setTotalScore(0.2);
                        sp10_2.setWrongInfoTemplet("当前第3节幻灯片未设置一种切换效果，且不同于第2和第4节");
                        sp10_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp10_2.getResult());
                        totalScore += sp10_2.getUserScore();
                        foreach (string wrong in sp10_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.2异常(" + ex.Message + ")");
                    }
                    // 评分点10.3
                    try
                    {
                        ScorePoint sp10_3 = new ScorePoint("10.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getTransition3));
                        sp10_3.setDescription("PPT.pptx中，第4节应设置一种切换效果，且不同于第2和第3节");
                        sp10_3.setSolution("");
                        sp10_3.setTotalScore(0.2);
                        sp10_3.setWrongInfoTemplet("当前第4节幻灯片未设置一种切换效果，且不同于第2和第3节");
                        sp10_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp10_3.getResult());
                        totalScore += sp10_3.getUserScore();
                        foreach (string wrong in sp10_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.3异常(" + ex.Message + ")");
                    }
                    // 评分点11.1
                    try
                    {
                        // 11.1 checks slide 4's SmartArt by the shape name list {内容} and effect
                        // number 1. It compares the filter, transition, presetID and presetClass
                        // of that effect.
                        ScorePoint sp11_1 = new ScorePoint("11.1", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 4, "",new List<string>() { "内容" }, 1,1,new List<int>() { 1 },new List<string>() { "1_animEffect_filter", "1_animEffect_transition" ,"1_cTn_presetID","1_cTn_presetClass" }, CheckPrs.CheckMode.Equal));
                        sp11_1.setDescription("PPT.pptx中，第4张幻灯片中的SmartArt图形应应用“淡出”的进入动画效果");
                        sp11_1.setSolution("");
                        sp11_1.setTotalScore(0.4);
                        sp11_1.setWrongInfoTemplet("当前SmartArt未设置“淡出”进入动画效果");
                        sp11_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp11_1.getResult());
                        totalScore += sp11_1.getUserScore();
                        foreach (string wrong in sp11_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.1异常(" + ex.Message + ")");
                    }
                    // 评分点11.2
                    try
                    {
                        // 11.2 repeats the 11.1 lookup but compares only the diagram build
                        // setting, which corresponds to the description's sequence option.
                        ScorePoint sp11_2 = new ScorePoint("11.2", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 4, "", new List<string>() { "内容" }, 1, 1, new List<int>() { 1 }, new List<string>() { "1_bldGraphic_bldSub_bldDgm_bld"},CheckPrs.CheckMode.Equal));
                        sp11_2.setDescription("PPT.pptx中，第4张幻灯片中SmartArt图形应用的动画效果的“序列”应设置为“逐个”");
                        sp11_2.setSolution("");
                        sp11_2.setTotalScore(0.4);
                        sp11_2.setWrongInfoTemplet("当前SmartArt的动画效果未设置“逐个”出现");
                        sp11_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp11_2.getResult());
                        totalScore += sp11_2.getUserScore();
                        foreach (string wrong in sp11_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.2异常(" + ex.Message + ")");
                    }
                    // 评分点11.3
                    try
                    {
                        // getChart113 reports "wipe" only when the first effect's filter text
                        // contains wipe. Other parts of the filter string do not affect the
                        // result.
                        ScorePoint sp11_3 = new ScorePoint("11.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getChart113));
                        sp11_3.setDescription("PPT.pptx中，第7张幻灯片中左侧图表应应用“擦除”的进入动画效果");
                        sp11_3.setSolution("");
                        sp11_3.setTotalScore(0.4);
                        sp11_3.setWrongInfoTemplet("当前左侧图表未设置“擦除”进入动画效果");
                        sp11_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp11_3.getResult());
                        totalScore += sp11_3.getUserScore();
                        foreach (string wrong in sp11_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.3异常(" + ex.Message + ")");
                    }
                    // 评分点11.4
                    try
                    {
                        // 11.4 to 11.9 share one CheckChartAnimationsInSlideR call shape for slide
                        // 7 with -360000, -360000, 6096000, 7218000. Each key's leading number
                        // matches an entry in the int list, for example the 2_ keys with {2}.
                        ScorePoint sp11_4 = new ScorePoint("11.4", CheckPrs.CheckChartAnimationsInSlideR(ref user_doc, ref answer_doc, 7,- 360000, -360000,6096000, 7218000, 1,1,new List<int>() { 2 }, new List<string>() { "2_bldGraphic_bldSub_bldChart_bld" }, CheckPrs.CheckMode.Equal));
                        sp11_4.setDescription("PPT.pptx中，第7张幻灯片中左侧图表应用的动画效果的“序列”应设置为“按系列”");
                        sp11_4.setSolution("");
                        sp11_4.setTotalScore(0.4);
                        sp11_4.setWrongInfoTemplet("当前左侧图表的动画序列未设置为“按系列”");
                        sp11_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp11_4.getResult());
                        totalScore += sp11_4.getUserScore();
                        foreach (string wrong in sp11_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.4异常(" + ex.Message + ")");
                    }
                    // 评分点11.5
                    try
                    {
                        // 11.5 passes effects 1 to 3 and also compares par_cnt. The build steps of
                        // effects 1 and 2 and that count must all equal the answer's.
                        ScorePoint sp11_5 = new ScorePoint("11.5", CheckPrs.CheckChartAnimationsInSlideR(ref user_doc, ref answer_doc, 7,- 360000, -360000,6096000, 7218000, 1,1,new List<int>() { 1,2,3}, new List<string>() { "par_cnt" ,"1_set_cBhvr_tgtEl_spTgt_graphicEl_chart_bldStep", "2_set_cBhvr_tgtEl_spTgt_graphicEl_chart_bldStep"}, CheckPrs.CheckMode.Equal));
                        sp11_5.setDescription("PPT.pptx中，第7张幻灯片中左侧图表中应删除“背景”动画效果");
                        sp11_5.setSolution("");
                        sp11_5.setTotalScore(0.4);
                        sp11_5.setWrongInfoTemplet("当前左侧图表未删除“背景”动画效果");
                        sp11_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp11_5.getResult());
                        totalScore += sp11_5.getUserScore();
                        foreach (string wrong in sp11_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.5异常(" + ex.Message + ")");
                    }
                    // 评分点11.6
                    try
                    {
                        ScorePoint sp11_6 = new ScorePoint("11.6", CheckPrs.CheckChartAnimationsInSlideR(ref user_doc, ref answer_doc, 7,- 360000, -360000,6096000, 7218000, 1,1,new List<int>() { 1}, new List<string>() { "1_animEffect_transition", "1_animEffect_filter" }, CheckPrs.CheckMode.Equal));
                        sp11_6.setDescription("PPT.pptx中，第7张幻灯片中左侧图表中“市场规模（亿元）”的动画效果的方向应设置为“自底部”");
                        sp11_6.setSolution("");
                        sp11_6.setTotalScore(0.3);
                        sp11_6.setWrongInfoTemplet("当前左侧图表数据系列“市场规模（亿元）”的动画方向未设置为“自底部”");
                        sp11_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp11_6.getResult());
                        totalScore += sp11_6.getUserScore();
                        foreach (string wrong in sp11_6.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.6异常(" + ex.Message + ")");
                    }
                    // 评分点11.7
                    try
                    {
                        ScorePoint sp11_7 = new ScorePoint("11.7", CheckPrs.CheckChartAnimationsInSlideR(ref user_doc, ref answer_doc, 7,- 360000, -360000,6096000, 7218000, 1,1,new List<int>() { 2 }, new List<string>() { "2_cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        sp11_7.setDescription("PPT.pptx中，第7张幻灯片中左侧图表中“同比增长率”的动画效果的开始方式应设置为“上一动画之后”");
                        sp11_7.setSolution("");
                        sp11_7.setTotalScore(0.3);
                        sp11_7.setWrongInfoTemplet("当前左侧图表中数据系列“同比增长率”的动画开始未设置为“上一动画之后”");
                        sp11_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp11_7.getResult());
                        totalScore += sp11_7.getUserScore();
                        foreach (string wrong in sp11_7.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.7异常(" + ex.Message + ")");
                    }
                    // 评分点11.8
                    try
                    {
                        ScorePoint sp11_8 = new ScorePoint("11.8", CheckPrs.CheckChartAnimationsInSlideR(ref user_doc, ref answer_doc, 7,- 360000, -360000,6096000, 7218000, 1,1,new List<int>() { 2 }, new List<string>() { "2_stCondLst_cond_delay" }, CheckPrs.CheckMode.Equal));
                        sp11_8.setDescription("PPT.pptx中，第7张幻灯片中左侧图表中“同比增长率”的动画效果的延迟时间应设置为“02:00”");
                        sp11_8.setSolution("");
                        sp11_8.setTotalScore(0.3);
                        sp11_8.setWrongInfoTemplet("当前左侧图表中数据系列“同比增长率”的动画效果的延迟时间未设置为“2秒”");
                        sp11_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp11_8.getResult());
                        totalScore += sp11_8.getUserScore();
                        foreach (string wrong in sp11_8.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.8异常(" + ex.Message + ")");
                    }
                    // 评分点11.9
                    try
                    {
                        ScorePoint sp11_9 = new ScorePoint("11.9", CheckPrs.CheckChartAnimationsInSlideR(ref user_doc, ref answer_doc, 7,- 360000, -360000,6096000, 7218000, 1,1,new List<int>() { 2 }, new List<string>() { "2_animEffect_filter", "2_animEffect_transition" }, CheckPrs.CheckMode.Equal));
                        sp11_9.setDescription("PPT.pptx中，第7张幻灯片中左侧图表中“同比增长率”的动画效果的方向应设置为“自左侧”");
                        sp11_9.setSolution("");
                        sp11_9.setTotalScore(0.3);
                        sp11_9.setWrongInfoTemplet("当前左侧图表中数据系列“同比增长率”的动画方向未设置为“自左侧”");
                        sp11_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp11_9.getResult());
                        totalScore += sp11_9.getUserScore();
                        foreach (string wrong in sp11_9.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.9异常(" + ex.Message + ")");
                    }
                    // 评分点11.10
                    try
                    {
                        // 11.10 uses 3600000, -360000, 12552000 for the right-hand chart. The
                        // left-chart points above use -360000, -360000, 6096000.
                        ScorePoint sp11_10 = new ScorePoint("11.10", CheckPrs.CheckChartAnimationsInSlideR(ref user_doc, ref answer_doc, 7,3600000, -360000,12552000, 7218000, 1,1,new List<int>() { 1 }, new List<string>() { "1_cTn_presetClass","1_animEffect_filter", "1_animEffect_transition" }, CheckPrs.CheckMode.Equal));
                        sp11_10.setDescription("PPT.pptx中，第7张幻灯片中右侧图表应设置“轮子”进入动画效果");
                        sp11_10.setSolution("");
                        sp11_10.setTotalScore(0.4);
                        sp11_10.setWrongInfoTemplet("当前右侧图表未设置“轮子”进入动画效果");
                        sp11_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp11_10.getResult());
                        totalScore += sp11_10.getUserScore();
                        foreach (string wrong in sp11_10.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.10异常(" + ex.Message + ")");
                    }
                    // 评分点12.1
                    try
                    {
                        // 12.1 passes the numbers 3 and 3 and CheckMode.Equal to CheckComments.
                        ScorePoint sp12_1 = new ScorePoint("12.1", CheckPrs.CheckComments(ref user_doc, ref answer_doc, 3, 3, CheckPrs.CheckMode.Equal));
                        sp12_1.setDescription("PPT.pptx中，应删除文档中的批注");
                        sp12_1.setSolution("");
                        sp12_1.setTotalScore(0.4);
                        sp12_1.setWrongInfoTemplet("当前演示文稿的批注未全部删除");
                        sp12_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp12_1.getResult());
                        totalScore += sp12_1.getUserScore();
                        foreach (string wrong in sp12_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点12.1异常(" + ex.Message + ")");
                    }
                    // The answer document is closed inside the branch that opened it, before the
                    // user document. Each document is closed once, and only when its open
                    // succeeded.
                    answer_doc.Close();
                }
                // Closing the user document happens even when the answer file failed to open,
                // because it sits outside the answer_doc branch.
                user_doc.Close();
            }

            // 如果result数组存在才打印
            if (result.HasValues)
            {
                // data appears only if at least one score point reached result.Add, so a failed
                // open produces no data key.
                results.Add("data", result);
            }
            // 如果打开PPT时存在错误信息，打印错误信息
            if (openDocErrors.Any())
            {
                // OpenDocErrors is added only when OpenDoc yielded messages for either file.
                results.Add("OpenDocErrors", openDocErrors);
            }
            // 如果wrongInfo存在错误信息，打印wrongInfo
            if (wrongInfo.Any())
            {
                // WrongInfo is present when any point failed or threw. A fully correct submission
                // with no exceptions has no WrongInfo key.
                results.Add("WrongInfo", wrongInfo);
            }
            // 返回计算总分
            results.Add("Score", totalScore);
            // 返回分点数
            results.Add("Count", result.Count);
            // 返回结果样式
            results.Add("Style", "Table");
            // Score, Count and Style are added unconditionally, so they are present even when
            // nothing was graded. In that case Score is 0 and Count is 0.
            return results;
        }
        /// <summary>
        /// 幻灯片大小及位置
        /// </summary>
        private JObject getSliderSizeProperty(ref PresentationDocument doc)
        {
            // Builds the 2.1 properties. sldSz_type comes from the presentation's slide size type,
            // and MAX comes from the first Offset y inside the first shape of slide 1's layout.
            // Each key is added only when its source exists, so a document without a size type or
            // without such a shape yields fewer keys.
            JObject result = new JObject();
            // 幻灯片大小类型
            Presentation.SlideSize slideSize = doc.PresentationPart.Presentation.SlideSize;

            if (slideSize.Type != null)
            {
                // The enumeration is stored as its string form, so the value returned is text, not
                // an enum.
                result.Add("sldSz_type", slideSize.Type.ToString());
            }

            // Slide 1 is fetched, but the shape read comes from the layout that slide uses, not
            // from the slide itself. It is the first p:sp in that layout's shape tree in document
            // order.
            SlidePart slidePart = Common.GetSlidePart(ref doc, 1);
            if (slidePart != null)
            {
                Presentation.Shape shape = slidePart.SlideLayoutPart.SlideLayout.CommonSlideData.ShapeTree.Elements<Presentation.Shape>().FirstOrDefault();
                if (shape != null)
                {
                    // Any guards FirstOrDefault, so offset is never null when it is used. Only the
                    // y coordinate is kept, as the raw EMU value.
                    if (shape.Descendants<Offset>().Any())
                    {
                        Offset offset = shape.Descendants<Offset>().FirstOrDefault();
                        result.Add("MAX", offset.Y.Value);
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// 标题样式
        /// </summary>
        private JObject getTitleStyle1(ref PresentationDocument doc)
        {
            // Two GetTitleStyle queries are made, one per typeface key, and their results are
            // merged. A document whose title style lacks a typeface contributes fewer keys.
            JObject result = new JObject();
            JObject styleItem = GetPrs.GetTitleStyle(ref doc, null, new List<string>() { "titleStyle_lvl1pPr_defRPr_ea_typeface" });
            JObject styleLatin = GetPrs.GetTitleStyle(ref doc, null, new List<string>() { "titleStyle_lvl1pPr_defRPr_latin_typeface" });
            foreach (KeyValuePair<string, JToken> kvp in styleItem)
            {
                result.Add(kvp.Key, kvp.Value);
            }
            foreach (KeyValuePair<string, JToken> kvp in styleLatin)
            {
                // The latin entries get a C appended to their key, while the ea entries keep their
                // names. Both documents pass through the same renaming, so their keys stay
                // aligned.
                result.Add(kvp.Key + "C", kvp.Value);
            }
            return result;
        }
        /// <summary>
        /// 标题样式
        /// </summary>
        private JObject getTitleStyle2(ref PresentationDocument doc)
        {
            // Reads the whole master title style and counts the non-empty entries that suggest art
            // styling. The counts cover outline (defRPr_ln), effects (defRPr_effectLst), and
            // gradient or solid fill, which share item3. Only the outcome effectLst = true is ever
            // added; otherwise the result is empty.
            JObject result = new JObject();
            JObject titleStyle = GetPrs.GetTitleStyle(ref doc, null, null);
            int item1 = 0;
            int item2 = 0;
            int item3 = 0;
            foreach (KeyValuePair<string, JToken> kvp in titleStyle)
            {
                // The else-if chain counts each key at most once. A key whose name contains two of
                // the markers goes to the first branch that matches. An entry with an empty value
                // is not counted at all.
                if (kvp.Key.Contains("defRPr_ln") && kvp.Value.ToString().Length > 0)
                {
                    item1 += 1;
                }
                else if (kvp.Key.Contains("defRPr_gradFill") && kvp.Value.ToString().Length > 0)
                {
                    item3 += 1;
                }
                else if (kvp.Key.Contains("defRPr_solidFill") && kvp.Value.ToString().Length > 0)
                {
                    item3 += 1;
                }
                else if (kvp.Key.Contains("defRPr_effectLst") && kvp.Value.ToString().Length > 0)
                {
                    item2 += 1;
                }
            }
            // More than 1 means at least two non-empty matches. For example, one ln entry and one
            // solidFill entry give 1 + 0 + 1 = 2 and set the flag, while a lone effect entry gives
            // 1 and leaves the result empty. Two entries of the same kind also pass, such as two
            // defRPr_ln keys.
            if (item1 + item2 + item3 > 1)
            {

                result.Add("effectLst", true);
            }
            return result;
        }
        /// <summary>
        /// 内容样式
        /// </summary>
        private JObject getBodyStyle(ref PresentationDocument doc)
        {
            // Queries the five east-Asian typeface keys and the five latin typeface keys of body
            // style levels 1 to 5, and copies both sets unchanged. A level without the typeface
            // contributes no key.
            JObject result = new JObject();
            JObject item1 = GetPrs.GetBodyStyle(ref doc, null, new List<string>() { "bodyStyle_lvl1pPr_defRPr_ea_typeface", "bodyStyle_lvl2pPr_defRPr_ea_typeface", "bodyStyle_lvl3pPr_defRPr_ea_typeface", "bodyStyle_lvl4pPr_defRPr_ea_typeface", "bodyStyle_lvl5pPr_defRPr_ea_typeface" });
            JObject item2 = GetPrs.GetBodyStyle(ref doc, null, new List<string>() { "bodyStyle_lvl1pPr_defRPr_latin_typeface", "bodyStyle_lvl2pPr_defRPr_latin_typeface", "bodyStyle_lvl3pPr_defRPr_latin_typeface", "bodyStyle_lvl4pPr_defRPr_latin_typeface", "bodyStyle_lvl5pPr_defRPr_latin_typeface" });
            foreach (KeyValuePair<string, JToken> kvp in item1)
            {
                result.Add(kvp.Key, kvp.Value);
            }
            foreach (KeyValuePair<string, JToken> kvp in item2)
            {
                result.Add(kvp.Key, kvp.Value);
            }
            return result;
        }
        /// <summary>
        /// 背景图
        /// </summary>
        private JObject getBackgroundImage2(ref PresentationDocument doc)
        {
            // Reads the background of three named layouts and keeps only each image_hash, prefixed
            // with the layout name. The three values therefore coexist in one object. For example,
            // the key 标题和内容_image_hash holds the first layout's hash.
            JObject result = new JObject();
            JObject item1 = GetPrs.GetBackgroundPropertiesInFormat(ref doc, null, "标题和内容");
            // The JObject indexer returns null for an absent property. A layout without a
            // background image is skipped without an error.
            if (item1["image_hash"] != null)
            {
                result.Add("标题和内容_image_hash", item1["image_hash"]);
            }
            item1 = GetPrs.GetBackgroundPropertiesInFormat(ref doc, null, "内容与标题");
            if (item1["image_hash"] != null)
            {
                result.Add("内容与标题_image_hash", item1["image_hash"]);
            }
            item1 = GetPrs.GetBackgroundPropertiesInFormat(ref doc, null, "两栏内容");
            if (item1["image_hash"] != null)
            {
                result.Add("两栏内容_image_hash", item1["image_hash"]);
            }
            return result;
        }
        /// <summary>
        /// SmartArt图形布局
        /// </summary>
        private JObject smartArtColor1tRPr(ref PresentationDocument doc)
        {
            // Starts from slide 2's layout data and copies in slides 6 and 9 with the indexer. The
            // indexer overwrites a repeated key instead of throwing, so when two slides report the
            // same key, the later slide's value is kept.
            JObject result = GetPrs.GetSmartArtLayoutPart(ref doc, 2, 0, 0, 12192000, 68580000, 1);
            JObject item1 = GetPrs.GetSmartArtLayoutPart(ref doc, 6, 0, 0, 12192000, 6858000, 1);
            foreach (KeyValuePair<string, JToken> kvp in item1)
            {
                result[kvp.Key] = kvp.Value;
            }
            JObject item2 = GetPrs.GetSmartArtLayoutPart(ref doc, 9, 0, 0, 12192000, 6858000, 1);
            foreach (KeyValuePair<string, JToken> kvp in item2)
            {
                result[kvp.Key] = kvp.Value;
            }
            return result;

        }

        /// <summary>
        /// SmartArt图形颜色
        /// </summary>
        private JObject colorStyle(ref PresentationDocument doc)
        {
            // Uses the same overwrite-merge as smartArtColor1tRPr for slides 2, 6 and 9, but reads
            // the SmartArt colour data.
            JObject result = GetPrs.GetSmartArtColor(ref doc, 2, 0, 0, 12192000, 68580000, 1);
            JObject ite1 = GetPrs.GetSmartArtColor(ref doc, 6, 0, 0, 12192000, 6858000, 1);
            foreach (KeyValuePair<string, JToken> kvp in ite1)
            {
                result[kvp.Key] = kvp.Value;
            }
            JObject ite2 = GetPrs.GetSmartArtColor(ref doc, 9, 0, 0, 12192000, 6858000, 1);
            foreach (KeyValuePair<string, JToken> kvp in ite2)
            {
                result[kvp.Key] = kvp.Value;
            }
            return result;

        }

        /// <summary>
        /// SmartArt的形状样式
        /// </summary>
        private JObject smartArtColor1Shape(ref PresentationDocument doc)
        {
            // Reads the style references of one SmartArt node on slide 2 and returns the line,
            // fill and effect index and scheme colour keys that exist. The result is empty when
            // the node or its property set cannot be found.
            JObject result = new JObject();
            var dataPart = Common.GetSmartArtDataPart(ref doc, 2, 0, 0, 12192000, 6858000, 1);
            // Picks the first data-model point whose combined inner text contains 云服务概述. The
            // null-conditional chain yields null when the slide has no matching SmartArt data
            // part.
            DocumentFormat.OpenXml.Drawing.Diagrams.Point point = dataPart?.DataModelRoot?.PointList.Elements<DocumentFormat.OpenXml.Drawing.Diagrams.Point>().Where(p => p.InnerText.Contains("云服务概述")).FirstOrDefault();
            JObject items = new JObject();
            List<string> items1 = new List<string>();
            // These six names are the only attributes copied into the result. They cover the idx
            // and scheme colour of lnRef, fillRef and effectRef.
            items1.Add("prSet_style_lnRef_idx");
            items1.Add("prSet_style_lnRef_schemeClr_val");
            items1.Add("prSet_style_fillRef_idx");
            items1.Add("prSet_style_fillRef_schemeClr_val");
            items1.Add("prSet_style_effectRef_idx");
            items1.Add("prSet_style_effectRef_schemeClr_val");
            if (point?.PropertySet != null)
            {
                // point.PropertySet.LocalName is prSet, which matches the prefix of the six wanted
                // keys. Any other attributes GetAllAttributes writes into items are ignored.
                Common.GetAllAttributes(point.PropertySet, point.PropertySet.LocalName, ref items);
            }
            foreach (string item in items1)
            {
                // Only keys that are present are copied, so an absent style reference makes the
                // key disappear instead of appearing as null.
                if (items[item] != null)
                {
                    result.Add(item, items[item]);
                }
            }
            return result;
        }

        /// <summary>
        /// SmartArt的形状样式
        /// </summary>
        private JObject smartArtColor2Shape(ref PresentationDocument doc)
        {
            // Same steps as smartArtColor1Shape, but for slide 6. The node is found by the text
            // 云服务行业及市场分析.
            JObject result = new JObject();
            var dataPart = Common.GetSmartArtDataPart(ref doc, 6, 0, 0, 12192000, 6858000, 1);
            DocumentFormat.OpenXml.Drawing.Diagrams.Point point = dataPart?.DataModelRoot?.PointList.Elements<DocumentFormat.OpenXml.Drawing.Diagrams.Point>().Where(p => p.InnerText.Contains("云服务行业及市场分析")).FirstOrDefault();
            JObject items = new JObject();
            List<string> items1 = new List<string>();
            items1.Add("prSet_style_lnRef_idx");
            items1.Add("prSet_style_lnRef_schemeClr_val");
            items1.Add("prSet_style_fillRef_idx");
            items1.Add("prSet_style_fillRef_schemeClr_val");
            items1.Add("prSet_style_effectRef_idx");
            items1.Add("prSet_style_effectRef_schemeClr_val");
            if (point?.PropertySet != null)
            {
                Common.GetAllAttributes(point.PropertySet, point.PropertySet.LocalName, ref items);
            }
            foreach (string item in items1)
            {
                if (items[item] != null)
                {
                    result.Add(item, items[item]);
                }
            }
            return result;
        }

        /// <summary>
        /// SmartArt的形状样式
        /// </summary>
        private JObject smartArtColor3Shape(ref PresentationDocument doc)
        {
            // Same steps again for slide 9. The node is found by the text 云服务发展趋势分析.
            JObject result = new JObject();
            var dataPart = Common.GetSmartArtDataPart(ref doc, 9, 0, 0, 12192000, 6858000, 1);
            DocumentFormat.OpenXml.Drawing.Diagrams.Point point = dataPart?.DataModelRoot?.PointList.Elements<DocumentFormat.OpenXml.Drawing.Diagrams.Point>().Where(p => p.InnerText.Contains("云服务发展趋势分析")).FirstOrDefault();
            JObject items = new JObject();
            List<string> items1 = new List<string>();
            items1.Add("prSet_style_lnRef_idx");
            items1.Add("prSet_style_lnRef_schemeClr_val");
            items1.Add("prSet_style_fillRef_idx");
            items1.Add("prSet_style_fillRef_schemeClr_val");
            items1.Add("prSet_style_effectRef_idx");
            items1.Add("prSet_style_effectRef_schemeClr_val");
            if (point?.PropertySet != null)
            {
                Common.GetAllAttributes(point.PropertySet, point.PropertySet.LocalName, ref items);
            }
            foreach (string item in items1)
            {
                if (items[item] != null)
                {
                    result.Add(item, items[item]);
                }
            }
            return result;
        }

        private JObject smartArtSize(ref PresentationDocument doc)
        {
            // Returns extents = true when the slide 3 SmartArt frame's size differs from 8229600
            // by 3394472 in either dimension. For example, cx 8229600 with cy 3000000 sets the
            // flag, and exactly 8229600 by 3394472 leaves the result empty. No frame also leaves
            // it empty.
            JObject result = new JObject();
            Presentation.GraphicFrame gs = Common.GetGraphicFrameOfSmartArt(ref doc, 3, 0, 0, 12192000, 6858000, 1);
            if (gs != null)
            {
                // The extents are parsed with int.Parse of their string form. A value outside int
                // range throws, and that is recorded as a 4.2 exception.
                int x = int.Parse(gs.Transform.Extents.Cx.ToString());
                int y = int.Parse(gs.Transform.Extents.Cy.ToString());
                if (x != 8229600 || y != 3394472)
                {
                    result.Add("extents", true);
                }
            }

            return result;
        }
        /// <summary>
        /// 文本框样式
        /// </summary>
        private JObject getRPr(ref PresentationDocument doc)
        {
            // Returns lnSpc = true when paragraph 0 of the slide 4 shape has a line spacing above
            // 110% or any point-based line spacing. Otherwise the result is empty.
            JObject result = new JObject();
            JObject items = new JObject();
            // The full paragraph text is passed as the lookup argument. The keys read below belong
            // to that shape on slide 4, prefixed with the slide number.
            items = GetPrs.GetShapeProperties(ref doc, new List<int>() { 4 }, "云服务包括随时接入、自助服务、资源共享、弹性扩展、服务可计量等特点。私有云并不符合云服务的全部特点，严格讲只能算是IT系统的一次架构升级。但由于数据安全的重要性、大量的既有硬件资源等因素，致使在相当长的一段时间内，不可能所有应用都上公有云。能够提高资源利用效率和开发运维一体化程度的私有云，仍有相当大的价值和市场。");
            if (items["4_sp_txBody_p0_pPr_lnSpc_spcPct_val"] != null)
            {
                // spcPct is in thousandths of a percent, so 110000 means 110%. For example, 150000
                // (150%) sets the flag, while 110000 or 100000 does not.
                if (int.Parse(items["4_sp_txBody_p0_pPr_lnSpc_spcPct_val"].ToString()) > 110000)
                {
                    result.Add("lnSpc", true);
                }
            }
            if (items["4_sp_txBody_p0_pPr_lnSpc_spcPts_val"] != null)
            {
                // Any spcPts value sets the flag whatever its size. The indexer is used so that a
                // flag already set by the percent branch is overwritten instead of added twice.
                result["lnSpc"] = true;
            }

            return result;
        }

        /// <summary>
        /// 图表布局
        /// </summary>
        private JObject barChartOfslid7(ref PresentationDocument doc)
        {
            // Starts from the series layout of the slide 7 chart selected by 0, 0, 6096000,
            // 6858000, 1, the argument set all the left-chart helpers pass.
            JObject result = GetPrs.GetChartSeriesLayout(ref doc, 7, 0, 0, 6096000, 6858000, 1);
            JObject items1 = GetPrs.GetChartData(ref doc, 7, 0, 0, 6096000, 6858000, 1);
            foreach(KeyValuePair<string,JToken> kvp in items1)
            {
                // Sets BarChart only when some value is exactly the string BarChart. Other text
                // that merely contains it does not count.
                if(kvp.Value.ToString() == "BarChart")
                {
                    result["BarChart"] = true;
                }
            }
            // The second GetChartData call adds "" and 1. The same scan runs over its values, so
            // BarChart found in either call sets the flag.
            JObject items2 = GetPrs.GetChartData(ref doc, 7, 0, 0, 6096000, 6858000, 1,"",1);
            foreach (KeyValuePair<string, JToken> kvp in items2)
            {
                if (kvp.Value.ToString() == "BarChart")
                {
                    result["BarChart"] = true;
                }
            }
            return result;
        }
        private JObject pieChartOfslid7(ref PresentationDocument doc)
        {
            // Reads the chart selected with 4572000 as the second number, and sets PieChart when a
            // data value is exactly the string PieChart.
            JObject result = GetPrs.GetChartSeriesLayout(ref doc, 7, 4572000, 0, 12192000, 6858000, 1);
            JObject items1 = GetPrs.GetChartData(ref doc, 7, 4572000, 0, 12192000, 6858000, 1);
            foreach (KeyValuePair<string, JToken> kvp in items1)
            {
                if (kvp.Value.ToString() == "PieChart")
                {
                    result["PieChart"] = true;
                }
            }
            return result;
        }

        private JObject getChart64Layout(ref PresentationDocument doc)
        {
            // Starts from the layout of the series named 同比增长率 at index 1, then locates the same
            // series in the chart part to trace its axes.
            JObject items = GetPrs.GetChartSeriesLayout(ref doc, 7, 0, 0, 6096000, 6858000, 1,"同比增长率",1);
            ChartPart chart = Common.GetChartPart(ref doc, 7, 0, 0, 6096000, 6858000, 1);
            if (chart != null)
            {
                OpenXmlElement serie = Common.GetChartSeries(chart, "同比增长率",1);
                if (serie != null)
                {
                    // A series' parent is its chart-type element, which lists the ids of the axes
                    // it uses. The grandparent is the plot area, which holds the value axes
                    // themselves.
                    var parentAxisId = serie.Parent?.Elements<DocumentFormat.OpenXml.Drawing.Charts.AxisId>();
                    var childAxis = serie.Parent?.Parent?.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>();
                    if(parentAxisId != null && childAxis !=null)
                    {
                        foreach (var parentAxis in parentAxisId)
                        {
                            foreach(var childAxi in childAxis)
                            {
                                // Ids are compared as strings. Every pairing of a referenced id
                                // with a value axis of the same id counts as a match.
                                if(childAxi.AxisId.Val.ToString() == parentAxis.Val.ToString())
                                {
                                    // The axis position value becomes the key name, with true as
                                    // its value. For example, a matching axis at position r adds
                                    // the key r.
                                    items.Add(childAxi.AxisPosition.Val.ToString(), true);
                                }
                            }
                        }
                    }
                    
                }
            }
            return items;
        }

        private JObject getChart65Title(ref PresentationDocument doc)
        {
            // Returns the title text of the left chart on slide 7. When the chart has no title, it
            // returns the autoTitleDeleted value instead, and when neither exists it returns
            // nothing.
            JObject result = new JObject();
            ChartPart chart = Common.GetChartPart(ref doc, 7, 0, 0, 6096000, 6858000, 1);
            if(chart != null)
            {
                DocumentFormat.OpenXml.Drawing.Charts.Chart cha = chart.ChartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().FirstOrDefault();
                if(cha?.Title != null)
                {
                    // InnerText joins all text runs of the title, so a title split over several
                    // runs still reads as one string.
                    result.Add("chart_title", cha.Title.InnerText);
                } else if(cha?.AutoTitleDeleted != null)
                {
                    result.Add("chart_title", cha.AutoTitleDeleted.Val.ToString());
                }
            }
            return result;
        }

        private JObject getDlblsOfBarChartIn64(ref PresentationDocument doc)
        {
            // Returns numFmt_formatCode = "0.0" only when the bar chart's data-label format has
            // exactly one decimal place in its first section. Otherwise the result is empty.
            JObject result = new JObject();
            JObject items = GetPrs.GetChartDataLabels(ref doc, 7,0,0,6096000,6858000,1,"",0);
            if (items["numFmt_formatCode"] != null)
            {
                // Only the part before the first semicolon is tested. For example,
                // "#,##0.0;-#,##0.0" gives "#,##0.0" and passes, while "0.00%" and "0%" fail.
                string item = items["numFmt_formatCode"].ToString().Split(';').First();
                if(item.Contains("0.0") && !item.Contains("0.00"))
                {
                    result.Add("numFmt_formatCode", "0.0");
                }
            }
            return result;
        }

        private JObject getDlblsFromLineChartIn65(ref PresentationDocument doc)
        {
            // Same one-decimal test as getDlblsOfBarChartIn64. The last argument is 1 instead of
            // 0, so it looks at the line chart's labels.
            JObject result = new JObject();
            JObject items = GetPrs.GetChartDataLabels(ref doc, 7, 0, 0, 6096000, 6858000, 1, "", 1);
            if (items["numFmt_formatCode"] != null)
            {
                string item = items["numFmt_formatCode"].ToString().Split(';').First();
                if (item.Contains("0.0") && !item.Contains("0.00"))
                {
                    result.Add("numFmt_formatCode", "0.0");
                }
            }
            return result;
        }

        private JObject getAxisSetOfslide7Char(ref PresentationDocument doc)
        {
            // Returns the number of major-gridline elements found anywhere in the left chart, and
            // a tick flag for the first value axis.
            JObject result = new JObject();
            ChartPart chart = Common.GetChartPart(ref doc, 7, 0, 0, 6096000, 6858000, 1);
            if (chart != null)
            {
                IEnumerable<OpenXmlElement> elems = chart.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.MajorGridlines>();
                // Descendants searches every axis in the chart space, so the gridlines of all axes
                // add to one count. For example, two axes with gridlines give 2.
                result.Add("majorGridlines",elems.Count());
                DocumentFormat.OpenXml.Drawing.Charts.ValueAxis val = chart.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().FirstOrDefault();
                if (val != null)
                {
                    foreach (DocumentFormat.OpenXml.Drawing.Charts.TickLabelPosition tick in val.Descendants<DocumentFormat.OpenXml.Drawing.Charts.TickLabelPosition>())
                    {
                        // Any tick-label position under the first value axis other than none turns
                        // the flag false. Later matches only set it false again.
                        if (tick.Val.ToString() != "none")
                        {
                            result["tick"] = false;
                        }
                    }
                }
            }
            // tick defaults to true when no position disagreed. This includes a chart that could
            // not be found, in which case majorGridlines is absent.
            if(result["tick"] == null)
            {
                result["tick"] = true;
            }
            return result;
        }

        private JObject getMarkerLineChartIlid65(ref PresentationDocument doc)
        {
            // Reads the marker symbol and size of the left chart's series at index 1. Each key is
            // added only when its element exists.
            JObject result = new JObject();
            ChartPart chart = Common.GetChartPart(ref doc, 7, 0, 0, 6096000, 6858000, 1);
            if(chart != null)
            {
                // Common.GetChartSeries is called with an empty name and index 1. The first Marker
                // child of that series is the one read.
                var mark = Common.GetChartSeries(chart, "", 1).Elements<DocumentFormat.OpenXml.Drawing.Charts.Marker>().FirstOrDefault();
                if (mark != null)
                {
                    if(mark.Symbol != null)
                    {
                        result.Add("marker_symbol", mark.Symbol.Val.ToString());
                    }
                    if(mark.Size != null)
                    {
                        result.Add("marker_size", mark.Size.Val.ToString());
                    }
                }
            }
            return result;
        }
        private JObject getLegendOfChartIn65(ref PresentationDocument doc)
        {
            // Returns the left chart's legend position value as legendPos. The result is empty
            // when the chart, its legend or the position element is absent.
            JObject result = new JObject();
            ChartPart chart = Common.GetChartPart(ref doc, 7, 0, 0, 6096000, 6858000, 1);
            if (chart != null)
            {
                DocumentFormat.OpenXml.Drawing.Charts.Chart cha = chart.ChartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().FirstOrDefault();
                if (cha?.Legend?.LegendPosition != null)
                {
                    result.Add("legendPos", cha?.Legend?.LegendPosition.Val.ToString());
                }
            }
            return result;
        }

        private JObject getChart612Title(ref PresentationDocument doc)
        {
            // Same title logic as getChart65Title. The chart is selected with 3600000 as the
            // second number, which is the right-hand chart used by 6.11.
            JObject result = new JObject();
            ChartPart chart = Common.GetChartPart(ref doc, 7, 3600000, 0, 12192000, 6858000, 1);
            if (chart != null)
            {
                DocumentFormat.OpenXml.Drawing.Charts.Chart cha = chart.ChartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().FirstOrDefault();
                if (cha?.Title != null)
                {
                    result.Add("chart_title", cha.Title.InnerText);
                }
                else if (cha?.AutoTitleDeleted != null)
                {
                    result.Add("chart_title", cha.AutoTitleDeleted.Val.ToString());
                }
            }
            return result;
        }
        private JObject getLegendOfPieChartIn612(ref PresentationDocument doc)
        {
            // Returns the pie chart's legend position or false, so an absent legend still gives a
            // key to compare. Only a chart that cannot be found gives an empty result.
            JObject result = new JObject();
            ChartPart chart = Common.GetChartPart(ref doc, 7, 3600000, 0, 12192000, 6858000, 1);
            if (chart != null)
            {
                DocumentFormat.OpenXml.Drawing.Charts.Chart cha = chart.ChartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().FirstOrDefault();
                if (cha?.Legend?.LegendPosition != null)
                {
                    result.Add("chart_legend", cha.Legend.LegendPosition.Val.ToString());
                }
                else
                {
                    result.Add("chart_legend", false);
                }
            }
            return result;
        }

        private JObject getFrameOfTable(ref PresentationDocument doc)
        {
            // Returns extents = true when the slide 12 table frame differs from 8712968 by 3629000
            // in either dimension. A table frame that is not found leaves the result empty.
            JObject result = new JObject();
            Presentation.GraphicFrame gs = Common.GetGraphicFrameOfTable(ref doc, 12, "", 0, 0, 12192000, 6858000, 1);
            if (gs != null)
            {
                int x = int.Parse(gs.Transform.Extents.Cx.ToString());
                int y = int.Parse(gs.Transform.Extents.Cy.ToString());
                if (x != 8712968 || y != 3629000)
                {
                    result.Add("extents", true);
                }
            }

            return result;
        }
        private JObject getTrOfTable(ref PresentationDocument doc)
        {
            // Returns h = true when the first table row has a height other than 612068. A row
            // without a height attribute leaves the result empty.
            JObject result = new JObject();
            Presentation.GraphicFrame gs = Common.GetGraphicFrameOfTable(ref doc, 12, "", 0, 0, 12192000, 6858000, 1);
            if (gs != null)
            {
                // First throws when the frame holds no TableRow. That exception is recorded as a
                // 7.2 error line.
                var tr = gs.Descendants<TableRow>().First();
                if (tr.Height != null && int.Parse(tr.Height.ToString()) != 612068)
                {
                    result.Add("h", true);
                }
            }
            return result;
        }

        private JObject getGridColOfTable(ref PresentationDocument doc)
        {
            // Compares the first five grid column widths with fixed values and flags any
            // difference. A table with fewer than five columns returns an empty result.
            JObject result = new JObject();
            Presentation.GraphicFrame gs = Common.GetGraphicFrameOfTable(ref doc, 12, "", 0, 0, 12192000, 6858000, 1);
            if (gs != null)
            {
                var gridCols = gs.Descendants<GridColumn>();
                // The count check keeps the five ElementAt calls below in range.
                if (gridCols.Count() >= 5)
                {
                    int x1 = int.Parse(gridCols.ElementAt(0).Width.ToString());
                    int x2 = int.Parse(gridCols.ElementAt(1).Width.ToString());
                    int x3 = int.Parse(gridCols.ElementAt(2).Width.ToString());
                    int x4 = int.Parse(gridCols.ElementAt(3).Width.ToString());
                    int x5 = int.Parse(gridCols.ElementAt(4).Width.ToString());
                    if (x1 != 720080 || x2 != 1008112 || x3 != 2518465 || x4 != 658964 || x5 != 3807347)
                    {
                        result.Add("gridCol_w", true);
                    }
                }
            }
            return result;
        }

        private JObject getTablePropertiesOfSlid12(ref PresentationDocument doc)
        {
            // Returns the header-row flag and a style flag for the slide 12 table.
            JObject result = new JObject();
            JObject items = GetPrs.GetTablePropertiesInSlide(ref doc, 12, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "tblPr_firstRow", "tblPr_tableStyleId" });
            if (items["tblPr_firstRow"] != null)
            {
                result.Add("tblPr_firstRow", items["tblPr_firstRow"]);
            }
            else
            {
                // An absent tblPr_firstRow is reported as "0", so no attribute and an explicit 0
                // give the same value.
                result.Add("tblPr_firstRow", "0");
            }
            // tblPr_tableStyleId = true is added only for a style id that is present and not the
            // fixed id shown. An absent style id adds nothing.
            if (items["tblPr_tableStyleId"] != null && items["tblPr_tableStyleId"].ToString() != "{5940675A-B579-460E-94D1-54222C63F5DA}")
            {
                result.Add("tblPr_tableStyleId", true);
            }
            return result;
        }

        private JObject getTablePropertiesInSlid12_1(ref PresentationDocument doc)
        {
            // Copies the gridSpan of row 4 cell 1 and the hMerge of row 4 cell 2. It then adds
            // merge = true when row 4 cell 3 has non-empty text.
            JObject result = new JObject();
            foreach(KeyValuePair<string,JToken> kvp in GetPrs.GetTablePropertiesInSlide(ref doc, 12, "", 0,0,12192000, 6858000,1, new List<string>() { "4_1tc_gridSpan", "4_2tc_hMerge" }))
            {
                result.Add(kvp.Key, kvp.Value);
            }
            JObject items = GetPrs.GetTablePropertiesInSlide(ref doc, 12, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "4_3tc_txBody" });
            // The text check guards both an absent key and an empty string. Either one leaves
            // merge unset.
            if(items["4_3tc_txBody"] != null && items["4_3tc_txBody"].ToString() != "")
            {
                result.Add("merge", true);
            }
            return result;
        }

        private JObject getShapePropertiesOf81(ref PresentationDocument doc)
        {
            // Returns Count = true when the first slide 13 shape whose name contains 任意多边形 has
            // more than 79 shape guides.
            JObject result = new JObject();
            // Only p:sp elements directly in slide 13's shape tree are searched. Shapes inside
            // groups are not seen.
            Presentation.Shape item = Common.GetSlide(ref doc, 13).CommonSlideData.ShapeTree.Elements<Presentation.Shape>().Where(s => s.NonVisualShapeProperties.NonVisualDrawingProperties.Name.ToString().Contains("任意多边形")).FirstOrDefault();
            if (item != null)
            {
                IEnumerable<ShapeGuide> it = item.ShapeProperties?.Descendants<ShapeGuide>();
                // More than 79 means 80 or more. With 79 guides or fewer, or without a matching
                // shape, the result is empty.
                if (it.Any() && it.Count() > 79)
                {
                    result.Add("Count", true);
                }
            }
            return result;
        }
        private JObject getShapePropertiesOf82(ref PresentationDocument doc)
        {
            // Returns the three geometry keys and the height of the slide 13 freeform shape. A
            // height close to 6 cm is normalised.
            JObject result = GetPrs.GetShapeProperties(ref doc, new List<int>() { 13 }, "", "", new List<string>() { "任意多边形" }, 1, new List<string>() { "13_sp_spPr_custGeom_gdLst_gd0", "13_sp_spPr_custGeom_pathLst_path_cubicBezTo0", "13_sp_spPr_custGeom_cxnLst_cxn0", "13_sp_spPr_xfrm_ext_cy" });
            // A difference under 36000 EMU (0.1 cm) snaps the value to "2160000". For example, cy
            // 2170000 differs by 10000 and becomes "2160000", while cy 2200000 differs by 40000
            // and is kept.
            if (result["13_sp_spPr_xfrm_ext_cy"] != null && Math.Abs(int.Parse(result["13_sp_spPr_xfrm_ext_cy"].ToString()) - 2160000) < 36000 )
            {
                result["13_sp_spPr_xfrm_ext_cy"] = "2160000";
            }
            return result;
        }
        private JObject getShapePropertiesOf83(ref PresentationDocument doc)
        {
            JObject result = GetPrs.GetShapeProperties(ref doc, new List<int>() { 13 }, "", "", new List<string>() { "任意多边形" }, 1, new List<string>() { "13_sp_spPr_custGeom_gdLst_gd0", "13_sp_spPr_custGeom_pathLst_path_cubicBezTo0", "13_sp_spPr_custGeom_cxnLst_cxn0", "13_sp_spPr_xfrm_ext_cx" });
            // Same normalisation as getShapePropertiesOf82, applied to the width cx instead of the
            // height.
            if (result["13_sp_spPr_xfrm_ext_cx"] != null && Math.Abs(int.Parse(result["13_sp_spPr_xfrm_ext_cx"].ToString()) - 2160000) < 36000)
            {
                result["13_sp_spPr_xfrm_ext_cx"] = "2160000";
            }
            return result;
        }
        private JObject getShapePropertiesOf84(ref PresentationDocument doc)
        {
            JObject result = new JObject();
            // Reads the seven style reference values of the freeform shape. It returns effect =
            // true when their concatenation is non-empty and not the one fixed string shown.
            JObject items = GetPrs.GetShapeProperties(ref doc, new List<int>() { 13 }, "", "", new List<string>() { "任意多边形" }, 1, new List<string>() { "13_sp_style_lnRef_idx", "13_sp_style_lnRef_schemeClr_val", "13_sp_style_lnRef_schemeClr_shade_val", "13_sp_style_fillRef_idx", "13_sp_style_fillRef_schemeClr_val", "13_sp_style_effectRef_idx", "13_sp_style_effectRef_schemeClr_val"});
            string str = "";
            foreach(KeyValuePair<string,JToken> kvp in items)
            {
                // The values are joined with no separator, in the order GetShapeProperties
                // returned them. Absent keys simply shorten the string.
                str += kvp.Value.ToString();
            }
            Console.WriteLine(str);
            // An empty string, meaning no style values at all, never sets the flag, and neither
            // does a string equal to the fixed one.
            if(str.Length > 0 && str != "2accent1500001accent10accent1")
            {
                result.Add("effect", true);
            }
            return result;
        }

        private JObject getShapePropertiesOf85(ref PresentationDocument doc)
        {
            // Returns the freeform's geometry keys plus h_algn = true when the shape is
            // horizontally centred on the slide.
            JObject result = GetPrs.GetShapeProperties(ref doc, new List<int>() { 13 }, "", "", new List<string>() { "任意多边形" }, 1, new List<string>() { "13_sp_spPr_custGeom_gdLst_gd0", "13_sp_spPr_custGeom_pathLst_path_cubicBezTo0", "13_sp_spPr_custGeom_cxnLst_cxn0", "13_sp_spPr_xfrm_ext_cx", "13_sp_spPr_xfrm_off_x" });
            // The slide width comes from the presentation's own slide size, so the test works for
            // any slide size.
            int slideW = int.Parse(doc.PresentationPart.Presentation.SlideSize.Cx.ToString());
            if (result.HasValues)
            {
                int xOff = int.Parse(result["13_sp_spPr_xfrm_off_x"].ToString());
                int cx = int.Parse(result["13_sp_spPr_xfrm_ext_cx"].ToString());
                // The margins on both sides are equal when slideW - 2 × xOff - cx is 0, and a
                // difference of 1 EMU is tolerated. For example, slideW 12192000 and cx 2160000
                // need xOff 5016000, which gives 12192000 - 10032000 - 2160000 = 0.
                if (Math.Abs(slideW - 2 * xOff - cx) < 2)
                {
                    result.Add("h_algn", true);
                }
                // The raw width and x offset are removed, so only the geometry keys and h_algn are
                // returned.
                result.Remove("13_sp_spPr_xfrm_ext_cx");
                result.Remove("13_sp_spPr_xfrm_off_x");
            }
            return result;
        }
        private JObject getShapePropertiesOf86(ref PresentationDocument doc)
        {
            // Returns the freeform's geometry keys together with its raw y offset, without any
            // rounding or tolerance.
            return GetPrs.GetShapeProperties(ref doc, new List<int>() { 13 }, "", "", new List<string>() { "任意多边形" }, 1, new List<string>() { "13_sp_spPr_custGeom_gdLst_gd0", "13_sp_spPr_custGeom_pathLst_path_cubicBezTo0", "13_sp_spPr_custGeom_cxnLst_cxn0", "13_sp_spPr_xfrm_off_y" });
        }
        private JObject getShapePropertiesOf831(ref PresentationDocument doc)
        {
            JObject result = new JObject();
            // Reads all properties of the slide 13 shape containing CLOUDSHARE. It returns
            // effectLst = true when at least two of its first run's outline, solid fill or effect
            // entries are non-empty.
            JObject items = GetPrs.GetShapeProperties(ref doc, new List<int>() { 13 }, "CLOUDSHARE","",null,1);
            int r0Ln = 0;
            int sp = 0;
            int r0Spr = 0;
            foreach(KeyValuePair<string,JToken> kvp in items)
            {
                // Gradient fill is not counted here, unlike in getTitleStyle2. Only entries whose
                // key contains r0_rPr_ln, r0_rPr_solidFill or r0_rPr_effectLst count.
                if(kvp.Key.Contains("r0_rPr_ln") && kvp.Value.ToString().Length > 0)
                {
                    r0Ln += 1;
                }else if(kvp.Key.Contains("r0_rPr_solidFill") && kvp.Value.ToString().Length > 0)
                {
                    r0Spr += 1;
                }
                else if(kvp.Key.Contains("r0_rPr_effectLst") && kvp.Value.ToString().Length > 0)
                {
                    sp += 1;
                }
            }
            // For example, one outline entry plus one solid fill entry give 1 + 0 + 1 = 2 and set
            // the flag. A single effect entry gives 1 and leaves the result empty.
            if(r0Ln + sp + r0Spr > 1)
            {
                result.Add("effectLst", true);
            }
            return result;
        }
        private JObject getShapePropertiesOf832(ref PresentationDocument doc)
        {
            JObject result = new JObject();
            // Reads the CLOUDSHARE shape's x offset and width and returns only h_algn = true when
            // it is centred. The raw values stay in items and are not returned.
            JObject items = GetPrs.GetShapeProperties(ref doc, new List<int>() { 13 }, "CLOUDSHARE", "", null, 1, new List<string>() { "13_sp_spPr_xfrm_off_x", "13_sp_spPr_xfrm_ext_cx" });
            int w = int.Parse(doc.PresentationPart.Presentation.SlideSize.Cx.ToString());
            if (items.HasValues)
            {
                int xOff = int.Parse(items["13_sp_spPr_xfrm_off_x"].ToString());
                int cx = int.Parse(items["13_sp_spPr_xfrm_ext_cx"].ToString());
                // The centring test is the same as in getShapePropertiesOf85. Both side margins
                // must agree within 1 EMU.
                if(Math.Abs(w - 2 * xOff - cx) < 2)
                {
                    result.Add("h_algn", true);
                }
            }
            return result;
        }
        private JObject getTransition1(ref PresentationDocument doc)
        {
            // Returns the slide 2 to 5 transition data plus status. status is false as soon as one
            // of its four characters appears among the seven characters for slides 6 to 12.
            JObject result =  GetPrs.GetTransition(ref doc, 2, 5);
            JObject items2 = GetPrs.GetTransition(ref doc, 2, 12);
            // items2's switchValues is indexed by position. Characters 0 to 3, 4 to 6 and 7 to 10
            // form a split of four, three and four that lines up with slides 2 to 5, 6 to 8 and 9
            // to 12. A string shorter than 11 characters makes Substring throw, which is recorded
            // as a 10.x error line.
            char[] items = items2["switchValues"].ToString().Substring(0,4).ToCharArray();
            string st = items2["switchValues"].ToString().Substring(4, 7);
            foreach(char ch in items)
            {
                // For example, "AAAABBBCCCC" gives the characters A against "BBBCCCC", finds no
                // match and sets status true. "AAAABBBACCC" matches A and sets status false.
                // Characters within the same section are not compared with each other.
                if (st.Contains(ch))
                {
                    result.Add("status", false);
                    break;
                }
            }
            // The indexer returns null until the loop has added false, so true is added only when
            // no character matched.
            if(result["status"] == null)
            {
                result.Add("status", true);
            }
            return result;
        }

        private JObject getTransition2(ref PresentationDocument doc)
        {
            // Returns the slide 6 to 8 transition data plus status. status is false when any of
            // characters 4 to 6 appears in characters 0 to 3 or in characters 7 to 10, which are
            // the sections on either side.
            JObject result = GetPrs.GetTransition(ref doc, 6, 8);
            JObject items2 = GetPrs.GetTransition(ref doc, 2, 12);
            // Substring(4, 3) takes exactly the three characters for slides 6 to 8. st and st1 are
            // the four characters before them and the four after.
            char[] items = items2["switchValues"].ToString().Substring(4, 3).ToCharArray();
            string st = items2["switchValues"].ToString().Substring(0, 4);
            string st1 = items2["switchValues"].ToString().Substring(7, 4);
            foreach (char ch in items)
            {
                if (st.Contains(ch) || st1.Contains(ch))
                {
                    result.Add("status", false);
                    break;
                }
            }
            if (result["status"] == null)
            {
                result.Add("status", true);
            }
            return result;
        }

        private JObject getTransition3(ref PresentationDocument doc)
        {
            // Returns the slide 9 to 12 transition data plus status. status is false when any of
            // characters 7 to 10 appears among characters 0 to 6, the first two sections together.
            JObject result = GetPrs.GetTransition(ref doc, 9, 12);
            JObject items2 = GetPrs.GetTransition(ref doc, 2, 12);
            // Substring(7, 4) ends at index 10, so switchValues needs at least 11 characters here
            // as in the other two transition helpers.
            char[] items = items2["switchValues"].ToString().Substring(7, 4).ToCharArray();
            string st = items2["switchValues"].ToString().Substring(0, 7);
            foreach (char ch in items)
            {
                if (st.Contains(ch))
                {
                    result.Add("status", false);
                    break;
                }
            }
            if (result["status"] == null)
            {
                result.Add("status", true);
            }
            return result;
        }

        private JObject getChart113(ref PresentationDocument doc)
        {
            JObject result = new JObject();
            // Reads animation effect 1 of the left chart on slide 7. It returns
            // 1_animEffect_filter = "wipe" only when that filter text contains wipe, and an empty
            // result otherwise.
            JObject items = GetPrs.GetChartAnimationsR(ref doc, 7, 0, 0, 6096000, 6858000, 1, 1, new List<int>() { 1 });
            // Contains tests a substring, so any filter naming wipe with a direction passes. Only
            // the fixed value wipe is returned, never the direction part.
            if (items["1_animEffect_filter"] != null && items["1_animEffect_filter"].ToString().Contains("wipe"))
            {
                result.Add("1_animEffect_filter", "wipe");
            }
            return result;
        }
    }
}
