/*
 * Grades one presentation exercise by comparing a submitted file with a reference file across 53
 * score points, numbered 1.1 to 8.10. Check opens both documents. For each point it calls a
 * CheckPrs comparison, which is sometimes fed by an inline delegate that pulls a property set out
 * of either document. It then wraps the outcome in a ScorePoint with a weight and messages, and
 * copies the entry, the user score and the messages into fields shared by the whole run. Each
 * point has its own try/catch, so a failing point costs only itself. Both documents are closed
 * before the JSON summary with data, errors, Score, Count and Style is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Office2010.Excel;
using System.Drawing;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.ExtendedProperties;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Presentation;
using A = DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using Shape = DocumentFormat.OpenXml.Presentation.Shape;

namespace Ppt.Questions
{
    /// <summary>
    /// Per-run state lives in instance fields that nothing resets, so one instance serves one Check
    /// call. A second call would keep the earlier entries, and JObject.Add would throw on the
    /// output keys that the first call already added.
    /// </summary>
    class question_155028
    {
        #region 计分统计变量
        /// <summary>
        /// 记录用户得分
        /// </summary>
        double totalScore = 0;
        #endregion

        #region 变量声明与结果初始化
        //结果Json
        JObject results = new JObject();
        /// <summary>
        /// Holds one JSON entry for each score point that reached result.Add, in the order the
        /// points run. Its length becomes the Count field of the output, which is 53 when every
        /// point completes.
        /// </summary>
        JArray result = new JArray();
        /// <summary>
        /// Common.Open receives this array by reference for both documents, so errors from opening
        /// either file land in the same array. It is only reported when non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Gathers the lines each ScorePoint returns from getWrongInfo and also the exception
        /// messages written by the catch blocks. Both kinds arrive in score-point order.
        /// </summary>
        JArray wrongInfo = new JArray();
        //正确答案和用户文件名称
        const string user_file = "yswg.pptx";
        /// <summary>
        /// Both constants hold the same name. They are handed to Common.Open next to each path.
        /// user_file also prefixes the descriptions of points 1.1 and 1.2.
        /// </summary>
        const string answer_file = "yswg.pptx";
        //声明对象
        PresentationDocument user_doc = null;
        /// <summary>
        /// Both documents stay null outside Check. Check assigns them through the ref argument of
        /// Common.Open and sets them back to null after closing them.
        /// </summary>
        PresentationDocument answer_doc = null;
        #endregion

        /// <summary>
        /// 题目可用性判断
        /// </summary>
        /// <returns>题目可用返回available</returns>
        public string Availability()
        {
            // Always reports the question as usable; this method examines no file.
            return "available";
        }

        /// <summary>
        /// 用户文件检查
        /// </summary>
        /// <param name="user_file_path">用户文件路径</param>
        /// <returns>评分Json</returns>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Nothing is graded unless the user file opens. On failure, control goes straight to
            // building the output, which on a first call then carries Score 0, Count 0 and
            // whatever Common.Open wrote into openDocErrors.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {
                // The reference file is opened only after the user file. If it fails, no score
                // point runs, but the user document is still closed further down.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    // One delegate variable serves every custom extractor below. Points 3.3, 3.7
                    // and 3.10 pass it without assigning it, so they depend on the block just
                    // before them (3.2, 3.6 and 3.9) having stored its lambda. Moving or removing
                    // one of those blocks would hand the dependent point whatever lambda was
                    // assigned last, such as the slide-size lambda of 2.3.
                    GetPrs.GetPropertiesDelegate get_prs_delegateR = null;
                    #region 评分点1.1
                    // Every block keeps the same order. The CheckPrs comparison runs as the
                    // ScorePoint constructor argument, the setters add weight and messages, and
                    // then the entry, score and wrong-info lines are copied out. An exception
                    // skips the rest of the block, so the point adds no score, and no entry if it
                    // throws before result.Add.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_1_1 = new ScorePoint("1.1", CheckPrs.CheckSlideCount(ref user_doc, ref answer_doc, 0, CheckPrs.CheckMode.Equal));
                        sp_1_1.setDescription(user_file + "，最前面应插入4张新幻灯片");
                        // Every point in this file sets an empty solution text, so only the
                        // description and the wrong-info template carry a message for the user.
                        sp_1_1.setSolution("");
                        // The weights set across all 53 points add up to 15. By group: 1.5 for
                        // points 1.x, 2.5 for 2.x, 3.3 for 3.x, 0.9 each for 4.x and 5.x, 2.8 for
                        // 6.x, 1.1 for 7.x and 2.0 for 8.x.
                        sp_1_1.setTotalScore(0.3);
                        sp_1_1.setWrongInfoTemplet("当前未在前面插入4张新幻灯片");
                        // All points in this file use this same marking mode, so changing the rule
                        // means editing each block in turn.
                        sp_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_1_1.getResult());
                        // totalScore is a plain double sum with no rounding at this level. The
                        // reported Score therefore carries whatever binary fractions the per-point
                        // scores bring; for example, 0.1 plus 0.2 is 0.30000000000000004 as a
                        // double.
                        totalScore += sp_1_1.getUserScore();
                        // Lines are appended one by one, so the output keeps the ScorePoint's own
                        // ordering, after the lines of every earlier point.
                        foreach (string s in sp_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        // The message keeps the point ID and the exception text. When the throw
                        // came before result.Add, the point leaves no entry in result, so Count
                        // falls below 53 and Score gets nothing from it.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点1.2
                    // Point 1.2 checks the set of footer texts on the first four slides with a
                    // custom extractor, because no single built-in key covers text from several
                    // slides.
                    try
                    {
                        //自定义函数构建
                        get_prs_delegateR = (ref PresentationDocument doc) =>
                        {
                            // The property set is keyed by the footer text itself, each mapped to
                            // true. The comparison therefore sees which texts occur on slides 1 to
                            // 4, but not which slide holds which text; points 2.4 to 2.8 check the
                            // positions.
                            JObject properties = new JObject();
                            List<int> slide_id = new List<int>();
                            slide_id.Add(1);
                            slide_id.Add(2);
                            slide_id.Add(3);
                            slide_id.Add(4);
                            // Each listed slide is looked up in turn. A slide that Common.GetSlide
                            // does not return, or one without a matching footer shape, is skipped
                            // and leaves one key fewer.
                            foreach(int id in slide_id)
                            {
                                Slide s = Common.GetSlide(ref doc, id);
                                if (s != null)
                                {
                                    // The filter arguments (two empty strings, the name list with
                                    // 页脚, and 1) are the same ones points 2.4 to 2.8 pass to
                                    // CheckShapePropertiesInSlide.
                                    Shape sp = Common.GetShape(s, "", "", new List<string>() { "页脚" }, 1);
                                    if (sp != null)
                                    {
                                        // InnerText joins the text of every descendant without
                                        // separators, so a footer split over several runs still
                                        // forms one key. JObject.Add throws on a repeated key, so
                                        // two slides with the same footer text end this delegate
                                        // with an exception.
                                        properties.Add(sp.InnerText, true);
                                    }
                                }
                            }
                            // An empty set comes back when none of the four slides has a matching
                            // footer shape.
                            return properties;
                        };
                        //评分点表达式构建
                        ScorePoint sp_1_2 = new ScorePoint("1.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, get_prs_delegateR, null, CheckPrs.CheckMode.Equal));
                        // Passing null where points such as 3.2 pass a key list sends the whole
                        // extracted set to the comparison.
                        sp_1_2.setDescription(user_file + "中，每张幻灯片应插入页脚，页脚内容分别为D、C、B、A");
                        sp_1_2.setSolution("");
                        // At 1.2 this is the heaviest weight of any single point here; all the
                        // others are 0.5 or less.
                        sp_1_2.setTotalScore(1.2);
                        sp_1_2.setWrongInfoTemplet("当前幻灯片页脚内容设置错误");
                        sp_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_1_2.getResult());
                        totalScore += sp_1_2.getUserScore();
                        foreach (string s in sp_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点2.1
                    // The theme point passes an empty string as its third argument, so no theme
                    // name appears in this file. The result rests on CheckPrs.CheckTheme comparing
                    // the two documents.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_2_1 = new ScorePoint("2.1", CheckPrs.CheckTheme(ref user_doc, ref answer_doc, "", CheckPrs.CheckMode.Equal));
                        sp_2_1.setDescription("应使用“平面”主题");
                        sp_2_1.setSolution("");
                        sp_2_1.setTotalScore(0.5);
                        sp_2_1.setWrongInfoTemplet("当前主题未设置为“平面”");
                        sp_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_2_1.getResult());
                        totalScore += sp_2_1.getUserScore();
                        foreach (string s in sp_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点2.2
                    // The play-mode point takes no slide list, unlike the slide-level checks that
                    // follow.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_2_2 = new ScorePoint("2.2", CheckPrs.CheckPlayMode(ref user_doc, ref answer_doc, CheckPrs.CheckMode.Equal));
                        sp_2_2.setDescription("放映方式应为“观众自行浏览”");
                        sp_2_2.setSolution("");
                        sp_2_2.setTotalScore(0.5);
                        sp_2_2.setWrongInfoTemplet("当前放映类型未设置为“观众自行浏览”");
                        sp_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_2_2.getResult());
                        totalScore += sp_2_2.getUserScore();
                        foreach (string s in sp_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点2.3
                    // Point 2.3 checks the slide size with its own extractor so that dimensions
                    // and size type can be tested together and reduced to a single key.
                    try
                    {
                        //自定义函数构建
                        get_prs_delegateR = (ref PresentationDocument doc) =>
                        {
                            JObject properties = new JObject();
                            // Reads the presentation-level size. If the presentation has no sldSz
                            // element, ss is null and reading Cx throws inside this delegate.
                            SlideSize ss = doc.PresentationPart.Presentation.SlideSize;
                            // Cx and Cy are compared as text of EMU counts. 12801600 by 9601200
                            // EMU is 14 by 10.5 inches at 914400 EMU per inch, or 35.56 by 26.67
                            // cm. A size off by a single EMU fails the string test.
                            string cx = ss.Cx.ToString();
                            string cy = ss.Cy.ToString();
                            if(cx == "12801600" && cy == "9601200")
                            {
                                // The size type must also read A3. A missing type attribute turns
                                // the left side into null, so matching dimensions alone do not
                                // pass. Only when both tests hold does the key sldSz appear.
                                if(ss.Type?.Value.ToString() == "A3")
                                {
                                    properties.Add("sldSz", true);
                                }
                            }
                            // The set is either empty or holds the single key sldSz.
                            return properties;
                        };
                        //评分点表达式构建
                        ScorePoint sp_2_3 = new ScorePoint("2.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, get_prs_delegateR, null, CheckPrs.CheckMode.Equal));
                        sp_2_3.setDescription("幻灯片大小应为“A3纸张（297×420毫米）”");
                        sp_2_3.setSolution("");
                        sp_2_3.setTotalScore(0.5);
                        sp_2_3.setWrongInfoTemplet("当前幻灯片大小未设置为“A3纸张（297×420毫米）”");
                        sp_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_2_3.getResult());
                        totalScore += sp_2_3.getUserScore();
                        foreach (string s in sp_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点2.4
                    // Points 2.4 to 2.8 run the same footer query on slides 1 to 5, each reading
                    // the key made of the slide number and sp. Unlike 1.2, this ties each footer
                    // text to its slide position.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_2_4 = new ScorePoint("2.4", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "", new List<string>() { "页脚" }, 1, new List<string>() { "1_sp" }, CheckPrs.CheckMode.Equal));
                        sp_2_4.setDescription("顺序重排后，第1张幻灯片的页脚内容应为“A”");
                        sp_2_4.setSolution("");
                        sp_2_4.setTotalScore(0.2);
                        sp_2_4.setWrongInfoTemplet("当前第1张幻灯片页脚内容设置错误");
                        sp_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_2_4.getResult());
                        totalScore += sp_2_4.getUserScore();
                        foreach (string s in sp_2_4.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点2.5
                    // Same query as 2.4, moved to slide 2. Throughout this file, the key prefix
                    // always equals the slide number passed in the slide list.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_2_5 = new ScorePoint("2.5", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 2 }, "", "", new List<string>() { "页脚" }, 1, new List<string>() { "2_sp" }, CheckPrs.CheckMode.Equal));
                        sp_2_5.setDescription("顺序重排后，第2张幻灯片的页脚内容应为“B”");
                        sp_2_5.setSolution("");
                        sp_2_5.setTotalScore(0.2);
                        sp_2_5.setWrongInfoTemplet("当前第2张幻灯片页脚内容设置错误");
                        sp_2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_2_5.getResult());
                        totalScore += sp_2_5.getUserScore();
                        foreach (string s in sp_2_5.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点2.6
                    // Same footer query for slide 3, with key prefix 3.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_2_6 = new ScorePoint("2.6", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 3 }, "", "", new List<string>() { "页脚" }, 1, new List<string>() { "3_sp" }, CheckPrs.CheckMode.Equal));
                        sp_2_6.setDescription("顺序重排后，第3张幻灯片的页脚内容应为“C”");
                        sp_2_6.setSolution("");
                        sp_2_6.setTotalScore(0.2);
                        sp_2_6.setWrongInfoTemplet("当前第3张幻灯片页脚内容设置错误");
                        sp_2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_2_6.getResult());
                        totalScore += sp_2_6.getUserScore();
                        foreach (string s in sp_2_6.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点2.7
                    // Same footer query for slide 4, with key prefix 4.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_2_7 = new ScorePoint("2.7", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 4 }, "", "", new List<string>() { "页脚" }, 1, new List<string>() { "4_sp" }, CheckPrs.CheckMode.Equal));
                        sp_2_7.setDescription("顺序重排后，第4张幻灯片的页脚内容应为“D”");
                        sp_2_7.setSolution("");
                        sp_2_7.setTotalScore(0.2);
                        sp_2_7.setWrongInfoTemplet("当前第4张幻灯片页脚内容设置错误");
                        sp_2_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_2_7.getResult());
                        totalScore += sp_2_7.getUserScore();
                        foreach (string s in sp_2_7.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.7异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点2.8
                    // Slide 5 is checked here, although 1.2 only collected footers from slides 1
                    // to 4, so this footer is scored by this point alone.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_2_8 = new ScorePoint("2.8", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 5 }, "", "", new List<string>() { "页脚" }, 1, new List<string>() { "5_sp" }, CheckPrs.CheckMode.Equal));
                        sp_2_8.setDescription("顺序重排后，第5张幻灯片的页脚内容应为“E”");
                        sp_2_8.setSolution("");
                        sp_2_8.setTotalScore(0.2);
                        sp_2_8.setWrongInfoTemplet("当前第5张幻灯片页脚内容设置错误");
                        sp_2_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_2_8.getResult());
                        totalScore += sp_2_8.getUserScore();
                        foreach (string s in sp_2_8.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.8异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点3.1
                    // Points 3.1, 4.1, 5.1, 6.1 and 7.1 pass one slide number each and false to
                    // CheckSlideLayout. Their wrong-info template holds a {refValue} placeholder
                    // instead of a fixed layout name.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_3_1 = new ScorePoint("3.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 1 }, false, CheckPrs.CheckMode.Equal));
                        sp_3_1.setDescription("第1张幻灯片中，版式应为空白");
                        sp_3_1.setSolution("");
                        sp_3_1.setTotalScore(0.2);
                        sp_3_1.setWrongInfoTemplet("当前第1张幻灯片的版式不是“{refValue}”");
                        sp_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_3_1.getResult());
                        totalScore += sp_3_1.getUserScore();
                        foreach (string s in sp_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点3.2
                    // Point 3.2 converts the shape offset to centimetres before comparing, so the
                    // comparison works on rounded centimetre values rather than raw EMU.
                    try
                    {
                        //自定义函数构建
                        get_prs_delegateR = (ref PresentationDocument doc) =>
                        {
                            JObject properties = new JObject();
                            // The shape on slide 1 is picked by the names Rectangle, 文本 and 矩形
                            // with 1 as the index. Points 3.3 to 3.9 use the same filters, so they
                            // all examine one shape. Both offset keys are extracted even though
                            // each point compares only one of them. The key path mirrors the sp,
                            // spPr, xfrm and off elements of the shape XML.
                            JObject get_prs = GetPrs.GetShapeProperties(ref doc, new List<int>() { 1 }, "", "", new List<string>() { "Rectangle", "文本", "矩形" }, 1, new List<string>() { "1_sp_spPr_xfrm_off_x", "1_sp_spPr_xfrm_off_y" });
                            foreach (KeyValuePair<string, JToken> pair in get_prs)
                            {
                                // Offsets are stored in EMU. Dividing by 360000, the EMU count per
                                // centimetre, and rounding to two decimals gives centimetres; for
                                // example, 1648800 becomes 4.58. Math.Round here rounds midpoints
                                // to even, and double.Parse throws if a value is not numeric.
                                double temp = Math.Round( (double.Parse(pair.Value.ToString()) / 360000), 2);
                                properties.Add(pair.Key, temp);
                            }
                            return properties;
                        };
                        //评分点表达式构建
                        ScorePoint sp_3_2 = new ScorePoint("3.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, get_prs_delegateR, new List<string>() { "1_sp_spPr_xfrm_off_x" }, CheckPrs.CheckMode.Equal));
                        // The check above gives only the x key, so a wrong vertical position does
                        // not affect this point.
                        sp_3_2.setDescription("第1张幻灯片中，艺术字在水平位置应为4.58厘米，自左上角");
                        sp_3_2.setSolution("");
                        sp_3_2.setTotalScore(0.3);
                        sp_3_2.setWrongInfoTemplet("当前艺术字水平位置设置错误");
                        sp_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_3_2.getResult());
                        totalScore += sp_3_2.getUserScore();
                        foreach (string s in sp_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点3.3
                    // No lambda is assigned in this block, so the call reuses the one stored for
                    // 3.2 and compares its y key. 11.54 cm corresponds to 4154400 EMU under the
                    // same division by 360000.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_3_3 = new ScorePoint("3.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, get_prs_delegateR, new List<string>() { "1_sp_spPr_xfrm_off_y" }, CheckPrs.CheckMode.Equal));
                        sp_3_3.setDescription("第1张幻灯片中，艺术字在垂直位置应为11.54厘米，自左上角");
                        sp_3_3.setSolution("");
                        sp_3_3.setTotalScore(0.3);
                        sp_3_3.setWrongInfoTemplet("当前艺术字垂直位置设置错误");
                        sp_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_3_3.getResult());
                        totalScore += sp_3_3.getUserScore();
                        foreach (string s in sp_3_3.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点3.4
                    // Point 3.4 combines a fill colour and a bevel preset into one property set,
                    // so both must match for the point.
                    try
                    {
                        //自定义函数构建
                        get_prs_delegateR = (ref PresentationDocument doc) =>
                        {
                            JObject properties = new JObject();
                            JObject get_prs = new JObject();
                            // Three values are fetched at once: the scheme colour of the first
                            // run's solid fill, the top bevel preset on the body properties, and
                            // the scheme colour of that run's first gradient stop.
                            get_prs = GetPrs.GetShapeProperties(ref doc, new List<int>() { 1 }, "", "", new List<string>() { "Rectangle", "文本", "矩形" }, 1, new List<string>()
                            {
                                "1_sp_txBody_p0_r0_rPr_solidFill_schemeClr_val",
                                "1_sp_txBody_bodyPr_sp3d_bevelT_prst",
                                "1_sp_txBody_p0_r0_rPr_gradFill_gsLst_gs0_schemeClr_val"
                            });
                            // The colour always ends up under the solid-fill key. A solid fill
                            // takes precedence; otherwise the first gradient stop's scheme colour
                            // stands in. So a run filled either way with the same scheme colour
                            // gives the same set, and with neither fill the key is absent.
                            if (get_prs["1_sp_txBody_p0_r0_rPr_solidFill_schemeClr_val"] != null)
                            {
                                properties["1_sp_txBody_p0_r0_rPr_solidFill_schemeClr_val"] = get_prs["1_sp_txBody_p0_r0_rPr_solidFill_schemeClr_val"];
                            }
                            else if (get_prs["1_sp_txBody_p0_r0_rPr_gradFill_gsLst_gs0_schemeClr_val"] != null)
                            {
                                properties["1_sp_txBody_p0_r0_rPr_solidFill_schemeClr_val"] = get_prs["1_sp_txBody_p0_r0_rPr_gradFill_gsLst_gs0_schemeClr_val"];
                            }
                            // The bevel preset is copied only when present. A file without a bevel
                            // yields a set that lacks this key.
                            if (get_prs["1_sp_txBody_bodyPr_sp3d_bevelT_prst"] != null)
                            {
                                properties["1_sp_txBody_bodyPr_sp3d_bevelT_prst"] = get_prs["1_sp_txBody_bodyPr_sp3d_bevelT_prst"];
                            }
                            // The returned set holds zero, one or two keys, never the gradient key
                            // under its own name.
                            return properties;
                        };
                        //评分点表达式构建
                        ScorePoint sp_3_4 = new ScorePoint("3.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, get_prs_delegateR, null, CheckPrs.CheckMode.Equal));
                        // Null is passed as the key list, so both the colour and the bevel entries
                        // built above take part in the comparison.
                        sp_3_4.setDescription("第1张幻灯片中，艺术字样式应为“填充-金色，着色3，锋利棱台”");
                        sp_3_4.setSolution("");
                        sp_3_4.setTotalScore(0.3);
                        sp_3_4.setWrongInfoTemplet("当前第1张幻灯片插入艺术字样式错误");
                        sp_3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_3_4.getResult());
                        totalScore += sp_3_4.getUserScore();
                        foreach (string s in sp_3_4.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点3.5
                    // The text of the same shape is compared as CheckShapePropertiesInSlide
                    // returns it, so no custom lambda is involved. Unlike 6.4 and 7.4, spaces are
                    // not stripped here.
                    try
                    {
                        ScorePoint sp_3_5 = new ScorePoint("3.5", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "", new List<string>() { "Rectangle", "文本", "矩形" }, 1, new List<string>() { "1_sp" }, CheckPrs.CheckMode.Equal));
                        sp_3_5.setDescription("第1张幻灯片中，艺术字内容应为“紫洋葱拌花生米”");
                        sp_3_5.setSolution("");
                        sp_3_5.setTotalScore(0.2);
                        sp_3_5.setWrongInfoTemplet("当前幻灯片中艺术字内容设置错误");
                        sp_3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_3_5.getResult());
                        totalScore += sp_3_5.getUserScore();
                        foreach (string s in sp_3_5.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.5异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点3.6
                    // Point 3.6 applies the centimetre conversion of 3.2 to the shape extent.
                    try
                    {
                        //自定义函数构建
                        get_prs_delegateR = (ref PresentationDocument doc) =>
                        {
                            JObject properties = new JObject();
                            // The extent is handled the same way as the offset in 3.2. 27.2 cm is
                            // 9792000 EMU and 3.57 cm is 1285200 EMU; dividing each by 360000 and
                            // rounding gives back those centimetre values.
                            JObject get_prs = GetPrs.GetShapeProperties(ref doc, new List<int>() { 1 }, "", "", new List<string>() { "Rectangle", "文本", "矩形" }, 1, new List<string>() { "1_sp_spPr_xfrm_ext_cx", "1_sp_spPr_xfrm_ext_cy" });
                            foreach (KeyValuePair<string, JToken> pair in get_prs)
                            {
                                double temp = Math.Round(double.Parse(pair.Value.ToString()) / 360000, 2);
                                properties.Add(pair.Key, temp);
                            }
                            return properties;
                        };
                        //评分点表达式构建
                        ScorePoint sp_3_6 = new ScorePoint("3.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, get_prs_delegateR, new List<string>() { "1_sp_spPr_xfrm_ext_cx" }, CheckPrs.CheckMode.Equal));
                        // Only the width key is compared above. Point 3.7 relies on this lambda
                        // still being assigned in order to compare the height.
                        sp_3_6.setDescription("第1张幻灯片中，艺术字宽度应为27.2厘米");
                        sp_3_6.setSolution("");
                        sp_3_6.setTotalScore(0.2);
                        sp_3_6.setWrongInfoTemplet("当前艺术字宽度设置错误");
                        sp_3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_3_6.getResult());
                        totalScore += sp_3_6.getUserScore();
                        foreach (string s in sp_3_6.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.6异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点3.7
                    // No lambda is assigned here, so the call uses the one from 3.6. Placing
                    // another custom extractor between these two blocks would change what this
                    // point measures.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_3_7 = new ScorePoint("3.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, get_prs_delegateR, new List<string>() { "1_sp_spPr_xfrm_ext_cy" }, CheckPrs.CheckMode.Equal));
                        sp_3_7.setDescription("第1张幻灯片中，艺术字高度应为3.57厘米");
                        sp_3_7.setSolution("");
                        sp_3_7.setTotalScore(0.2);
                        sp_3_7.setWrongInfoTemplet("当前艺术字高度设置错误");
                        sp_3_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_3_7.getResult());
                        totalScore += sp_3_7.getUserScore();
                        foreach (string s in sp_3_7.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.7异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点3.8
                    // Only the prstTxWarp preset of the same shape's body properties is read. It
                    // is compared as stored, with no mapping between preset names.
                    try
                    {
                        ScorePoint sp_3_8 = new ScorePoint("3.8", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "", new List<string>() { "Rectangle", "文本", "矩形" }, 1, new List<string>() { "1_sp_txBody_bodyPr_prstTxWarp_prst" }, CheckPrs.CheckMode.Equal));
                        sp_3_8.setDescription("第1张幻灯片中，艺术字文字效果应为“转换-弯曲-倒V形”");
                        sp_3_8.setSolution("");
                        sp_3_8.setTotalScore(0.3);
                        sp_3_8.setWrongInfoTemplet("当前艺术字文字效果设置错误");
                        sp_3_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_3_8.getResult());
                        totalScore += sp_3_8.getUserScore();
                        foreach (string s in sp_3_8.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.8异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点3.9
                    // Point 3.9 builds a fixed set of animation keys so that a missing value still
                    // appears, as false, rather than being left out.
                    try
                    {
                        //自定义函数构建
                        get_prs_delegateR = (ref PresentationDocument doc) =>
                        {
                            JObject properties = new JObject();
                            // GetShapeAnimationsR receives slide 1, the shape filters used since
                            // 3.2, the numbers 1 and 1, the list {1} and true. Effects added to
                            // the shape later are not part of what it returns here.
                            JObject get_prs = GetPrs.GetShapeAnimationsR(ref doc, 1, "", "", new List<string>() { "Rectangle", "文本", "矩形" }, 1, 1, new List<int> { 1 }, true);//仅取第一个动画
                            List<string> keys = new List<string>();
                            keys.Add("1_cTn_presetID");
                            keys.Add("1_cTn_presetClass");
                            keys.Add("1_animRot_by");
                            // Every listed key is written: a value found in the animation data is
                            // copied, and a missing one becomes false. Both files therefore yield
                            // the same three keys, and a shape with no animation compares false
                            // against the reference values.
                            foreach (string key in keys)
                            {
                                if (get_prs[key] != null)
                                {
                                    properties.Add(key, get_prs[key]);
                                }
                                else
                                {
                                    properties.Add(key, false);
                                }
                            }
                            return properties;
                        };
                        //评分点表达式构建
                        ScorePoint sp_3_9 = new ScorePoint("3.9", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, get_prs_delegateR, new List<string>() { "1_cTn_presetID", "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal));
                        // Only preset ID and preset class are compared above. Point 3.10 reuses
                        // this lambda for the rotation key, so the three keys are extracted twice
                        // and split between two points.
                        sp_3_9.setDescription("第1张幻灯片中，艺术字动画应为“强调/陀螺旋”");
                        sp_3_9.setSolution("");
                        sp_3_9.setTotalScore(0.5);
                        sp_3_9.setWrongInfoTemplet("当前艺术字未设置“强调/陀螺旋”动画");
                        sp_3_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_3_9.getResult());
                        totalScore += sp_3_9.getUserScore();
                        foreach (string s in sp_3_9.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.9异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点3.10
                    // No lambda is assigned here, so this relies on the one from 3.9. The animRot
                    // by value is compared as stored. A shape without the animation was given
                    // false by that lambda, so it misses this point as well as 3.9.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_3_10 = new ScorePoint("3.10", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, get_prs_delegateR, new List<string>() { "1_animRot_by" }, CheckPrs.CheckMode.Equal));
                        sp_3_10.setDescription("第1张幻灯片中，艺术字动画效果选项应为“旋转两周”");
                        sp_3_10.setSolution("");
                        sp_3_10.setTotalScore(0.3);
                        sp_3_10.setWrongInfoTemplet("当前艺术字动画效果未设置为“旋转两周”");
                        sp_3_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_3_10.getResult());
                        totalScore += sp_3_10.getUserScore();
                        foreach (string s in sp_3_10.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.10异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点3.11
                    // The background of slide 1 is checked through three keys of the first
                    // gradient stop: its scheme colour, the stop element itself, and the luminance
                    // modulation on that colour. All three lie under the bg, bgPr and gradFill
                    // path.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_3_11 = new ScorePoint("3.11", CheckPrs.CheckBackgroundPropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, new List<string>() { "1_bg_bgPr_gradFill_gsLst_gs0_schemeClr_val", "1_bg_bgPr_gradFill_gsLst_gs0", "1_bg_bgPr_gradFill_gsLst_gs0_schemeClr_lumMod_val" }, CheckPrs.CheckMode.Equal));
                        sp_3_11.setDescription("第1张幻灯片中，背景设置为“中等渐变-个性色4”");
                        sp_3_11.setSolution("");
                        sp_3_11.setTotalScore(0.5);
                        sp_3_11.setWrongInfoTemplet("当前背景设置错误");
                        sp_3_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_3_11.getResult());
                        totalScore += sp_3_11.getUserScore();
                        foreach (string s in sp_3_11.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.11异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点4.1
                    // Same layout check as 3.1, moved to slide 2.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_4_1 = new ScorePoint("4.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 2 }, false, CheckPrs.CheckMode.Equal));
                        sp_4_1.setDescription("第2张幻灯片中，版式应为“比较”");
                        sp_4_1.setSolution("");
                        sp_4_1.setTotalScore(0.2);
                        sp_4_1.setWrongInfoTemplet("当前第2张幻灯片的版式不是“{refValue}”");
                        sp_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_4_1.getResult());
                        totalScore += sp_4_1.getUserScore();
                        foreach (string s in sp_4_1.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点4.2
                    // Title shapes are chosen by the string title together with the name 标题. The
                    // slide 3, 4 and 5 titles in 5.2, 6.2 and 7.2 use the same pair.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_4_2 = new ScorePoint("4.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 2 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "2_sp" }, CheckPrs.CheckMode.Equal));
                        sp_4_2.setDescription("第2张幻灯片中，主标题应为“洋葱和花生是良好的搭配”");
                        sp_4_2.setSolution("");
                        sp_4_2.setTotalScore(0.2);
                        sp_4_2.setWrongInfoTemplet("当前标题未设置为“{refValue}”");
                        sp_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_4_2.getResult());
                        totalScore += sp_4_2.getUserScore();
                        foreach (string s in sp_4_2.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点4.3
                    // Both string filters are empty here, and only the name 内容 is given. This
                    // differs from 5.3, 6.4 and 7.4, which add the string body and the name 文本.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_4_3 = new ScorePoint("4.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 2 }, "", "", new List<string>() { "内容" }, 1, new List<string>() { "2_sp" }, CheckPrs.CheckMode.Equal));
                        sp_4_3.setDescription("第2张幻灯片中，左侧内容区应为SC.docx文档第4段文本");
                        sp_4_3.setSolution("");
                        sp_4_3.setTotalScore(0.2);
                        sp_4_3.setWrongInfoTemplet("当前左侧内容未设置正确");
                        sp_4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_4_3.getResult());
                        totalScore += sp_4_3.getUserScore();
                        foreach (string s in sp_4_3.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点4.4
                    // CheckPicturePropertiesInSlide receives slide 2 and four EMU numbers; 5120640
                    // is 40% of the 12801600 slide width from 2.3, and the others are 0 and the
                    // full size. The only key read is image_hash.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_4_4 = new ScorePoint("4.4", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 2, 5120640, 0, 12801600, 9601200, new List<string>() { "image_hash" }, CheckPrs.CheckMode.Equal));
                        sp_4_4.setDescription("第2张幻灯片中，右侧内容区应为图片ppt3.jpg");
                        sp_4_4.setSolution("");
                        sp_4_4.setTotalScore(0.3);
                        sp_4_4.setWrongInfoTemplet("当前第2张幻灯片中右侧未插入图片“ppt3.jpg”");
                        sp_4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_4_4.getResult());
                        totalScore += sp_4_4.getUserScore();
                        foreach (string s in sp_4_4.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点5.1
                    // Same layout check as 3.1, for slide 3.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_5_1 = new ScorePoint("5.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 3 }, false, CheckPrs.CheckMode.Equal));
                        sp_5_1.setDescription("第3张幻灯片中，版式应为“图片与标题”");
                        sp_5_1.setSolution("");
                        sp_5_1.setTotalScore(0.2);
                        sp_5_1.setWrongInfoTemplet("当前第3张幻灯片的版式不是“{refValue}”");
                        sp_5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_5_1.getResult());
                        totalScore += sp_5_1.getUserScore();
                        foreach (string s in sp_5_1.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点5.2
                    // The title on slide 3 is read with the same filters as 4.2, and its 3_sp
                    // value is compared without removing spaces.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_5_2 = new ScorePoint("5.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 3 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "3_sp" }, CheckPrs.CheckMode.Equal));
                        sp_5_2.setDescription("第3张幻灯片中，标题应为“花生利于补充抗氧化物质”");
                        sp_5_2.setSolution("");
                        sp_5_2.setTotalScore(0.2);
                        sp_5_2.setWrongInfoTemplet("当前标题未设置为“{refValue}”");
                        sp_5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_5_2.getResult());
                        totalScore += sp_5_2.getUserScore();
                        foreach (string s in sp_5_2.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点5.3
                    // The text is found by the string body and the names 内容 and 文本, and the raw
                    // value is compared. Unlike 6.4 and 7.4, spacing here must match the reference
                    // exactly.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_5_3 = new ScorePoint("5.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 3 }, "", "body", new List<string>() { "内容", "文本" }, 1, new List<string>() { "3_sp" }, CheckPrs.CheckMode.Equal));
                        sp_5_3.setDescription("第3张幻灯片中，文本区内容应为第5张幻灯片左侧内容区全部文本");
                        sp_5_3.setSolution("");
                        sp_5_3.setTotalScore(0.2);
                        sp_5_3.setWrongInfoTemplet("当前左侧内容未设置正确");
                        sp_5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_5_3.getResult());
                        totalScore += sp_5_3.getUserScore();
                        foreach (string s in sp_5_3.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点5.4
                    // Here 5760720 is 60% of the 9601200 slide height, while the other numbers are
                    // 0, 0 and the full width. Again only image_hash is compared.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_5_4 = new ScorePoint("5.4", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 3, 0, 0, 12801600, 5760720, new List<string>() { "image_hash" }, CheckPrs.CheckMode.Equal));
                        sp_5_4.setDescription("第3张幻灯片中，图片区应为图片ppt2.jpg");
                        sp_5_4.setSolution("");
                        sp_5_4.setTotalScore(0.3);
                        sp_5_4.setWrongInfoTemplet("当前第3张幻灯片中图片区未插入图片“ppt2.jpg”");
                        sp_5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_5_4.getResult());
                        totalScore += sp_5_4.getUserScore();
                        foreach (string s in sp_5_4.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点6.1
                    // Same layout check as 3.1, for slide 4.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_6_1 = new ScorePoint("6.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 4 }, false, CheckPrs.CheckMode.Equal));
                        sp_6_1.setDescription("第4张幻灯片中，版式应为“两栏内容”");
                        sp_6_1.setSolution("");
                        sp_6_1.setTotalScore(0.2);
                        sp_6_1.setWrongInfoTemplet("当前第4张幻灯片的版式不是“{refValue}”");
                        sp_6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_6_1.getResult());
                        totalScore += sp_6_1.getUserScore();
                        foreach (string s in sp_6_1.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点6.2
                    // Title check for slide 4, with the same filters as 4.2.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_6_2 = new ScorePoint("6.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 4 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "4_sp" }, CheckPrs.CheckMode.Equal));
                        sp_6_2.setDescription("第4张幻灯片中，标题应为“洋葱营养丰富”");
                        sp_6_2.setSolution("");
                        sp_6_2.setTotalScore(0.2);
                        sp_6_2.setWrongInfoTemplet("当前标题未设置为“{refValue}”");
                        sp_6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_6_2.getResult());
                        totalScore += sp_6_2.getUserScore();
                        foreach (string s in sp_6_2.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点6.3
                    // 5760720 is 45% of the 12801600 width. As in 4.4, only image_hash counts for
                    // the picture found with these numbers.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_6_3 = new ScorePoint("6.3", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 4, 5760720, 0, 12801600, 9601200, new List<string>() { "image_hash" }, CheckPrs.CheckMode.Equal));
                        sp_6_3.setDescription("第4张幻灯片中，右侧内容区应为图片ppt1.jpg");
                        sp_6_3.setSolution("");
                        sp_6_3.setTotalScore(0.3);
                        sp_6_3.setWrongInfoTemplet("当前第4张幻灯片中图片区未插入图片“ppt1.jpg”");
                        sp_6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_6_3.getResult());
                        totalScore += sp_6_3.getUserScore();
                        foreach (string s in sp_6_3.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点6.4
                    // Point 6.4 compares the slide 4 body text after removing ordinary spaces in
                    // both files.
                    try
                    {
                        //自定义函数构建
                        get_prs_delegateR = (ref PresentationDocument doc) =>
                        {
                            JObject properties = new JObject();
                            // The body text of slide 4 is read with the string body and the names
                            // 内容 and 文本, the same filters 6.8 and 6.9 use for the animated text.
                            JObject get_prs = GetPrs.GetShapeProperties(ref doc, new List<int>() { 4 }, "", "body", new List<string>() { "内容", "文本" }, 1, new List<string>() { "4_sp" });
                            foreach (KeyValuePair<string, JToken> pair in get_prs)
                            {
                                // Only the ordinary space character is removed; full-width spaces,
                                // tabs and line breaks stay. Both files pass through this step, so
                                // "洋葱 营养" and "洋葱营养" give the same value.
                                string str = pair.Value.ToString().Replace(" ", "");//去除空字符
                                properties.Add(pair.Key, str);
                            }
                            return properties;
                        };
                        //评分点表达式构建
                        ScorePoint sp_6_4 = new ScorePoint("6.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, get_prs_delegateR, null, CheckPrs.CheckMode.Equal));
                        sp_6_4.setDescription("第4张幻灯片中，左侧内容区应SC.docx文档第1段和第2段文本");
                        sp_6_4.setSolution("");
                        sp_6_4.setTotalScore(0.2);
                        sp_6_4.setWrongInfoTemplet("当前左侧内容未设置正确");
                        sp_6_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_6_4.getResult());
                        totalScore += sp_6_4.getUserScore();
                        foreach (string s in sp_6_4.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.4异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点6.5
                    // The five keys read the picture's preset geometry, the alpha of its outer
                    // shadow colour, the 3-D camera preset, the contour width and the material.
                    // The numbers 0, 0, 12801600 and 9601200 recur in 6.6, 6.7 and 6.9.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_6_5 = new ScorePoint("6.5", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 4, 0, 0, 12801600, 9601200, new List<string>() { "pic_spPr_prstGeom_prst", "pic_spPr_effectLst_outerShdw_srgbClr_alpha_val", "pic_spPr_scene3d_camera_prst", "pic_spPr_sp3d_contourW", "pic_spPr_sp3d_prstMaterial" }, CheckPrs.CheckMode.Equal));
                        sp_6_5.setDescription("第4张幻灯片中，图片样式应为“棱台透视”");
                        sp_6_5.setSolution("");
                        sp_6_5.setTotalScore(0.3);
                        sp_6_5.setWrongInfoTemplet("当前第4张幻灯片中图片样式设置错误");
                        sp_6_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_6_5.getResult());
                        totalScore += sp_6_5.getUserScore();
                        foreach (string s in sp_6_5.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.5异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点6.6
                    // The top bevel's preset, width and height are read from the same sp3d element
                    // that 6.5 reads other settings from. A picture can therefore pass one of
                    // these points and fail the other.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_6_6 = new ScorePoint("6.6", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 4, 0, 0, 12801600, 9601200, new List<string>() { "pic_spPr_sp3d_bevelT_prst", "pic_spPr_sp3d_bevelT_w", "pic_spPr_sp3d_bevelT_h" }, CheckPrs.CheckMode.Equal));
                        sp_6_6.setDescription("第4张幻灯片中，图片效果应为“棱台/柔圆”");
                        sp_6_6.setSolution("");
                        sp_6_6.setTotalScore(0.3);
                        sp_6_6.setWrongInfoTemplet("当前第4张幻灯片中图片效果设置错误");
                        sp_6_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_6_6.getResult());
                        totalScore += sp_6_6.getUserScore();
                        foreach (string s in sp_6_6.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.6异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点6.7
                    // Point 6.7 repeats the 3.9 pattern for the picture on slide 4, again filling
                    // missing animation keys with false.
                    try
                    {
                        //自定义函数构建
                        get_prs_delegateR = (ref PresentationDocument doc) =>
                        {
                            JObject properties = new JObject();
                            // GetPictureAnimationsR is called with the same slide and numbers as
                            // 6.5 and 6.6, plus 1, 1 and the list {1}. Its result is reduced to
                            // preset ID and class.
                            JObject get_prs = GetPrs.GetPictureAnimationsR(ref doc, 4, 0, 0, 12801600, 9601200, 1, 1, new List<int> { 1 });//仅取第一个动画
                            List<string> keys = new List<string>();
                            keys.Add("1_cTn_presetID");
                            keys.Add("1_cTn_presetClass");
                            // As in 3.9, both keys are always written, with false for a missing
                            // value, so both files yield the same key names.
                            foreach (string key in keys)
                            {
                                if (get_prs[key] != null)
                                {
                                    properties.Add(key, get_prs[key]);
                                }
                                else
                                {
                                    properties.Add(key, false);
                                }
                            }
                            return properties;
                        };
                        //评分点表达式构建
                        ScorePoint sp_6_7 = new ScorePoint("6.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, get_prs_delegateR, null, CheckPrs.CheckMode.Equal));
                        // Null is passed as the key list, so both keys are compared; there is no
                        // rotation key for this animation.
                        sp_6_7.setDescription("第4张幻灯片中，图片动画应为“强调/跷跷板”");
                        sp_6_7.setSolution("");
                        sp_6_7.setTotalScore(0.3);
                        sp_6_7.setWrongInfoTemplet("当前图片动画未设置“强调/跷跷板”");
                        sp_6_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_6_7.getResult());
                        totalScore += sp_6_7.getUserScore();
                        foreach (string s in sp_6_7.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.7异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点6.8
                    // Here CheckShapeAnimationsInSlideR takes the two key names directly, so
                    // missing values are handled inside that helper, not by a false default like
                    // the one in 6.7.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_6_8 = new ScorePoint("6.8", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 4, "", "body", new List<string>() { "文本", "内容" }, 1, 1, new List<int>() { 1 }, new List<string>() { "1_cTn_presetID", "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal));
                        sp_6_8.setDescription("第4张幻灯片中，左侧文字动画应为“进入/曲线向上”");
                        sp_6_8.setSolution("");
                        sp_6_8.setTotalScore(0.5);
                        sp_6_8.setWrongInfoTemplet("当前左侧文字未设置动画“进入/曲线向上”");
                        sp_6_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_6_8.getResult());
                        totalScore += sp_6_8.getUserScore();
                        foreach (string s in sp_6_8.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.8异常!(" + e.Message + ")");
                    }

                    #endregion
                    #region 评分点6.9
                    // Point 6.9 tests the order of the text and picture animations by which
                    // animation list positions return data.
                    try
                    {
                        //自定义函数构建
                        get_prs_delegateR = (ref PresentationDocument doc) =>
                        {
                            JObject properties = new JObject();
                            // The text lookup uses the list {1}, and a key is added only when it
                            // returns more than one entry.
                            if(GetPrs.GetShapeAnimations(ref doc, 4, "", "body", new List<string>() { "文本", "内容" }, 1, 1, new List<int>() { 1 }, true).Count > 1)
                            {
                                // The key for the text shape is named title. Only key names with
                                // the value true reach the comparison, so the set ends up empty,
                                // with title only, with pic only, or with both.
                                properties.Add("title", true);
                            }
                            // The picture lookup tries the list {2} first. The lookup with {3}
                            // runs only when {2} returns one entry or fewer.
                            if(GetPrs.GetPictureAnimations(ref doc, 4, 0, 0, 12801600, 9601200, 1, 1, new List<int>() { 2 }).Count > 1)
                            {
                                properties.Add("pic", true);
                            }
                            else if(GetPrs.GetPictureAnimations(ref doc, 4, 0, 0, 12801600, 9601200, 1, 1, new List<int>() { 3 }).Count > 1)
                            {
                                // Either lookup writes the same pic key, so the comparison cannot
                                // tell which of the two positions matched.
                                properties.Add("pic", true);
                            }
                            return properties;
                        };
                        //评分点表达式构建
                        ScorePoint sp_6_9 = new ScorePoint("6.9", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, get_prs_delegateR, null, CheckPrs.CheckMode.Equal));
                        sp_6_9.setDescription("第4张幻灯片中，动画顺序应是先文字后图片");
                        sp_6_9.setSolution("");
                        sp_6_9.setTotalScore(0.5);
                        sp_6_9.setWrongInfoTemplet("当前动画顺序未设置为先文字后图片");
                        sp_6_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_6_9.getResult());
                        totalScore += sp_6_9.getUserScore();
                        foreach (string s in sp_6_9.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.9异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点7.1
                    // Same layout check as 3.1, for slide 5.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_7_1 = new ScorePoint("7.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 5 }, false, CheckPrs.CheckMode.Equal));
                        sp_7_1.setDescription("第5张幻灯片中，版式应为“标题和内容”");
                        sp_7_1.setSolution("");
                        sp_7_1.setTotalScore(0.2);
                        sp_7_1.setWrongInfoTemplet("当前第5张幻灯片的版式不是“{refValue}”");
                        sp_7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_7_1.getResult());
                        totalScore += sp_7_1.getUserScore();
                        foreach (string s in sp_7_1.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点7.2
                    // Title check for slide 5. Its wrong-info template spells out the expected
                    // text instead of using the {refValue} placeholder that 4.2, 5.2 and 6.2 use.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_7_2 = new ScorePoint("7.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 5 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "5_sp" }, CheckPrs.CheckMode.Equal));
                        sp_7_2.setDescription("第5张幻灯片中，标题应为“紫洋葱拌花生米的制作方法”");
                        sp_7_2.setSolution("");
                        sp_7_2.setTotalScore(0.2);
                        sp_7_2.setWrongInfoTemplet("当前标题未设置为“紫洋葱拌花生米的制作方法”");
                        sp_7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_7_2.getResult());
                        totalScore += sp_7_2.getUserScore();
                        foreach (string s in sp_7_2.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点7.3
                    // The key reads sz of the first run in the first paragraph of the title.
                    // DrawingML stores sz in hundredths of a point, so 53 pt is 5300. Runs after
                    // the first are not checked.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_7_3 = new ScorePoint("7.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 5 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "5_sp_txBody_p0_r0_rPr_sz" }, CheckPrs.CheckMode.Equal));
                        sp_7_3.setDescription("第5张幻灯片中，标题字号应为53磅");
                        sp_7_3.setSolution("");
                        sp_7_3.setTotalScore(0.2);
                        sp_7_3.setWrongInfoTemplet("当前标题字号设置错误");
                        sp_7_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_7_3.getResult());
                        totalScore += sp_7_3.getUserScore();
                        foreach (string s in sp_7_3.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点7.4
                    // Point 7.4 applies the space removal of 6.4 to the slide 5 body text.
                    try
                    {
                        //自定义函数构建
                        get_prs_delegateR = (ref PresentationDocument doc) =>
                        {
                            JObject properties = new JObject();
                            // Same filters as 6.4, moved to slide 5, with key prefix 5.
                            JObject get_prs = GetPrs.GetShapeProperties(ref doc, new List<int>() { 5 }, "", "body", new List<string>() { "内容", "文本" }, 1, new List<string>() { "5_sp" });
                            foreach (KeyValuePair<string, JToken> pair in get_prs)
                            {
                                // As in 6.4, only the ordinary space is removed, and both
                                // documents go through it before the comparison.
                                string str = pair.Value.ToString().Replace(" ", "");//去除空字符
                                properties.Add(pair.Key, str);
                            }
                            return properties;
                        };
                        //评分点表达式构建
                        ScorePoint sp_7_4 = new ScorePoint("7.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, get_prs_delegateR, null, CheckPrs.CheckMode.Equal));
                        sp_7_4.setDescription("第5张幻灯片中，内容区应为SC.docx文档最后3段文本");
                        sp_7_4.setSolution("");
                        sp_7_4.setTotalScore(0.2);
                        sp_7_4.setWrongInfoTemplet("当前内容区未设置正确");
                        sp_7_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_7_4.getResult());
                        totalScore += sp_7_4.getUserScore();
                        foreach (string s in sp_7_4.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.4异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点7.5
                    // Point 7.5 reduces the notes text to whether it contains one fixed sentence.
                    try
                    {
                        //自定义函数构建
                        get_prs_delegateR = (ref PresentationDocument doc) =>
                        {
                            JObject properties = new JObject();
                            // GetNotes receives 5 twice. Each returned value becomes a boolean, so
                            // text before or after the sentence still passes, but any change
                            // inside it does not. With no notes, the set is empty.
                            JObject get_prs = GetPrs.GetNotes(ref doc, 5, 5);
                            foreach (KeyValuePair<string, JToken> pair in get_prs)
                            {
                                // String.Contains compares ordinally and is case-sensitive, so the
                                // full-width enumeration commas and the final full stop must
                                // appear exactly as written.
                                properties.Add(pair.Key, pair.Value.ToString().Contains("本款小菜适用于高血脂、高血压、动脉硬化、冠心病、糖尿病患者及亚健康人士食用。"));
                            }
                            return properties;
                        };
                        //评分点表达式构建
                        ScorePoint sp_7_5 = new ScorePoint("7.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, get_prs_delegateR, null, CheckPrs.CheckMode.Equal));
                        sp_7_5.setDescription("第5张幻灯片中，备注区内容应为：“本款小菜适用于高血脂、高血压、动脉硬化、冠心病、糖尿病患者及亚健康人士食用。”");
                        sp_7_5.setSolution("");
                        sp_7_5.setTotalScore(0.3);
                        sp_7_5.setWrongInfoTemplet("当前幻灯片的备注内容未设置正确");
                        sp_7_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_7_5.getResult());
                        totalScore += sp_7_5.getUserScore();
                        foreach (string s in sp_7_5.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.5异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点8.1
                    // Point 8.1 maps two transition element names to one value before comparing,
                    // so either name counts as the same transition.
                    try
                    {
                        //自定义函数构建
                        get_prs_delegateR = (ref PresentationDocument doc) =>
                        {
                            JObject properties = new JObject();
                            // GetTransitionProperties keys its result by slide number, so the
                            // transition name for slide 1 sits under the key 1.
                            JObject get_prs = GetPrs.GetTransitionProperties(ref doc, new List<int>() { 1 });
                            if (get_prs["1"] != null)
                            {
                                // Both WarpTransition and NewsflashTransition are written as
                                // WarpTransition. Any other type, or no transition, leaves the set
                                // empty.
                                if(get_prs["1"].ToString() == "WarpTransition" || get_prs["1"].ToString() == "NewsflashTransition")
                                {
                                    properties["1"] = "WarpTransition";
                                }
                            }
                            return properties;
                        };
                        //评分点表达式构建
                        ScorePoint sp_8_1 = new ScorePoint("8.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, get_prs_delegateR, null, CheckPrs.CheckMode.Equal));
                        sp_8_1.setDescription("第1张幻灯片中，切换方式应为“缩放”");
                        sp_8_1.setSolution("");
                        sp_8_1.setTotalScore(0.2);
                        sp_8_1.setWrongInfoTemplet("当前第1张灯片的切换方式设置为“缩放”");
                        sp_8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_8_1.getResult());
                        totalScore += sp_8_1.getUserScore();
                        foreach (string s in sp_8_1.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点8.2
                    // Null is passed as the key list, so every property returned for slide 1 is
                    // compared, without the WarpTransition and NewsflashTransition mapping of 8.1.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_8_2 = new ScorePoint("8.2", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 1 }, null, CheckPrs.CheckMode.Equal));
                        sp_8_2.setDescription("第1张幻灯片中，切换效果选项应为“缩放和旋转”");
                        sp_8_2.setSolution("");
                        sp_8_2.setTotalScore(0.2);
                        sp_8_2.setWrongInfoTemplet("当前第1张幻灯片的切换效果未设置为“缩放和旋转”");
                        sp_8_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_8_2.getResult());
                        totalScore += sp_8_2.getUserScore();
                        foreach (string s in sp_8_2.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点8.3
                    // The key 2 holds the transition of slide 2. Point 8.4 adds 2_dir, so a
                    // matching type with a different 2_dir value scores here but not there.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_8_3 = new ScorePoint("8.3", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 2 }, new List<string>(){ "2" }, CheckPrs.CheckMode.Equal));
                        sp_8_3.setDescription("第2张幻灯片中，切换方式应为“库”");
                        sp_8_3.setSolution("");
                        sp_8_3.setTotalScore(0.2);
                        sp_8_3.setWrongInfoTemplet("当前第2张幻灯片的切换方式未设置为“库”");
                        sp_8_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_8_3.getResult());
                        totalScore += sp_8_3.getUserScore();
                        foreach (string s in sp_8_3.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点8.4
                    // Listing 2 again alongside 2_dir means this point is scored only when the
                    // type matches too.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_8_4 = new ScorePoint("8.4", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 2 }, new List<string>() { "2", "2_dir" }, CheckPrs.CheckMode.Equal));
                        sp_8_4.setDescription("第2张幻灯片中，切换效果选项应为“自左侧”");
                        sp_8_4.setSolution("");
                        sp_8_4.setTotalScore(0.2);
                        sp_8_4.setWrongInfoTemplet("当前第2张幻灯片的切换效果未设置为“自左侧”");
                        sp_8_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_8_4.getResult());
                        totalScore += sp_8_4.getUserScore();
                        foreach (string s in sp_8_4.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.4异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点8.5
                    // Points 8.5 to 8.10 repeat the pair from 8.3 and 8.4 for slides 3, 4 and 5,
                    // each using its own slide number as the key prefix.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_8_5 = new ScorePoint("8.5", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 3 }, new List<string>() { "3" }, CheckPrs.CheckMode.Equal));
                        sp_8_5.setDescription("第3张幻灯片中，切换方式应为“库”");
                        sp_8_5.setSolution("");
                        sp_8_5.setTotalScore(0.2);
                        sp_8_5.setWrongInfoTemplet("当前第3张幻灯片的切换方式未设置为“库”");
                        sp_8_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_8_5.getResult());
                        totalScore += sp_8_5.getUserScore();
                        foreach (string s in sp_8_5.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.5异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点8.6
                    // Type and direction for slide 3, under the keys 3 and 3_dir.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_8_6 = new ScorePoint("8.6", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 3 }, new List<string>() { "3", "3_dir" }, CheckPrs.CheckMode.Equal));
                        sp_8_6.setDescription("第3张幻灯片中，切换效果选项应为“自左侧”");
                        sp_8_6.setSolution("");
                        sp_8_6.setTotalScore(0.2);
                        sp_8_6.setWrongInfoTemplet("当前第3张幻灯片的切换效果未设置为“自左侧”");
                        sp_8_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_8_6.getResult());
                        totalScore += sp_8_6.getUserScore();
                        foreach (string s in sp_8_6.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.6异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点8.7
                    // Type check for slide 4 under the key 4.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_8_7 = new ScorePoint("8.7", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 4 }, new List<string>() { "4" }, CheckPrs.CheckMode.Equal));
                        sp_8_7.setDescription("第4张幻灯片中，切换方式应为“库”");
                        sp_8_7.setSolution("");
                        sp_8_7.setTotalScore(0.2);
                        sp_8_7.setWrongInfoTemplet("当前第4张幻灯片的切换方式未设置为“库”");
                        sp_8_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_8_7.getResult());
                        totalScore += sp_8_7.getUserScore();
                        foreach (string s in sp_8_7.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.7异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点8.8
                    // Type and direction for slide 4, under the keys 4 and 4_dir.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_8_8 = new ScorePoint("8.8", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 4 }, new List<string>() { "4", "4_dir" }, CheckPrs.CheckMode.Equal));
                        sp_8_8.setDescription("第4张幻灯片中，切换效果选项应为“自左侧”");
                        sp_8_8.setSolution("");
                        sp_8_8.setTotalScore(0.2);
                        sp_8_8.setWrongInfoTemplet("当前第4张幻灯片的切换效果未设置为“自左侧”");
                        sp_8_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_8_8.getResult());
                        totalScore += sp_8_8.getUserScore();
                        foreach (string s in sp_8_8.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.8异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点8.9
                    // Type check for slide 5 under the key 5.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_8_9 = new ScorePoint("8.9", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 5 }, new List<string>() { "5" }, CheckPrs.CheckMode.Equal));
                        sp_8_9.setDescription("第5张幻灯片中，切换方式应为“库”");
                        sp_8_9.setSolution("");
                        sp_8_9.setTotalScore(0.2);
                        sp_8_9.setWrongInfoTemplet("当前第5张幻灯片的切换方式未设置为“库”");
                        sp_8_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_8_9.getResult());
                        totalScore += sp_8_9.getUserScore();
                        foreach (string s in sp_8_9.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.9异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点8.10
                    // Type and direction for slide 5, under the keys 5 and 5_dir, as the last
                    // point of the run.
                    try
                    {
                        //评分点表达式构建
                        ScorePoint sp_8_10 = new ScorePoint("8.10", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 5 }, new List<string>() { "5", "5_dir" }, CheckPrs.CheckMode.Equal));
                        sp_8_10.setDescription("第5张幻灯片中，切换效果选项应为“自左侧”");
                        sp_8_10.setSolution("");
                        sp_8_10.setTotalScore(0.2);
                        sp_8_10.setWrongInfoTemplet("当前第5张幻灯片的切换效果未设置为“自左侧”");
                        sp_8_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_8_10.getResult());
                        totalScore += sp_8_10.getUserScore();
                        foreach (string s in sp_8_10.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.10异常!(" + e.Message + ")");
                    }
                    #endregion
                    //正确文档关闭
                    answer_doc.Close();
                    // The reference document stays open for the whole sequence because every
                    // CheckPrs call reads it. It is closed only after the last point.
                    answer_doc = null;
                }
                //用户文档关闭
                user_doc.Close();
                // This sits after the inner block, so the user document is closed whether or not
                // the reference file opened.
                user_doc = null;
            }
            //返回得分点
            if (result.HasValues)
            {
                // The data key appears only when at least one point reached result.Add; with no
                // entries it is left out.
                results.Add("data", result);
            }
            //文档打开错误信息
            if (openDocErrors.Any())
            {
                // Opening errors from either document are reported together under one key.
                results.Add("OpenDocErrors", openDocErrors);
            }
            //得分点错误信息提示
            if (wrongInfo.Any())
            {
                // WrongInfo mixes the ScorePoint messages with the exception lines from the catch
                // blocks.
                results.Add("WrongInfo", wrongInfo);
            }
            //返回得分和评分点数
            results.Add("Score", totalScore);
            // Count is the number of entries in result, 53 when every point completes, rather than
            // the number of points attempted. Style is the fixed string Table on every call.
            results.Add("Count", result.Count);
            results.Add("Style", "Table");
            //返回
            return results;
        }
    }
}
