/*
 * Grades a submitted document against an answer document for one formatting exercise and returns a
 * JSON report. Check opens the user and answer packages through Common.Open. It then runs a fixed
 * sequence of score points covering page setup, heading styles, front-matter paragraphs, body
 * text, table and figure captions and the reference list. Each point builds a ScorePoint from a
 * CheckPrs comparison of the two documents, sometimes with a callback that gathers values itself,
 * and may pick a wrong-info template from the user values; it then appends its result, score and
 * messages to shared instance fields. Each point runs in its own try block, so an exception
 * records a message for that point and grading continues. After both documents are closed, the
 * fields are folded into one JObject holding results, errors, a count and the total score.
 */
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.Xml.XPath;
using System.Collections;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using DocumentFormat.OpenXml.Office2013.Word;
using System.Drawing;

namespace Word.Questions
{
    /// <summary>
    /// The fields hold the state of a single run, so an instance supports one Check call. A second
    /// call on the same instance would append to the same arrays and total, and result.Add would
    /// then throw ArgumentException, because JObject.Add refuses a key that already exists.
    /// </summary>
    class question_154683
    {
        /// <summary>
        /// Report object, filled only at the very end of Check. Its keys are added with Add rather
        /// than the indexer, which is why reuse of the instance fails on the repeated key instead
        /// of silently overwriting it.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// Receives one getResult entry per score point that gets as far as its data.Add line. A
        /// point whose construction throws adds nothing here, and the array's size later becomes
        /// the Count field of the report.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Passed by ref into both Common.Open calls. Whatever they leave in it is copied into the
        /// report under OpenDocErrors, and only when it holds at least one entry.
        /// </summary>
        JArray openDocErrors = new JArray();

        //添加错误
        JArray wrongInfo = new JArray();


        /// <summary>
        /// Running sum of getUserScore over the score points. A point only adds to it if every
        /// earlier line in its try block ran, so a point that throws contributes nothing, and the
        /// sum never counts a point twice.
        /// </summary>
        private double totalScore = 0;

        /// <summary>
        /// Second argument given to Common.Open together with the user path; the answer constant
        /// below holds the same text and is passed the same way with the answer path.
        /// </summary>
        private const string user_file = "Word.docx";
        private const string source_file = "Word素材文件.docx";
        private const string answer_file = "Word.docx";


        /// <summary>
        /// Filled by Common.Open through ref and then passed by ref into every CheckPrs, GetPrs and
        /// Common call below. It stays open for all score points and is closed through Common.Close
        /// only after the answer document has been closed.
        /// </summary>
        WordprocessingDocument user_doc;
        WordprocessingDocument source_doc;
        /// <summary>
        /// Opened only after the user document opened successfully, and closed inside that same
        /// branch, before user_doc is closed, so the two documents are released in the reverse of
        /// their opening order.
        /// </summary>
        WordprocessingDocument answer_doc;

        /// <summary>
        /// Returns a fixed status string; it reads no field and opens no file, so it can be called
        /// before or without Check.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Returns the report JObject built from the shared fields. If the user package fails to
        /// open, no point runs and the report carries OpenDocErrors (when any), Count 0, Score 0
        /// and Style. The same holds when only the answer package fails, except that user_doc is
        /// still closed before the report is built.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The user package must open before anything else runs. The last argument is true here
            // and false in the answer call; it is passed through to Common.Open, which decides
            // what it means.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, true))
            {
              // Nested inside the user branch, so every score point below runs with both documents
              // open; a failure here skips every point but still reaches the close of user_doc.
              if(Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    //评分点2.1
                    try
                    {
                        // Width and height go into one point. The pattern that follows repeats for
                        // every point below: build the ScorePoint, set description, solution,
                        // total, marking mode and a wrong-info template, then read the result, the
                        // score and the messages. Any template choice must happen before getResult
                        // and getWrongInfo are read, because those reads come after the setters in
                        // each block.
                        ScorePoint sp2_1 = new ScorePoint("2.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgSz_w", "pgSz_h" }, CheckPrs.Mode.EQUAL));
                        sp2_1.setDescription("“Word.docx”中，纸张大小应设置为A4");
                        sp2_1.setSolution("");
                        sp2_1.setTotalScore(0.6);
                        sp2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_1.setWrongInfoTemplet("当前纸张大小未设置为A4");
                        // data.Add comes before the score and messages are read. If getResult
                        // throws, the point is absent from data and adds nothing to the total; the
                        // catch below then records the exception text instead.
                        data.Add(sp2_1.getResult());

                        // Adds this point's earned score, not its possible 0.6, to the running
                        // total.
                        totalScore += sp2_1.getUserScore();

                        // Messages of this point are copied one by one into the shared array, so
                        // all points report in one flat list in the order they ran.
                        foreach (var item in sp2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failing point records its id and the exception message; grading then
                        // continues with the next block. Anything this point had already appended
                        // to data or totalScore before throwing stays in place.
                        wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")");
                    }


                    //评分点2.2
                    try
                    {
                        // Top and bottom margins are checked as two keys of one point, compared
                        // between the two documents in EQUAL mode.
                        ScorePoint sp2_2 = new ScorePoint("2.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc,  -1, new List<string>() { "pgMar_top", "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
                        sp2_2.setDescription("“Word.docx”中，上、下页边距应分别设置为3.5厘米和2.2厘米");
                        sp2_2.setSolution("");
                        sp2_2.setTotalScore(0.5);
                        // Two keys at 0.25 each add up to the 0.5 total set on the line above:
                        // 0.25 × 2 = 0.5.
                        sp2_2.setSingleStepScore(0.25);
                        sp2_2.setMarkingMode(ScorePoint.Mode.EVERY_TRUE_PROPERTY_SCORED_AND_SHOW_ALL_FALSE_PROPERTIES);
                        // The {key} and {userValue} placeholders stay as literal text here, since
                        // this is not an interpolated string; nothing in this method substitutes
                        // them.
                        sp2_2.setWrongInfoTemplet("当前论文{key}设置错误，当前为{userValue}cm");
                        data.Add(sp2_2.getResult());

                        totalScore += sp2_2.getUserScore();

                        foreach (var item in sp2_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + ex.Message + ")");
                    }

                    //评分点2.3
                    try
                    {
                        // Same shape as the previous point, with the right and left margin keys,
                        // the same 0.25 step and the same 0.5 total.
                        ScorePoint sp2_3 = new ScorePoint("2.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_right", "pgMar_left" }, CheckPrs.Mode.EQUAL));
                        sp2_3.setDescription("“Word.docx”中，左、右页边距均应设置为2.5厘米");
                        sp2_3.setSolution("");
                        sp2_3.setTotalScore(0.5);
                        sp2_3.setSingleStepScore(0.25);
                        sp2_3.setMarkingMode(ScorePoint.Mode.EVERY_TRUE_PROPERTY_SCORED_AND_SHOW_ALL_FALSE_PROPERTIES);
                        sp2_3.setWrongInfoTemplet("当前论文{key}设置错误，当前为{userValue}cm");
                        data.Add(sp2_3.getResult());

                        totalScore += sp2_3.getUserScore();

                        foreach (var item in sp2_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + ex.Message + ")");
                    }


                    //评分点2.4
                    try
                    {
                        // CheckCustomProperties receives both documents and a callback with ref
                        // parameters; the callback fills values from whichever document it is
                        // given, so one piece of gathering code is written for both sides.
                        ScorePoint sp2_4 = new ScorePoint("2.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // The grid type comes from the section properties and the line count
                            // from GetDocGridLineCount; each call returns its own JObject, stored
                            // whole under its own key.
                            JObject userValues_1 = GetPrs.GetSectionProperties(ref doc, -1, new List<string>() { "docGrid_type" });
                            JObject userValues_2 = GetPrs.GetDocGridLineCount(ref doc, -1);

                            // Indexer assignment replaces an existing key instead of throwing as
                            // JObject.Add would, so the callback can run on a values object that
                            // already holds these keys.
                            values["docGrid_type"] = userValues_1;
                            values["count"] = userValues_2;
                        }, CheckPrs.Mode.EQUAL));
                        sp2_4.setDescription("“Word.docx”中，应指定行网格（每页42行）");
                        sp2_4.setSolution("");
                        sp2_4.setTotalScore(0.8);
                        sp2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_4.setWrongInfoTemplet("当前文档网格未修改");
                        // The message depends on the user values read back from the point after it
                        // has been built, so this must stay after the constructor and before
                        // getResult.
                        JObject userData = sp2_4.getUserData();
                        // With no grid type recorded and a count whose text is exactly "36", the
                        // grid is reported as unchanged. Any other combination, including a
                        // missing count or a present grid type, reports it as not set to the
                        // required grid.
                        if (userData["docGrid_type"] == null && userData["count"] != null && userData["count"].ToString() == "36")
                        {
                            //原始没有改过
                            sp2_4.setWrongInfoTemplet("当前文档网格未修改");
                        }
                        else
                        {
                            sp2_4.setWrongInfoTemplet("当前文档网格未设置为指定行网格（每页42行）");
                        }

                        data.Add(sp2_4.getResult());

                        totalScore += sp2_4.getUserScore();
                        foreach (var item in sp2_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + ex.Message + ")");
                    }


                    //评分点2.5
                    try
                    {
                        // Only the footer distance key of the section properties is compared for
                        // this point.
                        ScorePoint sp2_5 = new ScorePoint("2.5", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_footer" }, CheckPrs.Mode.EQUAL));
                        sp2_5.setDescription("“Word.docx”中，应设置页脚距边界1.4厘米");
                        sp2_5.setSolution("");
                        sp2_5.setTotalScore(0.6);
                        sp2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_5.setWrongInfoTemplet("当前页脚边距未修改");

                        // Reads the user values only to pick the wording; the score itself is
                        // already fixed by the comparison done in the constructor.
                        JObject userData = sp2_5.getUserData();
                        // When the user's footer value exists and its text differs from "1.2", the
                        // message switches to one that shows the value through the literal
                        // {userValue} placeholder. A missing key or a value of exactly "1.2" keeps
                        // the unchanged wording.
                        if (userData["pgMar_footer"] != null && userData["pgMar_footer"].ToString() != "1.2")
                        {
                            sp2_5.setWrongInfoTemplet("当前页脚边距为{userValue}cm");
                        }
                        data.Add(sp2_5.getResult());

                        totalScore += sp2_5.getUserScore();

                        foreach (var item in sp2_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.5异常!(" + ex.Message + ")");
                    }

                    //评分点2.6
                    try
                    {
                        // Reads the paragraph justification of the footer selected by "default",
                        // one of the Open XML footer reference types (default, first, even).
                        ScorePoint sp2_6 = new ScorePoint("2.6", CheckPrs.CheckFooterProperties(ref user_doc, ref answer_doc,  -1, "default", new List<string>() { "jc_val" }, CheckPrs.Mode.EQUAL));
                        sp2_6.setDescription("“Word.docx”中，应在页脚居中位置设置页码");
                        sp2_6.setSolution("");
                        sp2_6.setTotalScore(1.3);
                        sp2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_6.setWrongInfoTemplet("当前未设置页码");
                        // HasValues is true when the returned JObject holds at least one property,
                        // so any footer value found switches the message from no page number to
                        // page number not centred.
                        if (sp2_6.getUserData().HasValues)
                        {
                            sp2_6.setWrongInfoTemplet("当前页码未设置为居中");
                        }

                        data.Add(sp2_6.getResult());

                        totalScore += sp2_6.getUserScore();

                        foreach (var item in sp2_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.6异常!(" + ex.Message + ")");
                    }


                    //评分点2.7
                    try { 
                    // Pages comes from the package's extended properties, which hold the page
                    // count saved by the authoring application rather than one computed here. No
                    // literal limit appears in this call; the bound is whatever
                    // CheckExtendedProperties derives from the two documents with SMALLEROREQUAL.
                    ScorePoint sp2_7 = new ScorePoint("2.7", CheckPrs.CheckExtendedProperties(ref user_doc, ref answer_doc, new List<string>() { "Pages" }, CheckPrs.Mode.SMALLEROREQUAL));
                    sp2_7.setDescription("“Word.docx”中，总页数应小于等于5");
                    sp2_7.setSolution("");
                    sp2_7.setTotalScore(1);
                    sp2_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    // {userValue} stays literal here as well, so the page count is inserted later,
                    // if at all, outside this method.
                    sp2_7.setWrongInfoTemplet("当前为{userValue}页");

                    data.Add(sp2_7.getResult());

                    totalScore += sp2_7.getUserScore();

                    foreach (var item in sp2_7.getWrongInfo())
                    {
                        wrongInfo.Add(item);
                    }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.7异常!(" + ex.Message + ")");
                    }

                    //评分点3.1
                    try
                    {
                        // Compares the paragraphs carrying the heading 1 style, named by its style
                        // name, between user and answer documents.
                        ScorePoint sp3_1 = new ScorePoint("3.1", CheckPrs.CheckParagraphsWithSpecifiedStyle(ref user_doc, ref answer_doc, "heading 1"));
                        sp3_1.setDescription("“Word.docx”中，红色文字应设置为标题1样式");
                        sp3_1.setSolution("");
                        sp3_1.setTotalScore(0.9);
                        sp3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_1.setWrongInfoTemplet("当前所有红色文字未设置样式");
                        // An empty result means no paragraph carried the style, so the message
                        // speaks of all red text being unstyled; otherwise the {key} template
                        // names an offending paragraph.
                        if (sp3_1.getUserData().HasValues)
                        {
                            sp3_1.setWrongInfoTemplet("当前红色文字“{key}”未设置为标题1样式");
                        }

                        data.Add(sp3_1.getResult());

                        totalScore += sp3_1.getUserScore();

                        foreach (var item in sp3_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常" + ex.Message);
                    }


                    //评分点3.2
                    try
                    {
                        // Exact paragraph texts expected under heading 2. Only these titles are
                        // recorded by the callback, so other heading 2 paragraphs never reach the
                        // comparison.
                        var titles = new List<string>()
                        {
                            "FD和WD的描述性对比", "闭合轮廓描述方法不变性分析",
                            "鲁棒性分析", "基于小波包分解的轮廓描述", "结论"
                        };
                        ScorePoint sp3_2 = new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // GetParagraphsWithSpecifiedStyle is enumerated as key/value pairs and
                            // each key is matched with Equals, an exact, case-sensitive ordinal
                            // comparison: a title with an extra space or different punctuation is
                            // not recorded at all.
                            foreach (var item in GetPrs.GetParagraphsWithSpecifiedStyle(ref doc, "heading 2"))
                            {
                                foreach (var title in titles)
                                {
                                    // Once a title matches, break stops the inner scan. A title
                                    // appearing twice just overwrites its own key through the
                                    // indexer, so duplicates never throw.
                                    if (title.Equals(item.Key))
                                    {
                                        values[title] = "heading 2";
                                        break;
                                    }
                                }
                            }

                        }, CheckPrs.Mode.EQUAL));
                        sp3_2.setDescription("“Word.docx”中，黄色文字应设置为标题2样式");
                        sp3_2.setSolution("");
                        sp3_2.setTotalScore(0.9);
                        sp3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_2.setWrongInfoTemplet("当前所有黄色文字未设置样式");
                        // Same rule as for heading 1: an empty result keeps the all-unstyled
                        // wording, any recorded title switches to the {key} wording.
                        if (sp3_2.getUserData().HasValues)
                        {
                            sp3_2.setWrongInfoTemplet("当前黄色文字“{key}”未设置为标题2样式");
                        }

                        data.Add(sp3_2.getResult());

                        totalScore += sp3_2.getUserScore();

                        foreach (var item in sp3_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常" + ex.Message);
                    }

                    //评分点3.3
                    try
                    {
                        // Same gathering as the previous point but for heading 3; the list holds
                        // the section subtitles and also the reference-list heading, so that
                        // heading must carry heading 3 too.
                        var titles = new List<string>()
                        {
                            "FD的不变性分析", "WD的不变性分析", "白噪声的影响", "局部细小形变的影响",
                            "小波包（Wavelet Packet）的引入", "轮廓曲线的小波包描述", "轮廓的小波包描述与小波描述对比",
                            "参考文献："
                        };
                        // Built exactly like the heading 2 callback: exact-text match, indexer
                        // assignment, one key per found title.
                        ScorePoint sp3_3 = new ScorePoint("3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            foreach (var item in GetPrs.GetParagraphsWithSpecifiedStyle(ref doc, "heading 3"))
                            {
                                foreach (var title in titles)
                                {
                                    if (title.Equals(item.Key))
                                    {
                                        values[title] = "heading 3";
                                        break;
                                    }
                                }
                            }

                        }, CheckPrs.Mode.EQUAL));
                        sp3_3.setDescription("“Word.docx”中，蓝色文字应设置为标题3样式");
                        sp3_3.setSolution("");
                        sp3_3.setTotalScore(0.9);
                        sp3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_3.setWrongInfoTemplet("当前所有蓝色文字未设置样式");
                        if (sp3_3.getUserData().HasValues)
                        {
                            sp3_3.setWrongInfoTemplet("当前蓝色文字“{key}”未设置为标题3样式");
                        }

                        data.Add(sp3_3.getResult());

                        totalScore += sp3_3.getUserScore();

                        foreach (var item in sp3_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常" + ex.Message);
                    }

                    //评分点3.4
                    try
                    {
                        ScorePoint sp3_4 = new ScorePoint("3.4", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string>() { "rFonts_eastAsia", "rFonts_ascii" }, true, CheckPrs.Mode.EQUAL));
                        sp3_4.setDescription("“Word.docx”中，标题1样式的字体应设置为黑体、西文字体应设置为Times New Roman");
                        sp3_4.setSolution("");
                        sp3_4.setTotalScore(0.5);
                        sp3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_4.setWrongInfoTemplet("当前标题1样式的字体未修改");
                        JObject userData = sp3_4.getUserData();
                        // An East Asian value of exactly 宋体 is taken as the untouched style and
                        // keeps the unchanged wording; any other case builds a message from the
                        // slots that hold some other font.
                        if (userData["rFonts_eastAsia"] != null && userData["rFonts_eastAsia"].ToString() == "宋体")
                        {
                            sp3_4.setWrongInfoTemplet("当前标题1样式的字体未修改");
                        }
                        else
                        {
                            // Starts from a fixed prefix and appends one comma-led part per slot
                            // that is present and differs from the compared value. Example: East
                            // Asian 楷体 with the ASCII slot missing yields 当前标题1样式,中文字体为“楷体”. With
                            // both slots missing the message is only the prefix.
                            string wrongInfo = "当前标题1样式";
                            if (userData["rFonts_eastAsia"] != null && userData["rFonts_eastAsia"].ToString() != "宋体")
                            {
                                // Interpolation inserts the font value into the message right
                                // here, unlike the {userValue} templates elsewhere in this method.
                                wrongInfo += $",中文字体为“{userData["rFonts_eastAsia"]}”";
                            }
                            if (userData["rFonts_ascii"] != null && userData["rFonts_ascii"].ToString() != "Times New Roman")
                            {
                                wrongInfo += $",英文字体为“{userData["rFonts_ascii"]}”";
                            }
                            sp3_4.setWrongInfoTemplet(wrongInfo);
                        }

                        data.Add(sp3_4.getResult());

                        totalScore += sp3_4.getUserScore();

                        foreach (var item in sp3_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常" + ex.Message);
                    }


                    //评分点3.5
                    try
                    {
                        ScorePoint sp3_5 = new ScorePoint("3.5", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string>() { "sz_val" }, true, CheckPrs.Mode.EQUAL));
                        sp3_5.setDescription("“Word.docx”中，标题1样式的字号应设置为三号");
                        sp3_5.setSolution("");
                        sp3_5.setTotalScore(0.3);
                        sp3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_5.setWrongInfoTemplet("当前标题1样式的字号未修改");
                        JObject userData = sp3_5.getUserData();
                        // 小三 is treated as the untouched heading 1 size; anything else, including
                        // a missing key, gets the not-set-to-三号 wording.
                        if (userData["sz_val"] != null && userData["sz_val"].ToString() == "小三")
                        {
                            sp3_5.setWrongInfoTemplet("当前标题1样式的字号未修改");
                        }
                        else {
                            sp3_5.setWrongInfoTemplet("当前标题1样式的字号未设置为三号");
                        }

                        data.Add(sp3_5.getResult());

                        totalScore += sp3_5.getUserScore();

                        foreach (var item in sp3_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.5异常" + ex.Message);
                    }


                    //评分点3.6
                    try
                    {
                        // The callback assigns to values, which through ref replaces the caller's
                        // JObject, so whatever GetStyleProperties returns becomes the gathered
                        // data for that document.
                        ScorePoint sp3_6 = new ScorePoint("3.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Only the colour key is requested, with the boolean argument true as
                            // in the heading 1 style checks.
                            values = GetPrs.GetStyleProperties(ref doc, "heading 1", new List<string>() { "color_val" }, true);
                            // A missing colour and an explicit 000000 both become true, so a style
                            // with no colour set and one set to black read alike on either side;
                            // any other colour stays as its hex text, for example FF0000.
                            if (values["color_val"] == null || values["color_val"].ToString() == "000000")
                            {
                                values["color_val"] = true;
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp3_6.setDescription("“Word.docx”中，标题1样式的字体颜色应设置为黑色");
                        sp3_6.setSolution("");
                        sp3_6.setTotalScore(0.3);
                        sp3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_6.setWrongInfoTemplet("当前标题1样式的字体颜色未修改");

                        // Any gathered value switches the message to not-black; an empty object
                        // keeps the unchanged wording.
                        if (sp3_6.getUserData().HasValues)
                        {
                            sp3_6.setWrongInfoTemplet("当前标题1样式的字体颜色未设置为黑色");
                        }

                        data.Add(sp3_6.getResult());

                        totalScore += sp3_6.getUserScore();

                        foreach (var item in sp3_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6异常" + ex.Message);
                    }

                    //评分点3.7
                    try
                    {
                        // Paragraph justification of the heading 1 style, compared in EQUAL mode
                        // with a single fixed message, so no user value is read here.
                        ScorePoint sp3_7 = new ScorePoint("3.7", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string>() { "jc_val" }, true, CheckPrs.Mode.EQUAL));
                        sp3_7.setDescription("“Word.docx”中，标题1样式的段落对齐方式应设置为居中对齐");
                        sp3_7.setSolution("");
                        sp3_7.setTotalScore(0.3);
                        sp3_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_7.setWrongInfoTemplet("标题1样式的段落对齐方式未设置为居中对齐");

                        data.Add(sp3_7.getResult());

                        totalScore += sp3_7.getUserScore();

                        foreach (var item in sp3_7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.7异常" + ex.Message);
                    }

                    //评分点3.8
                    try
                    {
                        // Outline level of the heading 1 style; a fixed message, no branching on
                        // user values.
                        ScorePoint sp3_8 = new ScorePoint("3.8", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string>() { "outlineLvl_val" }, true, CheckPrs.Mode.EQUAL));
                        sp3_8.setDescription("“Word.docx”中，标题1样式的大纲级别应设置为1级");
                        sp3_8.setSolution("");
                        sp3_8.setTotalScore(0.5);
                        sp3_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_8.setWrongInfoTemplet(" 标题1样式的大纲级别未设置为1级");


                        data.Add(sp3_8.getResult());

                        totalScore += sp3_8.getUserScore();

                        foreach (var item in sp3_8.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.8异常" + ex.Message);
                    }


                    //评分点3.9
                    try
                    {
                        // Same two font slots as for heading 1, but for heading 2 and with the
                        // boolean argument false.
                        ScorePoint sp3_9 = new ScorePoint("3.9", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string>() { "rFonts_eastAsia", "rFonts_ascii" }, false, CheckPrs.Mode.EQUAL));
                        sp3_9.setDescription("“Word.docx”中，标题2样式的字体应设置为黑体、西文字体应设置为Times New Roman");
                        sp3_9.setSolution("");
                        sp3_9.setTotalScore(0.5);
                        sp3_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject userData = sp3_9.getUserData();
                        // 宋体 in the East Asian slot is taken as untouched; every other case,
                        // including a missing slot, gets the combined not-set wording.
                        if (userData["rFonts_eastAsia"] != null && userData["rFonts_eastAsia"].ToString() == "宋体")
                        {
                           sp3_9.setWrongInfoTemplet("当前标题2样式的字体未修改");
                        }
                        else {
                            sp3_9.setWrongInfoTemplet("当前标题2样式的字体未设置为黑体、西文字体应设置为Times New Roman");
                        }

                        data.Add(sp3_9.getResult());

                        totalScore += sp3_9.getUserScore();

                        foreach (var item in sp3_9.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.9异常" + ex.Message);
                    }


                    //评分点3.10
                    try
                    {
                        // Font size of the heading 2 style, returned as a Chinese size name like
                        // the heading 1 check.
                        ScorePoint sp3_10 = new ScorePoint("3.10", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string>() { "sz_val" }, false, CheckPrs.Mode.EQUAL));
                        sp3_10.setDescription("“Word.docx”中，标题2样式的字号应设置为四号");
                        sp3_10.setSolution("");
                        sp3_10.setTotalScore(0.3);
                        sp3_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_10.setWrongInfoTemplet("当前标题2样式的字号未修改");
                        JObject userData = sp3_10.getUserData();
                        // For heading 2 the untouched size is 三号; any other value or a missing key
                        // gets the not-set-to-四号 wording.
                        if (userData["sz_val"] != null && userData["sz_val"].ToString() == "三号")
                        {
                            sp3_10.setWrongInfoTemplet("当前标题2样式的字号未修改");
                        }
                        else
                        {
                            sp3_10.setWrongInfoTemplet("当前标题2样式的字号未设置为四号");
                        }

                        data.Add(sp3_10.getResult());

                        totalScore += sp3_10.getUserScore();

                        foreach (var item in sp3_10.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.10异常" + ex.Message);
                    }

                    //评分点3.11
                    try
                    {
                        // Same colour normalization as for heading 1: missing or 000000 both
                        // become true before comparison.
                        ScorePoint sp3_11 = new ScorePoint("3.11", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            values = GetPrs.GetStyleProperties(ref doc, "heading 2", new List<string>() { "color_val" }, true);
                            // A style with no colour at all counts the same as black on either
                            // side, so the comparison only fails for another explicit colour.
                            if (values["color_val"] == null || values["color_val"].ToString() == "000000")
                            {
                                values["color_val"] = true;
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp3_11.setDescription("“Word.docx”中，标题2样式的字体颜色应设置为黑色");
                        sp3_11.setSolution("");
                        sp3_11.setTotalScore(0.3);
                        sp3_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_11.setWrongInfoTemplet("当前标题2样式的字体颜色未修改");
                        if (sp3_11.getUserData().HasValues)
                        {
                            sp3_11.setWrongInfoTemplet("当前标题2样式的字体颜色未设置为黑色");
                        }

                        data.Add(sp3_11.getResult());

                        totalScore += sp3_11.getUserScore();

                        foreach (var item in sp3_11.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.11异常" + ex.Message);
                    }

                    //评分点3.12
                    try
                    {
                        // Justification of the heading 2 style; the value is the Open XML w:jc
                        // text.
                        ScorePoint sp3_12 = new ScorePoint("3.12", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string>() { "jc_val" }, false, CheckPrs.Mode.EQUAL));
                        sp3_12.setDescription("“Word.docx”中，标题2样式的段落对齐方式应设置为左对齐");
                        sp3_12.setSolution("");
                        sp3_12.setTotalScore(0.3);
                        sp3_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_12.setWrongInfoTemplet("当前标题2样式的段落对齐方式未修改");
                        JObject userData = sp3_12.getUserData();
                        // both is the Open XML value for justified text and is taken here as the
                        // untouched alignment; any other value or a missing key gets the not-left
                        // wording.
                        if (userData["jc_val"] != null && userData["jc_val"].ToString() == "both")
                        {
                            sp3_12.setWrongInfoTemplet("当前标题2样式的段落对齐方式未修改");
                        }
                        else
                        {
                            sp3_12.setWrongInfoTemplet("当前标题2样式的段落对齐方式未设置为左对齐");
                        }

                        data.Add(sp3_12.getResult());

                        totalScore += sp3_12.getUserScore();

                        foreach (var item in sp3_12.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.12异常" + ex.Message);
                    }


                    //评分点3.13
                    try
                    {
                        // Line value and line rule are compared together, so a right distance with
                        // the wrong rule still fails the comparison.
                        ScorePoint sp3_13 = new ScorePoint("3.13", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string>() { "spacing_line", "spacing_lineRule" }, false, CheckPrs.Mode.EQUAL));
                        sp3_13.setDescription("“Word.docx”中，标题2样式的段落行距应设置为最小值30磅");
                        sp3_13.setSolution("");
                        sp3_13.setTotalScore(0.3);
                        sp3_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_13.setWrongInfoTemplet("当前标题2样式的段落行距未修改");
                        // Any gathered line value switches from the unchanged wording to the
                        // not-set wording.
                        if (sp3_13.getUserData().HasValues)
                        {
                            sp3_13.setWrongInfoTemplet("当前标题2样式的段落行距未设置为最小值30磅");
                        }

                        data.Add(sp3_13.getResult());

                        totalScore += sp3_13.getUserScore();

                        foreach (var item in sp3_13.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.13异常" + ex.Message);
                    }

                    //评分点3.14
                    try
                    {
                        // Outline level of the heading 2 style with a fixed message.
                        ScorePoint sp3_14 = new ScorePoint("3.14", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string>() { "outlineLvl_val" }, false, CheckPrs.Mode.EQUAL));
                        sp3_14.setDescription("“Word.docx”中，标题2样式的大纲级别应设置为2级");
                        sp3_14.setSolution("");
                        sp3_14.setTotalScore(0.5);
                        sp3_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_14.setWrongInfoTemplet(" 样式“标题2”大纲级别未设置为2级");


                        data.Add(sp3_14.getResult());

                        totalScore += sp3_14.getUserScore();

                        foreach (var item in sp3_14.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.14异常" + ex.Message);
                    }

                    //评分点3.15
                    try
                    {
                        // Reads the numbering format and level text attached to the heading 2
                        // style.
                        ScorePoint sp3_15 = new ScorePoint("3.15", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string>() { "numFmt_val", "lvlText_val" }, false, CheckPrs.Mode.EQUAL));
                        sp3_15.setDescription("“Word.docx”中，标题2样式的多级项目编号格式应设置为1、2、3、···");
                        sp3_15.setSolution("");
                        sp3_15.setTotalScore(0.8);
                        sp3_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_15.setWrongInfoTemplet("当前样式“标题2”未设置多级项目编号");

                        JObject userData = sp3_15.getUserData();

                        // Only when some numbering was found are the two values inspected; an
                        // empty result keeps the no-numbering wording.
                        if (userData.HasValues)
                        {
                            // The format must be decimal and the level text exactly "1"; either
                            // mismatch switches to the wrong-format wording.
                            if (userData["numFmt_val"].ToString() != "decimal" || userData["lvlText_val"].ToString() != "1")
                            {
                                sp3_15.setWrongInfoTemplet("当前样式“标题2”编号格式设置错误");
                            }
                        }

                        data.Add(sp3_15.getResult());

                        totalScore += sp3_15.getUserScore();

                        foreach (var item in sp3_15.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.15异常" + ex.Message);
                    }

                    //评分点3.16
                    try
                    {
                        // Font slots of the heading 3 style; the {key} template set just below is
                        // replaced by one of the two messages that follow.
                        ScorePoint sp3_16 = new ScorePoint("3.16", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string>() { "rFonts_eastAsia", "rFonts_ascii" }, false, CheckPrs.Mode.EQUAL));
                        sp3_16.setDescription("“Word.docx”中，标题3样式的字体应设置为黑体、西文字体应设置为Times New Roman");
                        sp3_16.setSolution("");
                        sp3_16.setTotalScore(0.5);
                        sp3_16.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_16.setWrongInfoTemplet(" 样式“标题3”{key}设置错误");

                        JObject userData = sp3_16.getUserData();

                        // 宋体 in the East Asian slot means the heading 3 fonts were left as they
                        // were; any other case gets the combined not-set wording.
                        if (userData["rFonts_eastAsia"] != null && userData["rFonts_eastAsia"].ToString() == "宋体")
                        {
                            sp3_16.setWrongInfoTemplet("当前标题3样式的字体未修改");
                        }
                        else
                        {
                            sp3_16.setWrongInfoTemplet("当前标题3样式的字体未设置为黑体、西文字体应设置为Times New Roman");
                        }


                        data.Add(sp3_16.getResult());

                        totalScore += sp3_16.getUserScore();

                        foreach (var item in sp3_16.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.16异常" + ex.Message);
                    }


                    //评分点3.17
                    try
                    {
                        // Font size of the heading 3 style as a Chinese size name.
                        ScorePoint sp3_17 = new ScorePoint("3.17", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string>() { "sz_val" }, false, CheckPrs.Mode.EQUAL));
                        sp3_17.setDescription("“Word.docx”中，标题3样式的字号应设置为五号");
                        sp3_17.setSolution("");
                        sp3_17.setTotalScore(0.3);
                        sp3_17.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_17.setWrongInfoTemplet("当前标题3样式的字号未修改");
                        JObject userData = sp3_17.getUserData();
                         // 小三 keeps the unchanged wording; any other value or a missing key gets
                         // the not-set-to-五号 wording.
                         if (userData["sz_val"] != null && userData["sz_val"].ToString() == "小三")
                        {
                            sp3_17.setWrongInfoTemplet("当前标题3样式的字号未修改");
                        }
                        else
                        {
                            sp3_17.setWrongInfoTemplet("当前标题3样式的字号未设置为五号");
                        }

                        data.Add(sp3_17.getResult());

                        totalScore += sp3_17.getUserScore();

                        foreach (var item in sp3_17.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.17异常" + ex.Message);
                    }

                    //评分点3.18
                    try
                    {
                        // Same colour normalization as the heading 1 and 2 colour checks, applied
                        // to heading 3.
                        ScorePoint sp3_18 = new ScorePoint("3.18", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            values = GetPrs.GetStyleProperties(ref doc, "heading 3", new List<string>() { "color_val" }, true);
                            if (values["color_val"] == null || values["color_val"].ToString() == "000000")
                            {
                                values["color_val"] = true;
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp3_18.setDescription("“Word.docx”中，标题3样式的字体颜色应设置为黑色");
                        sp3_18.setSolution("");
                        sp3_18.setTotalScore(0.3);
                        sp3_18.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_18.setWrongInfoTemplet("当前标题3样式的字体颜色未修改");
                        if (sp3_18.getUserData().HasValues)
                        {
                            sp3_18.setWrongInfoTemplet("当前标题3样式的字体颜色未设置为黑色");
                        }

                        data.Add(sp3_18.getResult());

                        totalScore += sp3_18.getUserScore();

                        foreach (var item in sp3_18.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.18异常" + ex.Message);
                    }

                    //评分点3.19
                    try
                    {
                        // Justification of the heading 3 style; the initial {key} template is
                        // overwritten by the branch below.
                        ScorePoint sp3_19 = new ScorePoint("3.19", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string>() { "jc_val" }, false, CheckPrs.Mode.EQUAL));
                        sp3_19.setDescription("“Word.docx”中，标题3样式的段落对齐方式应设置为左对齐");
                        sp3_19.setSolution("");
                        sp3_19.setTotalScore(0.3);
                        sp3_19.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_19.setWrongInfoTemplet(" 样式“标题3”{key}设置错误");

                        JObject userData = sp3_19.getUserData();
                        // both, the justified value, is taken as untouched; anything else names
                        // the not-left wording.
                        if (userData["jc_val"] != null && userData["jc_val"].ToString() == "both")
                        {
                            sp3_19.setWrongInfoTemplet("当前标题3样式的段落对齐方式未修改");
                        }
                        else
                        {
                            sp3_19.setWrongInfoTemplet("当前标题3样式的段落对齐方式未设置为左对齐");
                        }

                        data.Add(sp3_19.getResult());

                        totalScore += sp3_19.getUserScore();

                        foreach (var item in sp3_19.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.19异常" + ex.Message);
                    }


                    //评分点3.20
                    try
                    {
                        // Line value and rule of the heading 3 style are compared together with
                        // the answer document.
                        ScorePoint sp3_20 = new ScorePoint("3.20", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string>() { "spacing_line", "spacing_lineRule" }, false, CheckPrs.Mode.EQUAL));
                        sp3_20.setDescription("“Word.docx”中，标题3样式的段落行距应设置为最小值18磅");
                        sp3_20.setSolution("");
                        sp3_20.setTotalScore(0.3);
                        sp3_20.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_20.setWrongInfoTemplet("当前标题3样式的段落行距未修改");
                        JObject userData = sp3_20.getUserData();
                        // The message changes when either key is present and differs from its
                        // compared text, "1.25" or "auto". With both missing, or both equal to
                        // those texts, the unchanged wording stays.
                        if ((userData["spacing_line"] != null && userData["spacing_line"].ToString() != "1.25") ||
                        (userData["spacing_lineRule"] != null && userData["spacing_lineRule"].ToString() != "auto"))
                        {
                            sp3_20.setWrongInfoTemplet("当前标题3样式的段落行距未设置为最小值18磅");
                        }

                        data.Add(sp3_20.getResult());

                        totalScore += sp3_20.getUserScore();

                        foreach (var item in sp3_20.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.20异常" + ex.Message);
                    }


                    //评分点3.21
                    try
                    {
                        // Before and after spacing of the heading 3 style, checked as two keys of
                        // one point.
                        ScorePoint sp3_21 = new ScorePoint("3.21", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string>() { "spacing_before", "spacing_after" }, false, CheckPrs.Mode.EQUAL));
                        sp3_21.setDescription("“Word.docx”中，标题3样式的段落间距应设置为段前段后均3磅");
                        sp3_21.setSolution("");
                        sp3_21.setTotalScore(0.3);
                        sp3_21.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_21.setWrongInfoTemplet("当前标题3样式的段落间距未修改");
                        JObject userData = sp3_21.getUserData();
                        // All four conditions must hold: both keys present and both different from
                        // "5". If only one side differs, the unchanged wording stays even though
                        // the comparison may fail.
                        if (userData["spacing_before"] != null && userData["spacing_before"].ToString() != "5" &&
                           userData["spacing_after"] != null && userData["spacing_after"].ToString() != "5")
                        {

                            sp3_21.setWrongInfoTemplet("当前标题3样式的段落间距“{key}”为“{userValue}”");
                        }

                        data.Add(sp3_21.getResult());

                        totalScore += sp3_21.getUserScore();

                        foreach (var item in sp3_21.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.21异常" + ex.Message);
                    }

                    //评分点3.22
                    try
                    {
                        // Outline level of the heading 3 style with a fixed message.
                        ScorePoint sp3_22 = new ScorePoint("3.22", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string>() { "outlineLvl_val" }, false, CheckPrs.Mode.EQUAL));
                        sp3_22.setDescription("“Word.docx”中，标题3样式的大纲级别应设置为3级");
                        sp3_22.setSolution("");
                        sp3_22.setTotalScore(0.5);
                        sp3_22.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_22.setWrongInfoTemplet("当前样式“标题3”大纲级别未设置为3级");
                        data.Add(sp3_22.getResult());

                        totalScore += sp3_22.getUserScore();

                        foreach (var item in sp3_22.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.22异常" + ex.Message);
                    }

                    //评分点3.23
                    try
                    {
                        // Replaces values through ref with the numbering format and level text of
                        // the heading 3 style, read with the boolean argument false.
                        ScorePoint sp3_23 = new ScorePoint("3.23", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            values = GetPrs.GetStyleProperties(ref doc, "heading 3", new List<string>() { "numFmt_val", "lvlText_val" }, false);
                            // The pattern is a digit, any single character (the dot is unescaped),
                            // a percent sign and a digit; 1.%2 matches, and so would 1-%2, while
                            // %1 does not. A matching level text is replaced by true, so every
                            // matching form compares equal.
                            if (values["lvlText_val"] != null && Regex.IsMatch(values["lvlText_val"].ToString(), "\\d.%\\d"))
                            {
                                values["lvlText_val"] = true;
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp3_23.setDescription("“Word.docx”中，标题3样式的多级项目编号格式应设置为2.1、2.2、···、3.1、3.2、···");
                        sp3_23.setSolution("");
                        sp3_23.setTotalScore(0.8);
                        sp3_23.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_23.setWrongInfoTemplet("当前样式“标题3”未设置多级项目编号");

                        // Only a non-empty result is inspected further; an empty one keeps the
                        // no-numbering wording.
                        JObject userData = sp3_23.getUserData();
                        if (userData.HasValues)
                        {
                            // The format must be decimal and the level text exactly 1.%2 in the
                            // user values for the unchanged message to survive; any other text
                            // switches to the wrong-format wording.
                            if (userData["numFmt_val"].ToString() != "decimal" || userData["lvlText_val"].ToString() != "1.%2")
                            {
                                sp3_23.setWrongInfoTemplet("当前样式“标题3”编号格式设置错误");
                            }
                        }

                        data.Add(sp3_23.getResult());

                        totalScore += sp3_23.getUserScore();

                        foreach (var item in sp3_23.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.23异常" + ex.Message);
                    }

                    //评分点3.24
                    try
                    {
                        // Ten properties of the paragraph found by this text are compared, so a
                        // difference in size, colour, font, alignment, line or paragraph spacing
                        // or outline level reaches the comparison as well as the numbering format.
                        ScorePoint sp3_24 = new ScorePoint("3.24", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "参考文献", 1, new List<string>() { "sz_val", "color_val", "rFonts_eastAsia", "jc_val", "spacing_line", "spacing_lineRule", "spacing_before", "spacing_after", "outlineLvl_val", "numFmt_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp3_24.setDescription("“Word.docx”中，“参考文献”段落应设置为无多级编号");
                        sp3_24.setSolution("");
                        sp3_24.setTotalScore(0.4);
                        sp3_24.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_24.setWrongInfoTemplet("当前段落“参考文献”的{key}格式设置错误");

                        data.Add(sp3_24.getResult());

                        totalScore += sp3_24.getUserScore();

                        foreach (var item in sp3_24.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.24异常" + ex.Message);
                    }


                    //评分点4.1
                    try
                    {
                        // Records, for each non-empty paragraph before the first paragraph-level
                        // section break, whether it lacks any indentation element.
                        ScorePoint sp4_1 = new ScorePoint("4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Walks the body's top-level paragraphs in document order; paragraphs
                            // inside tables are not visited, because Elements returns direct
                            // children only.
                            IEnumerable<Paragraph> allParagraphs = doc.MainDocumentPart?.Document?.Body?.Elements<Paragraph>();
                            // i counts only non-empty paragraphs, so keys run ind_1, ind_2 and so
                            // on without gaps for blank lines.
                            int i = 1;
                            foreach (Paragraph p in allParagraphs)
                            {
                                //如果已经到正文了，就不再判断了
                                if (p.Descendants<SectionProperties>().Any()) break;

                                //如果这个段落有缩进 判断是否有内容
                                if (p.Descendants<Indentation>().Any())
                                {
                                    // Any w:ind element counts as indented, whatever its values. A
                                    // non-empty indented paragraph records false and stops the
                                    // scan, so at most one false appears and it is always the last
                                    // key.
                                    if (ExtendedMethods.TrimAll(p.InnerText).Length > 0)
                                    {
                                        // Example: an unindented title, a blank line, an
                                        // unindented author line and an indented abstract give
                                        // ind_1 true, ind_2 true, ind_3 false.
                                        values.Add("ind_" + i.ToString(), false);
                                        i++;
                                        break;
                                    }
                                }

                                // An empty indented paragraph fails both tests, adds nothing and
                                // does not advance i; the scan moves on to the next paragraph.
                                if (!p.Descendants<Indentation>().Any())
                                {
                                    if (ExtendedMethods.TrimAll(p.InnerText).Length > 0)
                                    {
                                        values.Add("ind_" + i.ToString(), true);
                                        i++;
                                    }
                                    continue;
                                }

                            }

                        }, CheckPrs.Mode.EQUAL));
                        sp4_1.setDescription("“Word.docx”中，正文之前的内容，段落应不设置首行缩进");
                        sp4_1.setSolution("");
                        sp4_1.setTotalScore(0.4);
                        sp4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_1.setWrongInfoTemplet("当前正文之前的内容，段落未全部不设置首行缩进");

                        data.Add(sp4_1.getResult());

                        totalScore += sp4_1.getUserScore();

                        foreach (var item in sp4_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常" + ex.Message);
                    }


                    //评分点4.2
                    try
                    {
                        // Keys are paragraph texts looked up with MatchMode.Text; the 1 beside
                        // each is passed through unchanged to CheckParagraphsStyleProperties.
                        JObject paras = new JObject()
                        {
                            {"王晓华",1},
                            {"大学信息工程学院",1},
                            {"WANG Xiao-hua",1},
                            {"College of Information Engineering",1},
                            {"Department of Computer Science",1}
                        };
                        // Only the justification key is compared for the author and affiliation
                        // paragraphs.
                        ScorePoint sp4_2 = new ScorePoint("4.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp4_2.setDescription("“Word.docx”中，作者、作者单位的中英文部分均应设置为居中对齐");
                        sp4_2.setSolution("");
                        sp4_2.setTotalScore(0.3);
                        sp4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_2.setWrongInfoTemplet("当前所有段落对齐方式未修改");
                        // Walks the user values after the comparison, purely to choose the
                        // message.
                        foreach (KeyValuePair<string, JToken> item in sp4_2.getUserData())
                        {
                            // Each entry whose value text lacks center overwrites the template and
                            // there is no break, so the final message names the last such
                            // paragraph; if every entry contains center the generic wording stays.
                            if (!item.Value.ToString().Contains("center"))
                            {
                                sp4_2.setWrongInfoTemplet($"当前段落“{item.Key}”对齐方式未设置为居中对齐");
                            }
                        }

                        data.Add(sp4_2.getResult());

                        totalScore += sp4_2.getUserScore();

                        foreach (var item in sp4_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2异常" + ex.Message);
                    }

                    //评分点4.3
                    try
                    {
                        // Labels of the front-matter paragraphs whose justification is compared;
                        // the full-width colons are part of the match text.
                        JObject paras = new JObject()
                        {
                            {"文章编号：",1},
                            {"摘　要：",1},
                            {"关键字：",1},
                            {"中图分类号：",1},
                            {"文献标志码：",1},
                            {"Abstract",1},
                            {"Keywords",1},
                        };
                        ScorePoint sp4_3 = new ScorePoint("4.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp4_3.setDescription("“Word.docx”中，文章编号和摘要、关键字、中图分类号的的中英文部分均应设置为两端对齐");
                        sp4_3.setSolution("");
                        sp4_3.setTotalScore(0.3);
                        sp4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_3.setWrongInfoTemplet("当前所有段落对齐方式未修改");

                        // Every iteration overwrites the template, so the entry enumerated last
                        // decides the message.
                        foreach (KeyValuePair<string, JToken> item in sp4_3.getUserData())
                        {
                            // A value containing left gets the unchanged wording for that
                            // paragraph; any other value gets the not-justified wording.
                            if (item.Value.ToString().Contains("left"))
                            {
                                sp4_3.setWrongInfoTemplet($"当前段落“{item.Key}”对齐方式未修改");
                            }
                            else
                            {
                                sp4_3.setWrongInfoTemplet($"当前段落“{item.Key}”对齐方式未设置为两端对齐");

                            }
                        }

                        data.Add(sp4_3.getResult());

                        totalScore += sp4_3.getUserScore();

                        foreach (var item in sp4_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3异常" + ex.Message);
                    }

                    //评分点4.4
                    try
                    {
                        // East Asian font of the paragraph found by this label text.
                        ScorePoint sp4_4 = new ScorePoint("4.4", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "文章编号：", 1, new List<string>() { "rFonts_eastAsia" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp4_4.setDescription("“Word.docx”中，文章编号部分的字体应设置为黑体");
                        sp4_4.setSolution("");
                        sp4_4.setTotalScore(0.3);
                        sp4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_4.setWrongInfoTemplet("当前字体未修改");
                        JObject userData = sp4_4.getUserData();
                        // A present value other than 宋体 switches to a message with the literal
                        // {userValue} placeholder, since this string is not interpolated, unlike
                        // the templates that insert item.Key directly with $.
                        if (userData["rFonts_eastAsia"] != null && userData["rFonts_eastAsia"].ToString() != "宋体")
                        {
                            sp4_4.setWrongInfoTemplet("当前字体为“{userValue}”");
                        }

                        data.Add(sp4_4.getResult());

                        totalScore += sp4_4.getUserScore();

                        foreach (var item in sp4_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.4异常" + ex.Message);
                    }

                    //评分点4.5
                    try
                    {
                        // Font size of the same paragraph, as a Chinese size name.
                        ScorePoint sp4_5 = new ScorePoint("4.5", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "文章编号：", 1, new List<string>() { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp4_5.setDescription("“Word.docx”中，文章编号部分的字号应设置为小五号");
                        sp4_5.setSolution("");
                        sp4_5.setTotalScore(0.3);
                        sp4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_5.setWrongInfoTemplet("当前字号未修改");
                        JObject userData = sp4_5.getUserData();
                        // 五号 is taken as the untouched size; any other present value switches to
                        // the {userValue} wording.
                        if (userData["sz_val"] != null && userData["sz_val"].ToString() != "五号")
                        {
                            sp4_5.setWrongInfoTemplet("当前字号为“{userValue}”");
                        }

                        data.Add(sp4_5.getResult());

                        totalScore += sp4_5.getUserScore();

                        foreach (var item in sp4_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.5异常" + ex.Message);
                    }

                    //评分点4.6
                    try
                    {
                        // The Chinese and English author-name paragraphs, looked up by text.
                        JObject paras = new JObject()
                        {
                            {"王晓华",1},
                            {"WANG Xiao-hua",1},
                        };
                        ScorePoint sp4_6 = new ScorePoint("4.6", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp4_6.setDescription("“Word.docx”中，作者姓名的中英文部分的字号应设置为小四");
                        sp4_6.setSolution("");
                        sp4_6.setTotalScore(0.3);
                        sp4_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_6.setWrongInfoTemplet("当前所有段落字号未修改");

                        // Each entry's value is a small object serialized to text, so its size is
                        // cut out of that text instead of read by key.
                        foreach (KeyValuePair<string, JToken> item in sp4_6.getUserData())
                        {
                            // Keeps what follows the last colon and strips braces, quotes and
                            // whitespace. Example: {"sz_val": "小四"} becomes 小四. Only the last
                            // property of the object survives this cut.
                            string values = item.Value.ToString().Split(':').Last().Replace("}", "").Replace("\"", "").Trim();

                            // 五号 is taken as untouched, any value other than 小四 names the
                            // paragraph and its size, and both branches stop at the first such
                            // entry; entries equal to 小四 are passed over.
                            if (values.Contains("五号"))
                            {
                                sp4_6.setWrongInfoTemplet($"当前段落“{item.Key}”字号未修改");
                                break;
                            }
                            else if (values != "小四")
                            {
                                sp4_6.setWrongInfoTemplet($"当前段落“{item.Key}”字号为“{values}”");
                                break;
                            }
                        }

                        data.Add(sp4_6.getResult());

                        totalScore += sp4_6.getUserScore();

                        foreach (var item in sp4_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.6异常" + ex.Message);
                    }

                    //评分点4.7
                    try
                    {
                        // East Asian font of the Chinese author-name paragraph.
                        ScorePoint sp4_7 = new ScorePoint("4.7", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "王晓华", 1, new List<string>() { "rFonts_eastAsia" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp4_7.setDescription("“Word.docx”中，作者的中文姓名字体应设置为仿宋");
                        sp4_7.setSolution("");
                        sp4_7.setTotalScore(0.3);
                        sp4_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_7.setWrongInfoTemplet("当前中文字体未修改");
                        JObject userData = sp4_7.getUserData();
                        // 宋体 keeps the unchanged wording; any other present value switches to the
                        // {userValue} wording.
                        if (userData["rFonts_eastAsia"] != null && userData["rFonts_eastAsia"].ToString() != "宋体")
                        {
                            sp4_7.setWrongInfoTemplet("当前中文字体为“{userValue}”");
                        }

                        data.Add(sp4_7.getResult());

                        totalScore += sp4_7.getUserScore();

                        foreach (var item in sp4_7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.7异常" + ex.Message);
                    }

                    //评分点4.8
                    try
                    {
                        // ASCII font slot of the English author-name paragraph.
                        ScorePoint sp4_8 = new ScorePoint("4.8", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "WANG Xiao-hua", 1, new List<string>() { "rFonts_ascii" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp4_8.setDescription("“Word.docx”中，作者的英文姓名字体应设置为Times New Roman");
                        sp4_8.setSolution("");
                        sp4_8.setTotalScore(0.3);
                        sp4_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_8.setWrongInfoTemplet("当前英文字体未修改");
                        JObject userData = sp4_8.getUserData();
                        // The original Western font keeps the unchanged wording; any other present
                        // value switches to the {userValue} wording.
                        if (userData["rFonts_ascii"] != null && userData["rFonts_ascii"].ToString() != "Arial")
                        {
                            sp4_8.setWrongInfoTemplet("当前英文字体为“{userValue}”");
                        }

                        data.Add(sp4_8.getResult());

                        totalScore += sp4_8.getUserScore();

                        foreach (var item in sp4_8.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.8异常" + ex.Message);
                    }

                    //评分点4.9
                    try
                    {
                        // For each listed paragraph the callback collects the text of runs that
                        // carry an explicit size of 18 half-points and keeps the part after the
                        // label.
                        ScorePoint sp4_9 = new ScorePoint("4.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // The key order fixes the text_N numbering below; the values beside
                            // the keys are not read in this callback.
                            JObject paras = new JObject()
                            {
                                {"大学信息工程学院", 1},
                                {"摘　要：", 1},
                                {"关键字：", 1},
                                {"中图分类号：", 1},
                                {"文献标志码：", 1},
                                {"Abstract",1},
                                {"Keywords",1},
                                {"College of Information Engineering", 1},
                                {"Department of Computer Science",1}
                            };

                            // i advances only for paragraphs that were found, so a missing
                            // paragraph shifts every later entry down: if the second key is
                            // absent, the third key's text is stored as text_2.
                            int i = 1;

                            foreach (KeyValuePair<string, JToken> item in paras)
                            {
                                // The null check after this call skips a paragraph that is not
                                // found, so it adds no key.
                                DocumentFormat.OpenXml.Wordprocessing.Paragraph p = Common.GetParagraph(ref doc, item.Key.ToString(), 1, Common.MatchMode.Text);
                                string text = "";
                                if (p != null)
                                {

                                    // Only direct child runs with their own w:sz are read. Runs
                                    // that inherit their size from a style or the defaults are
                                    // ignored, and runs nested deeper, such as inside hyperlinks,
                                    // are not visited.
                                    foreach (Run r in p.Elements<Run>())
                                    {
                                        if (r.RunProperties?.FontSize != null)
                                        {
                                            // Open XML stores w:sz in half-points, so the text
                                            // "18" means 9 points.
                                            if (r.RunProperties?.FontSize?.Val?.ToString() == "18")
                                            {
                                                text += r.InnerText.ToString();
                                            }
                                        }
                                    }

                                    // Keeps the part after the last full-width colon. Example:
                                    // collected text 关键字：轮廓；小波 becomes 轮廓；小波. Text without such a
                                    // colon is kept whole, and empty text stays empty.
                                    text = text.Split('：').Last();
                                    // Add is safe here because each key carries a fresh counter
                                    // value; the empty string is stored too when no run qualified.
                                    values.Add("text_" + i.ToString(), text);
                                    i++;
                                }
                            }

                        }, CheckPrs.Mode.EQUAL));
                        sp4_9.setDescription("“Word.docx”中，作者单位、摘要、关键字、中图分类号的中英文部分（冒号后面的部分）的字号应设置为小五");
                        sp4_9.setSolution("");
                        sp4_9.setTotalScore(0.3);
                        sp4_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_9.setWrongInfoTemplet("当前字号未设置为小五");

                        data.Add(sp4_9.getResult());

                        totalScore += sp4_9.getUserScore();

                        foreach (var item in sp4_9.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.9异常" + ex.Message);
                    }

                    //评分点4.10
                    try
                    {
                        // Collects, per listed paragraph, the text of runs whose effective East
                        // Asian font is 宋体 and whose ASCII font is the expected Western font.
                        ScorePoint sp4_10 = new ScorePoint("4.10", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            JObject paras = new JObject()
                            {
                                {"大学信息工程学院", 1},
                                {"摘　要：", 1},
                                {"关键字：", 1},
                                {"中图分类号：", 1},
                                {"文献标志码：", 1},
                                {"Abstract",1},
                                {"Keywords",1},
                                {"College of Information Engineering", 1},
                                {"Department of Computer Science",1}
                            };


                            // Paragraphs are looked up in a first pass and processed in a second.
                            // Nulls for missing texts stay in the list and are skipped, so the
                            // list order still follows the key order.
                            List<DocumentFormat.OpenXml.Wordprocessing.Paragraph> paragraphs = new List<Paragraph>();

                            int i = 1;

                            foreach (KeyValuePair<string, JToken> item in paras)
                            {
                                // GetParagraph is called with occurrence 1 and MatchMode.Text, the
                                // same lookup the other callbacks use.
                                paragraphs.Add(Common.GetParagraph(ref doc, item.Key.ToString(), 1, Common.MatchMode.Text));
                            }

                            foreach (Paragraph p in paragraphs)
                            {
                                string text = "";

                                if (p != null)
                                {

                                    foreach (Run r in p.Elements<Run>())
                                    {
                                        // Three-level lookup per run: the run's own fonts when
                                        // either slot is set, else the fonts of the paragraph's
                                        // style, else the document defaults. A run whose own fonts
                                        // set only one slot still goes through the first branch,
                                        // and there both slots must match.
                                        if (r.RunProperties?.RunFonts?.EastAsia != null || r.RunProperties?.RunFonts?.Ascii != null)
                                        {
                                            // Both conditions must hold: East Asian 宋体 and the
                                            // expected ASCII font; a run matching only one of them
                                            // adds nothing.
                                            if (r.RunProperties?.RunFonts?.EastAsia?.ToString() == "宋体")
                                            {
                                                if (r.RunProperties?.RunFonts?.Ascii?.ToString() == "Times New Roman")
                                                {
                                                    text += r.InnerText.ToString();
                                                }
                                            }
                                        }
                                        else if (p.ParagraphProperties?.ParagraphStyleId != null)
                                        {
                                            // Only the directly named style is read. Styles it is
                                            // based on are not followed, and a style without run
                                            // fonts contributes nothing instead of falling back to
                                            // the defaults.
                                            string id = p.ParagraphProperties?.ParagraphStyleId.Val.ToString(); ;
                                            // GetStyleById may find no style, which the null check
                                            // below covers by skipping the run.
                                            Style pStyle = Common.GetStyleById(ref doc, id);//得到style，判断这个style是否有字体设置
                                            if (pStyle != null)
                                            {
                                                if (pStyle.StyleRunProperties?.RunFonts != null)
                                                {
                                                    if (pStyle.StyleRunProperties?.RunFonts?.EastAsia?.ToString() == "宋体")
                                                    {
                                                        if (pStyle.StyleRunProperties?.RunFonts?.Ascii?.ToString() == "Times New Roman")
                                                        {
                                                            text += r.InnerText.ToString();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            //Doc默认格式
                                            StyleDefinitionsPart elementPart = doc.MainDocumentPart.StyleDefinitionsPart;
                                            // Document defaults are the last resort, reached only
                                            // when the run sets no font and the paragraph has no
                                            // style id.
                                            if (elementPart != null && elementPart.Styles != null)
                                            {
                                                // The null-conditional chain yields null when any
                                                // level of the defaults is absent, and then the run
                                                // adds nothing.
                                                var runFonts = elementPart.Styles.DocDefaults?.RunPropertiesDefault?.RunPropertiesBaseStyle?.RunFonts;
                                                if (runFonts != null)
                                                {
                                                    if (runFonts.EastAsia?.ToString() == "宋体")
                                                    {
                                                        if (runFonts.Ascii?.ToString() == "Times New Roman")
                                                        {
                                                            text += r.InnerText.ToString();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // Stores the concatenated qualifying text for this paragraph,
                                    // or an empty string when no run qualified, under the next
                                    // counter key.
                                    values.Add("text_" + i.ToString(), text);
                                    i++;
                                }
                            }

                        }, CheckPrs.Mode.EQUAL));
                        sp4_10.setDescription("“Word.docx”中，作者单位、摘要、关键字、中图分类号的中英文部分（冒号后面的部分）的中文字体应设置为宋体，西文字体应为Times New Roman");
                        sp4_10.setSolution("");
                        sp4_10.setTotalScore(0.5);
                        sp4_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_10.setWrongInfoTemplet("当前中文字体未设置为宋体，或西文字体未设置为Times New Roman");

                        data.Add(sp4_10.getResult());

                        totalScore += sp4_10.getUserScore();

                        foreach (var item in sp4_10.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.10异常" + ex.Message);
                    }

                    //评分点4.11
                    try
                    {
                        // Collects, per listed label paragraph, the text of runs whose effective
                        // East Asian font is 黑体, using the same three-level lookup as the previous
                        // point.
                        ScorePoint sp4_11 = new ScorePoint("4.11", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            JObject paras = new JObject()
                            {
                                {"摘　要：", 1},
                                {"关键字：", 1},
                                {"中图分类号：", 1},
                                {"文献标志码：", 1},
                                {"Abstract",1},
                                {"Keywords",1},
                            };

                            List<DocumentFormat.OpenXml.Wordprocessing.Paragraph> paragraphs = new List<Paragraph>();

                            int i = 1;

                            foreach (KeyValuePair<string, JToken> item in paras)
                            {
                                paragraphs.Add(Common.GetParagraph(ref doc, item.Key.ToString(), 1, Common.MatchMode.Text));
                            }

                            foreach (Paragraph p in paragraphs)
                            {
                                string text = "";

                                if (p != null)
                                {

                                    foreach (Run r in p.Elements<Run>())
                                    {
                                        // Only the East Asian slot decides here; a run with just
                                        // an ASCII font falls through to the style or default
                                        // lookup.
                                        if (r.RunProperties?.RunFonts?.EastAsia != null)
                                        {
                                            if (r.RunProperties?.RunFonts?.EastAsia?.ToString() == "黑体")
                                            {
                                                text += r.InnerText.ToString();
                                            }
                                        }
                                        else if (p.ParagraphProperties?.ParagraphStyleId != null)
                                        {
                                            // The style's own run fonts decide, with no based-on
                                            // chain; a style without East Asian 黑体 adds nothing
                                            // for this run.
                                            string id = p.ParagraphProperties?.ParagraphStyleId.Val.ToString(); ;
                                            Style pStyle = Common.GetStyleById(ref doc, id);//得到style，判断这个style是否有字体设置
                                            if (pStyle != null)
                                            {
                                                if (pStyle.StyleRunProperties?.RunFonts != null)
                                                {
                                                    if (pStyle.StyleRunProperties?.RunFonts?.EastAsia?.ToString() == "黑体")
                                                    {
                                                        text += r.InnerText.ToString();
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Defaults are consulted only for runs with no East
                                            // Asian font and paragraphs with no style id.
                                            StyleDefinitionsPart elementPart = doc.MainDocumentPart.StyleDefinitionsPart;
                                            if (elementPart != null && elementPart.Styles != null)
                                            {
                                                var runFonts = elementPart.Styles.DocDefaults?.RunPropertiesDefault?.RunPropertiesBaseStyle?.RunFonts;
                                                if (runFonts != null)
                                                {
                                                    if (runFonts.EastAsia?.ToString() == "黑体")
                                                    {
                                                        text += r.InnerText.ToString();
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // When the collected text holds the two labels back to back,
                                    // it is cut to exactly those labels, so trailing bold text
                                    // after them no longer matters. Example: 中图分类号：文献标志码：A becomes
                                    // 中图分类号：文献标志码：.
                                    if (text.Contains("中图分类号：" + "文献标志码："))
                                    {
                                        text = "中图分类号：文献标志码：";
                                    }

                                    values.Add("text_" + i.ToString(), text);
                                    i++;
                                }
                            }

                        }, CheckPrs.Mode.EQUAL));
                        sp4_11.setDescription("“Word.docx”中，摘要、关键字、中图分类号的中英文内容的第一个词（冒号及前面的部分）的字体应设置为黑体");
                        sp4_11.setSolution("");
                        sp4_11.setTotalScore(0.3);
                        sp4_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_11.setWrongInfoTemplet("当前字体未设置为黑体");

                        data.Add(sp4_11.getResult());

                        totalScore += sp4_11.getUserScore();

                        foreach (var item in sp4_11.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.11异常" + ex.Message);
                    }

                    //评分点4.12
                    try
                    {
                        // Same size filter as the 4.9 callback, applied to the label paragraphs
                        // only.
                        ScorePoint sp4_12 = new ScorePoint("4.12", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            JObject paras = new JObject()
                            {
                                {"摘　要：", 1},
                                {"关键字：", 1},
                                {"中图分类号：", 1},
                                {"文献标志码：", 1},
                                {"Abstract",1},
                                {"Keywords",1},
                            };

                            List<DocumentFormat.OpenXml.Wordprocessing.Paragraph> paragraphs = new List<Paragraph>();

                            int i = 1;

                            foreach (KeyValuePair<string, JToken> item in paras)
                            {
                                paragraphs.Add(Common.GetParagraph(ref doc, item.Key.ToString(), 1, Common.MatchMode.Text));
                            }

                            foreach (Paragraph p in paragraphs)
                            {
                                string text = "";

                                if (p != null)
                                {

                                    foreach (Run r in p.Elements<Run>())
                                    {
                                        // Only runs with an explicit size are considered, and only
                                        // the text "18", 9 points in half-points, is kept.
                                        if (r.RunProperties?.FontSize != null)
                                        {
                                            if (r.RunProperties?.FontSize?.Val?.ToString() == "18")
                                            {
                                                text += r.InnerText.ToString();
                                            }
                                        }
                                    }
                                    string[] splitText = text.Split('：');

                                    text = splitText.Last();

                                    values.Add("text_" + i.ToString(), text);
                                    i++;
                                }
                            }

                        }, CheckPrs.Mode.EQUAL));
                        sp4_12.setDescription("“Word.docx”中，摘要、关键字、中图分类号的中英文内容的第一个词（冒号及前面的部分）的字号应设置为小五");
                        sp4_12.setSolution("");
                        sp4_12.setTotalScore(0.3);
                        sp4_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_12.setWrongInfoTemplet("当前字号未设置为小五");

                        data.Add(sp4_12.getResult());

                        totalScore += sp4_12.getUserScore();

                        foreach (var item in sp4_12.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.12异常" + ex.Message);
                    }

                    //评分点4.13
                    try
                    {
                        // Gathers the vertical alignment of the small number runs next to the
                        // author names and in front of the affiliations, one nested object per
                        // paragraph.
                        ScorePoint sp4_13 = new ScorePoint("4.13", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {

                            // The string holds C# statements passed as text to
                            // GetPrs.GetOpenXmlElementProperties along with the paragraph found by
                            // its text; they use the names element and values. They find the first
                            // run containing each listed name, read the vertical alignment of the
                            // run right after it, and read the runs whose whole text is exactly 1
                            // or 2. Each alignment found is added to values under a name or
                            // affiliation key.
                            string code_str_1 = "IEnumerable<Run> runs = element.Elements<Run>();Run run1 = runs.Where(r => r.InnerText.Contains(\"王晓华\")).FirstOrDefault(); Run run2 = run1.NextSibling<Run>(); if (run2 != null && run2.RunProperties != null && run2.RunProperties.VerticalTextAlignment != null) values.Add(\"王晓华\", run2.RunProperties.VerticalTextAlignment.Val.ToString());run1 = runs.Where(r => r.InnerText.Contains(\"赵思琪\")).FirstOrDefault(); run2 = run1.NextSibling<Run>(); if (run2 != null && run2.RunProperties != null && run2.RunProperties.VerticalTextAlignment != null) values.Add(\"赵思琪\", run2.RunProperties.VerticalTextAlignment.Val.ToString()); run1 = runs.Where(r => r.InnerText.Contains(\"刘雨桐\")).FirstOrDefault(); run2 = run1.NextSibling<Run>(); if (run2 != null && run2.RunProperties != null && run2.RunProperties.VerticalTextAlignment != null) values.Add(\"刘雨桐\", run2.RunProperties.VerticalTextAlignment.Val.ToString()); Run run3 = runs.Where(r => r.InnerText.Equals(\"1\")).FirstOrDefault();if (run3 != null && run3.RunProperties != null && run3.RunProperties.VerticalTextAlignment != null) values.Add(\"北京XX大学信息工程学院\", run3.RunProperties.VerticalTextAlignment.Val.ToString());Run run4 = runs.Where(r => r.InnerText.Equals(\"2\")).FirstOrDefault();if (run4 != null && run4.RunProperties != null && run4.RunProperties.VerticalTextAlignment != null) values.Add(\"江西XX学院计算机系\", run4.RunProperties.VerticalTextAlignment.Val.ToString());";
                            JObject r1 = GetPrs.GetOpenXmlElementProperties(Common.GetParagraph(ref doc, "王晓华", 1, Common.MatchMode.Text), "", code_str_1, new List<string>() { });

                            // Same statements for the English author-name paragraph, reading only
                            // the run after each name, with no digit-only runs.
                            string code_str_2 = "IEnumerable<Run> runs = element.Elements<Run>();Run run1 = runs.Where(r => r.InnerText.Contains(\"WANG Xiao-hua\")).FirstOrDefault(); Run run2 = run1.NextSibling<Run>(); if (run2 != null && run2.RunProperties != null && run2.RunProperties.VerticalTextAlignment != null) values.Add(\"WANG Xiao-hua\", run2.RunProperties.VerticalTextAlignment.Val.ToString());run1 = runs.Where(r => r.InnerText.Contains(\"ZHAO Si-qi\")).FirstOrDefault(); run2 = run1.NextSibling<Run>(); if (run2 != null && run2.RunProperties != null && run2.RunProperties.VerticalTextAlignment != null) values.Add(\"ZHAO Si-qi\", run2.RunProperties.VerticalTextAlignment.Val.ToString()); run1 = runs.Where(r => r.InnerText.Contains(\"LIU Yu-tong\")).FirstOrDefault(); run2 = run1.NextSibling<Run>(); if (run2 != null && run2.RunProperties != null && run2.RunProperties.VerticalTextAlignment != null) values.Add(\"LIU Yu-tong\", run2.RunProperties.VerticalTextAlignment.Val.ToString());";
                            JObject r2 = GetPrs.GetOpenXmlElementProperties(Common.GetParagraph(ref doc, "WANG Xiao-hua", 1, Common.MatchMode.Text), "", code_str_2, new List<string>() { });

                            // Reads only the run whose text is exactly 1 in the first English
                            // affiliation paragraph.
                            string code_str_3 = "IEnumerable<Run> runs = element.Elements<Run>();Run r1 = runs.Where(r => r.InnerText.Equals(\"1\")).FirstOrDefault();if (r1 != null && r1.RunProperties != null && r1.RunProperties.VerticalTextAlignment != null)values.Add(\"College of Information Engineering\", r1.RunProperties.VerticalTextAlignment.Val.ToString());";
                            JObject r3 = GetPrs.GetOpenXmlElementProperties(Common.GetParagraph(ref doc, "College of Information Engineering", 1, Common.MatchMode.Text), "", code_str_3, new List<string>() { });

                            // Reads only the run whose text is exactly 2 in the second English
                            // affiliation paragraph.
                            string code_str_4 = "IEnumerable<Run> runs = element.Elements<Run>();Run r2 = runs.Where(r => r.InnerText.Equals(\"2\")).FirstOrDefault();if (r2 != null && r2.RunProperties != null && r2.RunProperties.VerticalTextAlignment != null)values.Add(\"Department of Computer Science\", r2.RunProperties.VerticalTextAlignment.Val.ToString());";
                            JObject r4 = GetPrs.GetOpenXmlElementProperties(Common.GetParagraph(ref doc, "Department of Computer Science", 1, Common.MatchMode.Text), "", code_str_4, new List<string>() { });

                            // Each result JObject is nested under its paragraph key; an empty
                            // object, serialized as {}, marks a paragraph where no alignment was
                            // recorded.
                            values.Add("王晓华", r1);
                            values.Add("WANG Xiao-hua", r2);
                            values.Add("College of Information Engineering", r3);
                            values.Add("Department of Computer Science", r4);

                        }, CheckPrs.Mode.EQUAL));
                        sp4_13.setDescription("“Word.docx”中，作者姓名后面的数字和作者单位前面的数字（含中文、英文两部分）应设置为对应的上标");
                        sp4_13.setSolution("");
                        sp4_13.setTotalScore(0.8);
                        sp4_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_13.setWrongInfoTemplet("当前所有段落未设置数字上标");

                        // Both branches break, so only the first entry yielded by getUserData
                        // decides the message: {} gives the no-superscript wording for that
                        // paragraph, anything else the wrong-format wording.
                        foreach (KeyValuePair<string, JToken> item in sp4_13.getUserData())
                        {
                            if (item.Value.ToString() == "{}")
                            {
                                sp4_13.setWrongInfoTemplet($"当前段落“{item.Key}”中未设置数字上标");
                                break;
                            }
                            else
                            {
                                sp4_13.setWrongInfoTemplet($"当前段落“{item.Key}”中数字格式错误");
                                break;
                            }
                        }

                        data.Add(sp4_13.getResult());

                        totalScore += sp4_13.getUserScore();

                        foreach (var item in sp4_13.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.13异常" + ex.Message);
                    }


                    //评分点5.1
                    try
                    {
                        // Derives two values from the first body paragraph: the column count of
                        // its section and the column gap expressed in characters of the
                        // paragraph's font size.
                        ScorePoint sp5_1 = new ScorePoint("5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // MatchMode.Text is used for both lookups of the same opening text, so
                            // they locate the same paragraph.
                            Common.MatchMode mode = Common.MatchMode.Text;
                            int spacing = 0;
                            int fontsize = 0;

                            string paraContent = "轮廓描述是图像目标形状边缘特性的重要表示方法";


                            // cols_num comes from GetSectionProperties for the section that holds
                            // the matched paragraph.
                            JObject r1 = GetPrs.GetSectionProperties(ref doc, paraContent, 1, new List<string> { "cols_num" }, mode);

                            DocumentFormat.OpenXml.Wordprocessing.Paragraph p = (DocumentFormat.OpenXml.Wordprocessing.Paragraph)Common.GetParagraph(ref doc, paraContent, 1, mode);

                            // The section properties are fetched again as an element, because the
                            // gap is read from its w:cols child directly.
                            DocumentFormat.OpenXml.Wordprocessing.SectionProperties sp = Common.GetSectionProperties(ref doc, paraContent, 1, Common.MatchMode.Text);
                            if (sp != null)
                            {
                                // Space of the first w:cols element, which Open XML gives in
                                // twentieths of a point; it is parsed as an integer.
                                spacing = int.Parse(sp.Elements<Columns>().First<Columns>().Space?.ToString());
                            }
                            if (p != null)
                            {

                                var pPr = p.ParagraphProperties;
                                // A style id sends the size lookup to that style; otherwise the
                                // default paragraph style supplies it. Only the named style's own
                                // w:sz is read, with no based-on chain.
                                if (pPr.ParagraphStyleId != null)
                                {
                                    string id = pPr.ParagraphStyleId.Val.ToString();
                                    Style pStyle = Common.GetStyleById(ref doc, id);
                                    if (pStyle != null)
                                    {
                                        // w:sz of the paragraph style, in half-points, parsed as
                                        // an integer.
                                        fontsize = int.Parse(pStyle.StyleRunProperties?.FontSize?.Val.ToString());
                                    }
                                }
                                else
                                {
                                    StyleDefinitionsPart elementPart = doc.MainDocumentPart.StyleDefinitionsPart;
                                    if (elementPart != null && elementPart.Styles != null)
                                    {
                                        // Picks a paragraph style flagged as default;
                                        // LastOrDefault takes the last one if several carry the
                                        // flag.
                                        Style style = elementPart.Styles.Elements<Style>().Where(s => s.Type != null && s.Type.ToString().Equals("paragraph") && s.Default != null && s.Default.ToString().Equals("1")).LastOrDefault<Style>();
                                        if (style != null)
                                        {
                                            fontsize = int.Parse(style.StyleRunProperties?.FontSize?.Val.ToString());
                                        }
                                    }
                                }
                            }

                            // A zero size leaves no space key and skips the division, so it never
                            // divides by zero.
                            if (fontsize != 0)
                            {
                                // Twentieths of a point divided by half-points times 10 equals gap
                                // points over font points, the gap in characters. Example: space
                                // 630 and size 21 give 630 / 210 = 3. Integer division truncates,
                                // so 600 gives 2.
                                int ss = spacing / ((fontsize) * 10);
                                values.Add("space", ss);
                            }

                            // The column count is stored as text, the form the message check below
                            // compares against.
                            if (r1["cols_num"] != null)
                            {
                                values.Add("cols_num", r1["cols_num"].ToString());
                            }

                        }, CheckPrs.Mode.EQUAL));
                        sp5_1.setDescription("“Word.docx”中，论文正文部分应设置为2栏，且栏宽相等，间距3字符");
                        sp5_1.setSolution("");
                        sp5_1.setTotalScore(1.2);
                        sp5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp5_1.setWrongInfoTemplet("当前论文正文部分的页面布局未修改");

                        JObject userData = sp5_1.getUserData();

                        // A message is built only when both values exist; otherwise the
                        // unchanged-layout wording stays.
                        if (userData["space"] != null && userData["cols_num"] != null)
                        {
                            // Appends one comma-led part per wrong value. Example: space 2 with
                            // cols_num 2 yields 当前布局,字符间距设置错误.
                            string info = "当前布局";

                            if (userData["space"].ToString() != "3")
                            {
                                info += ",字符间距设置错误";
                            }

                            if (userData["cols_num"].ToString() != "2")
                            {
                                info += ",未设置为2栏";
                            }

                            sp5_1.setWrongInfoTemplet(info);
                        }

                        data.Add(sp5_1.getResult());

                        totalScore += sp5_1.getUserScore();

                        foreach (var item in sp5_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常" + ex.Message);
                    }

                    //评分点5.2
                    try
                    {
                        // Body paragraphs identified by their opening text; the same five keys are
                        // reused by the next three points.
                        JObject paras = new JObject()
                        {
                            {"轮廓描述是图像目标形状边缘特性的重要表示方法", 1},
                            {"针对形状描述子的不变性要求", 1},
                            {"我们通过图像目标添加系统白噪声和目标轮廓发生局部细小形变的方法", 1},
                            {"如果我们对轮廓曲线进行小波包分析，不仅对低频部分进行分解", 1},
                            {"轮廓作为物体的边界信息，直接反映着人类视觉系统对物体形状的认知", 1},
                        };
                        // Font size of each listed paragraph, compared in EQUAL mode with the
                        // answer document.
                        ScorePoint sp5_2 = new ScorePoint("5.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp5_2.setDescription("“Word.docx”中，正文段落（不含图、表、独立成行的公式）的字号应设置为五号");
                        sp5_2.setSolution("");
                        sp5_2.setTotalScore(0.3);
                        sp5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp5_2.setWrongInfoTemplet("当前所有段落字号未修改");

                        // Entries still at 小四 keep the unchanged wording and the loop goes on; the
                        // first entry with any other size names that paragraph and stops.
                        foreach (KeyValuePair<string, JToken> item in sp5_2.getUserData())
                        {
                            // Same text cut as for the author names: {"sz_val": "五号"} becomes 五号.
                            string values = item.Value.ToString().Split(':').Last().Replace("}", "").Replace("\"", "").Trim();

                            // Contains rather than equality, so any text holding 小四 counts as
                            // unchanged.
                            if (values.Contains("小四"))
                            {
                                sp5_2.setWrongInfoTemplet($"当前所有段落字号未修改");
                            }
                            else
                            {
                                sp5_2.setWrongInfoTemplet($"当前段落“{item.Key}”字号为“{values}”");
                                break;
                            }
                        }

                        data.Add(sp5_2.getResult());

                        totalScore += sp5_2.getUserScore();

                        foreach (var item in sp5_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2异常" + ex.Message);
                    }

                    //评分点5.3
                    try
                    {
                        JObject paras = new JObject()
                        {
                            {"轮廓描述是图像目标形状边缘特性的重要表示方法", 1},
                            {"针对形状描述子的不变性要求", 1},
                            {"我们通过图像目标添加系统白噪声和目标轮廓发生局部细小形变的方法", 1},
                            {"如果我们对轮廓曲线进行小波包分析，不仅对低频部分进行分解", 1},
                            {"轮廓作为物体的边界信息，直接反映着人类视觉系统对物体形状的认知", 1},
                        };
                        // Both font slots of each body paragraph are compared together.
                        ScorePoint sp5_3 = new ScorePoint("5.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "rFonts_eastAsia","rFonts_ascii" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp5_3.setDescription("“Word.docx”中，正文段落（不含图、表、独立成行的公式）的中文字体应设置为宋体、西文字体应设置为Times New Roman");
                        sp5_3.setSolution("");
                        sp5_3.setTotalScore(0.5);
                        sp5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp5_3.setWrongInfoTemplet("当前所有段落字体未修改");

                        // There is no break, so every entry overwrites the template and the last
                        // entry decides the message.
                        foreach (KeyValuePair<string, JToken> item in sp5_3.getUserData())
                        {
                            // An entry counts as unchanged only when its serialized text holds
                            // both original fonts, 仿宋 and the original Western font.
                            if (item.Value.ToString().Contains("仿宋") && item.Value.ToString().Contains("Arial"))
                            {
                                sp5_3.setWrongInfoTemplet($"当前所有段落字体未修改");
                            }
                            else
                            {
                                sp5_3.setWrongInfoTemplet($"当前段落“{item.Key}”的字体未设置为宋体和Times New Roman");
                            }
                        }

                        data.Add(sp5_3.getResult());

                        totalScore += sp5_3.getUserScore();

                        foreach (var item in sp5_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3异常" + ex.Message);
                    }


                    //评分点5.4
                    try
                    {
                        JObject paras = new JObject()
                        {
                            {"轮廓描述是图像目标形状边缘特性的重要表示方法", 1},
                            {"针对形状描述子的不变性要求", 1},
                            {"我们通过图像目标添加系统白噪声和目标轮廓发生局部细小形变的方法", 1},
                            {"如果我们对轮廓曲线进行小波包分析，不仅对低频部分进行分解", 1},
                            {"轮廓作为物体的边界信息，直接反映着人类视觉系统对物体形状的认知", 1},
                        };
                        // First-line indent in character units, which Open XML stores in
                        // hundredths of a character.
                        ScorePoint sp5_4 = new ScorePoint("5.4", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "ind_firstLineChars" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp5_4.setDescription("“Word.docx”中，正文段落（不含图、表、独立成行的公式）的段落格式应设置为首行缩进2字符");
                        sp5_4.setSolution("");
                        sp5_4.setTotalScore(0.3);
                        sp5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp5_4.setWrongInfoTemplet("当前段落格式未设置缩进");

                        foreach (KeyValuePair<string, JToken> item in sp5_4.getUserData())
                        {
                            // Substring tests on the serialized entry: the key name must appear
                            // and the text must contain the digit 1 somewhere, so values of 100 or
                            // 150 count as unchanged while 200 does not. Such entries let the loop
                            // continue; the first other one names its paragraph and stops.
                            if (item.Value.ToString().Contains("ind_firstLineChars") && item.Value.ToString().Contains("1"))
                            {
                                sp5_4.setWrongInfoTemplet("当前段落格式未设置缩进");
                            }
                            else
                            {
                                sp5_4.setWrongInfoTemplet($"当前段落“{item.Key}”未设置为首行缩进2字符");
                                break;
                            }
                        }

                        data.Add(sp5_4.getResult());

                        totalScore += sp5_4.getUserScore();

                        foreach (var item in sp5_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.4异常" + ex.Message);
                    }


                    //评分点5.5
                    try
                    {
                        JObject paras = new JObject()
                        {
                            {"轮廓描述是图像目标形状边缘特性的重要表示方法", 1},
                            {"针对形状描述子的不变性要求", 1},
                            {"我们通过图像目标添加系统白噪声和目标轮廓发生局部细小形变的方法", 1},
                            {"如果我们对轮廓曲线进行小波包分析，不仅对低频部分进行分解", 1},
                            {"轮廓作为物体的边界信息，直接反映着人类视觉系统对物体形状的认知", 1},
                        };
                        // Only the line rule is compared, not the line value.
                        ScorePoint sp5_5 = new ScorePoint("5.5", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "spacing_lineRule" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp5_5.setDescription("“Word.docx”中，正文段落（不含图、表、独立成行的公式）的段落行距应设置为单倍行距");
                        sp5_5.setSolution("");
                        sp5_5.setTotalScore(0.3);
                        sp5_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp5_5.setWrongInfoTemplet("当前段落行距格式未修改");

                        foreach (KeyValuePair<string, JToken> item in sp5_5.getUserData())
                        {
                            // An entry whose text holds exact is treated as unchanged and the loop
                            // continues; the first other entry names its paragraph and stops.
                            if (item.Value.ToString().Contains("spacing_lineRule") && item.Value.ToString().Contains("exact"))
                            {
                                sp5_5.setWrongInfoTemplet("当前段落行距格式未修改");
                            }
                            else
                            {
                                sp5_5.setWrongInfoTemplet($"当前段落“{item.Key}”行距格式未设置为单倍行距");
                                break;
                            }
                        }

                        data.Add(sp5_5.getResult());

                        totalScore += sp5_5.getUserScore();

                        foreach (var item in sp5_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.5异常" + ex.Message);
                    }


                    //评分点6.1
                    try
                    {
                        // Two paragraphs identified by their opening text, both expected to hold
                        // the reference to table 1.
                        JObject paras = new JObject()
                        {
                            {"针对形状描述子的不变性要求", 1},
                            {"旋转后新系数等于原系数乘以", 1}
                        };

                        // The last field result of each paragraph is compared; it is read through
                        // CheckParagraphsStyleProperties like any other key.
                        ScorePoint sp6_1 = new ScorePoint("6.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "last_field_result" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp6_1.setDescription("“Word.docx”中，正文中的“表1”与对应表格标题应存在交叉引用关系");
                        sp6_1.setSolution("");
                        sp6_1.setTotalScore(1);
                        sp6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp6_1.setWrongInfoTemplet("当前表1表注引用设置错误");

                        data.Add(sp6_1.getResult());

                        totalScore += sp6_1.getUserScore();

                        foreach (var item in sp6_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常" + ex.Message);
                    }

                    //评分点6.2
                    try
                    {
                        JObject paras = new JObject()
                        {
                            {"基于窗口Fourier变换理论发展起来的Wavelet变换理论", 1},
                            {"平移和尺度缩放时，差异均为常量",1}
                        };

                        // Same check for the table 2 references, but reading the first field
                        // result of each paragraph.
                        ScorePoint sp6_2 = new ScorePoint("6.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "first_field_result" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp6_2.setDescription("“Word.docx”中，正文中的“表2”与对应表格标题应存在交叉引用关系");
                        sp6_2.setSolution("");
                        sp6_2.setTotalScore(1);
                        sp6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp6_2.setWrongInfoTemplet("当前表2表注引用设置错误");

                        data.Add(sp6_2.getResult());

                        totalScore += sp6_2.getUserScore();

                        foreach (var item in sp6_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常" + ex.Message);
                    }

                    //评分点6.3
                    try
                    {
                        // For each caption text, reads one paragraph's text: the second paragraph
                        // containing it when there are several, otherwise the only one.
                        ScorePoint sp6_3 = new ScorePoint("6.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            List<string> paras = new List<string>()
                            {
                                "FD受轮廓变化的影响", "WD受轮廓变化的影响"
                            };

                            foreach (var para in paras)
                            {
                                // Count and ElementAt each rerun the filter over the body. With
                                // two or more matches the second is read, with one the first; when
                                // none matches, ElementAt(0) throws and the point ends in its
                                // catch.
                                if (doc.MainDocumentPart.Document.Body?.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Where(x => x.InnerText.Contains(para)).Count() > 1)
                                {
                                    JObject userValues = new JObject();
                                    DocumentFormat.OpenXml.Wordprocessing.Paragraph p = doc.MainDocumentPart.Document.Body?.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Where(x => x.InnerText.Contains(para)).ElementAt(1);
                                    // GetParagraphStyleProperties fills userValues through ref
                                    // with the requested key for the chosen paragraph.
                                    Common.GetParagraphStyleProperties(ref doc, p, new List<string> { "text" }, ref userValues);

                                    // Every returned property is added under the same caption key,
                                    // so this relies on exactly one coming back; a second would
                                    // make JObject.Add throw on the duplicate key.
                                    foreach (KeyValuePair<string, JToken> item in userValues)
                                    {
                                        values.Add(para, item.Value);
                                    }
                                }
                                else
                                {
                                    JObject userValues = new JObject();
                                    DocumentFormat.OpenXml.Wordprocessing.Paragraph p = doc.MainDocumentPart.Document.Body?.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Where(x => x.InnerText.Contains(para)).ElementAt(0);
                                    Common.GetParagraphStyleProperties(ref doc, p, new List<string> { "text" }, ref userValues);

                                    foreach (KeyValuePair<string, JToken> item in userValues)
                                    {
                                        values.Add(para, item.Value);
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp6_3.setDescription("“Word.docx”中，“表1”、“表2”的“表”字与数字之间应没有空格");
                        sp6_3.setSolution("");
                        sp6_3.setTotalScore(0.2);
                        sp6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp6_3.setWrongInfoTemplet("当前表注未设置正确");

                        data.Add(sp6_3.getResult());

                        totalScore += sp6_3.getUserScore();

                        foreach (var item in sp6_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3异常" + ex.Message);
                    }


                    //评分点6.4
                    try
                    {
                        ScorePoint sp6_4 = new ScorePoint("6.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            List<string> paras = new List<string>()
                            {
                                "FD受轮廓变化的影响", "WD受轮廓变化的影响"
                            };

                            foreach (var para in paras)
                            {
                                // Same second-or-first selection as the previous point, now
                                // gathering the font size of the caption.
                                if (doc.MainDocumentPart.Document.Body?.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Where(x => x.InnerText.Contains(para)).Count() > 1)
                                {
                                    JObject userValues = new JObject();
                                    DocumentFormat.OpenXml.Wordprocessing.Paragraph p = doc.MainDocumentPart.Document.Body?.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Where(x => x.InnerText.Contains(para)).ElementAt(1);
                                    // Only the size key is requested, keeping one property per
                                    // caption key.
                                    Common.GetParagraphStyleProperties(ref doc, p, new List<string> { "sz_val" }, ref userValues);

                                    foreach (KeyValuePair<string, JToken> item in userValues)
                                    {
                                        values.Add(para, item.Value);
                                    }
                                }
                                else
                                {
                                    JObject userValues = new JObject();
                                    DocumentFormat.OpenXml.Wordprocessing.Paragraph p = doc.MainDocumentPart.Document.Body?.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Where(x => x.InnerText.Contains(para)).ElementAt(0);
                                    Common.GetParagraphStyleProperties(ref doc, p, new List<string> { "sz_val" }, ref userValues);

                                    foreach (KeyValuePair<string, JToken> item in userValues)
                                    {
                                        values.Add(para, item.Value);
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp6_4.setDescription("“Word.docx”中，表注的字号应设置为小五");
                        sp6_4.setSolution("");
                        sp6_4.setTotalScore(0.3);
                        sp6_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp6_4.setWrongInfoTemplet("当前表注字号未设置为小五");

                        data.Add(sp6_4.getResult());

                        totalScore += sp6_4.getUserScore();

                        foreach (var item in sp6_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.4异常" + ex.Message);
                    }

                    //评分点6.5
                    try
                    {
                        ScorePoint sp6_5 = new ScorePoint("6.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            List<string> paras = new List<string>()
                            {
                                "FD受轮廓变化的影响", "WD受轮廓变化的影响"
                            };

                            foreach (var para in paras)
                            {
                                // Same selection rule, used here for the two font slots of each
                                // caption.
                                if (doc.MainDocumentPart.Document.Body?.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Where(x => x.InnerText.Contains(para)).Count() > 1)
                                {
                                    JObject userValues = new JObject();
                                    DocumentFormat.OpenXml.Wordprocessing.Paragraph p = doc.MainDocumentPart.Document.Body?.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Where(x => x.InnerText.Contains(para)).ElementAt(1);

                                    // Two keys are requested at once, which is why the whole
                                    // object is nested below instead of being copied property by
                                    // property.
                                    Common.GetParagraphStyleProperties(ref doc, p, new List<string> { "rFonts_eastAsia", "rFonts_ascii" }, ref userValues);
                                    // Nesting keeps both font slots under one caption key without
                                    // a duplicate-key Add.
                                    values.Add(para, userValues);
                                }
                                else
                                {
                                    JObject userValues = new JObject();
                                    DocumentFormat.OpenXml.Wordprocessing.Paragraph p = doc.MainDocumentPart.Document.Body?.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Where(x => x.InnerText.Contains(para)).ElementAt(0);
                                    Common.GetParagraphStyleProperties(ref doc, p, new List<string> { "rFonts_eastAsia", "rFonts_ascii" }, ref userValues);
                                    values.Add(para, userValues);
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp6_5.setDescription("“Word.docx”中，表注的中文字体应设置为黑体，西文字体为Times New Roman");
                        sp6_5.setSolution("");
                        sp6_5.setTotalScore(0.3);
                        sp6_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp6_5.setWrongInfoTemplet("当前表注字体未修改");

                        // No break: every entry overwrites the template, so the last caption
                        // decides the wording.
                        foreach (KeyValuePair<string, JToken> item in sp6_5.getUserData())
                        {
                            // Both original fonts present means unchanged; any other combination
                            // names the caption.
                            if (item.Value.ToString().Contains("仿宋") && item.Value.ToString().Contains("Arial"))
                            {
                                sp6_5.setWrongInfoTemplet("当前表注字体未修改");
                            }
                            else
                            {
                                sp6_5.setWrongInfoTemplet($"当前表注“{item.Key}”的字体未设置为黑体和Times New Roman");
                            }
                        }

                        data.Add(sp6_5.getResult());

                        totalScore += sp6_5.getUserScore();

                        foreach (var item in sp6_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常" + ex.Message);
                    }

                    //评分点6.6
                    try
                    {
                        // Same selection rule, gathering the justification of each caption, one
                        // property per key.
                        ScorePoint sp6_6 = new ScorePoint("6.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            List<string> paras = new List<string>()
                            {
                                "FD受轮廓变化的影响", "WD受轮廓变化的影响"
                            };

                            foreach (var para in paras)
                            {
                                if (doc.MainDocumentPart.Document.Body?.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Where(x => x.InnerText.Contains(para)).Count() > 1)
                                {
                                    JObject userValues1 = new JObject();
                                    DocumentFormat.OpenXml.Wordprocessing.Paragraph p = doc.MainDocumentPart.Document.Body?.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Where(x => x.InnerText.Contains(para)).ElementAt(1);
                                    Common.GetParagraphStyleProperties(ref doc, p, new List<string> { "jc_val" }, ref userValues1);
                                    foreach (KeyValuePair<string, JToken> item in userValues1)
                                    {
                                        values.Add(para, item.Value);
                                    }
                                }
                                else
                                {
                                    JObject userValues1 = new JObject();
                                    DocumentFormat.OpenXml.Wordprocessing.Paragraph p = doc.MainDocumentPart.Document.Body?.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Where(x => x.InnerText.Contains(para)).ElementAt(0);
                                    Common.GetParagraphStyleProperties(ref doc, p, new List<string> { "jc_val" }, ref userValues1);
                                    foreach (KeyValuePair<string, JToken> item in userValues1)
                                    {
                                        values.Add(para, item.Value);
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp6_6.setDescription("“Word.docx”中，表注的对齐方式应设置为居中对齐");
                        sp6_6.setSolution("");
                        sp6_6.setTotalScore(0.3);
                        sp6_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp6_6.setWrongInfoTemplet("当前表注对齐方式未修改");

                        // No break here either: the last caption's value decides the message.
                        foreach (KeyValuePair<string, JToken> item in sp6_6.getUserData())
                        {
                            // both, justified, is taken as untouched; any other value names the
                            // caption as not centred.
                            if (item.Value.ToString().Contains("both"))
                            {
                                sp6_6.setWrongInfoTemplet("当前表注对齐方式未修改");
                            }
                            else
                            {
                                sp6_6.setWrongInfoTemplet($"当前表注“{item.Key}”的对齐方式未设置为居中对齐");
                            }
                        }

                        data.Add(sp6_6.getResult());

                        totalScore += sp6_6.getUserScore();

                        foreach (var item in sp6_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.6异常" + ex.Message);
                    }


                    //评分点7.1
                    try
                    {

                        // Figure captions identified by their text; the same six keys are reused
                        // by the next two points.
                        JObject paras = new JObject()
                        {
                            {"FD不同系数截取对轮廓曲线的重建", 1},
                            {"WD对轮廓曲线的重建", 1},
                            {"对原始轮廓和噪扰轮廓的描述", 1},
                            {"对局部细小差别的描述", 1},
                            {"轮廓曲线的系数保留（阴影部分）", 1},
                            {"WD和WPD的曲线重建", 1}
                        };
                        ScorePoint sp7_1 = new ScorePoint("7.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp7_1.setDescription("“Word.docx”中，正文部分中的图注字号应设置为小五");
                        sp7_1.setSolution("");
                        sp7_1.setTotalScore(0.3);
                        sp7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp7_1.setWrongInfoTemplet("当前图注字号未修改");

                        // Both branches break, so only the first entry decides the message.
                        foreach (KeyValuePair<string, JToken> item in sp7_1.getUserData())
                        {
                            // Same text cut as before, so {"sz_val": "五号"} becomes 五号.
                            string values = item.Value.ToString().Split(':').Last().Replace("}", "").Replace("\"", "").Trim();

                            // Contains 五号 means the caption size was left as it was; any other
                            // value is quoted in the message.
                            if (values.Contains("五号"))
                            {
                                sp7_1.setWrongInfoTemplet($"当前图注“{item.Key}”字号未修改") ;
                                break;
                            }
                            else
                            {
                                sp7_1.setWrongInfoTemplet($"当前图注“{item.Key}”字号为“{values}”");
                                break;
                            }
                        }

                        data.Add(sp7_1.getResult());

                        totalScore += sp7_1.getUserScore();

                        foreach (var item in sp7_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1异常" + ex.Message);
                    }

                    //评分点7.2
                    try
                    {
                        JObject paras = new JObject()
                        {
                            {"FD不同系数截取对轮廓曲线的重建", 1},
                            {"WD对轮廓曲线的重建", 1},
                            {"对原始轮廓和噪扰轮廓的描述", 1},
                            {"对局部细小差别的描述", 1},
                            {"轮廓曲线的系数保留（阴影部分）", 1},
                            {"WD和WPD的曲线重建", 1}
                        };
                        // Both font slots of each figure caption are compared together.
                        ScorePoint sp7_2 = new ScorePoint("7.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "rFonts_eastAsia", "rFonts_ascii" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp7_2.setDescription("“Word.docx”中，正文部分中的图注的中文字体应设置为宋体，西文字体为Times New Roman");
                        sp7_2.setSolution("");
                        sp7_2.setTotalScore(0.5);
                        sp7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp7_2.setWrongInfoTemplet("当前图注字体未修改");
                        // Entries with both original fonts overwrite the template without
                        // stopping; the first other entry builds its own message and stops.
                        foreach (KeyValuePair<string, JToken> item in sp7_2.getUserData())
                        {
                            if (item.Value.ToString().Contains("仿宋") && item.Value.ToString().Contains("Arial"))
                            {
                                sp7_2.setWrongInfoTemplet($"当前图注“{item.Key}”字体未修改");
                            }
                            else
                            {
                                // Starts from a prefix naming the caption and appends a part per
                                // wrong slot.
                                string info = $"当前图注“{item.Key}”";

                                // A slot is reported only when its text holds neither the original
                                // nor the target font. Example: 楷体 with the expected Western font
                                // yields only the Chinese-font part.
                                if (!item.Value.ToString().Contains("仿宋") && !item.Value.ToString().Contains("宋体"))
                                {
                                    info += $",中文字体未设置为宋体";
                                }

                                // Same rule for the Western slot, checked against the original and
                                // the expected font names.
                                if (!item.Value.ToString().Contains("Arial") && !item.Value.ToString().Contains("Times New Roman"))
                                {
                                    info += $",英文文字体未设置为Times New Roman";
                                }
                                sp7_2.setWrongInfoTemplet(info);
                                break;
                            }



                        }

                        data.Add(sp7_2.getResult());

                        totalScore += sp7_2.getUserScore();

                        foreach (var item in sp7_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2异常" + ex.Message);
                    }


                    //评分点7.3
                    try
                    {
                        JObject paras = new JObject()
                        {
                            {"FD不同系数截取对轮廓曲线的重建", 1},
                            {"WD对轮廓曲线的重建", 1},
                            {"对原始轮廓和噪扰轮廓的描述", 1},
                            {"对局部细小差别的描述", 1},
                            {"轮廓曲线的系数保留（阴影部分）", 1},
                            {"WD和WPD的曲线重建", 1}
                        };
                        // Justification of each figure caption.
                        ScorePoint sp7_3 = new ScorePoint("7.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp7_3.setDescription("“Word.docx”中，正文部分中的图注的对齐方式应设置为居中对齐");
                        sp7_3.setSolution("");
                        sp7_3.setTotalScore(0.3);
                        sp7_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp7_3.setWrongInfoTemplet("当前图注对齐方式未修改");
                        // Both branches break, so only the first entry decides: both gives the
                        // unchanged wording, anything else the not-centred wording.
                        foreach (KeyValuePair<string, JToken> item in sp7_3.getUserData())
                        {
                            if (item.Value.ToString().Contains("both"))
                            {
                                sp7_3.setWrongInfoTemplet($"当前图注“{item.Key}”的对齐方式未修改");
                                break;
                            }
                            else
                            {
                                sp7_3.setWrongInfoTemplet($"当前图注“{item.Key}”的对齐方式未设置为居中对齐");
                                break;
                            }
                        }

                        data.Add(sp7_3.getResult());

                        totalScore += sp7_3.getUserScore();

                        foreach (var item in sp7_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.3异常" + ex.Message);
                    }


                    //评分点8.1
                    try
                    {
                        // Reference-list entries identified by the start of their text; some keys
                        // are cut short and end mid-title, which works with MatchMode.Text as long
                        // as the lookup accepts a leading fragment.
                        JObject paras = new JObject()
                        {
                            {"Ramesh Jain, R. Kasturi, and B. G. Schunck. Machine Vision[M]. McGraw-Hill, USA. 1995", 1},
                            {"Milan Sonka, V. Hlavac, and R. Boyle. Image Processing, Analysis, and Machine Vision[M], 2nd Edition. Thomson Learning and PT Press. 1999", 1},
                            {"Guangyi Chen and Tien D. Bui. Invariant ", 1},
                            {"H. Drolon, F. Druaux and A. Faure. Particles shape analysis and classification", 1},
                            {"Gene C. H. Chuang and C. C. Jay Kuo. Wavelet Descriptor", 1},
                            {"杨翔英, 章毓晋. 小波轮廓描述符及在图象查询中的应用", 1}
                        };
                        ScorePoint sp8_1 = new ScorePoint("8.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp8_1.setDescription("“Word.docx”中，参考文献列表文字字号应设置为小五");
                        sp8_1.setSolution("");
                        sp8_1.setTotalScore(0.3);
                        sp8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp8_1.setWrongInfoTemplet("当前参考文献的字号未改变");
                        // No break: every entry overwrites the template, so the last reference
                        // decides the message.
                        foreach (KeyValuePair<string, JToken> item in sp8_1.getUserData())
                        {
                            // Same text cut as before; values containing 五号 keep the unchanged
                            // wording.
                            string values = item.Value.ToString().Split(':').Last().Replace("}", "").Replace("\"", "").Trim();
                            if (values.Contains("五号"))
                            {

                                sp8_1.setWrongInfoTemplet("当前参考文献的字号未改变");
                            }
                            else
                            {
                                sp8_1.setWrongInfoTemplet($"当前参考文献“{item.Key}”的字号为“{values}”");
                            }
                        }

                        data.Add(sp8_1.getResult());

                        totalScore += sp8_1.getUserScore();

                        foreach (var item in sp8_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1异常" + ex.Message);
                    }


                    //评分点8.2
                    try
                    {
                        JObject paras = new JObject()
                        {
                            {"Ramesh Jain, R. Kasturi, and B. G. Schunck. Machine Vision[M]. McGraw-Hill, USA. 1995", 1},
                            {"Milan Sonka, V. Hlavac, and R. Boyle. Image Processing, Analysis, and Machine Vision[M], 2nd Edition. Thomson Learning and PT Press. 1999", 1},
                            {"Guangyi Chen and Tien D. Bui. Invariant ", 1},
                            {"H. Drolon, F. Druaux and A. Faure. Particles shape analysis and classification", 1},
                            {"Gene C. H. Chuang and C. C. Jay Kuo. Wavelet Descriptor", 1},
                            {"杨翔英, 章毓晋. 小波轮廓描述符及在图象查询中的应用", 1}
                        };
                        // Both font slots of each reference entry are compared together.
                        ScorePoint sp8_2 = new ScorePoint("8.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "rFonts_eastAsia", "rFonts_ascii" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp8_2.setDescription("“Word.docx”中，参考文献列表的中文字体应设置为宋体，西文字体为Times New Roman");
                        sp8_2.setSolution("");
                        sp8_2.setTotalScore(0.5);
                        sp8_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp8_2.setWrongInfoTemplet("当前参考文献的字体未改变");

                        // Every entry overwrites the template; an entry holding both original
                        // fonts keeps the unchanged wording, anything else names the reference.
                        foreach (KeyValuePair<string, JToken> item in sp8_2.getUserData())
                        {
                            if (item.Value.ToString().Contains("仿宋") && item.Value.ToString().Contains("Arial"))
                            {
                                sp8_2.setWrongInfoTemplet("当前参考文献的字体未改变");
                            }
                            else
                            {
                                sp8_2.setWrongInfoTemplet($"当前参考文献“{item.Key}”的字体未设置为宋体和Times New Roman");
                            }
                        }

                        data.Add(sp8_2.getResult());

                        totalScore += sp8_2.getUserScore();

                        foreach (var item in sp8_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2异常" + ex.Message);
                    }

                    //评分点8.3
                    try
                    {
                        JObject paras = new JObject()
                        {
                            {"Ramesh Jain, R. Kasturi, and B. G. Schunck. Machine Vision[M]. McGraw-Hill, USA. 1995", 1},
                            {"Milan Sonka, V. Hlavac, and R. Boyle. Image Processing, Analysis, and Machine Vision[M], 2nd Edition. Thomson Learning and PT Press. 1999", 1},
                            {"Guangyi Chen and Tien D. Bui. Invariant ", 1},
                            {"H. Drolon, F. Druaux and A. Faure. Particles shape analysis and classification", 1},
                            {"Gene C. H. Chuang and C. C. Jay Kuo. Wavelet Descriptor", 1},
                            {"杨翔英, 章毓晋. 小波轮廓描述符及在图象查询中的应用", 1}
                        };
                        // Numbering format and level text of each reference entry.
                        ScorePoint sp8_3 = new ScorePoint("8.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "numFmt_val", "lvlText_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp8_3.setDescription("“Word.docx”中，参考文献列表文字应设置项目编号，编号格式为“[序号]”");
                        sp8_3.setSolution("");
                        sp8_3.setTotalScore(1.1);
                        sp8_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp8_3.setWrongInfoTemplet("当前参考文献未设置编号");

                        // Only entries whose text mentions lvlText_val are inspected; entries
                        // without level text leave the no-numbering wording.
                        foreach (KeyValuePair<string, JToken> item in sp8_3.getUserData())
                        {
                            // A substring test on the serialized entry: level text lacking [1]
                            // switches to the wrong-format wording, and later entries cannot
                            // switch it back.
                            if (item.Value.ToString().Contains("lvlText_val"))
                            {
                                if (!item.Value.ToString().Contains("[1]"))
                                {
                                    sp8_3.setWrongInfoTemplet($"当前参考文献的编号格式未设置为“[序号]”");
                                }
                            }
                        }

                        data.Add(sp8_3.getResult());

                        totalScore += sp8_3.getUserScore();

                        foreach (var item in sp8_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.3异常" + ex.Message);
                    }

                    // The answer package is closed before the user package, the reverse of the
                    // order they were opened.
                    Common.Close(ref answer_doc);
                }
                // Reached whether or not the answer package opened, so the user package is closed
                // on both paths.
                Common.Close(ref user_doc);
            }

            // Keys are added only when their arrays have content; Count, Score and Style are
            // always present.
            if (data.Any())
            {
                result.Add("data", data);
            }

            // Open errors are reported even when grading never started, which is the only content
            // besides Count, Score and Style in that case.
            if (openDocErrors.Any())
            {
                result.Add("OpenDocErrors", openDocErrors);
            }

            if (wrongInfo.Any())
            {
                result.Add("WrongInfo", wrongInfo);
            }

            // Count is the number of points that reached data.Add, not the number defined, so each
            // point that threw before that line lowers it.
            result.Add("Count", data.Count);
            // Score is the plain sum of earned points; it is not rounded.
            result.Add("Score", totalScore);
            // A constant value, the same for every report this method returns.
            result.Add("Style", "Table");
            return result;
        }
    }
}
