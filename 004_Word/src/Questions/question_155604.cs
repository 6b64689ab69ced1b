/*
 * Grades one word-processing exercise by comparing a submitted document with an answer document
 * and building a JSON report. Check opens the user document first and opens the answer document
 * only if that worked. It then runs a fixed sequence of score points. Each point gets comparison
 * data from a CheckPrs method, or from a local lambda handed to CheckPrs.CheckCustomProperties,
 * and wraps it in a ScorePoint with a description, weight, marking mode and message template. It
 * then appends the result to data, the score to totalScore and the messages to wrongInfo. Each
 * point has its own try/catch, so a failure adds one message and grading goes on; the answer and
 * then the user document are closed before the accumulators are packed into the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using DocumentFormat.OpenXml.Office.CustomUI;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Office.Word;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

using C = DocumentFormat.OpenXml.Drawing.Charts;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Office2010.Word.DrawingShape;

using DocumentFormat.OpenXml.Office2013.Excel;
using System.Text.RegularExpressions;


namespace Word.Questions
{
    /// <summary>
    /// Keeps the report accumulators and the open document handles as instance fields. Nothing in
    /// Check resets them, so each call adds to whatever earlier calls on the same instance left in
    /// data, wrongInfo and totalScore.
    /// </summary>
    class question_155604
    {
        /// <summary>
        /// Returns a constant string; no file, path or field is consulted.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// The object Check returns. Keys are added only after every score point has run, so its
        /// contents describe the whole run, not a partial one.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// Gets one entry per score point that reached getResult. A point whose try block throws
        /// before that adds nothing here, so the final Count reflects finished points only.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Filled through the ref argument of Common.Open when a document can't be opened. It is
        /// copied into the report under OpenDocErrors only when it holds something.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Messages shown to the student, in the order the points run. They mix each ScorePoint's
        /// getWrongInfo output with one line per caught exception.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// Running sum of getUserScore over finished points, reported as Score. Because the weights
        /// are binary doubles such as 0.3 and 0.2, the sum can carry tiny rounding, as 0.1 + 0.2
        /// gives 0.30000000000000004.
        /// </summary>
        double totalScore = 0;
        /// <summary>
        /// Passed as the second argument of Common.Open together with the user path. The answer
        /// file name constant holds the same value.
        /// </summary>
        private const String user_file = "wps.docx";
        private const String source_file = "wps.docx";
        private const String answer_file = "wps.docx";

        /// <summary>
        /// Assigned through the ref argument of Common.Open and released by Common.Close. Every
        /// comparison reads the documents through these handles, passed by ref.
        /// </summary>
        private WordprocessingDocument user_doc;
        private WordprocessingDocument source_doc;
        private WordprocessingDocument answer_doc;




        /// <summary>
        /// Always returns a report, even when opening fails. With the user file unreadable, the
        /// result holds OpenDocErrors (if Common.Open recorded any), Count 0, Score 0 and Style,
        /// and no data or WrongInfo.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Every score point lives inside both ifs, so a document that fails to open skips all
            // grading instead of comparing against a missing document.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, true))
            {
                // The answer document is opened only after the user document opened. If this
                // second open fails, no point runs, but the user document is still closed below.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {



                    #region   1.1文档全局设置

                    //纸张大小应为“大16开”
                    try
                    {
                        // The rule is C# source text held in a string, so it is not compiled or
                        // type-checked with the rest of this code. Names it uses, such as doc,
                        // values, GetPrs and Common, have to resolve wherever
                        // CheckOpenXmlElementProperties uses the text. If fewer than two size
                        // values come back, it returns values as they are. Otherwise it stores one
                        // bool per dimension from exclusive ranges: a width of 21.0 gives pgSz_w
                        // true, while exactly 20.7 gives false.
                        string condition = "JObject value = GetPrs.GetSectionProperties(ref doc,1,  new List<string> { \"pgSz_w\", \"pgSz_h\" });"
                            + "if (value.Count < 2) return values;"
                            + "values[\"pgSz_w\"] = Common.String2Double(value[\"pgSz_w\"].ToString()) > 20.7 && Common.String2Double(value[\"pgSz_w\"].ToString()) < 21.4;"
                            + "values[\"pgSz_h\"] = Common.String2Double(value[\"pgSz_h\"].ToString()) > 28.2 && Common.String2Double(value[\"pgSz_h\"].ToString()) < 28.7; ";
                        // Because the rule yields booleans rather than raw sizes, any page size
                        // inside both ranges produces the same values whatever its exact figures.
                        ScorePoint scorePoint = new ScorePoint(
                         id: "1.1.1",
                         data: CheckPrs.CheckOpenXmlElementProperties(user_doc, answer_doc, "", condition, null, CheckPrs.Mode.EQUAL));
                        // All setters run before getResult, getUserScore and getWrongInfo, so
                        // whatever they configure is in place when the result and messages are
                        // read. Every point in this method keeps that order.
                        scorePoint.setDescription("WPS.docx中，纸张大小应为“大16开”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前纸张大小未设置为大16开");

                        // Every point ends with the same three steps in this order: record the
                        // result, add the user's score, then copy each message. If getResult
                        // throws, the score and messages of that point are not recorded, because
                        // the lines after it never run.
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        // Any exception inside the point lands here. Its message follows a fixed
                        // label, and grading continues with the next point.
                        wrongInfo.Add("评分点1.1.1异常" + e.Message);
                    }
                    //：上、下页边距应均为：2.2厘米
                    try
                    {
                        // Section index 1 and the keys to compare are passed directly. Keys such
                        // as pgMar_top join an OOXML element name and an attribute name with an
                        // underscore.
                        ScorePoint scorePoint = new ScorePoint(
                           id: "1.1.2",
                           data: CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1,
                               new List<string> { "pgMar_top", "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，上下页边距应均为2.2厘米");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // This template carries {key} and {userValue} placeholders, while most
                        // other points in this method use fixed text.
                        scorePoint.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常" + e.Message);
                    }
                    //：左边距应为2厘米，右边距应为3厘米
                    try
                    {
                        // Both horizontal margins go into one comparison, so the pair earns the
                        // single 0.5 weight of this point together.
                        ScorePoint scorePoint = new ScorePoint(
                           id: "1.1.3",
                           data: CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1, new List<string> { "pgMar_right", "pgMar_left" }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，左边距应为2厘米，右边距应为3厘米");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.1.3异常" + e.Message);
                    }
                    //：装订线位置应为左
                    try
                    {
                        // The gutter side is read from document settings through CheckSettings and
                        // the gutterAtTop key, not from section properties. No CheckPrs mode is
                        // passed, unlike the section checks around it.
                        ScorePoint scorePoint = new ScorePoint(
                           id: "1.1.4",
                           data: CheckPrs.CheckSettings(ref user_doc, ref answer_doc,
                               new List<string> { "gutterAtTop" }));
                        scorePoint.setDescription("WPS.docx中，装订线位置应为左");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        // This point and a few others (1.1.5 and 4.1.4) use the show-all-false
                        // marking mode instead of show-first-false.
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前装订线位置设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6异常" + e.Message);
                    }
                    //装订线宽应为1厘米
                    try
                    {
                        // Unlike the gutter side, the gutter width is a pgMar attribute of section
                        // 1, so it goes through CheckSectionProperties.
                        ScorePoint scorePoint = new ScorePoint(
                           id: "1.1.5",
                           data: CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1,
                               new List<string> { "pgMar_gutter" }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，装订线宽应为1厘米");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.7异常" + e.Message);
                    }
                    //页面背景颜色应设置为培安紫，文本2，浅色80%
                    try
                    {
                        // The page background has its own reader,
                        // CheckDocumentBackgroundProperties, which compares the single key
                        // background_color.
                        ScorePoint scorePoint = new ScorePoint(
                           id: "1.2",
                           data: CheckPrs.CheckDocumentBackgroundProperties(ref user_doc, ref answer_doc,
                               new List<string> { "background_color" }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，页面背景颜色应设置为培安紫，文本2，浅色80%");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前文档页面背景颜色设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常" + e.Message);
                    }

                    //文档最后一页的纸张方向应为横向
                    try
                    {
                        // Orientation uses another CheckSectionProperties overload. It takes an
                        // empty string and section index -1, and passes Common.MatchMode.Text
                        // where the other section checks pass a CheckPrs mode.
                        ScorePoint scorePoint = new ScorePoint(
                           id: "1.3",
                           data: CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "", -1,
                               new List<string> { "pgSz_orient" }, Common.MatchMode.Text));
                        // This point sets its fields through properties instead of the setX
                        // methods used elsewhere, and it sets no solution text.
                        scorePoint.Description = "WPS.docx中，文档最后一页的纸张方向应为横向";
                        scorePoint.TotalScore = 0.5;
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前文档最后一页纸张方向未设置为横向";

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }



                    //页码位置应为页脚内侧
                    try
                    {
                        // The footer is chosen by index -1 and the default footer type. Its key
                        // reads mso-position-horizontal, a VML style property of the shape that
                        // carries the page number.
                        ScorePoint scorePoint = new ScorePoint(
                           id: "2.1",
                           data: CheckPrs.CheckFooterProperties(ref user_doc, ref answer_doc, -1, "default",
                               new List<string> { "shape_mso-position-horizontal" }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，页码位置应为页脚内侧");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The message is chosen after the comparison has run. If the user data
                        // object is empty, no footer shape value was found and the
                        // missing-page-number message stays; otherwise the position message
                        // replaces it.
                        scorePoint.setWrongInfoTemplet("当前页脚未设置页码样式");
                        if (scorePoint.getUserData().HasValues)
                            scorePoint.setWrongInfoTemplet("当前页脚位置未设置为“页脚内侧”");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    //页码样式应为“第1页”
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                           id: "2.2",
                           data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                           {
                               // Uses the same footer selection as point 2.1. Without a footer the
                               // lambda adds nothing, values stays empty, and the HasValues test
                               // below keeps the missing-page-number message.
                               Footer footer = Common.GetFooter(ref doc, -1, "default");
                               if (footer != null)
                               {
                                   // When the footer has no VML shape, the page number sits in
                                   // the footer's own paragraphs, so the footer's text is read.
                                   OpenXmlElement shape1 = footer.Descendants<DocumentFormat.OpenXml.Vml.Shape>().FirstOrDefault() ?? (OpenXmlElement)footer;
                                   if (shape1.InnerText != null)
                                   {
                                       // Field instruction text is part of InnerText, so a complex
                                       // PAGE field shows up by name. For example, "第 PAGE \*
                                       // MERGEFORMAT 1页" becomes "第 PAGE 1页" once the switch is
                                       // removed. A page number held only in a field attribute
                                       // contributes no PAGE text.
                                       string txt=shape1.InnerText.ToString().Replace(@"\* MERGEFORMAT", "");
                                       Console.WriteLine(txt);
                                       // Only whether the pattern matched is stored, as a bool
                                       // under style. IsMatch searches anywhere in the text and .*
                                       // allows any characters between the parts, so surrounding
                                       // text does not prevent a match.
                                       values.Add("style", Regex.IsMatch(txt, "第.*PAGE.*页"));
                                   }
                               }
                           }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，页码样式应为第1页");
                        scorePoint.setSolution("");
                        // This point and the text-replacement points weigh 1, twice the usual 0.5
                        // of the page setup points.
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前页脚未设置页码样式");
                        if (scorePoint.getUserData().HasValues)
                            scorePoint.setWrongInfoTemplet("当前页码样式未设置为“第1页”");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
                    }


                    //将“新官”替换为“新冠”
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                           id: "3.1",
                           data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                           {
                               // Counts every occurrence of the target term in the body runs and
                               // stores the total. Under Mode.EQUAL the answer document's count is
                               // the target, so one unreplaced spot leaves the user's count one
                               // short; for example, 7 against 8 fails.
                               Body body = doc.MainDocumentPart.Document.Body;
                               // Runs are first filtered with Contains and then matched. Because
                               // each run is tested alone, a term counts only when both of its
                               // characters lie in the same run.
                               IEnumerable<Run> runs = body?.Descendants<Run>().Where(c => c.InnerText.Contains("新冠"));
                               int num = 0;
                               foreach (var run in runs)
                               {
                                   Regex regex = new Regex("新冠");
                                   // Matches.Count counts non-overlapping hits, so a run
                                   // containing the term twice adds 2.
                                   num += regex.Matches(run.InnerText).Count;
                               }
                               values.Add("新冠", num);
                           }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，“新官”应替换为“新冠”");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未将所有“新官”替换为“新冠”");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }
                    //所有英文字母应为大写英文字母
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                           id: "3.2",
                           data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                           {
                               // Builds a single total over all body runs under the key 大写. A
                               // document with no body makes runs null, and the foreach then
                               // throws into the catch of this point.
                               IEnumerable<Run> runs = doc.MainDocumentPart.Document.Body?.Descendants<Run>();
                               int num1 = 0;
                               foreach (var run in runs)
                               {
                                   Regex regex = new Regex("[a-zA-Z]");
                                   // Runs with no Latin letter are skipped before the SmallCaps
                                   // test, so runs without letters never change the total.
                                   if (regex.IsMatch(run.InnerText))
                                   {
                                       // A run with SmallCaps on (a bare element or a true Val)
                                       // counts every Latin letter. Any other run counts only
                                       // uppercase letters. The total must equal the answer's
                                       // total.
                                       if (run.Descendants<SmallCaps>().Any() && (run.Descendants<SmallCaps>().FirstOrDefault().Val?.Value ?? true))
                                       {
                                           num1 += regex.Matches(run.InnerText).Count;
                                       }
                                       else
                                       {
                                           // Example: a run reading "Sars-CoV" adds 3 (S, C, V)
                                           // without small caps, and 7 with SmallCaps on.
                                           Regex regex2 = new Regex("[A-Z]");
                                           num1 += regex2.Matches(run.InnerText).Count;
                                       }

                                   }

                               }
                               values.Add("大写", num1);
                           }
                           , CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，所有英文字母应为大写英文字母");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未将所有英文字母替换为大写英文字母");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                    }

                    #endregion



                    #region 4.1.1标题，文字类
                    //标题“新冠病毒疫苗接种技术指南”中文字体应设置为楷体
                    try
                    {
                        // The JObject keys are paragraph texts matched with Common.MatchMode.Text,
                        // each paired with the value 1. The title points 4.1.1 to 4.1.6 target the
                        // same paragraph this way and differ only in property key and weight,
                        // except 4.1.4, which uses a different overload.
                        ScorePoint scorePoint = new ScorePoint(
                           id: "4.1.1",
                           data: CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, new JObject { { "新冠病毒疫苗接种技术指南", 1} },
                               new List<string> { "rFonts_eastAsia" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，标题“新冠病毒疫苗接种技术指南”中文字体应设置为楷体");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前标题段文字字体设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    //标题“新冠病毒疫苗接种技术指南”的字号应设置为一号
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                           id: "4.1.2",
                           data: CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, new JObject { { "新冠病毒疫苗接种技术指南", 1} },
                               new List<string> { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，标题“新冠病毒疫苗接种技术指南”的字号应设置为一号");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前标题段文字字体字号设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);





                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    //标题“新冠病毒疫苗接种技术指南”应设置加粗
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                           id: "4.1.3",
                           data: CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, new JObject { { "新冠病毒疫苗接种技术指南", 1} },
                               new List<string> { "b" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，标题“新冠病毒疫苗接种技术指南”应设置加粗");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前标题段文字未加粗");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    //标题“新冠病毒疫苗接种技术指南”的字符间距应设置为“加宽0.05厘米”
                    try
                    {
                        // CheckParagraphStyleProperties is the single-paragraph form and takes the
                        // text and 1 as separate arguments. It differs from the JObject list its
                        // neighbours use, and this point marks with show-all-false.
                        ScorePoint scorePoint = new ScorePoint(
                           id: "4.1.4",
                           data: CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "新冠病毒疫苗接种技术指南", 1,
                               new List<string> { "spacing_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，标题“新冠病毒疫苗接种技术指南”的字符间距应设置为“加宽0.05厘米”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前标题段文字字符间距设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.5异常!(" + e.Message + ")");
                    }
                    //标题“新冠病毒疫苗接种技术指南”的对齐方式应设置为居中对齐
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                           id: "4.1.5",
                           data: CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, new JObject { { "新冠病毒疫苗接种技术指南", 1} },
                               new List<string> { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，标题“新冠病毒疫苗接种技术指南”的对齐方式应设置为居中对齐");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前标题段文字未设置居中对齐");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    //标题“新冠病毒疫苗接种技术指南”应设置段前间距0行，段后1行
                    try
                    {
                        // Before and after spacing are read from the line-based attributes, which
                        // OOXML stores in hundredths of a line. One line after the paragraph
                        // therefore appears as 100, and zero before as 0.
                        ScorePoint scorePoint = new ScorePoint(
                           id: "4.1.6",
                           data: CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, new JObject { { "新冠病毒疫苗接种技术指南", 1} },
                               new List<string> { "spacing_beforeLines", "spacing_afterLines" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，标题“新冠病毒疫苗接种技术指南”应设置段前间距0行，段后1行");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前标题段文字段前或段后间距设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.6异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 4.2.1 1.1标题，文本类
                    //正文段“一、疫苗种类……3611×××”的中文字体应设置为仿宋
                    try
                    {
                        // Fourteen text keys pick the body paragraphs, each paired with 1. The
                        // same list is repeated for 4.2.2 and 4.2.3, so a change to the body text
                        // has to be made in all three copies.
                        ScorePoint scorePoint = new ScorePoint(
                           id: "4.2.1",
                           data: CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, new JObject {
                               {"疫苗种类", 1},
                                {"国药集团中国生物北京生物制",1},
                                 {"腺病毒载体疫苗",1},
                                  {"18周岁及以上人群",1},
                                   {"相邻2剂之间的接种间隔",1},
                                    {"对在14天内完成2剂新冠",1},
                                     {"暂不推荐与其他疫苗同时接种",1},
                                      {"现阶段建议用同一个疫苗产品完成接种",1},
                                       {"通常的疫苗接种禁忌包括",1},
                                        {"60岁及以上人群为感染新冠病毒后的重症",1},
                                         {"目前已有的疫苗尚未获得用于该人群的临床试验数据",1},
                                          {"如果在接种后怀孕或在未知怀孕的情况下接种了疫苗",1},
                                           {"现有研究数据表明",1},
                                            {"居民个人身份证",1},
                               } ,
                               new List<string> { "rFonts_eastAsia" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，正文段“一、疫苗种类......3611xxx”的中文字体应设置为仿宋");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前正文段文字中文字体设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    //正文段“一、疫苗种类……3611×××”的西文字体应设置为Arial
                    try
                    {
                        // Same paragraph list as 4.2.1. Only the key changes, to rFonts_ascii, the
                        // Western font slot of w:rFonts, while the East Asian font was checked
                        // before.
                        ScorePoint scorePoint = new ScorePoint(
                           id: "4.2.2",
                           data: CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, new JObject {
                               {"疫苗种类", 1},
                                {"国药集团中国生物北京生物制",1},
                                 {"腺病毒载体疫苗",1},
                                  {"18周岁及以上人群",1},
                                   {"相邻2剂之间的接种间隔",1},
                                    {"对在14天内完成2剂新冠",1},
                                     {"暂不推荐与其他疫苗同时接种",1},
                                      {"现阶段建议用同一个疫苗产品完成接种",1},
                                       {"通常的疫苗接种禁忌包括",1},
                                        {"60岁及以上人群为感染新冠病毒后的重症",1},
                                         {"目前已有的疫苗尚未获得用于该人群的临床试验数据",1},
                                          {"如果在接种后怀孕或在未知怀孕的情况下接种了疫苗",1},
                                           {"现有研究数据表明",1},
                                            {"居民个人身份证",1},
                               } ,
                               new List<string> { "rFonts_ascii" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，正文段“一、疫苗种类......3611xxx”的西文字体应设置为Arial");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前正文段文字西文字体设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    //正文段“一、疫苗种类……3611×××”的字号应设置为四号
                    try
                    {
                        // Same paragraph list, with the font size key. At 0.5 this point weighs
                        // more than the two font points before it.
                        ScorePoint scorePoint = new ScorePoint(
                           id: "4.2.3",
                           data: CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, new JObject {
                               {"疫苗种类", 1},
                                {"国药集团中国生物北京生物制",1},
                                 {"腺病毒载体疫苗",1},
                                  {"18周岁及以上人群",1},
                                   {"相邻2剂之间的接种间隔",1},
                                    {"对在14天内完成2剂新冠",1},
                                     {"暂不推荐与其他疫苗同时接种",1},
                                      {"现阶段建议用同一个疫苗产品完成接种",1},
                                       {"通常的疫苗接种禁忌包括",1},
                                        {"60岁及以上人群为感染新冠病毒后的重症",1},
                                         {"目前已有的疫苗尚未获得用于该人群的临床试验数据",1},
                                          {"如果在接种后怀孕或在未知怀孕的情况下接种了疫苗",1},
                                           {"现有研究数据表明",1},
                                            {"居民个人身份证",1},
                               } ,
                               new List<string> { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，正文段“一、疫苗种类......3611xxx”的字号应设置为四号");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前正文段文字字号设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    //5个公司的名称应添加字下加线
                    try
                    {
                        // Five full lines of text select the paragraphs, and 4.3.1 to 4.3.4 repeat
                        // this list. u_val reads the underline element's val, so the underline
                        // style name is compared, not just whether an underline is present.
                        ScorePoint scorePoint = new ScorePoint(
                           id: "4.3.1",
                           data: CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, new JObject {
                               {"国药集团中国生物北京生物制品研究所有限责任公司（北京所）",1},
                                {"武汉生物制品研究所有限责任公司（武汉所）",1},
                                 {"北京科兴中维生物技术有限公司（科兴中维）",1},
                                  {"康希诺生物股份公司（康希诺）",1},
                                   {"安徽智飞龙科马生物制药有限公司（智飞龙科马）",1}
                               } ,
                               new List<string> { "u_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，5个公司的名称应添加字下加线");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前正文段中，5个公司名称未添加字下加线");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    //5个公司名称的段落格式应设置为首行缩进2字符
                    try
                    {
                        // ind_firstLineChars reads the character-based first-line indent, which
                        // OOXML stores in hundredths of a character, so 2 characters appears as
                        // 200.
                        ScorePoint scorePoint = new ScorePoint(
                           id: "4.3.2",
                           data: CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, new JObject {
                               {"国药集团中国生物北京生物制品研究所有限责任公司（北京所）",1},
                                {"武汉生物制品研究所有限责任公司（武汉所）",1},
                                 {"北京科兴中维生物技术有限公司（科兴中维）",1},
                                  {"康希诺生物股份公司（康希诺）",1},
                                   {"安徽智飞龙科马生物制药有限公司（智飞龙科马）",1}
                               } ,
                               new List<string> { "ind_firstLineChars" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，5个公司名称的段落格式应设置为首行缩进2字符");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前正文段中，5个公司名称首行缩进设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    //5个公司的名称应设置文本之后缩进1字符
                    try
                    {
                        // ind_rightChars is the character-based right indent, which sits after the
                        // text in left-to-right paragraphs. One character appears as 100.
                        ScorePoint scorePoint = new ScorePoint(
                           id: "4.3.3",
                           data: CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, new JObject {
                               {"国药集团中国生物北京生物制品研究所有限责任公司（北京所）",1},
                                {"武汉生物制品研究所有限责任公司（武汉所）",1},
                                 {"北京科兴中维生物技术有限公司（科兴中维）",1},
                                  {"康希诺生物股份公司（康希诺）",1},
                                   {"安徽智飞龙科马生物制药有限公司（智飞龙科马）",1}
                               } ,
                               new List<string> { "ind_rightChars" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，5个公司的名称应设置文本之后缩进1字符");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前正文段中，5个公司名称文本之后缩进设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                    }
                    //5个公司的名称行距应设置为固定值35磅
                    try
                    {
                        // spacing_line reads the line value of w:spacing. For exact spacing it is
                        // in twentieths of a point, so 35 pt appears as 700.
                        ScorePoint scorePoint = new ScorePoint(
                           id: "4.3.4",
                           data: CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, new JObject {
                               {"国药集团中国生物北京生物制品研究所有限责任公司（北京所）",1},
                                {"武汉生物制品研究所有限责任公司（武汉所）",1},
                                 {"北京科兴中维生物技术有限公司（科兴中维）",1},
                                  {"康希诺生物股份公司（康希诺）",1},
                                   {"安徽智飞龙科马生物制药有限公司（智飞龙科马）",1}
                               } ,
                               new List<string> { "spacing_line" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，5个公司的名称行距应设置为固定值35磅");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前正文段中，5个公司名称行距设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }


                    #endregion

                    #region 5.1.1  页头文档修饰
                    // 页眉区域中存在一个横向文本框
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                                                 id: "5.1.1",
                            data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // The text box is looked for by scanning the header drawings
                                // directly rather than through a property key.
                                var dpi = GetPrs.GetHeaderProperties(ref doc, -1, "default", new List<string> { "_p0_r0_AlternateContent_Choice_drawing_anchor_extent_cx" });
                                // Walks every run of the default header for index -1 in document
                                // order. The first run whose first drawing has an a:ext wider than
                                // tall adds x>y and ends the scan, so an earlier square or tall
                                // drawing doesn't prevent a later wide one from counting. If
                                // nothing qualifies, values stays empty.
                                Header header = Common.GetHeader(ref doc, -1, "default");
                                if (header != null)
                                {
                                    if (header.Descendants<Run>().Any())
                                    {
                                        foreach (var c in header.Descendants<Run>())
                                        {
                                            if (c.Descendants<Drawing>().Any())
                                            {
                                                Drawing drawing = c.Descendants<Drawing>().FirstOrDefault();
                                                if (drawing.Descendants<A.Extents>().Any())
                                                {
                                                    A.Extents extents = drawing.Descendants<A.Extents>().FirstOrDefault();
                                                    // int.Parse of the Int64 extents throws for values
                                                    // outside the int range, and the catch below then
                                                    // records the point as an error. Example: cx 2339000
                                                    // and cy 342500 gives x>y true.
                                                    if (int.Parse(extents.Cx.Value.ToString()) > int.Parse(extents.Cy.Value.ToString()))
                                                    {
                                                        values.Add("x>y", true);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                               , CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，页眉区域应存在一个横向文本框");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前区域不存在横向文本框");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }

                    //页眉区域文本框中的文本内容应为“新冠病毒疫苗接种技术指南”
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                           id: "5.1.2",
                           data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                           {

                               // Reads header text for section index 1, while the drawing scans
                               // use -1. Any returned value that contains the title sets text
                               // true, so extra characters around the title still pass, and the
                               // break stops a second match from adding the key again.
                               var dpi = GetPrs.GetHeaderProperties(ref doc, 1, "default", new List<string> { "text" });
                               foreach (var v in dpi)
                               {
                                   if (v.Value.ToString().Contains("新冠病毒疫苗接种技术指南"))
                                   {
                                       values.Add("text", true);
                                       break;
                                   }
                               }
                           }
                               , CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，页眉区域文本框中的文本内容应为“新冠病毒疫苗接种技术指南”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前页眉内容设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常!(" + e.Message + ")");
                    }
                    //页眉区域文本框中的文字“新冠病毒疫苗接种技术指南”字体应设置为楷体
                    try
                    {
                        // Run properties come from the default header of section 1. Points 5.1.3
                        // to 5.1.6 differ only in key, weight and message.
                        ScorePoint scorePoint = new ScorePoint(
                           id: "5.1.3",
                           data: CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, 1, "default", new List<string> { "rFonts_eastAsia" }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，页眉区域文本框中的文字“新冠病毒疫苗接种技术指南”字体应设置为楷体");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前页眉字体设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
                    }
                    //页眉区域文本框中的文字“新冠病毒疫苗接种技术指南”字号应设置为四号
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                           id: "5.1.4",
                           data: CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, 1, "default", new List<string> { "sz_val" }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，页眉区域文本框中的文字“新冠病毒疫苗接种技术指南”字号应设置为四号");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前页眉字号设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1.4异常!(" + e.Message + ")");
                    }
                    //页眉区域文本框中的文字“新冠病毒疫苗接种技术指南”应设置加粗
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                           id: "5.1.5",
                           data: CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, 1, "default", new List<string> { "b" }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，页眉区域文本框中的文字“新冠病毒疫苗接种技术指南”应设置加粗");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前页眉字体未加粗");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1.5异常!(" + e.Message + ")");
                    }
                    //页眉区域文本框中的文字“新冠病毒疫苗接种技术指南”字体颜色应设置为培安紫，文本2
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                           id: "5.1.6",
                           data: CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, 1, "default", new List<string> { "color_val", "color_themeColor" }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，页眉区域文本框中的文字“新冠病毒疫苗接种技术指南”字体颜色应设置为培安紫，文本2");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前页眉字体颜色设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1.6异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 5.2 页头文本框属性
                    //页眉区域文本框水平对齐方式应设置为相对于栏，右对齐
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                           id: "5.2.1",
                           data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                           {
                               var dpi = GetPrs.GetHeaderProperties(ref doc, -1, "default", new List<string> { "_p0_r0_AlternateContent_Choice_drawing_anchor_extent_cx" });

                               // Unlike 5.1.1, the loop stops at the first run that holds any
                               // drawing, whether or not that drawing has a horizontal position,
                               // so only that first drawing is ever examined.
                               Header header = Common.GetHeader(ref doc, -1, "default");
                               if (header != null)
                               {
                                   if (header.Descendants<Run>().Any())
                                   { 
                                       foreach(var c in header.Descendants<Run>())
                                       {
                                           if (c.Descendants<Drawing>().Any())
                                           {
                                               Drawing drawing = c.Descendants<Drawing>().FirstOrDefault();
                                               if (drawing.Descendants<DW.HorizontalPosition>().Any())
                                               {
                                                   // InnerText of wp:positionH is the text of its
                                                   // child: the align word or the offset number. The
                                                   // relativeFrom attribute is not part of it. Example:
                                                   // an align of right gives Horizontal = "right".
                                                   values.Add("Horizontal", ((DW.HorizontalPosition)(drawing.Descendants<DW.HorizontalPosition>().FirstOrDefault())).InnerText);
                                               }
                                               break;
                                           }
                                       }
                                   }

                               }
                           }
                               , CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，页眉区域文本框水平对齐方式应设置为相对于栏，右对齐");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前页眉区域文本框水平对齐方式设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }
                    //页眉区域文本框垂直对齐方式应设置为相对于行，顶端对齐
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                           id: "5.2.2",
                           data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                           {
                               var dpi = GetPrs.GetHeaderProperties(ref doc, -1, "default", new List<string> { "_p0_r0_AlternateContent_Choice_drawing_anchor_extent_cx" });
                               Header header = Common.GetHeader(ref doc, -1, "default");
                               if (header != null)
                               {
                                   if (header.Descendants<Run>().Any())
                                   {
                                       foreach (var c in header.Descendants<Run>())
                                       {
                                           if (c.Descendants<Drawing>().Any())
                                           {
                                               Drawing drawing = c.Descendants<Drawing>().FirstOrDefault();
                                               if (drawing.Descendants<DW.VerticalPosition>().Any())
                                               {   
                                                   // Same reading for wp:positionV: an align of top
                                                   // gives Vertical = "top". As with the horizontal
                                                   // check, if the first drawing has no vertical
                                                   // position, values stays empty.
                                                   values.Add("Vertical", ((DW.VerticalPosition)(drawing.Descendants<DW.VerticalPosition>().FirstOrDefault())).InnerText);
                                               }
                                               break;
                                           }
                                       }
                                   }

                               }

                           }
                               , CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，页眉区域文本框垂直对齐方式应设置为相对于行，顶端对齐");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前页眉区域文本框垂直对齐方式设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 5.3页头文本框大小

                    //页眉区域文本框高度应设置为绝对值0.95厘米
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                           id: "5.3.1",
                           data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                           {
                               var dpi = GetPrs.GetHeaderProperties(ref doc, -1, "default", new List<string> { "_p0_r0_AlternateContent_Choice_drawing_anchor_extent_cx" });
                               Header header = Common.GetHeader(ref doc, -1, "default");
                               if (header != null)
                               {
                                   // Unlike the position checks, this scan keeps going past
                                   // drawings whose height is outside the band and stops only at
                                   // the first match.
                                   if (header.Descendants<Run>().Any())
                                   {
                                       foreach (var c in header.Descendants<Run>())
                                       {
                                           if (c.Descendants<Drawing>().Any())
                                           {
                                               Drawing drawing = c.Descendants<Drawing>().FirstOrDefault();
                                               if (drawing.Descendants<A.Extents>().Any())
                                               {
                                                   A.Extents extent = drawing.Descendants<A.Extents>().FirstOrDefault();
                                                   // Accepts Cy strictly between 342000 and 343000 EMU,
                                                   // the DrawingML unit of a:ext: 342500 passes, and
                                                   // 343000 fails.
                                                   if (int.Parse(extent.Cy.Value.ToString()) > 342000 && int.Parse(extent.Cy.Value.ToString()) < 343000)
                                                   {
                                                       values.Add("height", true);
                                                       break;
                                                   }

                                               }


                                           }
                                       }
                                   }
                               }
                           }
                               , CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，页眉区域文本框高度应设置为绝对值0.95厘米");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前页眉区域文本框高度设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }
                    //页眉区域文本框宽度应设置为绝对值6.5厘米
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                           id: "5.3.2",
                           data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                           {
                               var dpi = GetPrs.GetHeaderProperties(ref doc, -1, "default", new List<string> { "_p0_r0_AlternateContent_Choice_drawing_anchor_extent_cx" });
                               Header header = Common.GetHeader(ref doc, -1, "default");
                               if (header != null)
                               {
                                   if (header.Descendants<Run>().Any())
                                   {
                                       foreach (var c in header.Descendants<Run>())
                                       {
                                           if (c.Descendants<Drawing>().Any())
                                           {
                                               Drawing drawing = c.Descendants<Drawing>().FirstOrDefault();
                                               if (drawing.Descendants<A.Extents>().Any())
                                               {
                                                   A.Extents extent = drawing.Descendants<A.Extents>().FirstOrDefault();
                                                   // Accepts Cx strictly between 2338000 and 2340000
                                                   // EMU; 2339000 passes. As in the height check, a
                                                   // drawing outside the band lets the scan continue to
                                                   // later runs.
                                                   if (int.Parse(extent.Cx.Value.ToString()) > 2338000 && int.Parse(extent.Cx.Value.ToString()) < 2340000)
                                                   {
                                                       values.Add("width", true);
                                                       break;
                                                   }
                                               }
                                           }
                                       }
                                   }
                               }
                           }
                               , CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，页眉区域文本框宽度应设置为绝对值6.5厘米");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前页眉区域文本框宽度度设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }
                    #endregion


                    #region 5.4 页头文本框填充
                    //页眉区域文本框轮廓应设置为无线条颜色
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                           id: "5.4.1",
                           data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                           {
                               Header header = Common.GetHeader(ref doc, -1, "default");
                               if (header != null)
                               {
                                   if (header.Descendants<Run>().Any())
                                   {
                                       foreach (var c in header.Descendants<Run>())
                                       {
                                           if (c.Descendants<Drawing>().Any())
                                           {
                                               Drawing drawing = c.Descendants<Drawing>().FirstOrDefault();
                                               // Only the first run holding a drawing is examined,
                                               // because of the break below. The outline passes
                                               // when that drawing's first ShapeProperties has a
                                               // direct a:ln child whose own direct child is
                                               // a:noFill.
                                               if (drawing.Descendants<ShapeProperties>().Any())
                                               {
                                                   ShapeProperties shapeProperties = drawing.Descendants<ShapeProperties>().FirstOrDefault();
                                                   if (shapeProperties.Elements<A.Outline>().Any() && shapeProperties.Elements<A.Outline>().FirstOrDefault().Elements<A.NoFill>().Any())
                                                   {
                                                       values.Add("nofill", true);
                                                   }
                                               }
                                               break;
                                           }
                                       }
                                   }
                               }
                           }
                               , CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，页眉区域文本框轮廓应设置为无线条颜色");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前页眉区域文本框轮廓未设置为无线条颜色");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }
                    //页眉区域文本框填充应设置为无填充颜色
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                           id: "5.4.2",
                           data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                           {
                              
                              

                               Header header = Common.GetHeader(ref doc, -1, "default");
                               if (header != null)
                               {
                                   if (header.Descendants<Run>().Any())
                                   {
                                       

                                       foreach (var c in header.Descendants<Run>())
                                       {
                                           if (c.Descendants<Drawing>().Any())
                                           {
                                               Drawing drawing = c.Descendants<Drawing>().FirstOrDefault();
                                               if (drawing.Descendants<ShapeProperties>().Any())
                                               {
                                                   ShapeProperties shapeProperties = drawing.Descendants<ShapeProperties>().FirstOrDefault();
                                                   // Elements reads direct children only, so this finds
                                                   // the shape's own a:noFill and not the one inside
                                                   // a:ln that point 5.4.1 looks for. A shape with no
                                                   // outline but a solid fill leaves this unset.
                                                   if (shapeProperties.Elements<A.NoFill>().Any())
                                                   {
                                                       values.Add("nofill", true);
                                                   }
                                               }
                                               break;
                                           }
                                       }
                                   }


                               }

                           }
                               , CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，页眉区域文本框填充应设置为无填充颜色");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前页眉区域文本框填充未设置为无填充颜色");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }
                    #endregion




                    #region 6.1节页面边框
                    //第一节文档页面边框：边框类型方框，边框的线性双实线-上粗下细，边框颜色应为培安紫，文本2，深色25%，边框宽度应为1.5磅；
                    //1.文档的第一节应设置页面边框
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                           id: "6.1.1",
                           data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                           {
                               // Section 1 only has to return border values of some kind: each
                               // returned key is stored as true, so the border style itself is
                               // judged by 6.1.2 rather than here.
                               Newtonsoft.Json.Linq.JObject value1 = GetPrs.GetSectionProperties(ref doc, 1, new List<string> { "pgBorders_top_val", "pgBorders_left_val", "pgBorders_bottom_val", "pgBorders_right_val" });
                               Newtonsoft.Json.Linq.JObject value2 = GetPrs.GetSectionProperties(ref doc, 2, new List<string> { "pgBorders_top_val", "pgBorders_left_val", "pgBorders_bottom_val", "pgBorders_right_val" });
                               Console.WriteLine(value2);
                               foreach (var v1 in value1)
                               {
                                   values.Add(v1.Key, true);
                               }
                               // Sec is true when section 2 returns nothing or every returned
                               // value is "none". A single side with another style, such as
                               // "single", makes it false. Example: top and left both "none" give
                               // Sec true.
                               if (value2.HasValues)
                               {
                                   int i = 0;
                                   foreach (var v2 in value2)
                                   {
                                       if (v2.Value.ToString() != "none")
                                       {
                                           i = 1;
                                           break;
                                       }
                                   }
                                   if (i == 1)
                                       values.Add("Sec", false);
                                   else
                                       values.Add("Sec", true);

                               }
                               else
                                   values.Add("Sec", true);
                           }
                               , CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("文档的第一节应设置页面边框");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未设置页面边框或设置边框错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.15异常!(" + e.Message + ")");
                    }
                    //1.边框类型标方框
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                           id: "6.1.2",
                           data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                           {
                               // Each side whose val contains thinThick is marked true, and a side
                               // with any other style leaves its key absent. Contains also accepts
                               // longer names such as thinThickSmallGap.
                               var dpi = GetPrs.GetSectionProperties(ref doc, 1, new List<string> { "pgBorders_top_val", "pgBorders_left_val", "pgBorders_bottom_val", "pgBorders_right_val" });
                               foreach (var v in dpi)
                               {
                                   if (v.Value.ToString().Contains("thinThick"))
                                   {
                                       values.Add(v.Key, true);
                                   }
                               }
                           }
                               , CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，页面边框的边框类型应为方框，边框的线型应为双实线-上粗下细");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前页面边框设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.15异常!(" + e.Message + ")");
                    }
                    //2.边框颜色应为培安紫，文本2，深色25%
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                           id: "6.2.1",
                           data: CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1,
                               new List<string> { "pgBorders_top_color", "pgBorders_left_color", "pgBorders_bottom_color", "pgBorders_right_color" }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，页面边框的边框颜色应为培安紫，文本2，深色25%");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前页面边框颜色设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.15异常!(" + e.Message + ")");
                    }
                    //3.边框宽度应为1.5磅
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                           id: "6.2.2",
                           data: CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1,
                               new List<string> { "pgBorders_top_sz", "pgBorders_left_sz", "pgBorders_bottom_sz", "pgBorders_right_sz" }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，页面边框的边框宽度应为1.5磅");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前页面边框宽度设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.15异常!(" + e.Message + ")");
                    }
                    #endregion


                    #region   7.1节表格属性
                    //附件内容下方以空格作为分隔的文本应转换为5行2列的表格
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                           id: "7.1.1",
                           data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                           {
                               // Assigning through the ref parameter replaces values with the
                               // properties of table 1, so any key set before this line would be
                               // lost. A row count of 5 or 6 becomes true, any other count stays
                               // as read, and column_count is kept as read. Example: 6 rows and 2
                               // columns give row_count true and the raw column count.
                               values = GetPrs.GetTableProperties(ref doc,1,new List<string> { "row_count", "column_count" }, true);
                               if(values["row_count"]!=null&&(values["row_count"].ToString()=="5"|| values["row_count"].ToString() == "6"))
                               {
                                   values["row_count"] = true;
                               }
                           }
                               , CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，附件内容下方以空格作为分隔的文本“接种地点：......3611××”应转换为5行2列的表格");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未将文本（接种地点：......3611××）转换为5行2列的表格");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }
                    //表格的指定宽度应为25厘米
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                           id: "7.1.2",
                           data: CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1,
                               new List<string> { "tcW_w" }, CheckPrs.Mode.EQUAL,true));
                        scorePoint.setDescription("WPS.docx中，表格的指定宽度应为25厘米");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格宽度设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.6异常!(" + e.Message + ")");
                    }
                    //表格的对齐方式应为居中
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                           id: "7.1.3",
                           data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                           {
                               // Missing keys make the indexer return null, so each copy is
                               // guarded. When both keys are present, the floating table's
                               // tblpXSpec overwrites jc_val, so a floating table is judged by its
                               // horizontal placement value, such as center. With neither key,
                               // values stays empty.
                               var dpi = GetPrs.GetTableProperties(ref doc, 1,  new List<string> { "jc_val", "tblpPr_tblpXSpec" }, true);
                               if (dpi["jc_val"] != null)
                               {
                                   values["jc_val"]=dpi["jc_val"];
                               }
                               if (dpi["tblpPr_tblpXSpec"] != null)
                               {
                                   values["jc_val"] = dpi["tblpPr_tblpXSpec"];
                               }
                           }
                               , CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，表格的对齐方式应为居中");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格未居中");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
                    }
                    // Cell margins are scored as two points of 0.5: top and bottom here, and left
                    // and right next.
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                           id: "7.1.4",
                           data: CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1,
                               new List<string> { "tblCellMar_top_w", "tblCellMar_bottom_w" }, CheckPrs.Mode.EQUAL, true));
                        scorePoint.setDescription("WPS.docx中，表格的单元格边距上、下均应为0.1厘米");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格单元格的上或下边距设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                           id: "7.1.5",
                           data: CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1,
                               new List<string> { "tblCellMar_left_w", "tblCellMar_right_w" }, CheckPrs.Mode.EQUAL, true));
                        scorePoint.setDescription("WPS.docx中，表格的单元格边距左、右均应为0.5厘米");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格单元格的左或右边距设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1.4异常!(" + e.Message + ")");
                    }
                    #endregion


                    #region 7.2原表格的单元格
                    //原表格第1列的宽度应为指定宽度4厘米
                    try
                    {
                        // CheckTableCellsProperties takes table 1, then numeric cell arguments,
                        // then the keys, so every addressed cell contributes its tcW_w to the
                        // comparison.
                        ScorePoint scorePoint = new ScorePoint(
                           id: "7.2",
                           data: CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, 1, 1, 5, 1,
                               new List<string> { "tcW_w" }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，表格第一列的宽度应为指定宽度4厘米");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格第一列宽度设置错误");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.6异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Two keys are read for the addressed cells: the vMerge val attribute and
                        // vMerge itself.
                        ScorePoint scorePoint = new ScorePoint(
                           id: "7.3.1",
                           data: CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, 3, 1, 4, 1,
                               new List<string> { "vMerge_val", "vMerge" }, CheckPrs.Mode.EQUAL));
                        // Like point 1.3, this point sets its fields through properties and leaves
                        // the solution unset.
                        scorePoint.Description = "WPS.docx中，表格第3行第2个单元格应拆分为2行1列";
                        scorePoint.TotalScore = 0.5;
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前未拆分第3行第2个单元格";

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4异常!(" + e.Message + ")");
                    }
                    //表格第2列第4个单元格应存在文字“下午14:00-17:00”
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                           id: "7.3.2",
                           data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,(ref WordprocessingDocument doc, ref JObject values) =>
                           {
                               // The point passes when any returned cell text contains the time
                               // string, so extra text in the cell is allowed. If two returned
                               // cells both contain it, the second values.Add with the key Text
                               // throws a duplicate-key error, and the catch records it.
                               var dpi = GetPrs.GetTableCellText(ref doc,1,4, 2, 4, 2);
                               foreach (var v in dpi)
                               {
                                   if (v.Value.ToString().Contains("下午14:00-17:00"))
                                   {
                                       values.Add("Text", true);
                                   }
                               }
                           }
                               , CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS.docx中，表格第2列第4个单元格应存在文字“下午14:00-17:00”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格第2列第4个单元格不存在文字“下午14:00-17:00”");

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) wrongInfo.Add(s);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
                    }

                    #endregion


                    // The answer document is closed inside its own if, so it is closed only when
                    // it was opened. The user document is closed after it.
                    Common.Close(ref answer_doc);

                }
                Common.Close(ref user_doc);
            }



            // data and WrongInfo are written only when non-empty, and OpenDocErrors likewise.
            // Count, Score and Style are always written, so a run that graded nothing still
            // reports Count 0 and Score 0.
            if (data.HasValues) result.Add("data", data);
            if (openDocErrors.Any()) result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) result.Add("WrongInfo", wrongInfo);
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            result.Add("Style", "Table");

            return result;
        }

    }
}
