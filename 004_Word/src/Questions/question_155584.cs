/*
 * Grades a Word document produced by a user against an answer document, one score point at a time,
 * and returns the outcome as a JSON object. Check opens the user file first and the answer file
 * second through Common.Open. Only when both open does it run thirty-one score points, each in its
 * own try block, so one failing point never stops the rest. Every point builds a comparison with a
 * CheckPrs method, wraps it in a ScorePoint that is given its description, weight and wrong-answer
 * text, then appends the point's result to data, its user score to totalScore and its messages to
 * wrongInfo. The documents are closed in reverse order of opening, and the collected arrays and
 * totals are put into result last.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Validation;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Schema;
using System.Web;

namespace Word.Questions
{
    /// <summary>
    /// Keeps one grading run's state in instance fields that are never reset. A second Check call
    /// on the same instance appends to the first call's arrays and score. Because result then
    /// already holds the Count key, JObject.Add throws on the duplicate name, so each check needs a
    /// fresh instance.
    /// </summary>
    class question_155584
    {
        /// <summary>
        /// Running sum of getUserScore for every point that gets that far. The weights passed to
        /// setTotalScore across the 31 points add up to 25.0; for example, the six title points 1.2
        /// to 1.7 at 0.7 each account for 4.2 of it.
        /// </summary>
        private double totalScore = 0;
        private const string user_file = "wps.docx";
        private const string source_file = "wps.docx";
        private const string answer_file = "wps.docx";

        /// <summary>
        /// Each handle is filled by Common.Open through ref, passed by ref into every CheckPrs call
        /// and lambda, and handed to Common.Close by ref once scoring ends.
        /// </summary>
        private WordprocessingDocument user_doc;
        private WordprocessingDocument source_doc;
        private WordprocessingDocument answer_doc;

        #region 生成结果数据

        /// <summary>
        /// The object Check returns. Its keys are added only after both documents are closed, so
        /// nothing in it reflects a partly finished run.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// Holds one entry per score point whose getResult call returned, in the order 1.1 to 6.4.
        /// Its length is what is reported as Count.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Common.Open receives this by ref and adds to it when a document does not open. It is
        /// copied into result under OpenDocErrors only when it has at least one element.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// A flat list of strings: the wrong-info lines from every point, plus one line for each
        /// point whose check threw an exception.
        /// </summary>
        JArray wrongInfo = new JArray();

        #endregion

        /// <summary>
        /// Returns the fixed string "available" no matter what state the instance is in.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs the whole grading and returns result. An exception inside a score point never
        /// escapes, because each point catches its own. If the user document does not open, the
        /// answer document is never opened and no point runs, so result carries Count 0, Score 0
        /// and the open errors.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // 打开用户文件
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {
                // 打开答案文件
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    #region 评分点 1.1

                    // An exception anywhere in a point, whether in the check or in the ScorePoint
                    // calls, jumps to the catch. Depending on where it is thrown, the point can
                    // add nothing to data and nothing to totalScore, and grading then moves on to
                    // the next point.
                    try
                    {
                        // The lambda is the measurement handed to CheckCustomProperties. It
                        // receives a document and a JObject to fill, and CheckPrs.Mode.EQUAL is
                        // passed with it as the comparison mode. No expected number is written
                        // here, so the target count must come from the answer document.
                        ScorePoint scorePoint = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Only the main document body is searched, so occurrences in headers,
                            // footers or other parts add nothing to the count.
                            var body = doc.MainDocumentPart.Document.Body;
                            // Selects only runs whose own InnerText contains the word. If the two
                            // characters of the word are split across two runs, neither run
                            // matches and that occurrence is not counted.
                            var query = from c in body.Descendants<Run>() where c.InnerText.Contains("图书") select c;
                            int count=0;
                            foreach (var c in query)
                            {
                                Regex pattern = new Regex("图书");
                                // Regex.Matches finds every non-overlapping occurrence within the
                                // run, so one run can add more than one. For example, three
                                // selected runs containing 1, 2 and 1 occurrences give count 4.
                                count += pattern.Matches(c.InnerText).Count;
                            }
                             // Stores the tally under a single key, the word itself. JObject.Add
                             // throws if that key already exists, so the lambda expects an object
                             // without it. If no run qualifies, the stored value is 0.
                             values.Add("图书",count);
                        }, CheckPrs.Mode.EQUAL));

                        // By the time these setters run, the CheckPrs method has already been
                        // called while the constructor argument was evaluated. The setters supply
                        // only display text, the weight and the marking mode.
                        scorePoint.setDescription("文中所有“图画”应替换为“图书”");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(0.8);
                        // Every point in Check uses this same marking mode, so changing it for one
                        // point makes that point behave differently from all the others.
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未将所有“图画”替换为“图书”");

                        // getResult is appended before getUserScore is added. If the latter threw,
                        // data would hold an entry whose score never reached totalScore, and the
                        // catch would still add a message.
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        // Messages are copied one at a time, so wrongInfo stays a single flat
                        // array of strings rather than an array of per-point arrays.
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        // The line names the point's number and only the exception's Message, so a
                        // failing check can be traced to its point in the output without a stack
                        // trace.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }

                    #endregion
                    #region 评分点 1.2
                    try
                    {
                        // The key is the full title text paired with the value 1, and it is passed
                        // with Common.MatchMode.Text. The same single-entry object is rebuilt
                        // separately in each of points 1.2 to 1.7.
                        JObject values_1 = new JObject { {"3G时代最IN的阅读方式：移动手机阅读",1 }};

                        // Only one property name is compared here. The required size is not
                        // written anywhere in this call; the inputs are the two documents, the key
                        // object, the property list and the mode, so the expected value has to
                        // come from answer_doc. Changing the requirement means changing the answer
                        // file, not this code.
                        ScorePoint scorePoint = new ScorePoint("1.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, values_1, new List<string>() { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("标题段文字（“3G时代最IN的阅读方式：移动手机阅读”）字号应为小三号");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前标题段文字（“3G时代最IN的阅读方式：移动手机阅读”）字号设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点 1.3
                    try
                    {
                        JObject values_1 = new JObject { { "3G时代最IN的阅读方式：移动手机阅读", 1 } };

                        // Same call shape as 1.2 with a different property name. Each title
                        // attribute is its own 0.7 point, so one wrong attribute loses only that
                        // point.
                        ScorePoint scorePoint = new ScorePoint("1.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, values_1, new List<string>() { "rFonts_eastAsia" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("标题段文字（“3G时代最IN的阅读方式：移动手机阅读”）字体应为黑体");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前标题段文字字体设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点 1.4
                    try
                    {
                        JObject values_1 = new JObject { { "3G时代最IN的阅读方式：移动手机阅读", 1 } };

                        ScorePoint scorePoint = new ScorePoint("1.4", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, values_1, new List<string>() { "color_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("标题段文字（“3G时代最IN的阅读方式：移动手机阅读”）字体颜色应为蓝色");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前标题段文字字体颜色设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点 1.5
                    try
                    {
                        JObject values_1 = new JObject { { "3G时代最IN的阅读方式：移动手机阅读", 1 } };

                        ScorePoint scorePoint = new ScorePoint("1.5", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, values_1, new List<string>() { "i"}, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("标题段文字（“3G时代最IN的阅读方式：移动手机阅读”）应倾斜");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前标题段文字未设置倾斜");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点 1.6
                    try
                    {
                        JObject values_1 = new JObject { { "3G时代最IN的阅读方式：移动手机阅读", 1 } };

                        // The alignment name jc_val here refers to the title paragraph. Points 4.4
                        // and 6.2 to 6.4 use the same name for the header, the cells and the
                        // table.
                        ScorePoint scorePoint = new ScorePoint("1.6", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, values_1, new List<string>() {"jc_val"}, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("标题段文字（“3G时代最IN的阅读方式：移动手机阅读”）应居中");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前标题段文字未居中");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.6异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点 1.7
                    try
                    {
                        JObject values_1 = new JObject { { "3G时代最IN的阅读方式：移动手机阅读", 1 } };

                        ScorePoint scorePoint = new ScorePoint("1.7", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, values_1, new List<string>() { "highlight_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("标题段文字（“3G时代最IN的阅读方式：移动手机阅读”）应添加黄色作为突出显示");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前标题段文字未添加黄色作为突出显示");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点 2.1
                    try
                    {
                        // Four text fragments, each paired with 1, identify the four body
                        // paragraphs. This same set of four is repeated for points 2.1 to 2.4 and
                        // 2.6 to 2.8.
                        JObject values_1 = new JObject {
                                                        { "随着移动互联网的日益成熟以", 1 },
                                                        { "为了让阅读更加便捷愉悦", 1 },
                                                        { "除了最基本的阅读功能", 1 },
                                                        { "为习惯读纸书", 1 }
                        };

                        // Points 2.1 through 2.8 share this call shape and change only the
                        // property name. Size and font are worth 0.7 each, and the indent and
                        // spacing points are worth 0.9 each.
                        ScorePoint scorePoint = new ScorePoint("2.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, values_1, new List<string>() { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("正文文字（“近年来，随着移动互联网......读者提供一片乐土。”）字号应设置为小四号");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前正文段落的字号设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点 2.2
                    try
                    {
                        JObject values_1 = new JObject {
                                                        { "随着移动互联网的日益成熟以", 1 },
                                                        { "为了让阅读更加便捷愉悦", 1 },
                                                        { "除了最基本的阅读功能", 1 },
                                                        { "为习惯读纸书", 1 }
                        };

                        ScorePoint scorePoint = new ScorePoint("2.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, values_1, new List<string>() { "rFonts_eastAsia" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("正文文字（“近年来，随着移动互联网......读者提供一片乐土。”）字体应设置为楷体");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前正文段落的字体设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点 2.3
                    try
                    {
                        JObject values_1 = new JObject {
                                                        { "随着移动互联网的日益成熟以", 1 },
                                                        { "为了让阅读更加便捷愉悦", 1 },
                                                        { "除了最基本的阅读功能", 1 },
                                                        { "为习惯读纸书", 1 }
                        };

                        // The 0.5-character figure appears only in the description text. The value
                        // actually required is read from the answer document, just as for every
                        // other property comparison.
                        ScorePoint scorePoint = new ScorePoint("2.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, values_1, new List<string>() { "ind_leftChars" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("正文文字（“近年来，随着移动互联网......读者提供一片乐土。”）各段落文本之前应设置缩进0.5字符");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.9);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前正文段落文本之前缩进设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点 2.4
                    try
                    {
                        JObject values_1 = new JObject {
                                                        { "随着移动互联网的日益成熟以", 1 },
                                                        { "为了让阅读更加便捷愉悦", 1 },
                                                        { "除了最基本的阅读功能", 1 },
                                                        { "为习惯读纸书", 1 }
                        };

                        ScorePoint scorePoint = new ScorePoint("2.4", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, values_1, new List<string>() { "ind_rightChars" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("正文文字（“近年来，随着移动互联网......读者提供一片乐土。”）各段落文本之后应设置缩进0.5字符");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.9);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前正文段落文本之后缩进设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点 2.5
                    try
                    {
                        // Only three fragments are listed. The paragraph containing
                        // "随着移动互联网的日益成熟以" is left out, so first-line indent is scored on the other
                        // three paragraphs. According to the descriptions, that paragraph is the
                        // one starting with "近", which points 3.1 to 3.3 examine.
                        JObject values_1 = new JObject {
                                                        { "为了让阅读更加便捷愉悦", 1 },
                                                        { "除了最基本的阅读功能", 1 },
                                                        { "为习惯读纸书", 1 }
                        };

                        // Listing a paragraph here that the answer document does not indent would
                        // make this point compare that paragraph too. The key set and the answer
                        // file have to agree.
                        ScorePoint scorePoint = new ScorePoint("2.5", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, values_1, new List<string>() { "ind_firstLineChars" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("正文文字（“近年来，随着移动互联网......读者提供一片乐土。”）各段落应设置首行缩进2字符");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.9);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前正文段落首行缩进设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点 2.6
                    try
                    {
                        JObject values_1 = new JObject {
                                                        { "随着移动互联网的日益成熟以", 1 },
                                                        { "为了让阅读更加便捷愉悦", 1 },
                                                        { "除了最基本的阅读功能", 1 },
                                                        { "为习惯读纸书", 1 }
                        };

                        // Line spacing is compared through a single property. The 1.5 multiple in
                        // the description is not checked by this code except through the answer
                        // document's value.
                        ScorePoint scorePoint = new ScorePoint("2.6", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, values_1, new List<string>() {"spacing_line" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("正文文字（“近年来，随着移动互联网......读者提供一片乐土。”）各段落应设置1.5倍行距");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.9);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前正文各段落行距设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点 2.7
                    try
                    {
                        JObject values_1 = new JObject {
                                                        { "随着移动互联网的日益成熟以", 1 },
                                                        { "为了让阅读更加便捷愉悦", 1 },
                                                        { "除了最基本的阅读功能", 1 },
                                                        { "为习惯读纸书", 1 }
                        };

                        ScorePoint scorePoint = new ScorePoint("2.7", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, values_1, new List<string>() { "spacing_beforeLines" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("正文文字（“近年来，随着移动互联网......读者提供一片乐土。”）各段落应设置段前间距0.5行");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.9);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前正文各段落段前间距设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.7异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点 2.8
                    try
                    {
                        JObject values_1 = new JObject {
                                                        { "随着移动互联网的日益成熟以", 1 },
                                                        { "为了让阅读更加便捷愉悦", 1 },
                                                        { "除了最基本的阅读功能", 1 },
                                                        { "为习惯读纸书", 1 }
                        };

                        ScorePoint scorePoint = new ScorePoint("2.8", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, values_1, new List<string>() {"spacing_afterLines"},Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("正文文字（“近年来，随着移动互联网......读者提供一片乐土。”）各段落应设置段后间距0.5行");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.9);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前正文各段落段后间距设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.8异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点 3.1
                    try
                    {
                        // The singular CheckParagraphStyleProperties takes one key, "近", and its
                        // value 1 directly instead of a JObject. Two frame property names are
                        // listed, so both are scored together in one 0.9 point rather than as
                        // separate points.
                        ScorePoint scorePoint = new ScorePoint("3.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "近", 1, new List<string>() {"framePr_lines","framePr_dropCap" },Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("正文第一段（“近年来，随着移动互联网......阅读开发这片蓝海。”）应设置首字下沉3行");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.9);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前正文第一段未设置首字下沉3行");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        // Points 3.1 to 3.3 build their exception line without the "!(" and ")"
                        // that the other points use, so their messages look different in the
                        // output.
                        wrongInfo.Add("评分点3.1异常" + e.Message);
                    }
                    #endregion
                    #region 评分点 3.2
                    try
                    {
                        // Uses the same "近" lookup as 3.1, but compares the East Asian font name.
                        // This scores the font of the matched paragraph as a separate 0.7 point.
                        ScorePoint scorePoint = new ScorePoint("3.2", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "近", 1, new List<string>() { "rFonts_eastAsia" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("首字下沉字体为幼圆");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前首字下沉字体设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常" + e.Message);
                    }
                    #endregion
                    #region 评分点 3.3
                    try
                    {
                        // Compares framePr_hSpace on the same "近" match. The 5 millimetres in the
                        // description is not in the code; it comes from the answer document's
                        // value.
                        ScorePoint scorePoint = new ScorePoint("3.3", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "近", 1, new List<string>() { "framePr_hSpace" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("首字下沉应距正文5毫米");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前正文第一段未设置首字下沉或未距正文5毫米");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常" + e.Message);
                    }
                    #endregion
                    #region 评分点 3.4
                    try
                    {
                        // Unlike 1.1, this lambda replaces values outright with the object
                        // GetSectionProperties returns, so anything the object held beforehand is
                        // discarded.
                        ScorePoint scorePoint = new ScorePoint("3.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Finds the section by the third paragraph's text with value 1 and
                            // reads column count, spacing and equal-width flag together. All three
                            // are scored as one point worth 1.2.
                            values = GetPrs.GetSectionProperties(ref doc, "除了最基本的阅读功能",1, new List<string>() { "cols_num", "cols_space", "cols_equalWidth" }, Common.MatchMode.Text);

                            // When no spacing property is present, the conversion is skipped and
                            // the key stays missing, so the point continues to the comparison
                            // instead of failing on a null.
                            if (values["cols_space"] != null)
                            {
                                // The stored token's text is parsed as a double using the current
                                // culture's number format, then truncated toward zero to an int.
                                // For example, "425.7" and "425" both become 425, so two documents
                                // that differ only after the decimal point compare equal. Text
                                // that is not a number throws FormatException, which the catch
                                // records as a 3.4 exception.
                                int serial = (int)double.Parse((values["cols_space"]).ToString());
                                values["cols_space"] = serial;
                            }
                        }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("正文第三段（“除了最基本的阅读功能，......提供一片乐土。”）应为等宽两栏，栏宽18字符");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.2);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前正文第三段未分为等宽两栏，或栏宽设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点 3.5
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("3.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // The separator line is a separate 0.9 point with its own lookup, so a
                            // correct two-column layout without a line still earns 3.4's 1.2.
                            values = GetPrs.GetSectionProperties(ref doc, "除了最基本的阅读功能",1, new List<string>() { "cols_sep" }, Common.MatchMode.Text);
                        }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("正文第三段（“除了最基本的阅读功能，......提供一片乐土。”）栏间应添加分隔线");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.9);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前正文第三段未添加分隔线");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.5异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点 4.1
                    try
                    {
                        // Looks up the header with the arguments 1 and "default" as given. Points
                        // 4.1 to 4.4 use the same lookup and each compares one property: text,
                        // size, font and alignment, in that order.
                        ScorePoint scorePoint = new ScorePoint("4.1", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, 1,"default",new List<string>() { "text" },CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("页眉内容应为“3G时代最IN的阅读方式”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前页眉内容设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点 4.2
                    try
                    {
                        // The header's size is compared on its own. A header with correct text but
                        // the wrong size therefore still keeps 4.1's 0.7.
                        ScorePoint scorePoint = new ScorePoint("4.2", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, 1, "default", new List<string>() { "sz_val" }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("页眉字号应为五号");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前页眉字号设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点 4.3
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.3", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, 1, "default", new List<string>() { "rFonts_eastAsia" }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("页眉字体应为隶书");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前页眉字体设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点 4.4
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.4", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, 1, "default", new List<string>() { "jc_val" }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("页眉应居中");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前页眉未居中");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点 5.1
                    try
                    {
                        // Another custom lambda that replaces values entirely, this time with the
                        // table lookup's output.
                        ScorePoint scorePoint = new ScorePoint("5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Reads row and column counts of table 1 together, so both dimensions
                            // must agree for the 1.2. The trailing true is passed through as
                            // given. The 8-by-3 size in the description is not checked by this
                            // code except through the answer document's counts.
                            values = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "row_count", "column_count"},true);
                        }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("文中后8行文字应转换为一个8行3列的表格");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.2);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未将文中最后8行文字转换为8行3列的表格");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点 5.2
                    try
                    {
                        // The list 1, 2, 3 names every column of a three-column table, so all
                        // column widths are checked in this single 0.7 point. Unlike most calls,
                        // no property list or mode argument is passed.
                        ScorePoint scorePoint = new ScorePoint("5.2", CheckPrs.CheckTableColumnWidth(ref user_doc, ref answer_doc, 1, new List<int>() { 1, 2, 3}));

                        scorePoint.setDescription("表格列宽应为4厘米");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格列宽设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点 5.3
                    try
                    {
                        // The row list names all eight rows, in the order 2 to 6, then 1, 7 and 8.
                        // Row 1 is included, so the height of the merged first row is compared as
                        // well.
                        ScorePoint scorePoint = new ScorePoint("5.3", CheckPrs.CheckTableRowProperties(ref user_doc, ref answer_doc, 1,new List<int>() {2, 3, 4, 5, 6, 1, 7, 8 }, new List<string>() { "trHeight_val" }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("表格行高应为固定值30磅");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格行高设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点 6.1
                    try
                    {
                        // The five numeric arguments are passed as they stand. Only gridSpan_val
                        // is compared, so the merge is judged by that one cell property.
                        ScorePoint scorePoint = new ScorePoint("6.1", CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, 1, 1, 1, 1, new List<string>() { "gridSpan_val" }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("表格第1行应合并为一个单元格");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前第1行未合并");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点 6.2
                    try
                    {
                        // The ranges are written in RrowCcol form. "R1C1:R2C3" spans rows 1 to 2,
                        // columns 1 to 3 (six cells), and "R3C1:R8C1" spans column 1 of rows 3 to
                        // 8 (six cells). Together with 6.3's "R3C2:R8C3" (twelve cells), the two
                        // points cover all 24 cells of an 8-by-3 table exactly once.
                        ScorePoint scorePoint = new ScorePoint("6.2", CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1,new List<string>() { "vAlign_val","jc_val" }, CheckPrs.Mode.EQUAL,new string[] { "R1C1:R2C3", "R3C1:R8C1"}));

                        scorePoint.setDescription("表格中第1行、第2行以及第1列的所有单元格的内容应为水平垂直均居中");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.9);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未将表格中第1行、第2行以及第1列的所有单元格的内容设置为水平垂直均居中");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点 6.3
                    try
                    {
                        // Compares the same two properties, vertical and horizontal alignment, on
                        // the remaining block of cells. Each block is judged against its own
                        // answer values, so the two points can require different alignments.
                        ScorePoint scorePoint = new ScorePoint("6.3", CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, new List<string>(){"vAlign_val", "jc_val"}, CheckPrs.Mode.EQUAL, new string[] { "R3C2:R8C3"}));

                        scorePoint.setDescription("表格其余各行、各列单元格内容应为靠上居中对齐");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.9);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格其余各行，各列内容未设置靠上居中对齐");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点 6.4
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("6.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Reads both the table's jc_val and tblpPr_tblpXSpec in one lookup, so
                            // either one can supply the stored alignment value.
                            JObject tableValues = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "jc_val", "tblpPr_tblpXSpec" },true);
                            // Writes into the values object this lambda was given instead of
                            // replacing it. Only the keys set here are added by this lambda.
                            if(tableValues["jc_val"]!=null)
                            {
                                values["jc_val"] = tableValues["jc_val"];
                            }
                             // Writes to the same jc_val key. When both properties are present,
                             // this assignment runs second, so the tblpXSpec value is the one
                             // kept. When neither is present, the lambda writes no jc_val key at
                             // all.
                             if (tableValues["tblpPr_tblpXSpec"] != null)
                            {
                                values["jc_val"] = tableValues["tblpPr_tblpXSpec"];
                            }

                        }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("表格应整体居中");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.9);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格未居中");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.4异常!(" + e.Message + ")");
                    }
                    #endregion
                    // The answer document is closed inside the branch that opened it and before
                    // the user document, so documents are closed in the reverse of their opening
                    // order.
                    Common.Close(ref answer_doc);
                }
                // Runs whether or not the answer document opened, so a failed answer open still
                // releases the user document.
                Common.Close(ref user_doc);
            }

            #region 生成结果JSON对象

            // data is added only when at least one point produced a result. If a document failed
            // to open, result has no data key at all.
            if (data.HasValues)
            {
                result.Add("data", data);
            }
            // OpenDocErrors appears only when Common.Open recorded something, which lets a caller
            // tell a file that would not open apart from a document that was graded with zero
            // marks.
            if (openDocErrors.Any())
            {
                result.Add("OpenDocErrors", openDocErrors);
            }
            // Holds both wrong-answer messages and exception lines, so a caller cannot tell them
            // apart by key alone; an exception line starts with "评分点" and the point's number.
            if (wrongInfo.Any())
            {
                result.Add("WrongInfo", wrongInfo);
            }
            // Always written. It is 31 when every point reached data.Add and lower when some point
            // threw before that call.
            result.Add("Count", data.Count);
            // The raw sum of user scores, written without rounding, so repeated additions of
            // values such as 0.7 and 0.9 may show small floating-point remainders.
            result.Add("Score", totalScore);
            result.Add("Style", "Table");

            #endregion

            // Returns the same JObject instance held in the result field, not a copy.
            return result;
        }
    }
}
