/*
 * Grades one Word exercise by comparing a submitted document with an answer document and returns a
 * JSON report. Check opens the user document, then the answer document, with Common.Open. It then
 * runs 53 independent score points, 1.1 to 5.7, closes both documents and builds the result. Each
 * point builds a ScorePoint from a CheckPrs comparison of the two documents, or from a custom
 * callback that collects values from one document. It then adds the point's result to data, its
 * earned score to totalScore and its messages to wrongInfo. A point that throws is caught on its
 * own: it leaves a labelled message and does not stop the points after it.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using Word.Utils;
using System;
using DocumentFormat.OpenXml.Office2010.Word;
using DocumentFormat.OpenXml;
using System.Xml.Linq;

namespace Word.Questions;


/// <summary>
/// Keeps the grading state of a single run in instance fields. Check never resets them, so each run
/// should use a new instance. Otherwise entries and scores from an earlier run stay in place, and
/// the final result.Add calls meet keys that already exist, which Newtonsoft's JObject.Add rejects
/// with an exception.
/// </summary>
class question_155060
{
    /// <summary>
    /// Report returned by Check. Its keys are added only at the end, after the score points have
    /// run and both documents have been closed.
    /// </summary>
    JObject result = new JObject();
    /// <summary>
    /// Holds one entry per score point whose ScorePoint result was read, in the order the points
    /// run. Its length becomes the Count field, so points that threw before getResult are not
    /// counted.
    /// </summary>
    JArray data = new JArray();
    /// <summary>
    /// Passed by ref to both Common.Open calls. It appears in the report under OpenDocErrors only
    /// if it is non-empty when grading ends.
    /// </summary>
    JArray openDocErrors = new JArray();
    /// <summary>
    /// Collects every message that ScorePoint.getWrongInfo yields, plus one text per point that
    /// threw. That text is a fixed label followed by the exception message.
    /// </summary>
    JArray wrongInfo = new JArray();
    /// <summary>
    /// Sum of getUserScore over the points that got that far. The full marks set across all 53
    /// points add up to 25. Adding doubles such as 0.3 repeatedly can leave a tiny rounding
    /// remainder in the reported Score.
    /// </summary>
    double totalScore = 0;
    
    // 链接配置
    const string user_file = "Word.docx";
    /// <summary>
    /// Each file name is handed to Common.Open next to its path. All three constants hold the same
    /// name.
    /// </summary>
    const string source_file = "Word.docx";
    const string answer_file = "Word.docx";
    /// <summary>
    /// The document handles are filled through ref by Common.Open and released by Common.Close.
    /// Each point passes them by ref into CheckPrs, whose callbacks receive one of them as doc.
    /// </summary>
    WordprocessingDocument? user_doc;
    WordprocessingDocument? source_doc;
    WordprocessingDocument answer_doc;
    // 查看当前文件是否可以读取
    public string Availability() => "available";
    
 
    /// <summary>
    /// Fixed order: open the user document, open the answer document, run the points from 1.1 to
    /// 5.7 in that order, close the answer document, close the user document, then build the
    /// report. If the user document fails to open, no point runs and the report carries only
    /// OpenDocErrors, Count 0, Score 0 and Style. If only the answer document fails, the user
    /// document is still closed and the same empty report comes back.
    /// </summary>
    public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
    {
        // 对比工作开始
        if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, true))
        {
            // The answer document is opened only after the user document has opened. It is closed
            // inside this branch, before the user document, so every point below runs with both
            // handles open.
            if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
            {
                // 替换文章中“猩猩”文本：评分点1.1
                try
                {
                    // The callback counts the Run elements whose own text contains the wrong word,
                    // so it counts runs, not occurrences. A run holding the word twice adds 1, and
                    // a word split across two runs is not found at all. CheckCustomProperties is
                    // given both documents and EQUAL mode, and compares the values the callback
                    // collects.
                    ScorePoint scorePoint1_1 = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref doc, ref values) =>
                    {
                        // The null-conditional on body below means a document without a body
                        // yields no "count" key rather than throwing.
                        var body = doc.MainDocumentPart.Document.Body;
                        IEnumerable<Run> count = body?.Descendants<Run>().Where(c => c.InnerText.Contains("猩猩"));
                        // Count() walks the lazy query once here. For example, three runs that
                        // still contain the word give count 3, which then has to equal the answer
                        // document's figure.
                        if (count != null) values.Add("count",count.Count());
                    }, CheckPrs.Mode.EQUAL));
                    // Every point sets description, solution, full marks, marking mode and
                    // wrong-info template before getResult, getUserScore and getWrongInfo are
                    // read. The later points keep the same order.
                    scorePoint1_1.setDescription("所有错词“猩猩”应替换为“行星”");
                    scorePoint1_1.setSolution("同上。");
                    // Full marks for this point. getUserScore below reports the share actually
                    // earned.
                    scorePoint1_1.setTotalScore(0.5);
                    // Most points use this first-false marking mode. The four margin points and
                    // the gutter point use the ALL_FALSE_PROPERTIES variant instead.
                    scorePoint1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint1_1.setWrongInfoTemplet("当前未将错词“猩猩”替换为“行星”");
                    // The result is added to data before the score is read. If getUserScore or
                    // getWrongInfo were to throw, the data entry would stay without a score, and
                    // the catch would add an error message.
                    data.Add(scorePoint1_1.getResult());
                    totalScore += scorePoint1_1.getUserScore();
                    // Messages are copied one by one so that wrongInfo stays a flat array of
                    // strings, not an array of arrays.
                    foreach (var s in scorePoint1_1.getWrongInfo()){wrongInfo.Add(s);}
                }
                catch (Exception e){wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");}
                
                // 设置文本隐藏：评分点1.2-1.4
                try
                {
                    // The key is the text that locates the paragraph, and the value is the number
                    // passed along with it, the same text-and-number pair that GetParagraph takes
                    // in later points. Only the vanish property of that paragraph is read, and it
                    // is compared with the answer document in EQUAL mode.
                    JObject needCheckProperties = new JObject{ { "<标题>", 1 } };
                    // MatchMode.Text makes the lookup go by paragraph text in each document, so
                    // the marker text must still be present in the user's file for it to be found.
                    ScorePoint scorePoint1_2 = new ScorePoint("1.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, needCheckProperties,
                        new List<string> {"vanish"},Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                    scorePoint1_2.setDescription("文中的“<标题>”应隐藏");
                    scorePoint1_2.setSolution("");
                    scorePoint1_2.setTotalScore(0.3);
                    scorePoint1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint1_2.setWrongInfoTemplet("当前文中“<标题>”未隐藏");
                    data.Add(scorePoint1_2.getResult());
                    totalScore += scorePoint1_2.getUserScore();
                    foreach (var s in scorePoint1_2.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");}
                try
                {
                    // Same hidden-text check as the previous point, applied to the marker that
                    // opens the body text.
                    JObject needCheckProperties = new JObject{ { "<正文开始>", 1} };
                    ScorePoint scorePoint1_3 = new ScorePoint("1.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, needCheckProperties,
                        new List<string> {"vanish"},Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                    scorePoint1_3.setDescription("文中的“<正文开始>”应隐藏");
                    scorePoint1_3.setSolution("");
                    scorePoint1_3.setTotalScore(0.3);
                    scorePoint1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint1_3.setWrongInfoTemplet("当前文中“<正文开始>”未隐藏");
                    data.Add(scorePoint1_3.getResult());
                    totalScore += scorePoint1_3.getUserScore();
                    foreach (var s in scorePoint1_3.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");}
                try
                {
                    // Same hidden-text check again, applied to the marker that closes the body
                    // text.
                    JObject needCheckProperties = new JObject{ { "<正文结束>", 1 } };
                    ScorePoint scorePoint1_4 = new ScorePoint("1.4", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, needCheckProperties,
                        new List<string> {"vanish"},Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                    scorePoint1_4.setDescription("文中的“<正文结束>”应隐藏");
                    scorePoint1_4.setSolution("");
                    scorePoint1_4.setTotalScore(0.3);
                    scorePoint1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint1_4.setWrongInfoTemplet("当前文中“<正文结束>”未隐藏");
                    data.Add(scorePoint1_4.getResult());
                    totalScore += scorePoint1_4.getUserScore();
                    foreach (var s in scorePoint1_4.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");}
                
                // 标题段文字设置：评分点1.5-1.12
                try
                {
                    // Points 1.5 to 1.12 each locate the title paragraph by the text 太阳系 with
                    // number 1 and compare one property key in EQUAL mode. Because of this, a
                    // title whose text was changed fails all of them at once. This point reads the
                    // sz_val key.
                    JObject needCheckProperties = new JObject{ { "太阳系", 1}};
                    ScorePoint scorePoint1_5 = new ScorePoint("1.5", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, needCheckProperties,
                        new List<string> {"sz_val"},Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                    scorePoint1_5.setDescription("标题段文字（“太阳系”）应为一号");
                    scorePoint1_5.setSolution("");
                    scorePoint1_5.setTotalScore(0.3);
                    scorePoint1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint1_5.setWrongInfoTemplet("当前标题段文字（“太阳系”）字号设置错误");
                    data.Add(scorePoint1_5.getResult());
                    totalScore += scorePoint1_5.getUserScore();
                    foreach (var s in scorePoint1_5.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");}
                try
                {
                    JObject needCheckProperties = new JObject{ { "太阳系", 1 } };
                    // Compares the rFonts_eastAsia key, the font slot used for Chinese characters,
                    // of the title paragraph.
                    ScorePoint scorePoint1_6 = new ScorePoint("1.6", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, needCheckProperties,
                        new List<string> {"rFonts_eastAsia"},Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                    scorePoint1_6.setDescription("标题段文字应为黑体");
                    scorePoint1_6.setSolution("");
                    scorePoint1_6.setTotalScore(0.3);
                    scorePoint1_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint1_6.setWrongInfoTemplet("当前标题段文字字体设置错误");
                    data.Add(scorePoint1_6.getResult());
                    totalScore += scorePoint1_6.getUserScore();
                    foreach (var s in scorePoint1_6.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");}
                try
                {
                    JObject needCheckProperties = new JObject{ { "太阳系", 1 } };
                    // Compares the bold key "b" of the title paragraph. Any difference from the
                    // answer document fails the point.
                    ScorePoint scorePoint1_7 = new ScorePoint("1.7", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, needCheckProperties,
                        new List<string> {"b"}, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                    scorePoint1_7.setDescription("标题段文字应加粗");
                    scorePoint1_7.setSolution("");
                    scorePoint1_7.setTotalScore(0.3);
                    scorePoint1_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint1_7.setWrongInfoTemplet("当前标题段文字未加粗");
                    data.Add(scorePoint1_7.getResult());
                    totalScore += scorePoint1_7.getUserScore();
                    foreach (var s in scorePoint1_7.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");}
                try
                {
                    JObject needCheckProperties = new JObject{ { "太阳系", 1} };
                    // Compares the jc_val key of the title paragraph, its horizontal alignment
                    // value.
                    ScorePoint scorePoint1_8 = new ScorePoint("1.8", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, needCheckProperties,
                        new List<string> {"jc_val"},Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                    scorePoint1_8.setDescription("标题段文字应居中");
                    scorePoint1_8.setSolution("");
                    scorePoint1_8.setTotalScore(0.3);
                    scorePoint1_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint1_8.setWrongInfoTemplet("当前标题段文字未居中");
                    data.Add(scorePoint1_8.getResult());
                    totalScore += scorePoint1_8.getUserScore();
                    foreach (var s in scorePoint1_8.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");}
                try
                {
                    JObject needCheckProperties = new JObject{ { "太阳系", 1 } };
                    // Compares the spacing_val key of the title. The expected figure comes from
                    // the answer document, not from a constant in this file.
                    ScorePoint scorePoint1_9 = new ScorePoint("1.9", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, needCheckProperties,
                        new List<string> {"spacing_val"},Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                    scorePoint1_9.setDescription("标题段文字间距应加宽10磅");
                    scorePoint1_9.setSolution("");
                    scorePoint1_9.setTotalScore(0.3);
                    scorePoint1_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint1_9.setWrongInfoTemplet("当前标题段文字间距未加宽10磅");
                    data.Add(scorePoint1_9.getResult());
                    totalScore += scorePoint1_9.getUserScore();
                    foreach (var s in scorePoint1_9.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");}
                try
                {
                    JObject needCheckProperties = new JObject{ { "太阳系", 1} };
                    // Compares the textFill_noFill key, so the title text must carry the same
                    // no-fill text effect as the answer document.
                    ScorePoint scorePoint1_10 = new ScorePoint("1.10", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, needCheckProperties,
                        new List<string> {"textFill_noFill"},Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                    scorePoint1_10.setDescription("标题段文本应无填充");
                    scorePoint1_10.setSolution("");
                    scorePoint1_10.setTotalScore(0.3);
                    scorePoint1_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint1_10.setWrongInfoTemplet("当前标题段文字未设置无填充");
                    data.Add(scorePoint1_10.getResult());
                    totalScore += scorePoint1_10.getUserScore();
                    foreach (var s in scorePoint1_10.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");}
                try
                {
                    JObject needCheckProperties = new JObject{ { "太阳系", 1 } };
                    // Reads the colour value nested under textOutline/solidFill/srgbClr, flattened
                    // into one key by the underscores.
                    ScorePoint scorePoint1_11 = new ScorePoint("1.11", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, needCheckProperties,
                        new List<string> {"textOutline_solidFill_srgbClr_val"},Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                    scorePoint1_11.setDescription("标题段文本应为深红色（标准色）文本边框");
                    scorePoint1_11.setSolution("");
                    scorePoint1_11.setTotalScore(0.3);
                    scorePoint1_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint1_11.setWrongInfoTemplet("当前标题段文本边框颜色设置错误");
                    data.Add(scorePoint1_11.getResult());
                    totalScore += scorePoint1_11.getUserScore();
                    foreach (var s in scorePoint1_11.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");}
                try
                {
                    JObject needCheckProperties = new JObject{ { "太阳系", 1 } };
                    // Compares the outline width key textOutline_w. This is the only title point
                    // worth 0.4 instead of 0.3.
                    ScorePoint scorePoint1_12 = new ScorePoint("1.12", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, needCheckProperties,
                        new List<string> {"textOutline_w"},Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                    scorePoint1_12.setDescription("标题段文本边框宽度应为1磅");
                    scorePoint1_12.setSolution("");
                    scorePoint1_12.setTotalScore(0.4);
                    scorePoint1_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint1_12.setWrongInfoTemplet("当前标题段文本边框宽度设置错误");
                    data.Add(scorePoint1_12.getResult());
                    totalScore += scorePoint1_12.getUserScore();
                    foreach (var s in scorePoint1_12.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");}
                try
                {
                    // The reflection effect can sit in two places, and this callback checks them
                    // in order. First it looks at the first non-empty run of the title. If the run
                    // has no reflection, it looks at the paragraph's style definition. Four
                    // attributes, blur radius, end alpha, distance and direction, are collected
                    // into values under reflection_ keys. If neither place has a reflection,
                    // values stays empty and is compared as empty.
                    ScorePoint scorePoint1_13 = new ScorePoint("1.13", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref doc, ref values) =>
                    {
                        var needCheckProperties = new JObject();
                        // GetParagraph can return null here. The early return then leaves values
                        // empty instead of throwing.
                        var paragraph = Common.GetParagraph(ref doc, "太阳系", 1, Common.MatchMode.Text);
                        if (paragraph == null) return;
                        // Runs with empty InnerText are skipped, so an empty leading run does not
                        // hide the run that carries the visible title text.
                        Run? FirstRun = paragraph.Elements<Run>().Where(r=>r.InnerText.Length>0).FirstOrDefault();
                        if (FirstRun != null)
                        {
                            // The direct run formatting is tried first. Only on this path are the
                            // extra arguments 1 and "" passed to GetChildAttributes.
                            if (FirstRun.Descendants<Reflection>().Any())
                            {
                                // Only the first Reflection under the run is read, even if several
                                // are present.
                                Common.GetChildAttributes(FirstRun.Descendants<Reflection>().FirstOrDefault(), new List<string>{"reflection_blurRad", "reflection_endA", "reflection_dist", "reflection_dir"}, ref values, 1, ""); 
                            }
                            else
                            {
                                JObject needCheckProperties1 = new JObject{ { "太阳系", 1 } };
                                // When the run has no reflection, the paragraph's style name is
                                // looked up under the same text-and-number pair, so the effect can
                                // be found in the style instead.
                                var paragraphStyle = GetPrs.GetParagraphsStyleProperties(ref doc, needCheckProperties1, new List<string>{"name_val"}, Common.MatchMode.Text);
                                Console.WriteLine(paragraphStyle);
                                if (paragraphStyle["太阳系"]["name_val"] != null)
                                {
                                    // The style is fetched by the name just read. A style that
                                    // does not exist returns null, and the check below then leaves
                                    // values empty.
                                    var style = Common.GetStyleByName(ref doc, paragraphStyle["太阳系"]["name_val"].ToString());
                                    if (style != null && style.Descendants<OpenXmlUnknownElement>().Any())
                                    {
                                        // Inside the style definition the effect is matched as an
                                        // unknown element with the local name reflection, not as a
                                        // typed Reflection, and only the first match is read.
                                        var knownElement = style.Descendants<OpenXmlUnknownElement>()
                                            .Where(c => c.LocalName == "reflection").FirstOrDefault();
                                        if (knownElement != null)
                                        {
                                            // Produces the same four reflection_ keys as the run
                                            // path, so a reflection set through a style and one
                                            // set directly on the run compare alike.
                                            Common.GetChildAttributes(knownElement, new List<string>{"reflection_blurRad", "reflection_endA", "reflection_dist", "reflection_dir"}, ref values); 
                                        }
                                    }
                                }
                            }
                        }

                    }, CheckPrs.Mode.EQUAL));
                    scorePoint1_13.setDescription("标题段文字的映像效果应为“映像变体/半映像，8pt偏移量”");
                    scorePoint1_13.setSolution("");
                    scorePoint1_13.setTotalScore(0.5);
                    scorePoint1_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint1_13.setWrongInfoTemplet("当前标题的文本效果未设置正确");
                    data.Add(scorePoint1_13.getResult());
                    totalScore += scorePoint1_13.getUserScore();
                    foreach (var s in scorePoint1_13.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点1.10异常!(" + e.Message + ")");}
                
                // 纸张方向设置：设置为纵向：评分点2.1
                try
                {
                    // The section is found through the paragraph holding 太阳系 with number 1, and
                    // only its pgSz_orient key is compared. This point sets its fields through
                    // properties rather than the setX methods, and it sets no solution.
                    var scorePoint2_1 = new ScorePoint("2.1",CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc,"太阳系", 1, new List<string>{"pgSz_orient"}, Common.MatchMode.Text)); 
                    scorePoint2_1.Description = "纸张方向应为纵向";
                    scorePoint2_1.TotalScore = 0.5;
                    scorePoint2_1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                    scorePoint2_1.WrongInfoTemplate = "当前纸张方向未设置为纵向";
                    data.Add(scorePoint2_1.getResult());
                    totalScore += scorePoint2_1.getUserScore();
                    foreach (var s in scorePoint2_1.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");}
                
                // 页边距设置：评分点2.2-2.5
                try
                {
                    // The margin points pass -1 where 2.1 passes paragraph text. Points 2.6 and
                    // 2.9 pass the same -1 to the section lookups. ScorePoint fills the template's
                    // {key} and {userValue} placeholders from the property that differs.
                    ScorePoint scorePoint2_2 = new ScorePoint("2.2",CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc,-1, new List<string>{"pgMar_top"}, CheckPrs.Mode.EQUAL)); 
                    scorePoint2_2.setDescription("上页边距应为3.2厘米");
                    scorePoint2_2.setSolution("");
                    scorePoint2_2.setTotalScore(0.2);
                    // With the ALL_FALSE_PROPERTIES mode, the wrong-info template is filled for
                    // each mismatching property rather than for the first one only.
                    scorePoint2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                    scorePoint2_2.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                    data.Add(scorePoint2_2.getResult());
                    totalScore += scorePoint2_2.getUserScore();
                    foreach (var s in scorePoint2_2.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点2.2异常" + e.Message);}
                try
                {
                    // Same section lookup as 2.2, reading the bottom margin key pgMar_bottom.
                    ScorePoint scorePoint2_3 = new ScorePoint("2.3",CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>{"pgMar_bottom"}, CheckPrs.Mode.EQUAL));
                    scorePoint2_3.setDescription("下页边距应为3.2厘米");
                    scorePoint2_3.setSolution("");
                    scorePoint2_3.setTotalScore(0.2);
                    scorePoint2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                    scorePoint2_3.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                    data.Add(scorePoint2_3.getResult());
                    totalScore += scorePoint2_3.getUserScore();
                    foreach (var s in scorePoint2_3.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点2.3异常" + e.Message);}
                try
                {
                    // Same section lookup, reading the left margin key pgMar_left.
                    ScorePoint scorePoint2_4 = new ScorePoint("2.4",CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>{"pgMar_left"}, CheckPrs.Mode.EQUAL));
                    scorePoint2_4.setDescription("左页边距应为3.2厘米");
                    scorePoint2_4.setSolution("");
                    scorePoint2_4.setTotalScore(0.2); 
                    scorePoint2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                    scorePoint2_4.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                    data.Add(scorePoint2_4.getResult());
                    totalScore += scorePoint2_4.getUserScore();
                    foreach (var s in scorePoint2_4.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点2.4异常" + e.Message);}
                try
                {
                    // Same section lookup, reading the right margin key pgMar_right.
                    ScorePoint scorePoint2_5 = new ScorePoint("2.5",CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>{"pgMar_right"}, CheckPrs.Mode.EQUAL)); 
                    scorePoint2_5.setDescription("右页边距应为3.2厘米");
                    scorePoint2_5.setSolution("");
                    scorePoint2_5.setTotalScore(0.2);
                    scorePoint2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                    scorePoint2_5.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                    data.Add(scorePoint2_5.getResult());
                    totalScore += scorePoint2_5.getUserScore();
                    foreach (var s in scorePoint2_5.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点2.5异常" + e.Message);}
                
                // 装订线设置：评分点2.6
                try
                {
                    // Collects two values. "gutter" holds what GetSectionProperties returns for
                    // pgMar_gutter. "left" is a boolean taken from the document settings. Both are
                    // compared in EQUAL mode, so the gutter size and its side must both match the
                    // answer document.
                    ScorePoint scorePoint2_6 = new ScorePoint("2.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref doc, ref values) =>
                    {
                        // The whole object returned by GetSectionProperties is stored under
                        // "gutter", not a single number.
                        var gutter = GetPrs.GetSectionProperties(ref doc, -1, new List<string>{"pgMar_gutter"});
                        values.Add("gutter", gutter);
                        // Only the presence of a gutterAtTop element is tested. Any such element,
                        // whatever its value, gives "left" false. A null Settings also gives true
                        // through the null-conditional, but a missing DocumentSettingsPart throws,
                        // and the point then falls into its catch.
                        if (doc.MainDocumentPart.DocumentSettingsPart.Settings?.GutterAtTop == null)
                        {
                            values.Add("left", true);
                        }else{values.Add("left", false);}
                       
                    }, CheckPrs.Mode.EQUAL));
                    scorePoint2_6.setDescription("装订线应位于左侧1厘米处");
                    scorePoint2_6.setSolution("");
                    scorePoint2_6.setTotalScore(0.3);
                    scorePoint2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                    scorePoint2_6.setWrongInfoTemplet("当前装订线位置设置错误");
                    data.Add(scorePoint2_6.getResult());
                    totalScore += scorePoint2_6.getUserScore();
                    foreach (var s in scorePoint2_6.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点2.6异常" + e.Message);}
                
                // 页眉页脚设置：2.7-2.9
                try
                {
                    // Reads the text of the default-type header with index 1, and compares the
                    // whole string with the answer document's header.
                    ScorePoint scorePoint2_7 = new ScorePoint("2.7", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc,1, "default", new List<string>{"text"}, CheckPrs.Mode.EQUAL));
                    scorePoint2_7.setDescription("第一页页眉应为“作者：李明；单位：NCRE”");
                    scorePoint2_7.setSolution("");
                    scorePoint2_7.setTotalScore(0.6);
                    scorePoint2_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint2_7.setWrongInfoTemplet("当前第一页页眉内容设置错误");
                    data.Add(scorePoint2_7.getResult());
                    totalScore += scorePoint2_7.getUserScore();
                    foreach (var s in scorePoint2_7.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点2.5异常!(" + e.Message + ")");}
                try
                {
                    // The even header's text contains field codes flattened into the string. The
                    // callback turns any accepted form of the page-number field into true, so that
                    // the users' different field code variants compare equal.
                    ScorePoint scorePoint2_8 = new ScorePoint("2.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref doc, ref values) => {
                        // Assigning to values replaces the object passed in by ref. From here on,
                        // the header properties themselves are the collected set.
                        values = GetPrs.GetHeaderProperties(ref doc, -1, "even", new List<string>{"text"});
                        Console.WriteLine(values);
                        if (values["text"] != null)
                        {
                            // The patterns are tested in order, and a text matching none of them
                            // keeps its raw string, which is then compared as-is. For example, the
                            // text 第PAGE\*MERGEFORMAT页/共2页 contains both pieces of the first test
                            // and becomes true. The doubled backslashes in the C# literals stand
                            // for single backslashes in the header text.
                            if (values["text"].ToString().Contains("第PAGE\\*MERGEFORMAT") && values["text"].ToString().Contains("/共2页"))
                            {
                                values["text"] =true;
                            }else if (values["text"].ToString().Contains("\\*MERGEFORMAT") && values["text"].ToString().Contains("\\*Arabic\\*MERGEFORMAT") && values["text"].ToString().Contains("页") )
                            {
                                values["text"] =true;
                            }else if (values["text"].ToString().Contains("第PAGE\\*MERGEFORMAT") && values["text"].ToString().Contains("共NUMPAGES\\#\"0\"\\*MERGEFORMAT") && values["text"].ToString().Contains("页"))
                            {
                                values["text"] =true;
                            }
                        }
                    }, CheckPrs.Mode.EQUAL));
                    scorePoint2_8.setDescription("第二页页眉应为“第4页/共2页”");
                    scorePoint2_8.setSolution("");
                    scorePoint2_8.setTotalScore(0.6);
                    scorePoint2_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint2_8.setWrongInfoTemplet("当前第二页页眉内容设置错误");
                    data.Add(scorePoint2_8.getResult());
                    totalScore += scorePoint2_8.getUserScore();
                    foreach (var s in scorePoint2_8.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点2.5异常!(" + e.Message + ")");}
                try
                {
                    // Eight page-border keys, a style and a size for each of the four sides, are
                    // compared together. All eight must match for the 1.8 marks this point
                    // carries.
                    ScorePoint scorePoint2_9 = new ScorePoint("2.9", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>{"pgBorders_top_val", "pgBorders_top_sz", "pgBorders_left_val","pgBorders_left_sz","pgBorders_bottom_val","pgBorders_bottom_sz","pgBorders_right_val","pgBorders_right_sz"}, CheckPrs.Mode.EQUAL));
                    scorePoint2_9.setDescription("应添加“方框”型页面边框，边框线样式应为“艺术型”红苹果图案，边框线宽度应为20磅");
                    scorePoint2_9.setSolution("");
                    scorePoint2_9.setTotalScore(1.8);
                    scorePoint2_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint2_9.setWrongInfoTemplet("当前页面边框设置错误");
                    data.Add(scorePoint2_9.getResult());
                    totalScore += scorePoint2_9.getUserScore();
                    foreach (var s in scorePoint2_9.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点2.9异常!(" + e.Message + ")");}
                
                // 正文格式：3.1-3.10
                try
                {
                    // The seven snippets each locate one body paragraph with number 1. The
                    // eastAsia font of every one of them is compared, so a single paragraph that
                    // differs fails the point.
                    JObject needCheckProperties = new JObject{ { "几颗已经辨认出来的", 1}, { "由许多小岩石组成", 1 }, { "6颗有天然的卫星环绕着", 1}, { "太阳系内体积较大的卫星", 1}, { "太阳系内主要天体的轨道", 1}, { "环绕着太阳运动的天体都遵守", 1}, { "都非常靠近黄道", 1}  };
                    
                    ScorePoint scorePoint3_1 = new ScorePoint("3.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, needCheckProperties,
                        new List<string> {"rFonts_eastAsia"},Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                    scorePoint3_1.setDescription("正文各段落（“太阳系……抛物线型。”）的中文字体应为“微软雅黑”");
                    scorePoint3_1.setSolution("");
                    scorePoint3_1.setTotalScore(0.5);
                    scorePoint3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint3_1.setWrongInfoTemplet("当前正文段落的中文字体设置错误");
                    data.Add(scorePoint3_1.getResult());
                    totalScore += scorePoint3_1.getUserScore();
                    foreach (var s in scorePoint3_1.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");}
                try
                {
                    JObject needCheckProperties = new JObject{ { "几颗已经辨认出来的", 1}, { "由许多小岩石组成", 1 }, { "6颗有天然的卫星环绕着", 1}, { "太阳系内体积较大的卫星", 1}, { "太阳系内主要天体的轨道", 1}, { "环绕着太阳运动的天体都遵守", 1}, { "都非常靠近黄道", 1}  };
                    // Same seven paragraphs as 3.1, comparing the rFonts_ascii key, the font slot
                    // for Latin text.
                    ScorePoint scorePoint3_2 = new ScorePoint("3.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, needCheckProperties, new List<string>{"rFonts_ascii"}, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                    scorePoint3_2.setDescription("正文各段落西文字体应为“Arial”");
                    scorePoint3_2.setSolution("");
                    scorePoint3_2.setTotalScore(0.5);
                    scorePoint3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint3_2.setWrongInfoTemplet("当前正文段落西文字体设置错误");
                    data.Add(scorePoint3_2.getResult());
                    totalScore += scorePoint3_2.getUserScore();
                    foreach (var s in scorePoint3_2.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");}
                try
                {
                    // Only four paragraphs are listed here, not the seven of 3.1. Their first-line
                    // indent is compared through the ind_firstLineChars key.
                    JObject needCheckProperties = new JObject{ { "广义上", 1}, { "依照至太阳的距离", 1 }, { "由北方向下鸟瞰太阳系", 1 }, { "环绕着太阳运动的天体都遵守", 1 }};
                    ScorePoint scorePoint3_3 = new ScorePoint("3.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, needCheckProperties, new List<string>{"ind_firstLineChars"}, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                    scorePoint3_3.setDescription("正文各段落首行缩进应为2字符");
                    scorePoint3_3.setSolution("");
                    scorePoint3_3.setTotalScore(0.5);
                    scorePoint3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint3_3.setWrongInfoTemplet("当前正文各段落首行缩进设置错误");
                    data.Add(scorePoint3_3.getResult());
                    totalScore += scorePoint3_3.getUserScore();
                    foreach (var s in scorePoint3_3.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");}
                try
                {
                    JObject needCheckProperties = new JObject{ { "广义上", 1}, { "依照至太阳的距离", 1 }, { "由北方向下鸟瞰太阳系", 1 }, { "环绕着太阳运动的天体都遵守", 1 }};
                    // Same four paragraphs as 3.3, comparing their spacing_line key.
                    ScorePoint scorePoint3_4 = new ScorePoint("3.4", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, needCheckProperties, new List<string>{"spacing_line"}, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                    scorePoint3_4.setDescription("正文各段落行距应为20磅");
                    scorePoint3_4.setSolution("");
                    scorePoint3_4.setTotalScore(0.5);
                    scorePoint3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint3_4.setWrongInfoTemplet("当前正文各段落行距设置错误");
                    data.Add(scorePoint3_4.getResult());
                    totalScore += scorePoint3_4.getUserScore();
                    foreach (var s in scorePoint3_4.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");}
                try
                {
                    // For each of the four paragraphs, the callback adds the paragraph's text key
                    // with value true only when the paragraph has no KeepLines element. A
                    // paragraph that has one contributes no key, so the collected set differs in
                    // size from a document where all four are clean.
                    ScorePoint scorePoint3_5 = new ScorePoint("3.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref doc, ref values) =>
                    {
                        JObject needCheckProperties = new JObject{ { "广义上", 1}, { "依照至太阳的距离", 1 }, { "由北方向下鸟瞰太阳系", 1 }, { "环绕着太阳运动的天体都遵守", 1 }};
                        foreach (var item in needCheckProperties)
                        {
                            // Any KeepLines element counts, whatever its value. If GetParagraph
                            // returns null, calling Descendants on it throws, and the whole point
                            // lands in its catch.
                            if (Common.GetParagraph(ref doc, item.Key, 1, Common.MatchMode.Text).Descendants<KeepLines>().Count() == 0)
                            {
                                values.Add(item.Key, true);
                            }
                        }
                    }, CheckPrs.Mode.EQUAL));
                    scorePoint3_5.setDescription("正文各段落应取消勾选“段中不分页”");
                    scorePoint3_5.setSolution("");
                    scorePoint3_5.setTotalScore(0.5);
                    scorePoint3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint3_5.setWrongInfoTemplet("当前正文各段落未取消勾选“段中不分页”");
                    data.Add(scorePoint3_5.getResult());
                    totalScore += scorePoint3_5.getUserScore();
                    foreach (var s in scorePoint3_5.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点2.5异常!(" + e.Message + ")");}

                try
                {
                    JObject needCheckProperties = new JObject{ { "太", 2 } };
                    
                    // The paragraph is found by the text 太 with number 2. The collected set is
                    // {"ind": true} when no ind element is found through MyParagraph, and empty
                    // otherwise.
                    ScorePoint scorePoint3_6 = new ScorePoint("3.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref doc, ref values) =>
                    {
                        var paragraph = Common.GetParagraph(ref doc, "太", 2, Common.MatchMode.Text);
                        if (paragraph == null) return;
                        var mp = new MyParagraph(paragraph);
                        // The test is only whether an ind element exists, so even an indent
                        // element holding zero values leaves values empty and does not count as no
                        // indent.
                        if (!mp.HasElement("ind"))
                        {
                            values.Add("ind",true);
                        }
                    }, CheckPrs.Mode.EQUAL));
                    scorePoint3_6.setDescription("正文第一段（“太阳系……星际尘埃。”）应无缩进");
                    scorePoint3_6.setSolution("");
                    scorePoint3_6.setTotalScore(0.5);
                    scorePoint3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint3_6.setWrongInfoTemplet("当前正文第一段未设置无缩进");
                    data.Add(scorePoint3_6.getResult());
                    totalScore += scorePoint3_6.getUserScore();
                    foreach (var s in scorePoint3_6.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点3.6异常!(" + e.Message + ")");}
                try
                {
                    // Compares two frame keys, framePr_lines and framePr_dropCap, of the paragraph
                    // found by 太 with number 2, the same paragraph as 3.6.
                    ScorePoint scorePoint3_7 = new ScorePoint("3.7", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "太", 2, new List<string>{"framePr_lines","framePr_dropCap"}, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                    scorePoint3_7.setDescription("正文第一段应首字下沉2行");
                    scorePoint3_7.setSolution("");
                    scorePoint3_7.setTotalScore(0.5);
                    scorePoint3_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint3_7.setWrongInfoTemplet("当前正文第一段未设置首字下沉2行");
                    data.Add(scorePoint3_7.getResult());
                    totalScore += scorePoint3_7.getUserScore();
                    foreach (var s in scorePoint3_7.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点3.7异常" + e.Message);}
                try
                {
                    // Compares the framePr_hSpace key of the same paragraph. A paragraph without a
                    // frame has nothing to match against the answer.
                    ScorePoint scorePoint3_8 = new ScorePoint("3.8", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "太", 2, new List<string>{"framePr_hSpace"}, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                    scorePoint3_8.setDescription("正文第一段首字下沉应距正文0.2厘米");
                    scorePoint3_8.setSolution("");
                    scorePoint3_8.setTotalScore(0.5);
                    scorePoint3_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint3_8.setWrongInfoTemplet("当前正文第一段未设置首字下沉或未距正文0.2厘米");
                    data.Add(scorePoint3_8.getResult());
                    totalScore += scorePoint3_8.getUserScore();
                    foreach (var s in scorePoint3_8.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点3.8异常" + e.Message);}
                try
                {
                    // Reads three column keys from the section that holds the paragraph with the
                    // text 广义上. cols_space is cut to a whole number, so small fractional
                    // differences between documents do not fail the point.
                    ScorePoint scorePoint3_9 = new ScorePoint("3.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref doc, ref values) =>
                    {
                        values = GetPrs.GetSectionProperties(ref doc, "广义上", 1, new List<string>{"cols_num","cols_space","cols_equalWidth"}, Common.MatchMode.Text);
                        if (values["cols_space"] != null)
                        {
                            // double.Parse followed by an int cast truncates toward zero: "425.5"
                            // becomes 425. A value that does not parse throws, and the point then
                            // goes to its catch.
                            var number = (int) double.Parse(values["cols_space"].ToString());
                            values["cols_space"] = number;
                        }
                    }, CheckPrs.Mode.EQUAL));
                    scorePoint3_9.setDescription("正文第二段（“广义上……奥尔特云。”）应分为19字符宽度的等宽两栏");
                    scorePoint3_9.setSolution("");
                    scorePoint3_9.setTotalScore(0.5);
                    scorePoint3_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint3_9.setWrongInfoTemplet("当前正文第二段未分为19字符宽度的等宽两栏");
                    data.Add(scorePoint3_9.getResult());
                    totalScore += scorePoint3_9.getUserScore();
                    foreach (var s in scorePoint3_9.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点3.9异常!(" + e.Message + ")");}
                try
                {
                    // Reads only cols_sep from the same section as 3.9. This replaces the values
                    // object passed in by ref.
                    ScorePoint scorePoint3_10 = new ScorePoint("3.10", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref doc, ref values) =>
                    {
                        values = GetPrs.GetSectionProperties(ref doc, "广义上", 1, new List<string>{"cols_sep"}, Common.MatchMode.Text);
                    }, CheckPrs.Mode.EQUAL));
                    scorePoint3_10.setDescription("正文第二段栏间应添加分隔线");
                    scorePoint3_10.setSolution("");
                    scorePoint3_10.setTotalScore(0.5);
                    scorePoint3_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint3_10.setWrongInfoTemplet("当前正文第二段未添加分隔线");
                    data.Add(scorePoint3_10.getResult());
                    totalScore += scorePoint3_10.getUserScore();
                    foreach (var s in scorePoint3_10.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点3.10异常!(" + e.Message + ")");}
                
                // 插入脚注：评分点4.1
                try
                {
                    // The footnote check is located by the paragraph text 太阳系八大行星参数表 with number
                    // 1. This point is worth a full 1 mark.
                    ScorePoint scorePoint4_1 = new ScorePoint("4.1", CheckPrs.CheckParagraphTextFootnote(ref user_doc, ref answer_doc, "太阳系八大行星参数表", 1));
                    scorePoint4_1.setDescription("表题（“太阳系八大行星参数表”）后应插入脚注“数据来源：百度百科”");
                    scorePoint4_1.setSolution("");
                    scorePoint4_1.setTotalScore(1);
                    scorePoint4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint4_1.setWrongInfoTemplet("当前表标题（“太阳系八大行星参数表”）脚注内容设置错误");
                    data.Add(scorePoint4_1.getResult());
                    totalScore += scorePoint4_1.getUserScore();
                    foreach (var s in scorePoint4_1.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点4.10异常" + e.Message);}
                
                // 文本转换为表格：评分点4.2
                try
                {
                    // Reads the row and column counts of table 1 and accepts two row counts. A
                    // count of 10 becomes true. A count of 9 becomes true only if one of a few
                    // cells of table 1 contains (百万公里). Any other count, such as "11", stays as
                    // its string. column_count is always compared raw.
                    ScorePoint scorePoint4_2 = new ScorePoint("4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref doc, ref values) =>
                    {
                        values = GetPrs.GetTableProperties(ref doc, 1, new List<string>{"row_count","column_count"}, true);
                        if (values["row_count"] != null)
                        {
                            // The counts are compared as strings, so "10" must match exactly.
                            if (values["row_count"].ToString() == "10")
                            {
                                values["row_count"] = true;
                            }else if (values["row_count"].ToString() == "9")
                            {
                                // GetTableCellText returns a map whose values are searched for the
                                // text, and the first hit ends the loop. If nothing matches,
                                // row_count stays "9".
                                var map = GetPrs.GetTableCellText(ref doc, 1, 1, 2, 1, 2);
                                foreach (var s in map)
                                {
                                    if (s.Value.ToString().Contains("(百万公里)"))
                                    {
                                        values["row_count"] = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }, CheckPrs.Mode.EQUAL));
                    scorePoint4_2.setDescription("文中最后10行文字应转换为10行8列的表格");
                    scorePoint4_2.setSolution("");
                    scorePoint4_2.setTotalScore(0.5);
                    scorePoint4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint4_2.setWrongInfoTemplet("当前未将文中最后10行文字转换为10行8列的表格");
                    data.Add(scorePoint4_2.getResult());
                    totalScore += scorePoint4_2.getUserScore();
                    foreach (var s in scorePoint4_2.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");}
                
                // 表格各列第一、二单元格合并：评分点4.3
                try
                {
                    // This point sets its fields in an object initializer instead of setX calls,
                    // and it has no solution text. Its check compares cell text in table 1 over
                    // the numbered range passed to CheckTableCellText.
                    ScorePoint scorePoint4_3 = new ScorePoint(
                        "4.3",CheckPrs.CheckTableCellText(ref user_doc, ref answer_doc, 1 , 1, 2, 1, 8)){Description = "表格各列应合并第一、二单元格", TotalScore = 0.5, MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY, WrongInfoTemplate = "当前未合并各列的第1-2单元格" };
                    data.Add(scorePoint4_3.getResult());
                    totalScore += scorePoint4_3.getUserScore();
                    foreach (var s in scorePoint4_3.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点1.2.3异常!(" + e.Message + ")");}
                
                // 表格对齐方式及内容对齐方式：评分点4.4-4.7
                try
                {
                    // The table's jc_val is copied into values first. If a floating position
                    // exists, tblpPr_tblpXSpec then overwrites the same key. Because that write
                    // comes second, a floating table is judged by its horizontal position spec
                    // rather than by jc. With neither present, values stays empty.
                    ScorePoint scorePoint4_4 = new ScorePoint("4.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref doc, ref values) =>
                    {
                        var tableProps = GetPrs.GetTableProperties(ref doc, 1, new List<string>{"jc_val","tblpPr_tblpXSpec"}, true);
                        if (tableProps["jc_val"] != null)
                        {
                            values["jc_val"] = tableProps["jc_val"];
                        }
                        if (tableProps["tblpPr_tblpXSpec"] != null)
                        {
                            values["jc_val"] = tableProps["tblpPr_tblpXSpec"];
                        }
                    }, CheckPrs.Mode.EQUAL) );
                    scorePoint4_4.setDescription("表格应居中");
                    scorePoint4_4.setSolution("");
                    scorePoint4_4.setTotalScore(0.5);
                    scorePoint4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint4_4.setWrongInfoTemplet("当前表格未居中");
                    data.Add(scorePoint4_4.getResult());
                    totalScore += scorePoint4_4.getUserScore();
                    foreach (var s in scorePoint4_4.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");}
                try
                {
                    // Checks the jc_val of the paragraphs in a block of table 1. The four numbers
                    // after the table index frame the block, here 1,1 to 1,8, which fits the
                    // first-row description. The trailing 1 is passed through unchanged.
                    ScorePoint scorePoint4_5 = new ScorePoint("4.5",CheckPrs.CheckTableCellsParagraphProperties(ref user_doc, ref answer_doc, 1, 1, 1, 1,8, new List<string>{"jc_val"}, 1, CheckPrs.Mode.EQUAL));
                    scorePoint4_5.setDescription("表格中第一行的内容应水平居中");
                    scorePoint4_5.setSolution("");
                    scorePoint4_5.setTotalScore(0.5);
                    scorePoint4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint4_5.setWrongInfoTemplet("当前第一行内容未设置水平居中");
                    data.Add(scorePoint4_5.getResult());
                    totalScore += scorePoint4_5.getUserScore();
                    foreach (var s in scorePoint4_5.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");}
                try
                {
                    // Same paragraph check, with the block given as 1,1 to 9,1, the first-column
                    // block named in the description.
                    ScorePoint scorePoint4_6 = new ScorePoint("4.6",CheckPrs.CheckTableCellsParagraphProperties(ref user_doc, ref answer_doc, 1, 1, 1,9,1, new List<string>{"jc_val"}, 1, CheckPrs.Mode.EQUAL));
                    scorePoint4_6.setDescription("表格中第一列的内容应水平居中");
                    scorePoint4_6.setSolution("");
                    scorePoint4_6.setTotalScore(0.5);
                    scorePoint4_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint4_6.setWrongInfoTemplet("当前第一列内容未设置水平居中");
                    data.Add(scorePoint4_6.getResult());
                    totalScore += scorePoint4_6.getUserScore();
                    foreach (var s in scorePoint4_6.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点4.6异常!(" + e.Message + ")");}
                try
                {
                    // Same paragraph check over the block 2,2 to 9,8, the cells outside the first
                    // row and first column.
                    ScorePoint scorePoint4_7 = new ScorePoint("4.7",CheckPrs.CheckTableCellsParagraphProperties(ref user_doc, ref answer_doc, 1, 2,2, 9,8, new List<string>{"jc_val"}, 1, CheckPrs.Mode.EQUAL));
                    scorePoint4_7.setDescription("表格其余内容应中部右对齐");
                    scorePoint4_7.setSolution("");
                    scorePoint4_7.setTotalScore(0.5);
                    scorePoint4_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint4_7.setWrongInfoTemplet("当前表格未设置中部右对齐");
                    data.Add(scorePoint4_7.getResult());
                    totalScore += scorePoint4_7.getUserScore();
                    foreach (var s in scorePoint4_7.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点4.6异常!(" + e.Message + ")");}
                
                // 设置单元格边距：评分点4.8-4.9
                try
                {
                    // Compares table 1's tblCellMar_left_w key. The trailing true is the same flag
                    // passed to GetTableProperties in the custom checks below.
                    ScorePoint scorePoint4_8 = new ScorePoint("4.8", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string>{"tblCellMar_left_w"},  CheckPrs.Mode.EQUAL, true));
                    scorePoint4_8.setDescription("表格单元格的左边距应为0.1厘米");
                    scorePoint4_8.setSolution("");
                    scorePoint4_8.setTotalScore(0.5);
                    scorePoint4_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint4_8.setWrongInfoTemplet("当前表格单元格的【左边距】设置错误");
                    data.Add(scorePoint4_8.getResult());
                    totalScore += scorePoint4_8.getUserScore();
                    foreach (var s in scorePoint4_8.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点4.6异常!(" + e.Message + ")");}
                try
                {
                    // Same as 4.8, for the right cell margin key tblCellMar_right_w.
                    ScorePoint scorePoint4_9 = new ScorePoint("4.9", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string>{"tblCellMar_right_w"},  CheckPrs.Mode.EQUAL, true));
                    scorePoint4_9.setDescription("表格单元格的右边距应为0.1厘米");
                    scorePoint4_9.setSolution("");
                    scorePoint4_9.setTotalScore(0.5);
                    scorePoint4_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint4_9.setWrongInfoTemplet("当前表格单元格的【右边距】设置错误");
                    data.Add(scorePoint4_9.getResult());
                    totalScore += scorePoint4_9.getUserScore();
                    foreach (var s in scorePoint4_9.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点4.7异常!(" + e.Message + ")");}
                
                // 表格的行高设置：评分点4.10、4.11
                try
                {
                    // Compares trHeight_val for row 1 of table 1 only. The {key} in the template
                    // is filled with the row that differs.
                    ScorePoint scorePoint4_10 = new ScorePoint("4.10",CheckPrs.CheckTableRowProperties(ref user_doc, ref answer_doc, 1, new List<int>{1}, new List<string>{"trHeight_val"}, CheckPrs.Mode.EQUAL));
                    scorePoint4_10.setDescription("表格第一行行高应为1.6厘米");
                    scorePoint4_10.setSolution("");
                    scorePoint4_10.setTotalScore(0.5);
                    scorePoint4_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint4_10.setWrongInfoTemplet("当前表格第{key}行行高设置错误");
                    data.Add(scorePoint4_10.getResult());
                    totalScore += scorePoint4_10.getUserScore();
                    foreach (var s in scorePoint4_10.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点4.5异常!(" + e.Message + ")");}
                try
                {
                    // Checks rows 2 to 9, listed one by one. Together with 4.10 this covers the
                    // nine rows that 4.6 and 4.7 also address.
                    ScorePoint scorePoint4_11 = new ScorePoint("4.11", CheckPrs.CheckTableRowProperties(ref user_doc, ref answer_doc, 1, new List<int>{2,3,4,5,6,7,8,9}, new List<string>{"trHeight_val"}, CheckPrs.Mode.EQUAL));
                    scorePoint4_11.setDescription("表格其余各行行高应为0.7厘米");
                    scorePoint4_11.setSolution("");
                    scorePoint4_11.setTotalScore(0.5);
                    scorePoint4_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint4_11.setWrongInfoTemplet("当前表格第{key}行行高设置错误");
                    data.Add(scorePoint4_11.getResult());
                    totalScore += scorePoint4_11.getUserScore();
                    foreach (var s in scorePoint4_11.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点4.5异常!(" + e.Message + ")");}
                
                // 表格的列宽设置：评分点4.12、4.13
                try
                {
                    // Column width check for column 2 of table 1 only.
                    ScorePoint scorePoint4_12 = new ScorePoint("4.12", CheckPrs.CheckTableColumnWidth(ref user_doc,ref answer_doc, 1, new List<int>{2}));
                    scorePoint4_12.setDescription("表格第二列列宽应为2厘米");
                    scorePoint4_12.setSolution("");
                    scorePoint4_12.setTotalScore(0.5);
                    scorePoint4_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint4_12.setWrongInfoTemplet("当前表格{key}设置错误");
                    data.Add(scorePoint4_12.getResult());
                    totalScore += scorePoint4_12.getUserScore();
                    foreach (var s in scorePoint4_12.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");}
                try
                {
                    // Checks the remaining columns 1 and 3 to 8, listed one by one. Column 2 is
                    // left to 4.12.
                    ScorePoint scorePoint4_13 = new ScorePoint("4.13", CheckPrs.CheckTableColumnWidth(ref user_doc,ref answer_doc, 1, new List<int>{1,3,4,5,6,7,8}));
                    scorePoint4_13.setDescription("表格其余各列列宽应为1.7厘米");
                    scorePoint4_13.setSolution("");
                    scorePoint4_13.setTotalScore(0.5);
                    scorePoint4_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint4_13.setWrongInfoTemplet("当前表格{key}设置错误");
                    data.Add(scorePoint4_13.getResult());
                    totalScore += scorePoint4_13.getUserScore();
                    foreach (var s in scorePoint4_13.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");}
                
                
                // 表格数据排序活动：评分点4.14
                try
                {
                    // Sorting is checked through cell text only. The cells named by 2,4 to 9,4
                    // must hold the same text in the same order as the answer table.
                    ScorePoint scorePoint4_14 = new ScorePoint("4.14", CheckPrs.CheckTableCellText(ref user_doc, ref answer_doc, 1,2, 4,9,4));
                    scorePoint4_14.setDescription("表格应按“体积”列依据“数字”类型降序排序");
                    scorePoint4_14.setSolution("");
                    scorePoint4_14.setTotalScore(0.5);
                    scorePoint4_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint4_14.setWrongInfoTemplet("当前表格内容未依据“体积”列的“数字”类型降序排列");
                    data.Add(scorePoint4_14.getResult());
                    totalScore += scorePoint4_14.getUserScore();
                    foreach (var s in scorePoint4_14.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点4.9异常!(" + e.Message + ")");}
                
                // 表格框线设置：评分点5.1-5.6
                try
                {
                    // Checks only the top border of cell 1,1, and the loops each run a single
                    // time. When the cell has no border setting of its own, the table's top border
                    // is used instead. The collected set becomes {"1行1列": {tcBorders_top_sz,
                    // tcBorders_top_val}}.
                    ScorePoint scorePoint5_1 = new ScorePoint("5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref doc, ref values) =>
                    {
                        var needCheckProperties = new JObject();
                        var tableProperties = GetPrs.GetTableProperties(ref doc,1, new List<string>{"tblBorders_top_sz", "tblBorders_bottom_sz", "tblBorders_top_val", "tblBorders_bottom_val"}, true);
                        for (int row = 1; row <= 1; row++)
                        {
                            for (int column = 1; column <= 1; column++)
                            {
                                needCheckProperties = GetPrs.GetTableCellProperties(ref doc, 1, row, column, new List<string>{"tcBorders_top_sz", "tcBorders_top_val"});
                                if (needCheckProperties["tcBorders_top_sz"] == null)
                                {
                                    if (tableProperties["tblBorders_top_sz"] != null)
                                    {
                                        // A table-level width is divided by 8 because border sz
                                        // values in the table XML are eighths of a point, so a
                                        // table size of 4 becomes 0.5.
                                        needCheckProperties["tcBorders_top_sz"] = Common.String2Double(tableProperties["tblBorders_top_sz"].ToString())/8;
                                    }
                                }
                                if (needCheckProperties["tcBorders_top_val"] == null)
                                {
                                    if (tableProperties["tblBorders_top_val"] != null)
                                    {
                                        needCheckProperties["tcBorders_top_val"] = tableProperties["tblBorders_top_val"];
                                    }
                                }
                                // Keys take the form row行column列, for example 1行1列. Each row and
                                // column pair is visited once, so values.Add never meets a
                                // duplicate key.
                                values.Add(row.ToString() + "行" + column.ToString() + "列", needCheckProperties);
                            }
                        }
                    },CheckPrs.Mode.EQUAL));
                    scorePoint5_1.setDescription("表格外框线应为0.5磅双窄线");
                    scorePoint5_1.setSolution("");
                    scorePoint5_1.setTotalScore(0.5);
                    scorePoint5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint5_1.setWrongInfoTemplet("当前表格外框线设置错误");
                    data.Add(scorePoint5_1.getResult());
                    totalScore += scorePoint5_1.getUserScore();
                    foreach (var s in scorePoint5_1.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点5.4.1异常" + e.Message);}
                try
                {
                    // Same single-cell pattern as 5.1 for the top border colour, falling back to
                    // the table's top colour when the cell has none.
                    ScorePoint scorePoint5_2 = new ScorePoint("5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref doc, ref values) =>
                    {
                        JObject needCheckProperties = new JObject();
                        var tableProperties = GetPrs.GetTableProperties(ref doc,1, new List<string>{"tblBorders_top_color", "tblBorders_bottom_color"}, true);
                        Console.WriteLine(tableProperties);
                        for (int row = 1; row <= 1; row++)
                        {
                            for (int column = 1; column <= 1; column++)
                            {
                                needCheckProperties = GetPrs.GetTableCellProperties(ref doc, 1, row, column, new List<string>{"tcBorders_top_color"});
                                if (needCheckProperties["tcBorders_top_color"] == null)
                                {
                                    if (tableProperties["tblBorders_top_color"] != null)
                                    {
                                        needCheckProperties["tcBorders_top_color"] = tableProperties["tblBorders_top_color"];
                                    }
                                }
                                values.Add(row.ToString() + "行" + column.ToString() + "列", needCheckProperties);
                            }
                        }
                    },CheckPrs.Mode.EQUAL));
                    scorePoint5_2.setDescription("表格外框线应为红色（标准色）");
                    scorePoint5_2.setSolution("");
                    scorePoint5_2.setTotalScore(0.5);
                    scorePoint5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint5_2.setWrongInfoTemplet("当前表格外框线颜色设置错误");
                    data.Add(scorePoint5_2.getResult());
                    totalScore += scorePoint5_2.getUserScore();
                    foreach (var s in scorePoint5_2.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点5.4.1异常" + e.Message);}
                try
                {
                    // Row 2, columns 1 to 3, is checked for its top border, the line between the
                    // first two rows. A missing cell style or size falls back to the table's
                    // inside-horizontal border, with the size again divided by 8.
                    ScorePoint scorePoint5_3 = new ScorePoint("5.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref doc, ref values) =>
                    {
                        var needCheckProperties = new JObject();
                        var tableProperties = GetPrs.GetTableProperties(ref doc,1, new List<string>{"tblBorders_insideH_val", "tblBorders_insideH_sz", "tblBorders_insideV_sz", "tblBorders_insideV_val"}, true);
                        for (int row = 2; row <= 2; row++)
                        {
                            for (int column = 1; column <= 3; column++)
                            {
                                needCheckProperties = GetPrs.GetTableCellProperties(ref doc, 1, row, column, new List<string>{"tcBorders_top_val","tcBorders_top_sz","tcBorders_top_val","tcBorders_top_sz"});
                                if (needCheckProperties["tcBorders_top_val"] == null)
                                {
                                    if (tableProperties["tblBorders_insideH_val"] != null)
                                    {
                                        needCheckProperties["tcBorders_top_val"] = tableProperties["tblBorders_insideH_val"];
                                    }
                                }
                                if (needCheckProperties["tcBorders_top_sz"] == null)
                                {
                                    if (tableProperties["tblBorders_insideH_sz"] != null)
                                    {
                                        // A table insideH_sz of 4 gives 0.5 here. A cell-level
                                        // tcBorders_top_sz is used as GetTableCellProperties
                                        // returns it.
                                        needCheckProperties["tcBorders_top_sz"] = Common.String2Double(tableProperties["tblBorders_insideH_sz"].ToString())/8;
                                    }
                                }
                                values.Add(row.ToString() + "行" + column.ToString() + "列", needCheckProperties);
                            }
                        }
                    },CheckPrs.Mode.EQUAL));
                    scorePoint5_3.setDescription("表格第一、二行间的内框线应为0.5磅双窄线");
                    scorePoint5_3.setSolution("");
                    scorePoint5_3.setTotalScore(0.5);
                    scorePoint5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint5_3.setWrongInfoTemplet("当前表格第一、二行内框线设置错误");
                    data.Add(scorePoint5_3.getResult());
                    totalScore += scorePoint5_3.getUserScore();
                    foreach (var s in scorePoint5_3.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点5.4.2异常" + e.Message);}
                try
                {
                    // Same cells as 5.3 for the top border colour, falling back to the table's
                    // inside-horizontal colour.
                    ScorePoint scorePoint5_4 = new ScorePoint("5.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref doc, ref values) =>
                    {
                        var needCheckProperties = new JObject();
                        var tableProperties = GetPrs.GetTableProperties(ref doc,1, new List<string>{"tblBorders_insideH_color", "tblBorders_insideV_color"}, true);
                        for (int row = 2; row <= 2; row++)
                        {
                            for (int column = 1; column <= 3; column++)
                            {
                                needCheckProperties = GetPrs.GetTableCellProperties(ref doc, 1, row, column, new List<string>{"tcBorders_top_color"});
                                if (needCheckProperties["tcBorders_top_color"] == null)
                                {
                                    if (tableProperties["tblBorders_insideH_color"] != null)
                                    {
                                        needCheckProperties["tcBorders_top_color"] = tableProperties["tblBorders_insideH_color"];
                                    }
                                }
                                values.Add(row.ToString() + "行" + column.ToString() + "列", needCheckProperties);
                            }
                        }
                    },CheckPrs.Mode.EQUAL));
                    scorePoint5_4.setDescription("表格第一、二行间的内框线应为红色（标准色）");
                    scorePoint5_4.setSolution("");
                    scorePoint5_4.setTotalScore(0.5);
                    scorePoint5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint5_4.setWrongInfoTemplet("当前表格第一、二行内框线颜色设置错误");
                    data.Add(scorePoint5_4.getResult());
                    totalScore += scorePoint5_4.getUserScore();
                    foreach (var s in scorePoint5_4.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点5.4.2异常" + e.Message);}
                try
                {
                    // Collects border widths, not styles, for the inner grid. Rows 3 to 9 give the
                    // top and left widths of columns 2 to 8, and row 2 gives only the left width
                    // of columns 2 to 8. The styles are read into a second object and used only to
                    // decide the left-width fallback. Only the size objects are added to values.
                    ScorePoint scorePoint5_5 = new ScorePoint("5.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref doc, ref values) =>
                    {
                        var needCheckProperties = new JObject();
                        JObject needCheckProperties1 = new JObject();
                        var tableSizes = GetPrs.GetTableProperties(ref doc,1, new List<string>{"tblBorders_insideH_sz", "tblBorders_insideV_sz"}, true);
                        var tableValues = GetPrs.GetTableProperties(ref doc,1, new List<string>{"tblBorders_insideH_val", "tblBorders_insideV_val"}, true);
                        // The column range starts at 2, so the outer left edge in column 1 is
                        // never checked here.
                        for (int row = 3; row <= 9; row++)
                        {
                            for (int column = 2; column <= 8; column++)
                            {
                                needCheckProperties = GetPrs.GetTableCellProperties(ref doc, 1, row, column, new List<string>{"tcBorders_top_sz", "tcBorders_left_sz"});
                                needCheckProperties1 = GetPrs.GetTableCellProperties(ref doc, 1, row, column, new List<string>{"tcBorders_top_val", "tcBorders_left_val"});
                                // Missing top and left styles both fall back to the table's
                                // inside-vertical style.
                                if (needCheckProperties1["tcBorders_top_val"] == null)
                                {
                                    if (tableValues["tblBorders_insideV_val"] != null)
                                    {
                                        needCheckProperties1["tcBorders_top_val"] = tableValues["tblBorders_insideV_val"];
                                    }
                                }
                                if (needCheckProperties1["tcBorders_left_val"] == null)
                                {
                                    if (tableValues["tblBorders_insideV_val"] != null)
                                    {
                                        needCheckProperties1["tcBorders_left_val"] = tableValues["tblBorders_insideV_val"];
                                    }
                                }
                                if (needCheckProperties["tcBorders_top_sz"] == null)
                                {
                                    if (tableSizes["tblBorders_insideH_sz"] != null)
                                    {
                                        needCheckProperties["tcBorders_top_sz"] = Common.String2Double(tableSizes["tblBorders_insideH_sz"].ToString())/8;
                                    }
                                }
                                if (needCheckProperties["tcBorders_left_sz"] == null)
                                {
                                    // The left width falls back to the table's inside-vertical
                                    // width only when a left style is known and is not "nil". A
                                    // cell whose left border is explicitly removed therefore keeps
                                    // a null width instead of inheriting one.
                                    if (tableSizes["tblBorders_insideV_sz"] != null && needCheckProperties1["tcBorders_left_val"] != null && needCheckProperties1["tcBorders_left_val"].ToString() != "nil")
                                    {
                                        needCheckProperties["tcBorders_left_sz"] = Common.String2Double(tableSizes["tblBorders_insideV_sz"].ToString())/8;
                                    }
                                }
                                // Keys such as 3行2列 are unique across both loops, because rows 3
                                // to 9 and row 2 never overlap.
                                values.Add(row.ToString() + "行" + column.ToString() + "列", needCheckProperties);
                            }
                        }
                        // Row 2 gets only the left border width, because its top line is handled
                        // by 5.3.
                        for (int row = 2; row <= 2; row++)
                        {
                            for (int column = 2; column <= 8; column++)
                            {
                                needCheckProperties = GetPrs.GetTableCellProperties(ref doc, 1, row, column, new List<string>{ "tcBorders_left_sz"});
                                needCheckProperties1 = GetPrs.GetTableCellProperties(ref doc,1, row, column, new List<string>{ "tcBorders_left_val"});
                                if (needCheckProperties1["tcBorders_left_val"] == null)
                                {
                                    if (tableValues["tblBorders_insideV_val"] != null)
                                    {
                                        needCheckProperties1["tcBorders_left_val"] = tableValues["tblBorders_insideV_val"];
                                    }
                                }
                                if (needCheckProperties["tcBorders_left_sz"] == null)
                                {
                                    if (tableSizes["tblBorders_insideV_sz"] != null && needCheckProperties1["tcBorders_left_val"] != null && needCheckProperties1["tcBorders_left_val"].ToString() != "nil")
                                    {
                                        needCheckProperties["tcBorders_left_sz"] = Common.String2Double(tableSizes["tblBorders_insideV_sz"].ToString())/8;
                                    }
                                }
                                values.Add(row.ToString() + "行" + column.ToString() + "列", needCheckProperties);
                            }
                        }
                    },CheckPrs.Mode.EQUAL));
                    scorePoint5_5.setDescription("其余内框线应为0.75磅单实线");
                    scorePoint5_5.setSolution("");
                    scorePoint5_5.setTotalScore(0.5);
                    scorePoint5_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint5_5.setWrongInfoTemplet("当前表格其余内框线设置错误");
                    data.Add(scorePoint5_5.getResult());
                    totalScore += scorePoint5_5.getUserScore();
                    foreach (var s in scorePoint5_5.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点5.4.2异常" + e.Message);}
                try
                {
                    // Same grid as 5.5 for colours: rows 3 to 9, columns 2 to 8, collect top and
                    // left colours. The style objects read into needCheckProperties1 are not
                    // consulted in this point.
                    ScorePoint scorePoint5_6 = new ScorePoint("5.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref doc, ref values) =>
                    {
                        var needCheckProperties = new JObject();
                        JObject needCheckProperties1 = new JObject();
                        var tableColors = GetPrs.GetTableProperties(ref doc,1, new List<string>{"tblBorders_insideH_color", "tblBorders_insideV_color"}, true);
                        needCheckProperties1 = GetPrs.GetTableProperties(ref doc,1, new List<string>{"tblBorders_insideH_val", "tblBorders_insideV_val"}, true);
                        // Colours follow the same cell grid as point 5.5. Missing top colours
                        // fall back to the table's inside-horizontal colour, and missing left
                        // colours to its inside-vertical colour.
                        for (int row = 3; row <= 9; row++)
                        {
                            for (int column = 2; column <= 8; column++)
                            {
                                needCheckProperties = GetPrs.GetTableCellProperties(ref doc, 1, row, column, new List<string>{"tcBorders_top_color", "tcBorders_left_color"});
                                needCheckProperties1 = GetPrs.GetTableCellProperties(ref doc, 1, row, column, new List<string>{"tcBorders_top_val", "tcBorders_left_val"});
                                if (needCheckProperties["tcBorders_top_color"] == null)
                                {
                                    if (tableColors["tblBorders_insideH_color"] != null)
                                    {
                                        needCheckProperties["tcBorders_top_color"] = tableColors["tblBorders_insideH_color"];
                                    }
                                }
                                if (needCheckProperties["tcBorders_left_color"] == null)
                                {
                                    if (tableColors["tblBorders_insideV_color"] != null)
                                    {
                                        needCheckProperties["tcBorders_left_color"] = tableColors["tblBorders_insideV_color"];
                                    }
                                }
                                values.Add(row.ToString() + "行" + column.ToString() + "列", needCheckProperties);
                            }
                        }
                        // In row 2 only columns 2 and 3 are collected, and only their left colour.
                        // This is a narrower range than the columns 2 to 8 that 5.5 checks in the
                        // same row.
                        for (int row = 2; row <= 2; row++)
                        {
                            for (int column = 2; column <= 3; column++)
                            {
                                needCheckProperties = GetPrs.GetTableCellProperties(ref doc, 1, row, column, new List<string>{ "tcBorders_left_color"});
                                needCheckProperties1 = GetPrs.GetTableCellProperties(ref doc,1, row, column, new List<string>{ "tcBorders_left_val","tcBorders_left_val"});
                                if (needCheckProperties["tcBorders_left_color"] == null)
                                {
                                    if (tableColors["tblBorders_insideV_color"] != null)
                                    {
                                        needCheckProperties["tcBorders_left_color"] = tableColors["tblBorders_insideV_color"];
                                    }
                                }
                                values.Add(row.ToString() + "行" + column.ToString() + "列", needCheckProperties);
                            }
                        }
                    },CheckPrs.Mode.EQUAL));
                    scorePoint5_6.setDescription("其余内框线应为红色（标准色）");
                    scorePoint5_6.setSolution("");
                    scorePoint5_6.setTotalScore(0.5);
                    scorePoint5_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint5_6.setWrongInfoTemplet("当前表格其余内框线颜色设置错误");
                    data.Add(scorePoint5_6.getResult());
                    totalScore += scorePoint5_6.getUserScore();
                    foreach (var s in scorePoint5_6.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点5.4.2异常" + e.Message);}
                
                // 表格底纹：评分点5.7
                try
                {
                    // Point 5.7 compares three shading keys, the fill, the theme fill and the
                    // theme tint, over every cell in R1C1:R9C8, that is rows 1 to 9 and columns 1
                    // to 8 of table 1.
                    ScorePoint scorePoint5_8 = new ScorePoint("5.7", CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, new List<string>{"shd_fill","shd_themeFill","shd_themeFillTint"}, CheckPrs.Mode.EQUAL, new string[]{"R1C1:R9C8"}));
                    scorePoint5_8.setDescription("表格底纹颜色应为“橙色，个性色6，淡色80%”");
                    scorePoint5_8.setSolution("");
                    scorePoint5_8.setTotalScore(0.5);
                    scorePoint5_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint5_8.setWrongInfoTemplet("当前表底纹颜色设置错误");
                    data.Add(scorePoint5_8.getResult());
                    totalScore += scorePoint5_8.getUserScore();
                    foreach (var s in scorePoint5_8.getWrongInfo()){wrongInfo.Add(s);}
                }catch (Exception e){wrongInfo.Add("评分点5.4.2异常" + e.Message);}
                
                // The answer document is closed here, after its last use, and only on the path
                // where it was opened.
                Common.Close(ref answer_doc);
            }
            // The user document is closed whether or not the answer document opened.
            Common.Close(ref user_doc);
        }
        
        // 返回最终信息
        if (data.HasValues) result.Add("data", data);
        // OpenDocErrors and WrongInfo appear only when they have entries, and data only when it
        // has values. Count, Score and Style are always present.
        if (openDocErrors.Any())result.Add("OpenDocErrors", openDocErrors);
        if (wrongInfo.Any())result.Add("WrongInfo", wrongInfo);
        // Count is the number of data entries, not 53. For example, if two points throw before
        // getResult, Count is 51.
        result.Add("Count", data.Count);
        result.Add("Score", totalScore);
        // Style is always the constant "Table", whatever the outcome of the points.
        result.Add("Style", "Table"); 
        return result;
    }
}
