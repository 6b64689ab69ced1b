/*
 * Grades a submitted word-processing document against an answer document for one exercise and
 * returns a JSON report. Check opens the submission and then the answer. It runs 71 scoring points
 * in a fixed order; each builds a ScorePoint from a CheckPrs call, appends the point's result to
 * data, adds its user score to totalScore and copies its wrong-info items into wrongInfo. Many
 * points pass a lambda, or a string of C# source, that reads chosen values out of a document, and
 * hand it to CheckPrs together with both documents. Each point has its own try/catch, so a point
 * that throws leaves only a message and the points after it still run. After the last point the
 * answer is closed, then the submission, and the report is built from the shared fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml;
using Pic = DocumentFormat.OpenXml.Drawing.Pictures;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;

using DocumentFormat.OpenXml.Drawing.Charts;



namespace Word.Questions
{
    /// <summary>
    /// Holds the grading state for a single run of Check. result, data, openDocErrors, wrongInfo
    /// and totalScore are instance fields that Check fills in place, so one instance serves one
    /// call. A second call on the same instance would append to the same arrays, and its result.Add
    /// of "Count" would throw, because JObject.Add rejects a key that is already present.
    /// </summary>
    class Question_142945
    {
        /// <summary>
        /// Returns the fixed string "available". It reads no fields and does not depend on whether
        /// Check has run.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Passed to Common.Open and CheckFileExists together with user_file_path. It holds the
        /// same text as answer_file, so the submission and the answer are told apart only by the
        /// path argument each one is opened with.
        /// </summary>
        private const string user_file = "WPS文字.docx";
        private const string source_file = "WPS文字素材.docx";
        /// <summary>
        /// Same file name as user_file. It is paired with answer_file_path in the second
        /// Common.Open call.
        /// </summary>
        private const string answer_file = "WPS文字.docx";
        /// <summary>
        /// Set through a ref argument by the first Common.Open call in Check and released through
        /// Common.Close before the report is built. Every point in between reads it, either by ref
        /// or, for the snippet-based points 2.1, 5.1 and 7.2, by value.
        /// </summary>
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument user_doc;
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument source_doc;
        /// <summary>
        /// Opened only inside the branch where user_doc opened successfully. It is closed right
        /// after the last point and before user_doc, so its lifetime sits within the submission's.
        /// </summary>
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument answer_doc;
        /// <summary>
        /// Running sum of getUserScore over the points that got past their ScorePoint setup. A
        /// point whose block throws adds nothing, so it counts as zero in the total.
        /// </summary>
        private double totalScore = 0;

        /// <summary>
        /// The report returned by Check. Its keys are added only in the last lines of Check, after
        /// both documents are closed.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// Gets one getResult entry per point that completes, in point order. Its Count becomes the
        /// report's Count.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Passed by ref to both Common.Open calls, which may add messages to it. It appears in the
        /// report under OpenDocErrors only when it is non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Flat list of messages. It gets every item each completed point reports through
        /// getWrongInfo, plus one message for each point that throws, built from the point id and
        /// the exception message.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// Produces the report for one submission. If the submission cannot be opened, no point
        /// runs and the report holds only OpenDocErrors (when any), Count 0, Score 0 and Style. If
        /// the submission opens but the answer does not, the same small report results, but
        /// user_doc is still closed. Otherwise all points run in order before both documents are
        /// closed.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The final false argument is the same in both Open calls. user_doc and openDocErrors
            // are updated through ref, and scoring goes ahead only when the call returns true.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {
                {
                    // The answer is opened inside the submission's branch, so a submission that
                    // cannot be opened never causes the answer file to be opened at all.
                    if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                    {


                        #region 【11】每个考点的计算结果存进data中
                        #region## 1
                        // Every point below follows one pattern. It builds a ScorePoint from an id
                        // and a CheckPrs result, sets the description, solution, total score,
                        // marking mode and wrong-info template, then pushes getResult into data,
                        // adds getUserScore to totalScore and copies getWrongInfo into wrongInfo.
                        // The CheckPrs call runs inside the ScorePoint constructor argument, so an
                        // exception there skips the whole block and goes straight to the catch.
                        try
                        {
                            //文件操作
                            ScorePoint scorePoint_1_1 = new ScorePoint("1.1", CheckPrs.CheckFileExists(user_file_path, user_file));
                            // Point 1.1 does not compare against the answer. CheckFileExists gets
                            // the same path and file name that the first Common.Open call
                            // received.
                            scorePoint_1_1.setDescription("“WPS文字素材.docx”文件另存为“WPS文字.docx”");
                            // An empty solution is set on every point that is configured through
                            // setter calls. Point 2.2 uses initializers and sets no solution at
                            // all.
                            scorePoint_1_1.setSolution("");
                            // The totals set across the 71 points add up to 30. The 3.x style
                            // block alone accounts for 9.0; most single-property points carry 0.3,
                            // and the largest value, 1.0, is given only to 6.1, 8.1, 9.2, 9.4 and
                            // 10.1.
                            scorePoint_1_1.setTotalScore(0.5);
                            {
                                // This marking-mode constant is used on most points. Points 2.3 to
                                // 2.6, 3.8, 3.16, 3.22, 6.1, 7.3, 8.2 and 9.1 use
                                // ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES
                                // instead.
                                scorePoint_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                // The template is fixed wording with no placeholders, unlike the
                                // {key} and {userValue} templates that later points use.
                                scorePoint_1_1.setWrongInfoTemplet("当前未存在“WPS文字.docx”");
                            }
                            // data gets one entry per point that reaches this line. When a point's
                            // block throws, its catch adds a message instead, so data ends up
                            // shorter and the report's Count can fall below 71.
                            data.Add(scorePoint_1_1.getResult());
                            totalScore += scorePoint_1_1.getUserScore();
                            // Items are copied one at a time so that wrongInfo stays one flat
                            // array across all points. Adding the returned collection as a single
                            // element would nest it as one entry.
                            foreach (var item in scorePoint_1_1.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            // The message combines the point id and e.Message. Nothing is added to
                            // totalScore or data on this path.
                            wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                        }
                        #endregion
                        #region## 2
                        
                        try
                        {
                            // The page-size test is passed as C# source text, not as a lambda. It
                            // reads the last section (index -1) into MyPageLayout and records
                            // pgSz_w and pgSz_h as tolerance booleans. For 21.0 by 29.7: |21.0 −
                            // 21.05| = 0.05 ≤ 0.35 and |29.7 − 29.8| = 0.1 ≤ 0.3, so both are
                            // true. A width of 21.59 gives 0.54 and fails; the accepted ranges are
                            // 20.70 to 21.40 and 29.50 to 30.10.
                            string getUserPageLayoutFromElements = "MyPageLayout page = new MyPageLayout(Common.GetSectionProperties(ref doc, -1));" +
                                                                   "values[\"pgSz_w\"] = Math.Abs(page.PageWidth-21.05) <= 0.35;" +
                                                                   "values[\"pgSz_h\"] = Math.Abs(page.PageHeight-29.8) <= 0.3;";
                            // Unlike most checks, the documents go in by value rather than by ref.
                            // The first string argument, which 5.1 and 7.2 fill with a using
                            // directive, is empty because this snippet needs no alias. The null
                            // after the snippet is passed the same way in all three snippet-based
                            // points.
                            ScorePoint scorePoint_2_1 = new ScorePoint("2.1", CheckPrs.CheckOpenXmlElementProperties(user_doc, answer_doc, "",
                                getUserPageLayoutFromElements, null, CheckPrs.Mode.EQUAL));
                            scorePoint_2_1.setDescription("“WPS文字.docx”中，页面的纸张大小应设置为A4");
                            scorePoint_2_1.setSolution("");
                            scorePoint_2_1.setTotalScore(0.5);
                            {
                                // A single boolean pair is reported with fixed wording, so the
                                // message does not say whether the width or the height failed.
                                scorePoint_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_2_1.setWrongInfoTemplet("当前页面纸张大小未设置为“A4”");
                            }
                            data.Add(scorePoint_2_1.getResult());
                            totalScore += scorePoint_2_1.getUserScore();
                            foreach (var item in scorePoint_2_1.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            // This catch, like most later ones, appends e.Message without the
                            // "!(…)" wrapping used for 1.1, 2.2 and 10.2, so the message format
                            // differs by point.
                            wrongInfo.Add("评分点2.1异常" + e.Message);
                        }
                        #endregion
                        #region## 3
                        try
                        {
                            // Extraction lambda for the mirror-margin setting. Func is a delegate
                            // that takes the document and a values object, both by ref. The lambda
                            // writes only the keys it finds: mirrorMargins becomes true when the
                            // element is reported or when its val reads "1". Otherwise the key
                            // stays absent rather than being set to false.
                            Func method = (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // GetSettings is asked for the element and its val attribute under
                                // two separate keys, so presence and value can be tested
                                // independently below.
                                JObject getUserSettings = GetPrs.GetSettings(ref doc, new List<string> { "mirrorMargins", "mirrorMargins_val" });
                                if (getUserSettings["mirrorMargins"] != null) values["mirrorMargins"] = true;
                                // Both tests can succeed for the same document and write the same
                                // key, so a present element whose val is "1" still yields a single
                                // true.
                                if (getUserSettings["mirrorMargins_val"] != null && getUserSettings["mirrorMargins_val"].ToString() == "1") values["mirrorMargins"] = true;
                            };
                            // Point 2.2 is configured through property initializers (Description,
                            // TotalScore, MarkingMode, WrongInfoTemplate) instead of the set…
                            // calls the other points use, and it sets no solution. The
                            // CheckCustomProperties result still goes through the same data,
                            // totalScore and wrongInfo steps below.
                            ScorePoint scorePoint_2_2 = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, method, CheckPrs.Mode.EQUAL))
                            {
                                Description = "“WPS文字.docx”中，页面应设置为对称页边距",
                                TotalScore = 0.5,
                                MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                                WrongInfoTemplate = "当前未设置为“对称页边距”"
                            };
                            data.Add(scorePoint_2_2.getResult());
                            totalScore += scorePoint_2_2.getUserScore();
                            foreach (var item in scorePoint_2_2.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            // Same "!(…)" message shape as 1.1. A missing setting does not land
                            // here, because the lambda simply records nothing.
                            wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                        }

                        try
                        {
                            // Top and bottom margins of the last section (-1) are read from each
                            // document by key name. The four margin points 2.3 to 2.6 all use this
                            // call shape and differ only in their key lists.
                            ScorePoint scorePoint_2_3 = new ScorePoint("2.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1,
                                new List<string> { "pgMar_top", "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
                            scorePoint_2_3.setDescription("“WPS文字.docx”中，上、下页边距均应设置为2.5cm");
                            scorePoint_2_3.setSolution("");
                            scorePoint_2_3.setTotalScore(0.3);
                            {
                                // The SHOW_ALL_FALSE_PROPERTIES mode is used here, where two keys
                                // are checked together.
                                scorePoint_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                                // The template carries {key} and {userValue} placeholders, so the
                                // wording is not tied to top or bottom. The unit "cm" is fixed
                                // text in the template.
                                scorePoint_2_3.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                            }
                            data.Add(scorePoint_2_3.getResult());
                            totalScore += scorePoint_2_3.getUserScore();
                            foreach (var item in scorePoint_2_3.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.3异常" + e.Message);
                        }
                        try
                        {
                            // Left and right margins are checked together. Mirrored margins are
                            // scored in 2.2, and the per-key template below labels pgMar_left as
                            // the inner margin and pgMar_right as the outer one.
                            ScorePoint scorePoint_2_4 = new ScorePoint("2.4", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1,
                                new List<string> { "pgMar_right", "pgMar_left" }, CheckPrs.Mode.EQUAL));
                            scorePoint_2_4.setDescription("“WPS文字.docx”中，内侧边距应设置为2.5cm、外侧边距应设置为2cm");
                            scorePoint_2_4.setSolution("");
                            scorePoint_2_4.setTotalScore(0.3);
                            {

                                scorePoint_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                                // A JObject keyed by property name replaces the single string, so
                                // each key gets its own wording. Its keys are the same names as in
                                // the property list passed to CheckSectionProperties above.
                                scorePoint_2_4.setWrongInfoTemplet(new JObject {
                                { "pgMar_left", "当前【页面内侧边距】设置错误，当前为{userValue}cm"},
                                { "pgMar_right", "当前【页面外侧边距】设置错误，当前为{userValue}cm"}
                            });
                            }
                            data.Add(scorePoint_2_4.getResult());
                            totalScore += scorePoint_2_4.getUserScore();
                            foreach (var item in scorePoint_2_4.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.4异常" + e.Message);
                        }
                        try
                        {
                            // Only the gutter width is read, again from the last section.
                            ScorePoint scorePoint_2_5 = new ScorePoint("2.5", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1,
                                new List<string> { "pgMar_gutter" }, CheckPrs.Mode.EQUAL));
                            scorePoint_2_5.setDescription("“WPS文字.docx”中，装订线应设置为1cm");
                            scorePoint_2_5.setSolution("");
                            scorePoint_2_5.setTotalScore(0.3);
                            {
                                scorePoint_2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                                // Same placeholder template as 2.3, reused for the gutter key.
                                scorePoint_2_5.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                            }
                            data.Add(scorePoint_2_5.getResult());
                            totalScore += scorePoint_2_5.getUserScore();
                            foreach (var item in scorePoint_2_5.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.5异常" + e.Message);
                        }
                        try
                        {
                            // Header and footer distances are attributes of the page-margin
                            // element in the section properties, which is why they are read
                            // through the same section check as the margins in 2.3 to 2.5.
                            ScorePoint scorePoint_2_6 = new ScorePoint("2.6", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1,
                                new List<string> { "pgMar_header", "pgMar_footer" }, CheckPrs.Mode.EQUAL));
                            scorePoint_2_6.setDescription("“WPS文字.docx”中，页眉、页脚均应距边界1.1cm");
                            scorePoint_2_6.setSolution("");
                            scorePoint_2_6.setTotalScore(0.3);
                            {
                                scorePoint_2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                                scorePoint_2_6.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                            }
                            data.Add(scorePoint_2_6.getResult());
                            totalScore += scorePoint_2_6.getUserScore();
                            foreach (var item in scorePoint_2_6.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.6异常" + e.Message);
                        }
                        #endregion
                        #region## 4
                        try
                        {
                            // Chapter-title texts, each mapped to -1. The texts act as lookup
                            // clues under MatchMode.Text, and name_val is the only property
                            // compared for the paragraphs they locate. The same seven texts appear
                            // later as anchors, such as "报告摘要" in 8.2 and 9.1.
                            JObject user_valuesAsClue = new JObject { { "报告摘要", -1 }, { "调查介绍", -1 },
                                {"网民规模与结构特征", -1},{"互联网基础资源", -1},{"网民互联网应用状况", -1},{"互联网基础资源附表" ,-1},{"中国互联网数据平台介绍", -1}
                            };
                            // CheckParagraphsStyleProperties takes both documents by ref, the clue
                            // object, the property list, MatchMode.Text and Mode.EQUAL. Points
                            // 3.2, 7.5 and 7.6 reuse it with other clues and properties.
                            ScorePoint scorePoint_3_1 = new ScorePoint("3.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc,
                                user_valuesAsClue,
                                new List<string> { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                            scorePoint_3_1.setDescription("“WPS文字.docx”中，红色（章标题）文字应应用“标题1”样式");
                            scorePoint_3_1.setSolution("");
                            scorePoint_3_1.setTotalScore(0.5);
                            {
                                scorePoint_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                // {key} is a placeholder rather than a fixed paragraph name, so
                                // one template serves every clue in the list.
                                scorePoint_3_1.setWrongInfoTemplet("当前段落“{key}”样式设置错误");
                            }
                            data.Add(scorePoint_3_1.getResult());
                            totalScore += scorePoint_3_1.getUserScore();
                            foreach (var item in scorePoint_3_1.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.1异常" + e.Message);
                        }
                        try
                        {
                            // Seventeen section-heading texts across five chapters (2 + 2 + 3 + 5
                            // + 5), all mapped to -1 like 3.1. The numbering prefix "一、" and the
                            // like is part of each clue text.
                            JObject user_valuesAsClue = new JObject {
                                { "一、基础数据", -1},{"二、趋势与特点", -1},
                                { "一、调查方法", -1},{"二、报告术语界定", -1},
                                { "一、网民规模", -1},{"二、网民属性", -1},{"三、接入方式", -1},
                                { "一、基础资源概述", -1},{"二、IP", -1},{"三、域名", -1},{"四、网站", -1},{"五、网络国际出口带宽", -1},
                                { "一、整体互联网应用状况", -1},{"二、信息获取类应用发展", -1},{"三、商务交易类应用发展", -1},{"四、交流沟通类应用发展", -1},{"五、网络娱乐类应用发展", -1}
                            };
                            // Same call shape as 3.1 apart from the clue list, so both points
                            // compare the name_val property under text matching.
                            ScorePoint scorePoint_3_2 = new ScorePoint("3.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc,
                                ref answer_doc, user_valuesAsClue, new List<string> { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                            scorePoint_3_2.setDescription("“WPS文字.docx”中，蓝色【用一、二、三、……标示的段落】文字应应用“标题2”样式");
                            scorePoint_3_2.setSolution("");
                            scorePoint_3_2.setTotalScore(0.5);
                            {
                                scorePoint_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_3_2.setWrongInfoTemplet("当前段落“{key}”样式设置错误");
                            }
                            data.Add(scorePoint_3_2.getResult());
                            totalScore += scorePoint_3_2.getUserScore();
                            foreach (var item in scorePoint_3_2.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.2异常" + e.Message);
                        }
                        try
                        {
                            // Third-level headings are not listed by text.
                            // CheckParagraphsWithSpecifiedStyle receives only the two documents
                            // and the style name "heading 3".
                            ScorePoint scorePoint_3_3 = new ScorePoint("3.3", CheckPrs.CheckParagraphsWithSpecifiedStyle(ref user_doc,
                                ref answer_doc, "heading 3"));
                            scorePoint_3_3.setDescription("“WPS文字.docx”中，绿色【用（一）、（二）、（三）、……标示的段落】文字应应用“标题3”样式");
                            scorePoint_3_3.setSolution("");
                            scorePoint_3_3.setTotalScore(0.5);
                            {
                                scorePoint_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_3_3.setWrongInfoTemplet("当前段落“{key}”样式设置错误");
                            }
                            data.Add(scorePoint_3_3.getResult());
                            totalScore += scorePoint_3_3.getUserScore();
                            foreach (var item in scorePoint_3_3.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.3异常" + e.Message);
                        }

                        try
                        {
                            ScorePoint scorePoint_3_4 = new ScorePoint("3.4", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "rFonts_eastAsia" }, true));
                            scorePoint_3_4.setDescription("““WPS文字.docx”中，“标题1”样式的字体应设置为华文中宋");
                            scorePoint_3_4.setSolution("");
                            scorePoint_3_4.setTotalScore(0.3);
                            {
                                scorePoint_3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                // {key} is the placeholder in this template; the style name "标题 1"
                                // is written into the fixed text.
                                scorePoint_3_4.setWrongInfoTemplet("当前“标题 1”样式的{key}设置错误");
                            }
                            data.Add(scorePoint_3_4.getResult());
                            totalScore += scorePoint_3_4.getUserScore();
                            foreach (var item in scorePoint_3_4.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.4异常" + e.Message);
                        }
                        try
                        {
                            // sz_val is the style's font-size value. In OOXML it is stored in
                            // half-points, so a size of 18 pt would read 36.
                            ScorePoint scorePoint_3_5 = new ScorePoint("3.5", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "sz_val" }, true));
                            scorePoint_3_5.setDescription("“WPS文字.docx”中，“标题1”样式的字号应设置为小二");
                            scorePoint_3_5.setSolution("");
                            scorePoint_3_5.setTotalScore(0.3);
                            {
                                scorePoint_3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                // This template reports the user's value through {userValue}, not
                                // just the key.
                                scorePoint_3_5.setWrongInfoTemplet("当前“标题 1”样式的{key}为{userValue}");
                            }
                            data.Add(scorePoint_3_5.getResult());
                            totalScore += scorePoint_3_5.getUserScore();
                            foreach (var item in scorePoint_3_5.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.5异常" + e.Message);
                        }
                        try
                        {
                            // Only the bold property b is checked for heading 1, whereas 3.14
                            // checks both b and i for heading 2.
                            ScorePoint scorePoint_3_6 = new ScorePoint("3.6", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "b" }, true));
                            scorePoint_3_6.setDescription("“WPS文字.docx”中，“标题1”样式的字形应设置为常规");
                            scorePoint_3_6.setSolution("");
                            scorePoint_3_6.setTotalScore(0.3);
                            {
                                scorePoint_3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                // Fixed wording; the template names the bold setting directly
                                // instead of using {key}.
                                scorePoint_3_6.setWrongInfoTemplet("当前“标题 1”样式的字形未设置为不加粗");
                            }
                            data.Add(scorePoint_3_6.getResult());
                            totalScore += scorePoint_3_6.getUserScore();
                            foreach (var item in scorePoint_3_6.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.6异常" + e.Message);
                        }
                        try
                        {
                            // Colour is compared through color_val, the value attribute of the
                            // colour element.
                            ScorePoint scorePoint_3_7 = new ScorePoint("3.7", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "color_val" }, true));
                            scorePoint_3_7.setDescription("“WPS文字.docx”中，“标题1”样式的字体颜色应设置为标准深蓝色");
                            scorePoint_3_7.setSolution("");
                            scorePoint_3_7.setTotalScore(0.3);
                            {
                                scorePoint_3_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_3_7.setWrongInfoTemplet("当前“标题 1”样式的{key}设置错误");
                            }
                            data.Add(scorePoint_3_7.getResult());
                            totalScore += scorePoint_3_7.getUserScore();
                            foreach (var item in scorePoint_3_7.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.7异常" + e.Message);
                        }
                        try
                        {
                            // Spacing is compared through the line-based attributes beforeLines
                            // and afterLines, which OOXML stores in hundredths of a line, so 1.5
                            // lines reads 150. Point 3.22 compares the point-based before/after
                            // keys instead.
                            ScorePoint scorePoint_3_8 = new ScorePoint("3.8", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "spacing_beforeLines", "spacing_afterLines" }, true));
                            scorePoint_3_8.setDescription("“WPS文字.docx”中，“标题1”样式的段落间距应设置为段前1.5行、段后1行");
                            scorePoint_3_8.setSolution("");
                            scorePoint_3_8.setTotalScore(0.3);
                            {
                                // Two spacing keys are checked together here under the
                                // SHOW_ALL_FALSE_PROPERTIES mode, as in 2.3.
                                scorePoint_3_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                                scorePoint_3_8.setWrongInfoTemplet("当前“标题 1”样式的{key}设置错误");
                            }
                            data.Add(scorePoint_3_8.getResult());
                            totalScore += scorePoint_3_8.getUserScore();
                            foreach (var item in scorePoint_3_8.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.8异常" + e.Message);
                        }
                        try
                        {
                            // Line spacing needs both the value and its rule, because the same
                            // spacing_line number means different spacing under different rules.
                            // For example, 240 reads as single spacing under auto but as 12 pt
                            // under atLeast.
                            ScorePoint scorePoint_3_9 = new ScorePoint("3.9", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "spacing_line", "spacing_lineRule" }, true));
                            scorePoint_3_9.setDescription("“WPS文字.docx”中，“标题1”样式的行距应设置为最小值12磅");
                            scorePoint_3_9.setSolution("");
                            scorePoint_3_9.setTotalScore(0.3);
                            {
                                scorePoint_3_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                // One fixed message covers both keys, so a wrong value and a wrong
                                // rule produce the same wording.
                                scorePoint_3_9.setWrongInfoTemplet("当前“标题 1”样式的【行距】设置错误");
                            }
                            data.Add(scorePoint_3_9.getResult());
                            totalScore += scorePoint_3_9.getUserScore();
                            foreach (var item in scorePoint_3_9.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.9异常" + e.Message);
                        }
                        try
                        {
                            // Alignment is compared through jc_val. The same key is used for
                            // Normal in 3.28, for caption in 5.5, and for single paragraphs in
                            // 6.1, 7.4 and 7.6.
                            ScorePoint scorePoint_3_10 = new ScorePoint("3.10", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "jc_val" }, true));
                            scorePoint_3_10.setDescription("“WPS文字.docx”中，“标题1”样式的对齐方式应设置为居中对齐");
                            scorePoint_3_10.setSolution("");
                            scorePoint_3_10.setTotalScore(0.3);
                            {
                                scorePoint_3_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_3_10.setWrongInfoTemplet("当前“标题 1”样式的{key}设置错误");
                            }
                            data.Add(scorePoint_3_10.getResult());
                            totalScore += scorePoint_3_10.getUserScore();
                            foreach (var item in scorePoint_3_10.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.10异常" + e.Message);
                        }
                        try
                        {
                            // keepNext is asked for by element name, with no _val suffix, like b
                            // and i.
                            ScorePoint scorePoint_3_11 = new ScorePoint("3.11", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "keepNext" }, true));
                            scorePoint_3_11.setDescription("“WPS文字.docx”中，“标题1”样式的段落格式应设置为与下段同页");
                            scorePoint_3_11.setSolution("");
                            scorePoint_3_11.setTotalScore(0.3);
                            {
                                scorePoint_3_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                // The template puts {key} after "未设置", so the message names the
                                // missing keepNext setting through its key.
                                scorePoint_3_11.setWrongInfoTemplet("当前“标题 1”样式未设置{key}");
                            }
                            data.Add(scorePoint_3_11.getResult());
                            totalScore += scorePoint_3_11.getUserScore();
                            foreach (var item in scorePoint_3_11.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.11异常" + e.Message);
                        }
                        try
                        {
                            // Heading 2 block: the keys and order of heading 1's points 3.4 to 3.9
                            // (font, size, bold, colour, line-based spacing, line spacing), except
                            // that 3.14 adds i. The alignment and keepNext checks of 3.10 and 3.11
                            // have no heading 2 counterpart.
                            ScorePoint scorePoint_3_12 = new ScorePoint("3.12", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "rFonts_eastAsia" }, true));
                            scorePoint_3_12.setDescription("“WPS文字.docx”中，“标题2”样式的字体应设置为华文中宋");
                            scorePoint_3_12.setSolution("");
                            scorePoint_3_12.setTotalScore(0.3);
                            {
                                scorePoint_3_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_3_12.setWrongInfoTemplet("当前“标题 2”样式的{key}设置错误");
                            }
                            data.Add(scorePoint_3_12.getResult());
                            totalScore += scorePoint_3_12.getUserScore();
                            foreach (var item in scorePoint_3_12.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.12异常" + e.Message);
                        }
                        try
                        {
                            // Size key as in 3.5. The template again reports the user's value
                            // through {userValue}.
                            ScorePoint scorePoint_3_13 = new ScorePoint("3.13", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "sz_val" }, true));
                            scorePoint_3_13.setDescription("“WPS文字.docx”中，“标题2”样式的字号应设置为小三");
                            scorePoint_3_13.setSolution("");
                            scorePoint_3_13.setTotalScore(0.3);
                            {
                                scorePoint_3_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_3_13.setWrongInfoTemplet("当前“标题 2”样式的{key}为{userValue}");
                            }
                            data.Add(scorePoint_3_13.getResult());
                            totalScore += scorePoint_3_13.getUserScore();
                            foreach (var item in scorePoint_3_13.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.13异常" + e.Message);
                        }
                        try
                        {
                            // b and i are compared in one call, so bold and italic are judged
                            // together and one template covers either mismatch.
                            ScorePoint scorePoint_3_14 = new ScorePoint("3.14", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "b","i" }, true));
                            scorePoint_3_14.setDescription("“WPS文字.docx”中，“标题2”样式的字形应设置为常规");
                            scorePoint_3_14.setSolution("");
                            scorePoint_3_14.setTotalScore(0.3);
                            {
                                scorePoint_3_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_3_14.setWrongInfoTemplet("当前“标题 2”样式的字形未设置为常规");
                            }
                            data.Add(scorePoint_3_14.getResult());
                            totalScore += scorePoint_3_14.getUserScore();
                            foreach (var item in scorePoint_3_14.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.14异常" + e.Message);
                        }
                        try
                        {
                            ScorePoint scorePoint_3_15 = new ScorePoint("3.15", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "color_val" }, true));
                            scorePoint_3_15.setDescription("“WPS文字.docx”中，“标题2”样式的字体颜色应设置为标准深蓝色");
                            scorePoint_3_15.setSolution("");
                            scorePoint_3_15.setTotalScore(0.3);
                            {
                                scorePoint_3_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_3_15.setWrongInfoTemplet("当前“标题 2”样式的{key}设置错误");
                            }
                            data.Add(scorePoint_3_15.getResult());
                            totalScore += scorePoint_3_15.getUserScore();
                            foreach (var item in scorePoint_3_15.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.15异常" + e.Message);
                        }
                        try
                        {
                            // Line-based spacing keys again, as in 3.8. Half a line is stored as
                            // 50 in hundredths of a line.
                            ScorePoint scorePoint_3_16 = new ScorePoint("3.16", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "spacing_beforeLines", "spacing_afterLines" }, true));
                            scorePoint_3_16.setDescription("“WPS文字.docx”中，“标题2”样式的段落间距应设置为段前1行、段后0.5行");
                            scorePoint_3_16.setSolution("");
                            scorePoint_3_16.setTotalScore(0.3);
                            {
                                scorePoint_3_16.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                                scorePoint_3_16.setWrongInfoTemplet("当前“标题 2”样式的{key}设置错误");
                            }
                            data.Add(scorePoint_3_16.getResult());
                            totalScore += scorePoint_3_16.getUserScore();
                            foreach (var item in scorePoint_3_16.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.16异常" + e.Message);
                        }
                        try
                        {
                            // Value and rule again, as in 3.9.
                            ScorePoint scorePoint_3_17 = new ScorePoint("3.17", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "spacing_line", "spacing_lineRule" }, true));
                            scorePoint_3_17.setDescription("“WPS文字.docx”中，“标题2”样式的行距应设置为最小值12磅");
                            scorePoint_3_17.setSolution("");
                            scorePoint_3_17.setTotalScore(0.3);
                            {
                                scorePoint_3_17.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_3_17.setWrongInfoTemplet("当前“标题 2”样式的【行距】设置错误");
                            }
                            data.Add(scorePoint_3_17.getResult());
                            totalScore += scorePoint_3_17.getUserScore();
                            foreach (var item in scorePoint_3_17.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.17异常" + e.Message);
                        }
                        try
                        {
                            // Heading 3 block, through 3.23: font, size, bold, colour, spacing and
                            // line spacing, without the alignment and keepNext checks of heading
                            // 1.
                            ScorePoint scorePoint_3_18 = new ScorePoint("3.18", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string> { "rFonts_eastAsia" }, true));
                            scorePoint_3_18.setDescription("“WPS文字.docx”中，“标题3”样式的字体应设置为宋体");
                            scorePoint_3_18.setSolution("");
                            scorePoint_3_18.setTotalScore(0.3);
                            {
                                scorePoint_3_18.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_3_18.setWrongInfoTemplet("当前“标题 3”样式的{key}设置错误");
                            }
                            data.Add(scorePoint_3_18.getResult());
                            totalScore += scorePoint_3_18.getUserScore();
                            foreach (var item in scorePoint_3_18.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.18异常" + e.Message);
                        }
                        try
                        {
                            // Size key as in 3.5 and 3.13, for heading 3.
                            ScorePoint scorePoint_3_19 = new ScorePoint("3.19", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string> { "sz_val" }, true));
                            scorePoint_3_19.setDescription("“WPS文字.docx”中，“标题3”样式的字号应设置为小四");
                            scorePoint_3_19.setSolution("");
                            scorePoint_3_19.setTotalScore(0.3);
                            {
                                scorePoint_3_19.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_3_19.setWrongInfoTemplet("当前“标题 3”样式的{key}为{userValue}");
                            }
                            data.Add(scorePoint_3_19.getResult());
                            totalScore += scorePoint_3_19.getUserScore();
                            foreach (var item in scorePoint_3_19.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.19异常" + e.Message);
                        }
                        try
                        {
                            // Bold alone for heading 3, as in 3.6 for heading 1.
                            ScorePoint scorePoint_3_20 = new ScorePoint("3.20", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string> { "b" }, true));
                            scorePoint_3_20.setDescription("“WPS文字.docx”中，“标题3”样式的字形应设置为加粗");
                            scorePoint_3_20.setSolution("");
                            scorePoint_3_20.setTotalScore(0.3);
                            {
                                scorePoint_3_20.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_3_20.setWrongInfoTemplet("当前“标题 3”样式的字形未设置为加粗");
                            }
                            data.Add(scorePoint_3_20.getResult());
                            totalScore += scorePoint_3_20.getUserScore();
                            foreach (var item in scorePoint_3_20.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.20异常" + e.Message);
                        }
                        try
                        {
                            ScorePoint scorePoint_3_21 = new ScorePoint("3.21", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string> { "color_val" }, true));
                            scorePoint_3_21.setDescription("“WPS文字.docx”中，“标题3”样式的字体颜色应设置为标准深蓝色");
                            scorePoint_3_21.setSolution("");
                            scorePoint_3_21.setTotalScore(0.3);
                            {
                                scorePoint_3_21.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_3_21.setWrongInfoTemplet("当前“标题 3”样式的{key}设置错误");
                            }
                            data.Add(scorePoint_3_21.getResult());
                            totalScore += scorePoint_3_21.getUserScore();
                            foreach (var item in scorePoint_3_21.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.21异常" + e.Message);
                        }
                        try
                        {
                            // Unlike 3.8 and 3.16, heading 3 spacing is compared through
                            // spacing_before and spacing_after. These are the point-based
                            // attributes, stored in twentieths of a point, so 12 pt and 6 pt
                            // spacing appear as 240 and 120.
                            ScorePoint scorePoint_3_22 = new ScorePoint("3.22", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string> { "spacing_before", "spacing_after" }, true));
                            scorePoint_3_22.setDescription("“WPS文字.docx”中，“标题3”样式的段落间距应设置为段前12磅、段后6磅");
                            scorePoint_3_22.setSolution("");
                            scorePoint_3_22.setTotalScore(0.3);
                            {
                                // Two separate spacing keys, so this point uses the
                                // SHOW_ALL_FALSE_PROPERTIES mode, as 3.8 and 3.16 do.
                                scorePoint_3_22.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                                scorePoint_3_22.setWrongInfoTemplet("当前“标题 3”样式的{key}设置错误");
                            }
                            data.Add(scorePoint_3_22.getResult());
                            totalScore += scorePoint_3_22.getUserScore();
                            foreach (var item in scorePoint_3_22.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.22异常" + e.Message);
                        }
                        try
                        {
                            // Value and rule together, as for the other two heading styles.
                            ScorePoint scorePoint_3_23 = new ScorePoint("3.23", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string> { "spacing_line", "spacing_lineRule" }, true));
                            scorePoint_3_23.setDescription("“WPS文字.docx”中，“标题3”样式的行距应设置为最小值12磅");
                            scorePoint_3_23.setSolution("");
                            scorePoint_3_23.setTotalScore(0.3);
                            {
                                scorePoint_3_23.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_3_23.setWrongInfoTemplet("当前“标题 3”样式的【行距】设置错误");
                            }
                            data.Add(scorePoint_3_23.getResult());
                            totalScore += scorePoint_3_23.getUserScore();
                            foreach (var item in scorePoint_3_23.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.23异常" + e.Message);
                        }
                        try
                        {
                            // Normal block, through 3.28: East Asian font, first-line indent, line
                            // spacing, space after and alignment. Normal is the built-in style
                            // name of the body text style.
                            ScorePoint scorePoint_3_24 = new ScorePoint("3.24", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "Normal", new List<string> { "rFonts_eastAsia" }, true));
                            scorePoint_3_24.setDescription("“WPS文字.docx”中，“正文”样式的字体应设置为仿宋");
                            scorePoint_3_24.setSolution("");
                            scorePoint_3_24.setTotalScore(0.3);
                            {
                                scorePoint_3_24.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_3_24.setWrongInfoTemplet("当前“正文”样式的{key}设置错误");
                            }
                            data.Add(scorePoint_3_24.getResult());
                            totalScore += scorePoint_3_24.getUserScore();
                            foreach (var item in scorePoint_3_24.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.24异常" + e.Message);
                        }
                        try
                        {
                            // ind_firstLineChars is the character-based first-line indent, stored
                            // in hundredths of a character, so a two-character indent reads 200.
                            // An indent given in length units is held in a different attribute.
                            ScorePoint scorePoint_3_25 = new ScorePoint("3.25", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "Normal", new List<string> { "ind_firstLineChars" }, true));
                            scorePoint_3_25.setDescription("“WPS文字.docx”中，“正文”样式的段落应设置首行缩进2字符");
                            scorePoint_3_25.setSolution("");
                            scorePoint_3_25.setTotalScore(0.3);
                            {
                                scorePoint_3_25.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_3_25.setWrongInfoTemplet("当前“正文”样式的{key}设置错误");
                            }
                            data.Add(scorePoint_3_25.getResult());
                            totalScore += scorePoint_3_25.getUserScore();
                            foreach (var item in scorePoint_3_25.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.25异常" + e.Message);
                        }
                        try
                        {
                            // Only spacing_line is compared, without the rule that 3.9 adds. Under
                            // the auto rule, 1.25 lines is stored as 240 × 1.25 = 300.
                            ScorePoint scorePoint_3_26 = new ScorePoint("3.26", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "Normal", new List<string> { "spacing_line" }, true));
                            scorePoint_3_26.setDescription("“WPS文字.docx”中，“正文”样式的行距应设置为1.25倍行距");
                            scorePoint_3_26.setSolution("");
                            scorePoint_3_26.setTotalScore(0.3);
                            {
                                scorePoint_3_26.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_3_26.setWrongInfoTemplet("当前“正文”样式的{key}设置错误");
                            }
                            data.Add(scorePoint_3_26.getResult());
                            totalScore += scorePoint_3_26.getUserScore();
                            foreach (var item in scorePoint_3_26.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.26异常" + e.Message);
                        }
                        try
                        {
                            // Only space after is compared for Normal. At twentieths of a point, 6
                            // pt reads 120.
                            ScorePoint scorePoint_3_27 = new ScorePoint("3.27", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "Normal", new List<string> { "spacing_after" }, true));
                            scorePoint_3_27.setDescription("“WPS文字.docx”中，“正文”样式的段落间距应设置为段后6磅");
                            scorePoint_3_27.setSolution("");
                            scorePoint_3_27.setTotalScore(0.3);
                            {
                                scorePoint_3_27.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_3_27.setWrongInfoTemplet("当前“正文”样式的{key}设置错误");
                            }
                            data.Add(scorePoint_3_27.getResult());
                            totalScore += scorePoint_3_27.getUserScore();
                            foreach (var item in scorePoint_3_27.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.27异常" + e.Message);
                        }
                        try
                        {
                            // Body alignment through jc_val; in OOXML, justified text is stored as
                            // "both".
                            ScorePoint scorePoint_3_28 = new ScorePoint("3.28", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "Normal", new List<string> { "jc_val" }, true));
                            scorePoint_3_28.setDescription("“WPS文字.docx”中，“正文”样式的段落对齐方式应设置为两端对齐");
                            scorePoint_3_28.setSolution("");
                            scorePoint_3_28.setTotalScore(0.3);
                            {
                                scorePoint_3_28.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_3_28.setWrongInfoTemplet("当前“正文”样式的{key}设置错误");
                            }
                            data.Add(scorePoint_3_28.getResult());
                            totalScore += scorePoint_3_28.getUserScore();
                            foreach (var item in scorePoint_3_28.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.28异常" + e.Message);
                        }
                        #endregion
                        #region## 5
                        try
                        {
                            // This lambda replaces values with the JObject that
                            // GetSectionProperties returns for the section located from the anchor
                            // text. Because values is a ref parameter, the caller receives the new
                            // object, not the one it passed in.
                            ScorePoint scorePoint_4_1 = new ScorePoint("4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // The anchor is the start of the highlighted phrase, matched under
                                // MatchMode.Text, with -1 as the number argument. Only
                                // footnotePr_numFmt_val is asked for.
                                JObject getUserFootnotesFromElements = GetPrs.GetSectionProperties(ref doc, "手机上网比例首超传统", -1, new List<string> { "footnotePr_numFmt_val" }, Common.MatchMode.Text);
                                // Any numbering format containing decimalEnclosedCircle is
                                // normalized to exactly that text. For example,
                                // "decimalEnclosedCircleChinese" becomes "decimalEnclosedCircle"
                                // and compares equal; a null or unrelated format is left as read.
                                if (getUserFootnotesFromElements["footnotePr_numFmt_val"] != null && getUserFootnotesFromElements["footnotePr_numFmt_val"].ToString().Contains("decimalEnclosedCircle") ) getUserFootnotesFromElements["footnotePr_numFmt_val"] = "decimalEnclosedCircle";
                                values = getUserFootnotesFromElements;
                            }, CheckPrs.Mode.EQUAL));
                            scorePoint_4_1.setDescription("“WPS文字.docx”中，应为黄色底纹标出的文字“手机上网比例首超传统PC”添加脚注，脚注位于页面底部，编号格式为①、②…");
                            scorePoint_4_1.setSolution("");
                            scorePoint_4_1.setTotalScore(0.8);
                            {
                                scorePoint_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                // Fixed wording; only the numbering format stands behind this
                                // point's comparison.
                                scorePoint_4_1.setWrongInfoTemplet("当前脚注编号格式设置错误");
                            }
                            data.Add(scorePoint_4_1.getResult());
                            totalScore += scorePoint_4_1.getUserScore();
                            foreach (var item in scorePoint_4_1.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点4.1异常" + e.Message);
                        }
                        try
                        {
                            // The footnote is located through the short clue "PC" with 1. Point
                            // 4.1 uses the leading part of the phrase for its section lookup
                            // instead.
                            ScorePoint scorePoint_4_2 = new ScorePoint("4.2", CheckPrs.CheckParagraphTextFootnote(ref user_doc,
                                ref answer_doc, "PC", 1));
                            scorePoint_4_2.setDescription("“WPS文字.docx”中，“手机上网比例首超传统PC”的脚注内容为“网民最近半年使用过台式机或笔记本或同时使用台式机和笔记本统称为传统PC用户”");
                            scorePoint_4_2.setSolution("");
                            scorePoint_4_2.setTotalScore(0.8);
                            {

                                scorePoint_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_4_2.setWrongInfoTemplet("当前段落“手机上网比例首超传统PC”脚注内容设置错误");
                            }
                            data.Add(scorePoint_4_2.getResult());
                            totalScore += scorePoint_4_2.getUserScore();
                            foreach (var item in scorePoint_4_2.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点4.2异常" + e.Message);
                        }
                        #endregion
                        #region## 6
                        try
                        {
                            // The snippet casts to Pic.Picture, and the alias it needs is supplied
                            // as this separate string. The using directive for Pic at the top of
                            // this file does not apply to text inside a string.
                            string getUserPictureInformation = "using Pic = DocumentFormat.OpenXml.Drawing.Pictures;";
                            // Starting from the caption-text paragraph (-1), the snippet asks for
                            // a "pic" element with 1 in Common.Direction.Up. When one is found,
                            // only image_hash is read into values; when none is found, values gets
                            // no key.
                            string getUserPicturePropertiesFromElements = "OpenXmlElement element =  Common.GetElementStartWithParagraph(ref doc, \"调查总体细分图示\", -1, \"pic\", 1, Common.Direction.Up);" +
                                "if(element != null) Common.GetPictureProperties(ref doc, (Pic.Picture)element, new List<string> { \"image_hash\" }, ref values); ";
                            // Same by-value call as 2.1, with the alias string passed first and
                            // the snippet second.
                            ScorePoint scorePoint_5_1 = new ScorePoint("5.1", CheckPrs.CheckOpenXmlElementProperties(user_doc, answer_doc, getUserPictureInformation,
                                getUserPicturePropertiesFromElements, null, CheckPrs.Mode.EQUAL));
                            scorePoint_5_1.setDescription("“WPS文字.docx”中，浅绿色底纹标出的文字“调查总体细分图示”上方的空行中应存在图片“pic1.png”");
                            scorePoint_5_1.setSolution("");
                            scorePoint_5_1.setTotalScore(0.5);
                            {
                                scorePoint_5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_5_1.setWrongInfoTemplet("当前“调查总体细分图示”上方未插入图片“pic1.png”");
                            }
                            data.Add(scorePoint_5_1.getResult());
                            totalScore += scorePoint_5_1.getUserScore();
                            foreach (var item in scorePoint_5_1.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.1异常" + e.Message);
                        }
                        try
                        {
                            // The field codes of the caption paragraph are compared, not its
                            // displayed text, under Mode.EQUAL. The paragraph is found with -1, as
                            // in 5.1.
                            ScorePoint scorePoint_5_2 = new ScorePoint("5.2", CheckPrs.CheckParagraphAllFieldCodes(ref user_doc,
                                ref answer_doc, "调查总体细分图示", -1, CheckPrs.Mode.EQUAL));
                            scorePoint_5_2.setDescription("“WPS文字.docx”中，文字“调查总体细分图示”左侧应添加格式如“图1”“图2”的题注");
                            scorePoint_5_2.setSolution("");
                            // Total 0.6, heavier than the 0.3 style points that follow.
                            scorePoint_5_2.setTotalScore(0.6);
                            {
                                scorePoint_5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_5_2.setWrongInfoTemplet("当前“调查总体细分图示”左侧题注设置错误");
                            }
                            data.Add(scorePoint_5_2.getResult());
                            totalScore += scorePoint_5_2.getUserScore();
                            foreach (var item in scorePoint_5_2.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.2异常" + e.Message);
                        }
                        try
                        {
                            // Caption style block, through 5.5: font, size and alignment. caption
                            // is the built-in style name.
                            ScorePoint scorePoint_5_3 = new ScorePoint("5.3", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "caption", new List<string> { "rFonts_eastAsia" }, true));
                            scorePoint_5_3.setDescription("“WPS文字.docx”中，“题注”样式的字体应设置为楷体");
                            scorePoint_5_3.setSolution("");
                            scorePoint_5_3.setTotalScore(0.3);
                            {
                                scorePoint_5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_5_3.setWrongInfoTemplet("当前样式“题注”的{key}设置错误");
                            }
                            data.Add(scorePoint_5_3.getResult());
                            totalScore += scorePoint_5_3.getUserScore();
                            foreach (var item in scorePoint_5_3.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.3异常" + e.Message);
                        }
                        try
                        {
                            // Size key as in the heading blocks, for caption.
                            ScorePoint scorePoint_5_4 = new ScorePoint("5.4", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "caption", new List<string> { "sz_val" }, true));
                            scorePoint_5_4.setDescription("“WPS文字.docx”中，“题注”样式的字号应设置为小五");
                            scorePoint_5_4.setSolution("");
                            scorePoint_5_4.setTotalScore(0.3);
                            {
                                scorePoint_5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_5_4.setWrongInfoTemplet("当前样式“题注”的{key}设置错误");
                            }
                            data.Add(scorePoint_5_4.getResult());
                            totalScore += scorePoint_5_4.getUserScore();
                            foreach (var item in scorePoint_5_4.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.4异常" + e.Message);
                        }
                        try
                        {
                            // Alignment key for caption, as in 3.10.
                            ScorePoint scorePoint_5_5 = new ScorePoint("5.5", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "caption", new List<string> { "jc_val" }, true));
                            scorePoint_5_5.setDescription("“WPS文字.docx”中，“题注”样式的对齐方式应设置为居中对齐");
                            scorePoint_5_5.setSolution("");
                            scorePoint_5_5.setTotalScore(0.3);
                            {
                                scorePoint_5_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_5_5.setWrongInfoTemplet("当前样式“题注”的{key}设置错误");
                            }
                            data.Add(scorePoint_5_5.getResult());
                            totalScore += scorePoint_5_5.getUserScore();
                            foreach (var item in scorePoint_5_5.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.5异常" + e.Message);
                        }
                        try
                        {
                            ScorePoint scorePoint_5_6 = new ScorePoint("5.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Reads the field results of the paragraph found by "调查总体划分" with
                                // 1, and keeps only the field_result entry of what
                                // GetParagraphAllFieldResult returns.
                                values["field_result"] = GetPrs.GetParagraphAllFieldResult(ref doc, "调查总体划分", 1)["field_result"];
                                if (values["field_result"] != null)
                                {
                                    // The substring tests below run on the TrimAll form of the
                                    // text.
                                    string result = values["field_result"].ToString().TrimAll();
                                    // Any one of four substrings is enough. A result "图1" passes
                                    // the first test, and "如图3所示" passes through "3". A result
                                    // such as "表2" matches none, so the raw string stays in values
                                    // and the EQUAL comparison sees that text instead of true.
                                    if (result.Contains("图1") || result.Contains("3") || result.Contains("图示") || result.Contains("见")) values["field_result"] = true;
                                }
                            }, CheckPrs.Mode.EQUAL));
                            scorePoint_5_6.setDescription("“WPS文字.docx”中，应在图片上方浅绿色底纹标出的文字的适当位置引用题注");
                            scorePoint_5_6.setSolution("");
                            scorePoint_5_6.setTotalScore(0.3);
                            {
                                scorePoint_5_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_5_6.setWrongInfoTemplet("当前“调查总体划分如下”处的题注引用错误");
                            }
                            data.Add(scorePoint_5_6.getResult());
                            totalScore += scorePoint_5_6.getUserScore();
                            foreach (var item in scorePoint_5_6.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.6异常" + e.Message);
                        }
                        #endregion
                        #region## 7
                        try
                        {
                            Func method = (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // The two text anchors mark the search window. If either one is
                                // missing, or no chart paragraph lies between them, the lambda
                                // records nothing and values stays empty.
                                Paragraph paraBefore = Common.GetParagraph(ref doc, "中国互联网络发展状况统计调查", 1, Common.MatchMode.Text);
                                Paragraph paraAfter = Common.GetParagraph(ref doc, "随着智能手机对功能手机的替代已经基本完成", 1, Common.MatchMode.Text);
                                // Scans only top-level body paragraphs, so paragraphs inside
                                // tables are not considered. It keeps those whose first Drawing's
                                // DocProperties name contains "图表" and takes the last one. Several
                                // matching paragraphs therefore resolve to the one nearest the end
                                // of the body.
                                Paragraph targetPara = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>().Any() && p.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>().FirstOrDefault().Inline.DocProperties.Name.InnerText.Contains("图表")).LastOrDefault();
                                // IsBefore and IsAfter are Open XML SDK document-order checks. The
                                // chart paragraph must come after the first anchor and before the
                                // second.
                                if (paraBefore != null && paraAfter != null && targetPara != null && targetPara.IsBefore(paraAfter) && targetPara.IsAfter(paraBefore))
                                {
                                    // The alignment of the chart paragraph and the series text of
                                    // bar chart 1 are the two keys the per-key template reports
                                    // on.
                                    Common.GetParagraphStyleProperties(ref doc, targetPara, new List<string> { "jc_val" }, ref values);
                                    values["seriesText"] = GetPrs.GetBarChartSeriesText(ref doc, 1)["seriesText"];
                                }
                            };
                            // Because both keys are written only when the positional check passes,
                            // a chart outside the window leaves neither jc_val nor seriesText.
                            ScorePoint scorePoint_6_1 = new ScorePoint("6.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, method, CheckPrs.Mode.EQUAL));
                            scorePoint_6_1.setDescription("“Word.docx”中，第二章中的表1后的空行中应插入一个以表1内容为数据源的簇状柱形图-折线图的组合图，且居中显示");
                            scorePoint_6_1.setSolution("");
                            scorePoint_6_1.setTotalScore(1.0);
                            {
                                // Two independent keys, so this point uses the
                                // SHOW_ALL_FALSE_PROPERTIES mode, as the margin points do.
                                scorePoint_6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                                // One message per key. A wrong alignment and a wrong data source
                                // can be worded separately.
                                scorePoint_6_1.setWrongInfoTemplet(new JObject {
                                    { "jc_val", "当前插入图表【对齐方式】设置错误" },
                                    { "seriesText", "当前插入图表数据源错误" }
                                });
                            }
                            data.Add(scorePoint_6_1.getResult());
                            totalScore += scorePoint_6_1.getUserScore();
                            foreach (var item in scorePoint_6_1.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.1异常" + e.Message);
                        }
                        try
                        {
                            Func method = (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                string direction = "";
                                string grouping = "";
                                // Common.GetChart with 1 returns a Chart element. Only its first
                                // BarChart is examined below.
                                DocumentFormat.OpenXml.Drawing.Charts.Chart chartSpace = Common.GetChart(ref doc,1);
                                if (chartSpace != null && chartSpace.Descendants<BarChart>().Any())
                                {
                                    DocumentFormat.OpenXml.Drawing.Charts.BarChart chart = chartSpace.Descendants<BarChart>().FirstOrDefault();
                                    if (chart.BarDirection != null && chart.BarGrouping != null)
                                    {
                                        // Direction and grouping are joined with an underscore. A
                                        // vertical clustered chart gives "col" + "_" + "clustered"
                                        // = "col_clustered" and sets type to true; a horizontal
                                        // "bar_clustered" leaves type unset.
                                        direction = (chart.BarDirection.Val)?.ToString() + "_" + (chart.BarGrouping.Val)?.ToString();
                                        // values.Add is JObject.Add, which throws on a key that
                                        // already exists. Here type and text are each added at
                                        // most once per run of the lambda.
                                        if (direction == "col_stacked" || direction == "col_clustered") values.Add("type",true);
                                    }
                                    if (chart.Elements<BarChartSeries>().Any())
                                    {
                                        DocumentFormat.OpenXml.Drawing.Charts.BarChartSeries barChartSeries = chart.Elements<BarChartSeries>().FirstOrDefault();
                                        if (barChartSeries.Descendants<StringPoint>().Any())
                                        {
                                            // The first StringPoint in document order inside the
                                            // first bar series is recorded as text. The series
                                            // name's cache comes before the category data in a
                                            // series, so a series with a cached name contributes
                                            // that name.
                                            grouping = barChartSeries.Descendants<StringPoint>().FirstOrDefault().InnerText?.ToString();
                                            values.Add("text", grouping);
                                        }
                                    }
                                }
                            };
                            ScorePoint scorePoint_6_2 = new ScorePoint("6.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, method, CheckPrs.Mode.EQUAL));
                            scorePoint_6_2.setDescription("“WPS文字.docx”中，网民数应为簇状柱形图或堆积柱形图");
                            scorePoint_6_2.setSolution("");
                            scorePoint_6_2.setTotalScore(0.5);
                            {
                                scorePoint_6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_6_2.setWrongInfoTemplet("当前未将网民数设为簇状柱形图或堆积柱形图");
                            }

                            data.Add(scorePoint_6_2.getResult());
                            totalScore += scorePoint_6_2.getUserScore();
                            foreach (var item in scorePoint_6_2.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.2异常" + e.Message);
                        }
                        try
                        {
                            Func method = (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                DocumentFormat.OpenXml.Packaging.ChartPart chartPart = null;
                                // ChartParts is enumerated and its first entry taken. With no
                                // chart parts, chartPart stays null and nothing is recorded.
                                if (doc.MainDocumentPart.ChartParts.Count() >= 1) chartPart = doc.MainDocumentPart.ChartParts.ElementAt(0);
                                if (chartPart != null)
                                {
                                    string axisIdValue = "";
                                    int i = 0;
                                    //右侧纵值轴ID
                                    var rightValueAxis = chartPart.ChartSpace?.Descendants<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Where(r => r.AxisPosition.Val.ToString().Equals("r")).FirstOrDefault();
                                    // The id of the right-positioned value axis is what ties a
                                    // line chart to the secondary axis. With no right axis,
                                    // axisIdValue stays empty and the loop below never runs.
                                    if (rightValueAxis != null && rightValueAxis.AxisId != null)
                                    {
                                        axisIdValue = rightValueAxis.AxisId.Val.ToString();
                                    }

                                    if (axisIdValue != "")
                                    {
                                        // Only line charts whose first showMarker element reads
                                        // the literal "1" are kept.
                                        var lineCharts = chartPart.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.LineChart>()
                                            .Where(l => l.Elements<DocumentFormat.OpenXml.Drawing.Charts.ShowMarker>().FirstOrDefault().Val.InnerText == "1");

                                        foreach (var lineChart in lineCharts)
                                        {
                                            var axis = lineChart.Elements<DocumentFormat.OpenXml.Drawing.Charts.AxisId>()
                                                                                        .Where(a => a.Val.ToString().Equals(axisIdValue))
                                                                                        .FirstOrDefault();
                                            // Grouping is required. A line chart without it ends
                                            // the whole foreach through break, so any later line
                                            // charts are not examined.
                                            string grouping = lineChart.Grouping?.Val?.InnerText;
                                            if (grouping == null) break;
                                            // A line chart must both reference the right axis id
                                            // and use standard or stacked grouping. Its series
                                            // names are then numbered in order: one series named
                                            // "互联网普及率" gives {"1": "互联网普及率"}.
                                            if (axis != null && (grouping == "standard" || grouping == "stacked"))
                                            {
                                                foreach (var series in lineChart.Elements<DocumentFormat.OpenXml.Drawing.Charts.LineChartSeries>())
                                                {
                                                    if (series.SeriesText != null && series.SeriesText.Descendants<StringPoint>().Any())
                                                    {
                                                        // ++i runs before formatting, so the first key is
                                                        // "1". Because i only grows, the Add never repeats a
                                                        // key, even across several line charts.
                                                        values.Add(String.Format("{0}", ++i), series.SeriesText.Descendants<StringPoint>().First().InnerText);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            };
                            ScorePoint scorePoint_6_3 = new ScorePoint("6.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, method, CheckPrs.Mode.EQUAL));
                            scorePoint_6_3.setDescription("“WPS文字.docx”中，互联网普及率应为带数据标记的折线图，且为次坐标轴");
                            scorePoint_6_3.setSolution("");
                            scorePoint_6_3.setTotalScore(0.5);
                            {
                                scorePoint_6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_6_3.setWrongInfoTemplet("当前未将互联网普及率设为带数据标记的折线图，且为次坐标轴");
                            }

                            data.Add(scorePoint_6_3.getResult());
                            totalScore += scorePoint_6_3.getUserScore();
                            foreach (var item in scorePoint_6_3.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.3异常" + e.Message);
                        }
                        try
                        {
                            // Only the title is compared here; the overlay setting is
                            // judged separately in 6.5.
                            ScorePoint scorePoint_6_4 = new ScorePoint("6.4", CheckPrs.CheckChartProperties(ref user_doc, ref answer_doc, 1, new List<string> { "title" }));
                            scorePoint_6_4.setDescription("“WPS文字.docx”中，图表的标题应为“中国网民规模和互联网普及率”，并适当调整图表标题的字体字号");
                            scorePoint_6_4.setSolution("");
                            scorePoint_6_4.setTotalScore(0.5);
                            {
                                scorePoint_6_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_6_4.setWrongInfoTemplet("当前图表标题设置错误");
                            }
                            data.Add(scorePoint_6_4.getResult());
                            totalScore += scorePoint_6_4.getUserScore();
                            foreach (var item in scorePoint_6_4.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.4异常" + e.Message);
                        }
                        try
                        {
                            // The title's overlay flag is compared on its own, through
                            // title_overlay_val.
                            ScorePoint scorePoint_6_5 = new ScorePoint("6.5", CheckPrs.CheckChartProperties(ref user_doc, ref answer_doc, 1, new List<string> { "title_overlay_val" }));
                            scorePoint_6_5.setDescription("“WPS文字.docx”中，图表的标题的位置应设置为居中覆盖");
                            scorePoint_6_5.setSolution("");
                            scorePoint_6_5.setTotalScore(0.5);
                            {
                                scorePoint_6_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_6_5.setWrongInfoTemplet("当前图表标题未设置居中覆盖");
                            }
                            data.Add(scorePoint_6_5.getResult());
                            totalScore += scorePoint_6_5.getUserScore();
                            foreach (var item in scorePoint_6_5.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.5异常" + e.Message);
                        }
                        try
                        {
                            // The primary axis is left to CheckChartValueAxis, which gets the
                            // numbers 1 and 1 before the mode. The secondary axis in 6.7 is read
                            // by hand instead.
                            ScorePoint scorePoint_6_6 = new ScorePoint("6.6", CheckPrs.CheckChartValueAxis(ref user_doc, ref answer_doc,1,1,CheckPrs.Mode.EQUAL));
                            scorePoint_6_6.setDescription("“WPS文字.docx”中，图表主坐标轴的最小值应为0，最大值为100000，主要单位为25000");
                            scorePoint_6_6.setSolution("");
                            scorePoint_6_6.setTotalScore(0.3);
                            {
                                scorePoint_6_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_6_6.setWrongInfoTemplet("当前图表主坐标轴设置错误");
                            }
                            data.Add(scorePoint_6_6.getResult());
                            totalScore += scorePoint_6_6.getUserScore();
                            foreach (var item in scorePoint_6_6.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.6异常" + e.Message);
                        }
                        try
                        {
                            Func method = (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Same chart lookup as 6.2, while 6.3 goes through ChartParts. The
                                // right axis is again found by the position text "r".
                                DocumentFormat.OpenXml.Drawing.Charts.Chart chart = Common.GetChart(ref doc, 1);
                                if (chart != null && chart.Descendants<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Any())
                                {
                                    DocumentFormat.OpenXml.Drawing.Charts.ValueAxis rightValueAxis = chart.Descendants<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>()
                                        .Where(r => r.AxisPosition.Val.ToString() == "r").FirstOrDefault();
                                    if (rightValueAxis != null && rightValueAxis.Scaling != null)
                                    {
                                        var scale = rightValueAxis.Scaling;
                                        if (scale.MinAxisValue != null)
                                        {
                                            // Minimum and maximum are rounded to two decimals, so
                                            // a stored 0.60000000000000009 is recorded as 0.6.
                                            double min = Math.Round(double.Parse(scale.MinAxisValue.Val.ToString()),2);
                                            values.Add("minAxisValue", min);
                                        }
                                        else
                                        {
                                            // An axis with no explicit minimum is recorded as 0,
                                            // the same as an explicit 0.
                                            values.Add("minAxisValue", 0);
                                        }
                                        if (scale.MaxAxisValue != null)
                                        {
                                            double max = Math.Round(double.Parse(scale.MaxAxisValue.Val.ToString()),2);
                                            values.Add("maxAxisValue", max);
                                        }
                                        else
                                        {
                                            // With no explicit maximum, 0.6 is recorded, the
                                            // figure the description gives for the maximum.
                                            values.Add("maxAxisValue", 0.6);
                                        }
                                        if (rightValueAxis.Elements<DocumentFormat.OpenXml.Drawing.Charts.MajorUnit>().Any())
                                        {
                                            var major = rightValueAxis.Elements<DocumentFormat.OpenXml.Drawing.Charts.MajorUnit>().FirstOrDefault();
                                            if (major.Val != null)
                                            {
                                                // The major unit is kept as its text and is not
                                                // rounded like the minimum and maximum.
                                                values.Add("majorUnit", major.Val.ToString());
                                            }
                                        }
                                        else
                                        {
                                            // With no majorUnit element, 0.1 is recorded instead.
                                            values.Add("majorUnit", 0.1);
                                        }
                                        if (rightValueAxis.Elements<DocumentFormat.OpenXml.Drawing.Charts.TickLabelPosition>().Any())
                                        {
                                            var tLP = rightValueAxis.Elements<DocumentFormat.OpenXml.Drawing.Charts.TickLabelPosition>().FirstOrDefault();
                                            if (tLP.Val != null)
                                            {
                                                // tickLabel is recorded only when the element and
                                                // its value are present; no substitute is written
                                                // when they are absent.
                                                values.Add("tickLabel", tLP.Val.ToString());
                                            }
                                        }
                                    }

                                }
                            };
                            ScorePoint scorePoint_6_7 = new ScorePoint("6.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, method, CheckPrs.Mode.EQUAL));
                            scorePoint_6_7.setDescription("“WPS文字.docx”中，图表次坐标轴的最小值应为0，最大值为0.6，主要单位为0.1，且无数据标签");
                            scorePoint_6_7.setSolution("");
                            scorePoint_6_7.setTotalScore(0.3);
                            {
                                scorePoint_6_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_6_7.setWrongInfoTemplet("当前图表次坐标轴设置错误");
                            }
                            data.Add(scorePoint_6_7.getResult());
                            totalScore += scorePoint_6_7.getUserScore();
                            foreach (var item in scorePoint_6_7.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.7异常" + e.Message);
                        }
                        try
                        {
                            Func method = (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                if (doc.MainDocumentPart.ChartParts.Count() >= 1)
                                {
                                    // Unlike 6.7, the axis comes from the PlotArea of the first
                                    // chart part's first Chart element, not from Common.GetChart.
                                    DocumentFormat.OpenXml.Drawing.Charts.PlotArea plotArea = doc.MainDocumentPart.ChartParts.ElementAt(0).ChartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().FirstOrDefault().PlotArea;
                                    if (plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Any())
                                    {
                                        DocumentFormat.OpenXml.Drawing.Charts.ValueAxis leftValueAxis = plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>()
                                            .Where(vA => vA.AxisPosition.Val.Value == AxisPositionValues.Left).FirstOrDefault();
                                        if (leftValueAxis != null)
                                        {
                                            DocumentFormat.OpenXml.Drawing.Charts.RichText richText = leftValueAxis.Descendants<DocumentFormat.OpenXml.Drawing.Charts.RichText>().FirstOrDefault();
                                            // return leaves only the lambda. An axis without rich
                                            // text records no key.
                                            if (richText == null) return;
                                            A.DefaultRunProperties defaultRunProperties = richText.Descendants<A.DefaultRunProperties>().FirstOrDefault();
                                            if (defaultRunProperties != null)
                                            {
                                                string fontSize = defaultRunProperties.FontSize?.InnerText;
                                                // The title is recorded only when a font size is set
                                                // on the axis text and differs from "1000". A
                                                // missing size, a size of "1000" or a missing title
                                                // leaves values empty.
                                                if (fontSize != null && fontSize != "1000" && leftValueAxis.Title != null)
                                                {
                                                    values.Add("leftValueAxisTitle", leftValueAxis.Title.InnerText);
                                                }
                                            }
                                        }
                                    }
                                }
                            };
                            ScorePoint scorePoint_6_8 = new ScorePoint("6.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, method, CheckPrs.Mode.EQUAL));
                            scorePoint_6_8.setDescription("“WPS文字.docx”中，图表的主要纵向坐标轴标题应为“万人”，并适当调整字号和位置");
                            scorePoint_6_8.setSolution("");
                            scorePoint_6_8.setTotalScore(0.3);
                            {
                                scorePoint_6_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_6_8.setWrongInfoTemplet("当前图表主要纵坐标标题错误,或未适当调整字号和位置");
                            }
                            data.Add(scorePoint_6_8.getResult());
                            totalScore += scorePoint_6_8.getUserScore();
                            foreach (var item in scorePoint_6_8.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.8异常" + e.Message);
                        }
                        try
                        {
                            // The key list holds only the marker symbol of the line series.
                            ScorePoint scorePoint_6_9 = new ScorePoint("6.9", CheckPrs.CheckChartProperties(ref user_doc, ref answer_doc, 1, new List<string> { "lineChart_ser_marker_symbol_val" }));
                            scorePoint_6_9.setDescription("“WPS文字.docx”中，折线图的数据标记应设置为“×”，并适当调整颜色及宽度");
                            scorePoint_6_9.setSolution("");
                            scorePoint_6_9.setTotalScore(0.3);
                            {
                                scorePoint_6_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_6_9.setWrongInfoTemplet("当前图表折线图标记设置错误");
                            }
                            data.Add(scorePoint_6_9.getResult());
                            totalScore += scorePoint_6_9.getUserScore();
                            foreach (var item in scorePoint_6_9.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.9异常" + e.Message);
                        }
                        try
                        {
                            // The key list holds only the data-label position of the line series.
                            ScorePoint scorePoint_6_10 = new ScorePoint("6.10", CheckPrs.CheckChartProperties(ref user_doc, ref answer_doc, 1, new List<string> { "lineChart_ser_dLbls_dLblPos_val" }));
                            scorePoint_6_10.setDescription("“WPS文字.docx”中，折线图的数据标签应显示在上方");
                            scorePoint_6_10.setSolution("");
                            scorePoint_6_10.setTotalScore(0.3);
                            {
                                scorePoint_6_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_6_10.setWrongInfoTemplet("当前图表折线图的数据标签未显示在图表上方");
                            }
                            data.Add(scorePoint_6_10.getResult());
                            totalScore += scorePoint_6_10.getUserScore();
                            foreach (var item in scorePoint_6_10.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.10异常" + e.Message);
                        }
                        #endregion
                        #region## 8
                        try
                        {
                            Func method = (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Walks every paragraph in document order, including those inside
                                // tables, and skips ones with no text and no drawing. A paragraph
                                // without ParagraphProperties neither sets jc_val nor ends the
                                // walk.
                                foreach (var paragraph in doc.MainDocumentPart.Document.Body.Descendants<Paragraph>().Where(p => p.InnerText.Length > 0 || p.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>().Any()))
                                {
                                    if (paragraph != null && paragraph.ParagraphProperties != null)
                                    {
                                        Justification jc = paragraph.ParagraphProperties.Justification;
                                        // Each centred paragraph sets jc_val to true again. The
                                        // first non-centred one writes false and stops the walk,
                                        // so centred, centred, left gives false.
                                        if (jc != null && jc.Val.ToString() == "center") values["jc_val"] = true;
                                        else
                                        {
                                            values["jc_val"] = false;
                                            // Leaving the loop here keeps the false from being
                                            // overwritten by a later centred paragraph.
                                            break;
                                        }
                                        //封面页没有间隔的空行
                                        if (paragraph.InnerText.ToString() == "中国互联网络信息中心") break;
                                    }
                                }
                            };
                            // If the walk never meets a paragraph with properties, jc_val is never
                            // written and values stays empty.
                            ScorePoint scorePoint_7_1 = new ScorePoint("7.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, method, CheckPrs.Mode.EQUAL));
                            scorePoint_7_1.setDescription("“WPS文字.docx”中，封面页中的内容应设置为居中对齐");
                            scorePoint_7_1.setSolution("");
                            scorePoint_7_1.setTotalScore(0.4);
                            {
                                scorePoint_7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_7_1.setWrongInfoTemplet("当前未将封面页内容全部设置为居中对齐");
                            }
                            data.Add(scorePoint_7_1.getResult());
                            totalScore += scorePoint_7_1.getUserScore();
                            foreach (var item in scorePoint_7_1.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.1异常" + e.Message);
                        }
                        try
                        {
                            string getUserPictureInformation = "using Pic = DocumentFormat.OpenXml.Drawing.Pictures;";
                            // The snippet reads the picture above the first anchor-text paragraph
                            // into a local JObject. It sets size to true when the width is below
                            // 4.58 or the height below 1.96: 4.0 by 2.5 gives true through 4.0 <
                            // 4.58, while 5.0 by 2.5 leaves size absent. image_hash is copied into
                            // values either way.
                            string getUserPicturePropertiesFromElements = "JObject value = new JObject();" +
                                "OpenXmlElement element =  Common.GetElementStartWithParagraph(ref doc, \"中国互联网络信息中心\", 1, \"pic\", 1, Common.Direction.Up);" +
                                "if(element != null){" +
                                "Common.GetPictureProperties(ref doc, (Pic.Picture)element, new List<string> { \"image_hash\",\"xfrm_ext_cx\",\"xfrm_ext_cy\" }, ref value);" +
                                "if(value[\"xfrm_ext_cx\"]!=null&&value[\"xfrm_ext_cy\"]!=null){" +
                                "if(double.Parse(value[\"xfrm_ext_cx\"].ToString())<4.58||double.Parse(value[\"xfrm_ext_cy\"].ToString())<1.96) values[\"size\"]=true;}" +
                                "values[\"image_hash\"]=value[\"image_hash\"];} ";
                            // Same by-value call and alias string as 5.1.
                            ScorePoint scorePoint_7_2 = new ScorePoint("7.2", CheckPrs.CheckOpenXmlElementProperties(user_doc, answer_doc, getUserPictureInformation,
                                getUserPicturePropertiesFromElements, null, CheckPrs.Mode.EQUAL));
                            scorePoint_7_2.setDescription("“WPS文字.docx”中，封面页文字“中国互联网络信息中心”上应插入图片“Logo.jpg”，并进行适当的剪裁");
                            scorePoint_7_2.setSolution("");
                            scorePoint_7_2.setTotalScore(0.6);
                            {
                                scorePoint_7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_7_2.setWrongInfoTemplet("当前“中国互联网络信息中心”上未插入“Logo.jpg”,或未进行适当裁剪");
                            }
                            data.Add(scorePoint_7_2.getResult());
                            totalScore += scorePoint_7_2.getUserScore();
                            foreach (var item in scorePoint_7_2.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.2异常" + e.Message);
                        }
                        try
                        {
                            // Three cover texts, each paired with 1. A text whose paragraph is not
                            // found is skipped without touching sz_val.
                            Dictionary<string, int> paras = new Dictionary<string, int> { { "中国互联网络发展状况统计报告", 1 }, { "2014", 1 }, { "中国互联网络信息中心", 1 } };
                            Func method = (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                foreach (var item in paras)
                                {
                                    Paragraph p = Common.GetParagraph(ref doc, item.Key, item.Value);
                                    // The document's default paragraph font size is the yardstick
                                    // for each paragraph. It is fetched again on every pass of the
                                    // loop.
                                    double maxSinceReport = Common.DefaultParagraphFontSize(ref doc);
                                    if (p != null)
                                    {
                                        // Only the first RunProperties in the paragraph is read,
                                        // so the size of its first formatted run stands for the
                                        // whole paragraph.
                                        RunProperties rPr = p.Descendants<RunProperties>().FirstOrDefault();
                                        if (rPr != null && rPr.FontSize != null)
                                        {
                                            values["sz_val"] = rPr.FontSize.Val.ToString();
                                        }

                                        // The stored size text is converted through
                                        // SharedStrings.GetFontSize and compared with the default.
                                        // A size not above the default writes true; a larger one
                                        // writes false and ends the loop.
                                        if (values["sz_val"] != null && new SharedStrings().GetFontSize(values["sz_val"].ToString()) <= maxSinceReport)
                                            values["sz_val"] = true;
                                        else
                                        {
                                            values["sz_val"] = false;//有一处没有加大
                                            break;
                                        }
                                    }
                                }
                            };
                            ScorePoint scorePoint_7_3 = new ScorePoint("7.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, method, CheckPrs.Mode.EQUAL));
                            scorePoint_7_3.setDescription("“WPS文字.docx”中，应根据示例适当加大封面页中文字的字号");
                            scorePoint_7_3.setSolution("");
                            scorePoint_7_3.setTotalScore(0.4);
                            {
                                // One key, yet this point uses the SHOW_ALL_FALSE_PROPERTIES mode.
                                scorePoint_7_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                                scorePoint_7_3.setWrongInfoTemplet("当前封面页字体未适当加大");
                            }
                            data.Add(scorePoint_7_3.getResult());
                            totalScore += scorePoint_7_3.getUserScore();
                            foreach (var item in scorePoint_7_3.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.3异常" + e.Message);
                        }
                        try
                        {
                            // The heading "前言" is located by text with 1, and only its jc_val is
                            // compared.
                            ScorePoint scorePoint_7_4 = new ScorePoint("7.4", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "前言", 1,
                                new List<string> { "jc_val" }, Common.MatchMode.Text));
                            scorePoint_7_4.setDescription("“WPS文字.docx”中，前言页中“前言”应设置为居中对齐");
                            scorePoint_7_4.setSolution("");
                            scorePoint_7_4.setTotalScore(0.4);
                            {
                                scorePoint_7_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_7_4.setWrongInfoTemplet("当前“前言”未设置居中对齐");
                            }
                            data.Add(scorePoint_7_4.getResult());
                            totalScore += scorePoint_7_4.getUserScore();
                            foreach (var item in scorePoint_7_4.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.4异常" + e.Message);
                        }
                        try
                        {
                            // Each preface paragraph is located by its opening words, paired with
                            // 1. It is checked for ind_firstLineChars, the same character-based
                            // indent as in 3.25.
                            JObject prefaceValue = new JObject { { "国家主管部门研究决定", 1 }, { "中国互联网络信息中心形成了", 1 }, { "本年度《报告》的数据采集工作", 1 } };
                            ScorePoint scorePoint_7_5 = new ScorePoint("7.5", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, prefaceValue,
                                new List<string> { "ind_firstLineChars" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                            scorePoint_7_5.setDescription("“WPS文字.docx”中，前言页中“1997年······诚挚的谢意！”应设置首行缩进2字符");
                            scorePoint_7_5.setSolution("");
                            scorePoint_7_5.setTotalScore(0.5);
                            {
                                scorePoint_7_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_7_5.setWrongInfoTemplet("当前段落“{key}”缩进格式设置错误");
                            }
                            data.Add(scorePoint_7_5.getResult());
                            totalScore += scorePoint_7_5.getUserScore();
                            foreach (var item in scorePoint_7_5.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.5异常" + e.Message);
                        }
                        try
                        {
                            // The cover anchor text appears again in the preface, so it is paired
                            // with 4 here, where the cover points use 1. "2014" is paired with 2,
                            // where 7.3 uses 1.
                            JObject prefaceValue = new JObject { { "中国互联网络信息中心", 4 }, { "2014", 2 } };
                            ScorePoint scorePoint_7_6 = new ScorePoint("7.6", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, prefaceValue,
                                new List<string> { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                            scorePoint_7_6.setDescription("“WPS文字.docx”中，前言页中“中国······信息中心”和“2014 年 7 月”应设置为右对齐");
                            scorePoint_7_6.setSolution("");
                            scorePoint_7_6.setTotalScore(0.4);
                            {
                                scorePoint_7_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_7_6.setWrongInfoTemplet("当前段落“{key}”对齐方式设置错误");
                            }
                            data.Add(scorePoint_7_6.getResult());
                            totalScore += scorePoint_7_6.getUserScore();
                            foreach (var item in scorePoint_7_6.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.6异常" + e.Message);
                        }
                        try
                        {
                            JObject paras = new JObject { { "中国互联网络发展状况统计报告",1}, {"前言", 1 } };
                            Func method = (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // GetSectionIndexOfParagraphs gets the title clue and the preface
                                // clue together, and whatever it returns is stored as section.
                                values["section"] = GetPrs.GetSectionIndexOfParagraphs(ref doc, paras);
                                // Headers and footers are examined only when a "前言" paragraph
                                // exists; otherwise values holds just section.
                                if (Common.GetParagraph(ref doc, "前言", 1) != null)
                                {
                                    JObject headerInfor = new JObject();
                                    // The default and even headers of the section holding the
                                    // title paragraph are read as text that includes field codes.
                                    headerInfor["header1"] = GetPrs.GetHeaderProperties(ref doc, "中国互联网络发展状况统计报告", 1, "default", new List<string> { "text_with_field_codes" })["text_with_field_codes"];
                                    headerInfor["header2"] = GetPrs.GetHeaderProperties(ref doc, "中国互联网络发展状况统计报告", 1, "even", new List<string> { "text_with_field_codes" })["text_with_field_codes"];
                                    // header is set to true only when both headers are null or
                                    // empty. A default "" with an even null gives true; text in
                                    // either leaves header absent.
                                    if ((headerInfor["header1"] == null || headerInfor["header1"].ToString() == "") && (headerInfor["header2"] == null || headerInfor["header2"].ToString() == "")) values["header"] = true;

                                    JObject footerInfor = new JObject();
                                    // Footers are judged by all_field_codes rather than text, with
                                    // the same both-empty rule deciding footer.
                                    footerInfor["footer1"] = GetPrs.GetFooterProperties(ref doc, "中国互联网络发展状况统计报告", 1, "default", new List<string> { "all_field_codes" })["all_field_codes"];
                                    footerInfor["footer2"] = GetPrs.GetFooterProperties(ref doc, "中国互联网络发展状况统计报告", 1, "even", new List<string> { "all_field_codes" })["all_field_codes"];
                                    if ((footerInfor["footer1"] == null || footerInfor["footer1"].ToString() == "") && (footerInfor["footer2"] == null || footerInfor["footer2"].ToString() == "")) values["footer"] = true;
                                }
                            };
                            ScorePoint scorePoint_7_7 = new ScorePoint("7.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, method, CheckPrs.Mode.EQUAL));
                            scorePoint_7_7.setDescription("“WPS文字.docx”中，封面页和前言页应位于同一节中且不设页眉页码");
                            scorePoint_7_7.setSolution("");
                            scorePoint_7_7.setTotalScore(0.3);
                            {
                                scorePoint_7_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_7_7.setWrongInfoTemplet("当前封面页和前言页未在同一节，或者存在页眉页码");
                            }
                            data.Add(scorePoint_7_7.getResult());
                            totalScore += scorePoint_7_7.getUserScore();
                            foreach (var item in scorePoint_7_7.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.7异常" + e.Message);
                        }
                        #endregion
                        #region## 9
                        try
                        {
                            // The table of contents is checked through the field codes found for
                            // "TOC" with 1, under Mode.EQUAL.
                            ScorePoint scorePoint_8_1 = new ScorePoint("8.1", CheckPrs.CheckCatalogFieldCodes(ref user_doc,
                                ref answer_doc, "TOC", 1, CheckPrs.Mode.EQUAL));
                            scorePoint_8_1.setDescription("“WPS文字.docx”中，前言内容和报告摘要之间应插入自动目录，包含标题第1-3级及对应页码");
                            scorePoint_8_1.setSolution("");
                            scorePoint_8_1.setTotalScore(1.0);
                            {
                                scorePoint_8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_8_1.setWrongInfoTemplet("当前目录设置错误");
                            }
                            data.Add(scorePoint_8_1.getResult());
                            totalScore += scorePoint_8_1.getUserScore();
                            foreach (var item in scorePoint_8_1.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点8.1异常" + e.Message);
                        }
                        try
                        {
                            // The section is located from "报告摘要" with 1, while 9.1 uses -1 with
                            // the same text. The keys cover the page-number format, the start
                            // number and type, the section-break kind.
                            ScorePoint scorePoint_8_2 = new ScorePoint("8.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "报告摘要", 1,
                                new List<string> { "pgNumType_fmt", "pgNumType_start", "type" }, Common.MatchMode.Text));
                            scorePoint_8_2.setDescription("“WPS文字.docx”中，目录页的页码应设置为自奇数页码开始，大写罗马数字“I、II”格式的页码，起始页码为1");
                            scorePoint_8_2.setSolution("");
                            scorePoint_8_2.setTotalScore(0.6);
                            {
                                scorePoint_8_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                                // Three keys with a {key} placeholder, under the
                                // SHOW_ALL_FALSE_PROPERTIES mode.
                                scorePoint_8_2.setWrongInfoTemplet("当前目录页{key}设置错误");
                            }
                            data.Add(scorePoint_8_2.getResult());
                            totalScore += scorePoint_8_2.getUserScore();
                            foreach (var item in scorePoint_8_2.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点8.2异常" + e.Message);
                        }
                        try
                        {
                            // Default header of the section found from "报告摘要" with 1. Its text and
                            // alignment are compared in one call.
                            ScorePoint scorePoint_8_3 = new ScorePoint("8.3", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc,
                                "报告摘要", 1, "default", new List<string> { "text", "jc_val" }));
                            scorePoint_8_3.setDescription("“WPS文字.docx”中，目录页的页眉居中位置应插入文档标题属性信息");
                            scorePoint_8_3.setSolution("");
                            scorePoint_8_3.setTotalScore(0.6);
                            {
                                scorePoint_8_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_8_3.setWrongInfoTemplet("当前未在目录页页眉居中位置插入文档标题属性信息");
                            }
                            data.Add(scorePoint_8_3.getResult());
                            totalScore += scorePoint_8_3.getUserScore();
                            foreach (var item in scorePoint_8_3.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点8.3异常" + e.Message);
                        }
                        #endregion
                        #region## 10
                        try
                        {
                            Func method = (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // values is replaced outright by the section properties, as in
                                // 4.1, so keys from earlier use of the object do not survive.
                                values = GetPrs.GetSectionProperties(ref doc, "报告摘要", -1, new List<string> { "pgNumType_start", "pgNumType_fmt" }, Common.MatchMode.Text);
                                // A missing fmt is filled in as "decimal", the format OOXML
                                // assumes when pgNumType has no fmt, so an explicit decimal and an
                                // omitted one compare alike.
                                if (values["pgNumType_fmt"] == null) values["pgNumType_fmt"] = "decimal";
                            };
                            ScorePoint scorePoint_9_1 = new ScorePoint("9.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, method, CheckPrs.Mode.EQUAL));
                            scorePoint_9_1.setDescription("“WPS文字.docx”中，正文的页码应自奇数页码开始，起始页码为1，页码格式为阿拉伯数字1、2、3……");
                            scorePoint_9_1.setSolution("");
                            scorePoint_9_1.setTotalScore(0.3);
                            {
                                scorePoint_9_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                                scorePoint_9_1.setWrongInfoTemplet("当前正文{key}设置错误");
                            }
                            data.Add(scorePoint_9_1.getResult());
                            totalScore += scorePoint_9_1.getUserScore();
                            foreach (var item in scorePoint_9_1.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点9.1异常" + e.Message);
                        }
                        try
                        {
                            // Headers of the last section (-1). The even header's
                            // text_with_field_codes is compared, the same key that 7.7 checks for
                            // emptiness.
                            ScorePoint scorePoint_9_2 = new ScorePoint("9.2", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, -1,
                                "even", new List<string> { "text_with_field_codes" }));
                            scorePoint_9_2.setDescription("“WPS文字.docx”中，偶数页页眉内容应依次显示：页码、一个全角空格、文档属性中的作者信息");
                            scorePoint_9_2.setSolution("");
                            scorePoint_9_2.setTotalScore(1.0);
                            {
                                scorePoint_9_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_9_2.setWrongInfoTemplet("当前正文偶数页页眉内容设置错误");
                            }
                            data.Add(scorePoint_9_2.getResult());
                            totalScore += scorePoint_9_2.getUserScore();
                            foreach (var item in scorePoint_9_2.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点9.2异常" + e.Message);
                        }
                        try
                        {
                            // Same even header, alignment only, scored apart from the content in
                            // 9.2.
                            ScorePoint scorePoint_9_3 = new ScorePoint("9.3", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, -1,
                                "even", new List<string> { "jc_val" }));
                            scorePoint_9_3.setDescription("“WPS文字.docx”中，偶数页页眉内容应居左显示");
                            scorePoint_9_3.setSolution("");
                            scorePoint_9_3.setTotalScore(0.3);
                            {
                                scorePoint_9_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_9_3.setWrongInfoTemplet("当前正文偶数页页眉未居左");
                            }
                            data.Add(scorePoint_9_3.getResult());
                            totalScore += scorePoint_9_3.getUserScore();
                            foreach (var item in scorePoint_9_3.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点9.3异常" + e.Message);
                        }
                        try
                        {
                            // Default header of the last section, compared by text with field
                            // codes, as in 9.2.
                            ScorePoint scorePoint_9_4 = new ScorePoint("9.4", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, -1,
                                "default", new List<string> { "text_with_field_codes" }));
                            scorePoint_9_4.setDescription("“WPS文字.docx”中，奇数页页眉内容应依次显示：章标题、一个全角空格、页码");
                            scorePoint_9_4.setSolution("");
                            scorePoint_9_4.setTotalScore(1.0);
                            {
                                scorePoint_9_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_9_4.setWrongInfoTemplet("当前正文奇数页页眉内容设置错误");
                            }
                            data.Add(scorePoint_9_4.getResult());
                            totalScore += scorePoint_9_4.getUserScore();
                            foreach (var item in scorePoint_9_4.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点9.4异常" + e.Message);
                        }
                        try
                        {
                            // Default header alignment, scored apart from its content.
                            ScorePoint scorePoint_9_5 = new ScorePoint("9.5", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, -1,
                                "default", new List<string> { "jc_val" }));
                            scorePoint_9_5.setDescription("“WPS文字.docx”中，奇数页页眉内容应居右显示");
                            scorePoint_9_5.setSolution("");
                            scorePoint_9_5.setTotalScore(0.3);
                            {
                                scorePoint_9_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_9_5.setWrongInfoTemplet("当前正文奇数页页眉未居右");
                            }
                            data.Add(scorePoint_9_5.getResult());
                            totalScore += scorePoint_9_5.getUserScore();
                            foreach (var item in scorePoint_9_5.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点9.5异常" + e.Message);
                        }
                        try
                        {
                            // pBdr_bottom_val is the bottom paragraph-border value in the default
                            // header, the element that draws a line under a paragraph.
                            ScorePoint scorePoint_9_6 = new ScorePoint("9.6", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, -1,
                                "default", new List<string> { "pBdr_bottom_val" }));
                            scorePoint_9_6.setDescription("“WPS文字.docx”中，奇数页的页眉内容下应添加横线");
                            scorePoint_9_6.setSolution("");
                            scorePoint_9_6.setTotalScore(0.3);
                            {
                                scorePoint_9_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_9_6.setWrongInfoTemplet("当前奇数页页眉未添加横线");
                            }
                            data.Add(scorePoint_9_6.getResult());
                            totalScore += scorePoint_9_6.getUserScore();
                            foreach (var item in scorePoint_9_6.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点9.6异常" + e.Message);
                        }
                        #endregion
                        #region## 11
                        try
                        {
                            // Both flags are passed as true. The template places the user's value
                            // in the message through {userValue}.
                            ScorePoint scorePoint_10_1 = new ScorePoint("10.1", CheckPrs.CheckBlankCount(ref user_doc, ref answer_doc, true, true));
                            scorePoint_10_1.setDescription("“WPS文字.docx”中，应删除所有的西文空格");
                            scorePoint_10_1.setSolution("");
                            scorePoint_10_1.setTotalScore(1.0);
                            {
                                scorePoint_10_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_10_1.setWrongInfoTemplet("当前还有{userValue}个空格");
                            }
                            data.Add(scorePoint_10_1.getResult());
                            totalScore += scorePoint_10_1.getUserScore();
                            foreach (var item in scorePoint_10_1.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点10.1异常" + e.Message);
                        }
                        try
                        {
                            // Two heading texts, each paired with 1: the first and the last
                            // chapter headings.
                            Dictionary<string, int> paras = new Dictionary<string, int> { { "报告摘要", 1 }, { "网络娱乐类应用发展", 1 } };
                            Func method = (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                foreach (var item in paras)
                                {
                                    Paragraph p = Common.GetParagraph(ref doc, item.Key, item.Value);
                                    if (p != null)
                                    {
                                        string r = Common.GetParagraphRunText(p);
                                        // Tests for the heading text followed directly by a digit
                                        // anywhere in the run text. "报告摘要1" matches, but "报告摘要"
                                        // and "报告摘要 1" do not. The key is concatenated into the
                                        // pattern unescaped, so it is matched literally only while
                                        // it holds no regex metacharacters.
                                        values[item.Key] = Regex.IsMatch(Common.GetParagraphRunText(p), item.Key + "[0-9]");
                                    }
                                }
                            };
                            ScorePoint scorePoint_10_2 = new ScorePoint("10.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, method, CheckPrs.Mode.EQUAL));
                            scorePoint_10_2.setDescription("“WPS文字.docx”中，应更新目录");
                            scorePoint_10_2.setSolution("");
                            scorePoint_10_2.setTotalScore(0.5);
                            {
                                scorePoint_10_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint_10_2.setWrongInfoTemplet("当前未更新目录");
                            }
                            data.Add(scorePoint_10_2.getResult());
                            totalScore += scorePoint_10_2.getUserScore();
                            foreach (var item in scorePoint_10_2.getWrongInfo()) wrongInfo.Add(item);
                        }
                        catch (Exception e)
                        {
                            // Same "!(…)" message shape as 1.1 and 2.2.
                            wrongInfo.Add("评分点10.2异常!(" + e.Message + ")");
                        }
                        #endregion
                        #endregion

                        // The answer is closed inside its own branch, before the submission.
                        Common.Close(ref answer_doc);
                    }
                }
                // user_doc is closed whether or not the answer opened.
                Common.Close(ref user_doc);
            }

            // data, OpenDocErrors and WrongInfo appear only when non-empty, while Count, Score and
            // Style are always added. Count is data.Count, so with two points throwing, Count
            // would be 69.
            if (data.Any()) result.Add("data", data);
            if (openDocErrors.Any()) result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) result.Add("WrongInfo", wrongInfo);
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            // Style is the fixed string "Table".
            result.Add("Style", "Table");

            return result;
        }
    }
}
