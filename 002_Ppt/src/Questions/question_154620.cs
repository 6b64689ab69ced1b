/*
 * Grades a student's work on two presentations against answer copies, opening each pair, scoring
 * it, and closing it before moving to the next. The first pair gets one point that compares slide
 * shape and theme properties gathered by a local delegate. The second pair gets five points that
 * each compare one section setting. The shared fields collect per-point results, open errors,
 * feedback messages and the running score across both pairs, and are packed into a single JObject
 * at the end. Each instance supports a single Check call, because the results keys would already
 * exist on a second call and JObject.Add throws on an existing key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Ppt.Questions
{
    class question_154620
    {
        /// <summary>
        /// Final output, filled only at the end of Check with data, OpenDocErrors, WrongInfo,
        /// Score, Count and Style.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// Gets one entry per score point that finished without throwing, so its count can be lower
        /// than the number of points attempted.
        /// </summary>
        JArray data = new JArray();   //用来存储每个评分点的结果
        /// <summary>
        /// Open-error messages from both document pairs, also copied into wrongInfo before
        /// returning.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Feedback shown to the student: per-point wrong info, exception messages and open errors.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Sum of user scores of the points that completed; the point maxima are 20+15+15+20+15+15
        /// = 100.
        /// </summary>
        double totalScore = 0;

        /// <summary>
        /// The same file name is passed with both the user and the answer path arguments to
        /// Common.OpenDoc.
        /// </summary>
        const string user_file = @"WPS演示1.pptx";
        const string source_file = @"WPS演示1.pptx";
        const string answer_file = @"WPS演示1.pptx";
        PresentationDocument user_doc;
        PresentationDocument source_doc;
        PresentationDocument answer_doc;

        const string user_file_2 = @"WPS演示2.pptx";
        const string source_file_2 = @"WPS演示2.pptx";
        const string answer_file_2 = @"WPS演示2.pptx";
        PresentationDocument user_doc_2;
        PresentationDocument source_doc_2;
        PresentationDocument answer_doc_2;

        /// <summary>
        /// 表示题目是否实现，available为已实现，其他值为未实现
        /// </summary>
        /// <returns></returns>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Pairs are handled independently: a failure to open the first user file skips point 1.1
        /// but still runs points 2.1 to 2.5.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Errors are collected even when the document opens, and user_doc is tested separately
            // for null to decide whether to continue.
            List<string> errors = Common.OpenDoc(user_file_path, user_file, ref user_doc);
            foreach (string error in errors)
            {
                openDocErrors.Add(error);
            }
            if (user_doc != null)
            {
                // The answer document is opened only after the user document succeeds, so a
                // missing user file produces no answer-file errors.
                errors = Common.OpenDoc(answer_file_path, answer_file, ref answer_doc);
                foreach (string err in errors)
                {
                    openDocErrors.Add(err);
                }
                if (answer_doc != null)
                {
                    // 开始评分
                    GetPrs.GetPropertiesDelegate getPropFuncBetweenSlides = delegate(ref PresentationDocument doc)
                    {
                        JObject properties = new JObject();
                        // Reads properties for slides 1 to 7, with one attribute key per slide, so
                        // the same delegate applied to both documents yields comparable key sets.
                        properties = GetPrs.GetShapeProperties(
                            ref doc, new List<int> { 1, 2, 3, 4, 5, 6, 7 }, text: "",
                            phType: "itle",
                            elementNames: new List<string> { "标题" },
                            shapeOrder: 1,
                            attrs: new List<string> { "1_sp", "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "7_sp" });

                        // Theme entries for the same seven slides are merged into the shape
                        // properties, and JObject.Add throws if a theme key already exists; that
                        // exception lands in the 1.1 catch.
                        JObject themeProps = GetPrs.GetThemeOfSlide(ref doc, new List<int> { 1, 2, 3, 4, 5, 6, 7 });
                        foreach (var prop in themeProps)
                        {
                            properties.Add(prop.Key, prop.Value);
                        }

                        return properties;
                    };
                    try
                    {
                        // The delegate is handed to the checker, which applies it to both
                        // documents, so the comparison covers both shape and theme properties.
                        ScorePoint sp = new ScorePoint("1.1", CheckPrs.CheckOpenXmlElementProperties(
                            ref user_doc, ref answer_doc, getPropFuncBetweenSlides, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription(@"WPS演示1.pptx中，应存在7张幻灯片，所有幻灯片保留原来的格式");
                        sp.setSolution(@"");
                        sp.setTotalScore(20);
                        sp.setWrongInfoTemplet(@"当前所有幻灯片未保留原格式");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // When no user data came back, the generic template is replaced by a
                        // message about the slide count, before getResult and getWrongInfo read
                        // it.
                        if (!(sp.getUserData().HasValues))
                        {
                            // 学生答案与标准答案不符，可以使用如下方式提示
                            sp.setWrongInfoTemplet(@"当前不存在7张幻灯片");
                        }
                        data.Add(sp.getResult());
                        // Only a point that completes adds to the score; a thrown exception leaves
                        // totalScore unchanged and adds just the error text.
                        totalScore += sp.getUserScore();
                        foreach (string str in sp.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception e)
                    {
                        // The point id is built into the message so the student can see which
                        // point failed.
                        wrongInfo.Add(@"评分点1.1异常!(" + e.Message + ")");
                    }

                    // The answer document is closed and nulled before the user document, and both
                    // are nulled so the fields never hold a closed document.
                    answer_doc.Close();
                    answer_doc = null;
                }

                user_doc.Close();
                user_doc = null;
            }

            // Reuses the same open-and-check pattern for the second presentation, with its own
            // error list.
            List<string> errors2 = Common.OpenDoc(user_file_path, user_file_2, ref user_doc_2);
            foreach (string error in errors2)
            {
                openDocErrors.Add(error);
            }
            if (user_doc_2 != null)
            {
                errors2 = Common.OpenDoc(answer_file_path, answer_file_2, ref answer_doc_2);
                foreach (string err in errors2)
                {
                    openDocErrors.Add(err);
                }
                if (answer_doc_2 != null)
                {
                    // 开始评分
                    try
                    {
                        // Each section point passes a single index, 1 to 5, and its description
                        // ties index n to the n-th named section.
                        ScorePoint sp = new ScorePoint("2.1", CheckPrs.CheckSectionSetting(
                            ref user_doc_2, ref answer_doc_2, new List<int> { 1 }, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription(@"WPS演示2.pptx中，第1、2张幻灯片应位于同一节中，节名称应设置为“开始”");
                        sp.setSolution(@"");
                        sp.setTotalScore(15);
                        sp.setWrongInfoTemplet(@"当前第1、2张幻灯片未位于同一节，或者节名称未设置为“开始”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // An empty user result is taken to mean no sections were set, so the
                        // message says so.
                        if (!(sp.getUserData().HasValues))
                        {
                            // 学生答案与标准答案不符，可以使用如下方式提示
                            sp.setWrongInfoTemplet(@"当前未分节");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string str in sp.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点2.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint sp = new ScorePoint("2.2", CheckPrs.CheckSectionSetting(
                            ref user_doc_2, ref answer_doc_2, new List<int> { 2 }, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription(@"WPS演示2.pptx中，第3张幻灯片应新增一节，节名称应设置为“概述”");
                        sp.setSolution(@"");
                        sp.setTotalScore(15);
                        sp.setWrongInfoTemplet(@"当前第3张幻灯片未新增一节，或者节名称未设置为“概述”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Here the fallback message names slide 3 instead of a generic no-sections
                        // message.
                        if (!(sp.getUserData().HasValues))
                        {
                            // 学生答案与标准答案不符，可以使用如下方式提示
                            sp.setWrongInfoTemplet(@"当前第3张幻灯片未新增一节");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string str in sp.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点2.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint sp = new ScorePoint("2.3", CheckPrs.CheckSectionSetting(
                            ref user_doc_2, ref answer_doc_2, new List<int> { 3 }, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription(@"WPS演示2.pptx中，第4、5、6、7张幻灯片应位于同一节中，节名称应设置为“发展现状”");
                        sp.setSolution(@"");
                        // This section point is worth 20, while the other four are worth 15 each.
                        sp.setTotalScore(20);
                        sp.setWrongInfoTemplet(@"当前第4、5、6、7张幻灯片未位于同一节中，或者节名称未设置为“发展现状”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (!(sp.getUserData().HasValues))
                        {
                            // 学生答案与标准答案不符，可以使用如下方式提示
                            sp.setWrongInfoTemplet(@"当前未分节");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string str in sp.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点2.3异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint sp = new ScorePoint("2.4", CheckPrs.CheckSectionSetting(
                            ref user_doc_2, ref answer_doc_2, new List<int> { 4 }, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription(@"WPS演示2.pptx中，第8、9张幻灯片应位于同一节中，节名称应设置为“发展趋势”");
                        sp.setSolution(@"");
                        sp.setTotalScore(15);
                        sp.setWrongInfoTemplet(@"当前第8、9张幻灯片未位于同一节中，或者节名称未设置为“发展趋势”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (!(sp.getUserData().HasValues))
                        {
                            // 学生答案与标准答案不符，可以使用如下方式提示
                            sp.setWrongInfoTemplet(@"当前未分节");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string str in sp.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点2.4异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint sp = new ScorePoint("2.5", CheckPrs.CheckSectionSetting(
                            ref user_doc_2, ref answer_doc_2, new List<int> { 5 }, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription(@"WPS演示2.pptx中，第10张幻灯片应新增一节，节名称应设置为“结尾”");
                        sp.setSolution(@"");
                        sp.setTotalScore(15);
                        sp.setWrongInfoTemplet(@"当前第10张幻灯片未新增一节，或者节名称未设置为“结尾”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (!(sp.getUserData().HasValues))
                        {
                            // 学生答案与标准答案不符，可以使用如下方式提示
                            sp.setWrongInfoTemplet(@"当前第10张幻灯片未新增一节");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string str in sp.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点2.5异常!(" + e.Message + ")");
                    }

                    // Closing happens after all five points, outside their try blocks, so an
                    // exception in one point still lets the document close.
                    answer_doc_2.Close();
                    answer_doc_2 = null;
                }

                user_doc_2.Close();
                user_doc_2 = null;
            }

            // "data" is added only when at least one point succeeded, whereas Score and Count are
            // always present.
            if (data.HasValues)
            {
                results.Add("data", data);
            }
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
                // Open errors end up in both OpenDocErrors and WrongInfo, so a student sees them
                // in the feedback list.
                foreach (var error in openDocErrors)
                {
                    wrongInfo.Add(error);
                }
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            results.Add("Score", totalScore);
            // Count is the number of completed points, not the number attempted; if 2.3 throws,
            // Count is 5.
            results.Add("Count", data.Count);
            results.Add("Style", @"Table");
            return results;
        }
    }
}
