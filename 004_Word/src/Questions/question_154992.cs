/*
 * Grades a submitted Word document against a reference answer document and returns the outcome as
 * a Json.NET JObject. Check opens the user document, then the answer document, and only when both
 * are open does it run 68 score points grouped under questions 2 to 10. Each point asks a CheckPrs
 * method to compare the two documents and wraps the result in a ScorePoint with a description,
 * weight, marking mode and message template. It then appends the ScorePoint's result to data, adds
 * its user score to totalScore and copies its messages to wrongInfo. Both documents are closed
 * before the shared fields are packed into the returned object.
 */
namespace Word.Questions
{
    using Word;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using DocumentFormat.OpenXml.Packaging;
    using DocumentFormat.OpenXml.Wordprocessing;
    using DocumentFormat.OpenXml;
    using Newtonsoft.Json.Linq;
    using A = DocumentFormat.OpenXml.Drawing;
    using DocumentFormat.OpenXml.Drawing.Pictures;
    using C = DocumentFormat.OpenXml.Drawing.Charts;
    using Text = DocumentFormat.OpenXml.Wordprocessing.Text;
    using Picture = DocumentFormat.OpenXml.Drawing.Pictures.Picture;
    using Diagram = DocumentFormat.OpenXml.Drawing.Diagram;
    using D = DocumentFormat.OpenXml.Drawing;
    using V = DocumentFormat.OpenXml.Vml;
    using Color = System.Drawing.Color;
    using System.Drawing;

    /// <summary>
    /// The instance fields below hold one grading run. Check appends to data and wrongInfo, adds to
    /// totalScore and adds keys to result, and resets none of them, so each Check call needs its
    /// own instance. A second call on the same instance would start from the first call's entries,
    /// and adding "Count" to result again would throw, because JObject.Add rejects a property name
    /// that already exists.
    /// </summary>
    class question_154992
    {
        /// <summary>
        /// Sum of getUserScore over every point that gets that far. The weights passed to
        /// setTotalScore add up to 30 across all 68 points. Question 2 gives 6 × 0.4 = 2.4 and
        /// question 3 gives 0.5 + 21 × 0.4 = 8.9. Questions 4 to 10 give 1.5, 3.5, 4.8, 2.5, 2.0,
        /// 3.5 and 0.9.
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// Passed to Common.Open together with the caller's path. user_file and answer_file hold
        /// the same name, so the two open calls differ only in their path argument and in the
        /// trailing true given for the user document.
        /// </summary>
        private const string user_file = "Word.docx";
        private const string source_file = "word素材.docx";
        private const string answer_file = "Word.docx";
        /// <summary>
        /// Set through ref by Common.Open and then handed by ref to every check, so all points read
        /// the same opened package. Common.Close closes it at the end of the outer branch, after
        /// the answer document.
        /// </summary>
        private WordprocessingDocument user_doc;
        private WordprocessingDocument source_doc;
        /// <summary>
        /// Opened only after user_doc opens and closed inside that same branch, so no Close call is
        /// made for it when it never opened.
        /// </summary>
        private WordprocessingDocument answer_doc;
        /// <summary>
        /// Assembled only after both documents are closed; its property order follows the Add calls
        /// at the end of Check.
        /// </summary>
        private JObject result = new JObject();
        /// <summary>
        /// Receives one getResult entry for each point that reaches data.Add, in the order of the
        /// try blocks. Count in the result is this array's length, so a point that throws before
        /// data.Add lowers Count below 68.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Given by ref to both Common.Open calls. Whenever it holds anything at the end, it is
        /// published under OpenDocErrors, whether or not any point ran.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Holds the feedback lines from each point's getWrongInfo plus one error line for each
        /// point whose try block threw. Because points run in a fixed order, the lines come out
        /// grouped by point id.
        /// </summary>
        private JArray wrongInfo = new JArray();

        /// <summary>
        /// Returns a constant status string; it reads no field and needs no prior call.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Drives the whole run and returns result. data, OpenDocErrors and WrongInfo are added
        /// only when non-empty; Count, Score and Style are always set. If the user document fails
        /// to open, the object holds Count 0 and Score 0 plus whatever the open step left in
        /// openDocErrors.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {

            // The user document gates everything. When this open fails, the answer document is
            // never opened, no point runs and no Close call is made, and control goes straight to
            // building result.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, true))
            {

                // Opened only after the user document. If this open fails, the whole point
                // sequence is skipped, but user_doc is still closed below.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors))
                {

                    #region 第 2 题
                    // Each point sits in its own try block so that a throwing check loses only
                    // that point. The order inside is fixed: build the ScorePoint from a CheckPrs
                    // result, set description, solution, weight, mode and template, then data.Add,
                    // totalScore and wrongInfo. A throw before data.Add leaves no data entry, and
                    // the catch adds "评分点" + id + "异常" + message to wrongInfo.
                    try
                    {
                        // Compares the keys pgSz_w and pgSz_h of the section chosen by -1 in each
                        // document with Mode.EQUAL. The A4 size in the description is not coded
                        // here; the answer document's values are the target, so editing that
                        // document changes what passes.
                        ScorePoint sp = new ScorePoint("2.1", CheckPrs.CheckSectionProperties(
                                                                ref user_doc, ref answer_doc,
                                                                -1,
                                                                new List<string> { "pgSz_w", "pgSz_h" },
                                                                CheckPrs.Mode.EQUAL));
                        // Descriptions are stored as given and name the expected setting, while
                        // the comparison target is the answer document, so the two must be kept in
                        // agreement by hand.
                        sp.setDescription("“Word.docx”中，页面的纸张大小应设置为A4");
                        sp.setSolution("");
                        // Each point's weight is set right after its description; points 2.1 to
                        // 2.6 each weigh 0.4.
                        sp.setTotalScore(0.4);
                        // Two keys are compared, but the template is a fixed sentence with no
                        // {key} or {userValue}. Any message built from it reads the same whichever
                        // of width or height differs.
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前页面的纸张大小未设置为A4");
                        data.Add(sp.getResult());
                        // getResult is stored before getUserScore and getWrongInfo are called. If
                        // either of those throws, the data entry stays, the score and messages are
                        // lost, and the catch line is added instead.
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }

                    }
                    catch (Exception e)
                    {
                        // The error text is plain concatenation with no separator between the
                        // point id and the message. Points 3.1, 8.3 and 10.2 instead wrap the
                        // message in "!(" and ")".
                        wrongInfo.Add("评分点2.1异常" + e.Message);
                    }

                    try
                    {
                        // mirrorMargins is a document-settings element in WordprocessingML rather
                        // than a section property, which is why CheckSettings is called with only
                        // the key list and no section index or mode argument.
                        ScorePoint sp = new ScorePoint("2.2", CheckPrs.CheckSettings(
                                                                ref user_doc, ref answer_doc,
                                                                new List<string> { "mirrorMargins" }));
                        sp.setDescription("“Word.docx”中，页面应设置为对称页边距");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前页面未设置为对称页边距");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常" + e.Message);
                    }

                    try
                    {
                        // Top and bottom margins are compared together under
                        // SHOW_ALL_FALSE_PROPERTIES, and the template carries {key} and
                        // {userValue}, so it can describe each differing margin. The "cm" after
                        // {userValue} is literal text; no unit conversion is done in this file.
                        ScorePoint sp = new ScorePoint("2.3", CheckPrs.CheckSectionProperties(
                                                                ref user_doc, ref answer_doc,
                                                                -1,
                                                                new List<string> { "pgMar_top", "pgMar_bottom" },
                                                                CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，上、下页边距均应设置为2.5cm");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // One string template serves both margins through {key}. Point 2.4 needs a
                        // different label per margin and so switches to a JObject template.
                        sp.setWrongInfoTemplet("当前{key}为{userValue}cm");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常" + e.Message);
                    }

                    try
                    {
                        // pgMar_left and pgMar_right stand for the inner and outer margins named
                        // in the description. With mirror margins, as set in 2.2, WordprocessingML
                        // applies left and right as the inside and outside edges.
                        ScorePoint sp = new ScorePoint("2.4", CheckPrs.CheckSectionProperties(
                                                                ref user_doc, ref answer_doc,
                                                                -1,
                                                                new List<string> { "pgMar_left", "pgMar_right" },
                                                                CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，内侧边距应设置为2.5cm、外侧边距应设置为2cm");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // This template is a JObject keyed by property name instead of a single
                        // string. Its two property names must match the key list of 2.4 exactly,
                        // so renaming a key means renaming it here too.
                        sp.setWrongInfoTemplet(new JObject { { "pgMar_left", "当前【页面内侧边距】为{userValue}cm" }, { "pgMar_right", "当前【页面外侧边距】为{userValue}cm" } });
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常" + e.Message);
                    }

                    try
                    {
                        // Checks pgMar_gutter alone, read from the same -1 section as 2.1, 2.3,
                        // 2.4 and 2.6, so all five section checks of question 2 look at the same
                        // section of each document.
                        ScorePoint sp = new ScorePoint("2.5", CheckPrs.CheckSectionProperties(
                                                                ref user_doc, ref answer_doc,
                                                                -1,
                                                                new List<string> { "pgMar_gutter" },
                                                                CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，装订线应设置为1cm");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前{key}为{userValue}cm");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常" + e.Message);
                    }

                    try
                    {
                        // pgMar_header and pgMar_footer are the header and footer distance
                        // attributes of pgMar in WordprocessingML. Like 2.3 and 2.5, the point
                        // uses the shared {key}/{userValue} template and the SHOW_ALL mode.
                        ScorePoint sp = new ScorePoint("2.6", CheckPrs.CheckSectionProperties(
                                                                ref user_doc, ref answer_doc,
                                                                -1,
                                                                new List<string> { "pgMar_header", "pgMar_footer" },
                                                                CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，页眉、页脚均应距边界1.1cm");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前{key}为{userValue}cm");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6异常" + e.Message);
                    }
                    #endregion

                    #region 第 3 题
                    try
                    {
                        // No style or section is named here. The lambda collects the attributes
                        // under the document-wide paragraph-properties default, and EQUAL compares
                        // what it gathers from each document it is given. The style set named in
                        // the description is judged only through those defaults.
                        ScorePoint sp = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(
                                                                ref user_doc, ref answer_doc,
                                                                func: (ref WordprocessingDocument doc, ref JObject values) =>
                                                                {
                                                                    // The chain assumes StyleDefinitionsPart, Styles and
                                                                    // DocDefaults are all present, and only the final
                                                                    // ParagraphPropertiesDefault is tested for null. A
                                                                    // missing link throws, the catch records
                                                                    // "评分点3.1异常!(…)", and the point gets no data entry.
                                                                    ParagraphPropertiesDefault ppd = doc.MainDocumentPart.StyleDefinitionsPart.Styles.DocDefaults.ParagraphPropertiesDefault;
                                                                    // With no paragraph default, values keeps whatever
                                                                    // the checker passed in, and the comparison runs on
                                                                    // that.
                                                                    if (ppd != null)
                                                                    {
                                                                        // An empty key list is passed, so
                                                                        // GetChildAttributes, not this lambda, decides which
                                                                        // attributes end up in values.
                                                                        Common.GetChildAttributes(ppd, new List<string> { }, ref values);
                                                                    }
                                                                },
                                                                mode: CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，应为文档应用内置样式集“阴影”");
                        // Weight 0.5, the only question 3 point above 0.4.
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未应用内置样式集“阴影”");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Seven chapter titles are looked up by text (MatchMode.Text), each with
                        // -1, and only name_val is compared, so every title must carry the same
                        // value as in the answer document. The template quotes {key} inside 段落“…”.
                        ScorePoint sp = new ScorePoint("3.2", CheckPrs.CheckParagraphsStyleProperties(
                                                                ref user_doc, ref answer_doc,
                                                                new JObject
                                                                {
                                                                    { "报告摘要", -1 },
                                                                    { "调查介绍", -1 },
                                                                    { "网民规模与结构特征", -1 },
                                                                    { "互联网基础资源", -1 },
                                                                    { "网民互联网应用状况", -1 },
                                                                    { "互联网基础资源附表", -1 },
                                                                    { "中国互联网数据平台介绍", -1 },
                                                                },
                                                                new List<string> { "name_val" },
                                                                Common.MatchMode.Text,
                                                                CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，红色（章标题）文字应应用“标题1”样式 ");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“{key}”样式设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常" + e.Message);
                    }

                    try
                    {
                        // Seventeen second-level headings, looked up the same way as in 3.2. The
                        // JObject keys are the lookup texts. The collection initialiser calls
                        // JObject.Add, which throws on a repeated name, so two headings with
                        // identical text could not both be listed.
                        ScorePoint sp = new ScorePoint("3.3", CheckPrs.CheckParagraphsStyleProperties(
                                                                ref user_doc, ref answer_doc,
                                                                new JObject
                                                                {
                                                                    { "一、基础数据", -1 },
                                                                    { "二、趋势与特点", -1 },
                                                                    { "一、调查方法", -1},
                                                                    { "二、报告术语界定", -1},
                                                                    { "一、网民规模", -1 },
                                                                    { "二、网民属性", -1 },
                                                                    { "三、接入方式", -1 },
                                                                    { "一、基础资源概述", -1 },
                                                                    { "二、IP", -1 },
                                                                    { "三、域名", -1 },
                                                                    { "四、网站", -1 },
                                                                    { "五、网络国际出口带宽", -1 },
                                                                    { "一、整体互联网应用状况", -1 },
                                                                    { "二、信息获取类应用发展", -1 },
                                                                    { "三、商务交易类应用发展", -1 },
                                                                    { "四、交流沟通类应用发展", -1 },
                                                                    { "五、网络娱乐类应用发展", -1 }
                                                                },
                                                                new List<string> { "name_val" },
                                                                Common.MatchMode.Text,
                                                                CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，蓝色【用一、二、三、……标示的段落】文字应应用“标题2”样式");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“{key}”样式设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常" + e.Message);
                    }

                    try
                    {
                        // Unlike 3.2 and 3.3, no paragraph list is given, only the style name
                        // "heading 3". Which paragraphs are compared is therefore not decided by
                        // any text in this file.
                        ScorePoint sp = new ScorePoint("3.4", CheckPrs.CheckParagraphsWithSpecifiedStyle(
                                                                ref user_doc, ref answer_doc,
                                                                "heading 3"));
                        sp.setDescription("“Word.docx”中，绿色【用（一）、（二）、（三）、……标示的段落】文字应应用“标题3”样式");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“{key}”样式设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常" + e.Message);
                    }

                    try
                    {
                        // From here to 3.22, each point compares a single key of one named style,
                        // with the same true argument and Mode.EQUAL. Splitting them lets each key
                        // fail and score on its own 0.4. The target for basedOn_val is whatever
                        // the answer's "heading 1" holds, present or absent.
                        ScorePoint sp = new ScorePoint("3.5", CheckPrs.CheckStyleProperties(
                                                                ref user_doc, ref answer_doc,
                                                                "heading 1",
                                                                new List<string> { "basedOn_val" },
                                                                true,
                                                                CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，“标题1”样式的“样式基准”应设置为无样式");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“标题 1”样式的【样式基准】设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.5异常" + e.Message);
                    }

                    try
                    {
                        // sz_val is compared as stored. WordprocessingML records w:sz in
                        // half-points, so 小二 (18 pt) appears as 36. The template adds no unit
                        // after {userValue}, unlike the margin points of question 2.
                        ScorePoint sp = new ScorePoint("3.6", CheckPrs.CheckStyleProperties(
                                                                ref user_doc, ref answer_doc,
                                                                "heading 1",
                                                                new List<string> { "sz_val" },
                                                                true,
                                                                CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，“标题1”样式的字号应设置为小二号字");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“标题 1”样式的{key}为{userValue}");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.6异常" + e.Message);
                    }

                    try
                    {
                        // Only the East Asian font slot is in the key list; the style's Latin font
                        // slots are not compared and may differ freely.
                        ScorePoint sp = new ScorePoint("3.7", CheckPrs.CheckStyleProperties(
                                                                ref user_doc, ref answer_doc,
                                                                "heading 1",
                                                                new List<string> { "rFonts_eastAsia" },
                                                                true,
                                                                CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，“标题1”样式的中文字体应设置为华文中宋");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“标题 1”样式的{key}设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.7异常" + e.Message);
                    }

                    try
                    {
                        // Alignment of "heading 1" through jc_val. The template names {key} but
                        // not {userValue}, so the message says what is wrong without showing the
                        // current value.
                        ScorePoint sp = new ScorePoint("3.8", CheckPrs.CheckStyleProperties(
                                                                ref user_doc, ref answer_doc,
                                                                "heading 1",
                                                                new List<string> { "jc_val" },
                                                                true,
                                                                CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，“标题1”样式的对齐方式应设置为居中对齐");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“标题 1”样式的{key}设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.8异常" + e.Message);
                    }

                    try
                    {
                        // keepNext carries no _val suffix, unlike sz_val or jc_val, in keeping
                        // with its being an on/off element. The template reports the key as 未设置.
                        ScorePoint sp = new ScorePoint("3.9", CheckPrs.CheckStyleProperties(
                                                                ref user_doc, ref answer_doc,
                                                                "heading 1",
                                                                new List<string> { "keepNext" },
                                                                true,
                                                                CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，“标题1”样式应设置与下段同页");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“标题 1”样式未设置{key}");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.9异常" + e.Message);
                    }

                    try
                    {
                        // Repeats 3.5 for "heading 2"; points 3.10 to 3.13 each take one key of
                        // that style.
                        ScorePoint sp = new ScorePoint("3.10", CheckPrs.CheckStyleProperties(
                                                               ref user_doc, ref answer_doc,
                                                               "heading 2",
                                                               new List<string> { "basedOn_val" },
                                                               true,
                                                               CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，“标题2”样式的“样式基准”应设置为无样式");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“标题 2”样式的【样式基准】设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.10异常" + e.Message);
                    }

                    try
                    {
                        // Same half-point storage as 3.6: 小三 (15 pt) is 30 in w:sz.
                        ScorePoint sp = new ScorePoint("3.11", CheckPrs.CheckStyleProperties(
                                                                ref user_doc, ref answer_doc,
                                                                "heading 2",
                                                                new List<string> { "sz_val" },
                                                                true,
                                                                CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，“标题2”样式的字号应设置为小三号字");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“标题 2”样式的{key}为{userValue}");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.11异常" + e.Message);
                    }

                    try
                    {
                        // Same East Asian font key as 3.7, now for "heading 2"; the expected font
                        // comes from the answer document.
                        ScorePoint sp = new ScorePoint("3.12", CheckPrs.CheckStyleProperties(
                                                                ref user_doc, ref answer_doc,
                                                                "heading 2",
                                                                new List<string> { "rFonts_eastAsia" },
                                                                true,
                                                                CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，“标题2”样式的中文字体应设置为华文中宋");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“标题 2”样式的{key}设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.12异常" + e.Message);
                    }

                    try
                    {
                        // Only color's val key is listed, so attributes such as a theme colour
                        // reference are not part of this comparison; the stored val text is what
                        // gets compared.
                        ScorePoint sp = new ScorePoint("3.13", CheckPrs.CheckStyleProperties(
                                                                ref user_doc, ref answer_doc,
                                                                "heading 2",
                                                                new List<string> { "color_val" },
                                                                true,
                                                                CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，“标题2”样式的字体颜色应设置为标准深蓝色");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“标题 2”样式的{key}设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.13异常" + e.Message);
                    }

                    try
                    {
                        // Starts the four "heading 3" points, 3.14 to 3.17; this basedOn check
                        // mirrors 3.5 and 3.10.
                        ScorePoint sp = new ScorePoint("3.14", CheckPrs.CheckStyleProperties(
                                                                ref user_doc, ref answer_doc,
                                                                "heading 3",
                                                                new List<string> { "basedOn_val" },
                                                                true,
                                                                CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，“标题3”样式的“样式基准”应设置为无样式");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“标题 3”样式的【样式基准】设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.14异常" + e.Message);
                    }

                    try
                    {
                        // 小四 is 12 pt, stored as 24 in w:sz half-points.
                        ScorePoint sp = new ScorePoint("3.15", CheckPrs.CheckStyleProperties(
                                                                ref user_doc, ref answer_doc,
                                                                "heading 3",
                                                                new List<string> { "sz_val" },
                                                                true,
                                                                CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，“标题3”样式的字号应设置为小四号字");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“标题 3”样式的{key}为{userValue}");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.15异常" + e.Message);
                    }

                    try
                    {
                        // Same single colour key as 3.13, now for "heading 3".
                        ScorePoint sp = new ScorePoint("3.16", CheckPrs.CheckStyleProperties(
                                                                ref user_doc, ref answer_doc,
                                                                "heading 3",
                                                                new List<string> { "color_val" },
                                                                true,
                                                                CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，“标题3”样式的字体颜色应设置为标准深蓝色");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“标题 3”样式的{key}设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.16异常" + e.Message);
                    }

                    try
                    {
                        // The bold key is the bare element name "b". The template is a fixed
                        // sentence, so the message does not depend on the stored value.
                        ScorePoint sp = new ScorePoint("3.17", CheckPrs.CheckStyleProperties(
                                                                ref user_doc, ref answer_doc,
                                                                "heading 3",
                                                                new List<string> { "b" },
                                                                true,
                                                                CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，“标题3”样式应设置加粗");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“标题 3”样式的字形未设置为加粗");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.17异常" + e.Message);
                    }

                    try
                    {
                        // The last five question 3 points target the style named Normal. 五号 is
                        // 10.5 pt, stored as 21 in w:sz half-points.
                        ScorePoint sp = new ScorePoint("3.18", CheckPrs.CheckStyleProperties(
                                                                ref user_doc, ref answer_doc,
                                                                "Normal",
                                                                new List<string> { "sz_val" },
                                                                true,
                                                                 CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，“正文”样式的字号应设置为五号字");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“正文”样式的{key}为{userValue}");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.18异常" + e.Message);
                    }

                    try
                    {
                        // 仿宋 is expected in the East Asian slot only, as in 3.7 and 3.12.
                        ScorePoint sp = new ScorePoint("3.19", CheckPrs.CheckStyleProperties(
                                                                ref user_doc, ref answer_doc,
                                                                "Normal",
                                                                new List<string> { "rFonts_eastAsia" },
                                                                true,
                                                                CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，“正文”样式的中文字体应设置为仿宋");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“正文”样式的{key}设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.19异常" + e.Message);
                    }

                    try
                    {
                        // firstLineChars is measured in hundredths of a character in
                        // WordprocessingML, so two characters is 200. An indent stored only as
                        // firstLine, in twentieths of a point, is not among the keys.
                        ScorePoint sp = new ScorePoint("3.20", CheckPrs.CheckStyleProperties(
                                                                ref user_doc, ref answer_doc,
                                                                "Normal",
                                                                new List<string> { "ind_firstLineChars" },
                                                                true,
                                                                CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，“正文”样式的缩进方式应设置为首行缩进2字符");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“正文”样式的{key}设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.20异常" + e.Message);
                    }

                    try
                    {
                        // Justified alignment is stored as jc val "both" in WordprocessingML; the
                        // check compares whatever Normal holds against the answer.
                        ScorePoint sp = new ScorePoint("3.21", CheckPrs.CheckStyleProperties(
                                                                ref user_doc, ref answer_doc,
                                                                "Normal",
                                                                new List<string> { "jc_val" },
                                                                true,
                                                                CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，“正文”样式的对齐方式应设置为两端对齐");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“正文”样式的{key}设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.21异常" + e.Message);
                    }

                    try
                    {
                        // spacing after is stored in twentieths of a point, so 6 pt is 120.
                        // Line-based afterLines is not in the key list.
                        ScorePoint sp = new ScorePoint("3.22", CheckPrs.CheckStyleProperties(
                                                               ref user_doc, ref answer_doc,
                                                               "Normal",
                                                               new List<string> { "spacing_after" },
                                                               true,
                                                               CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，“正文”样式的段落间距应设置为段后6磅");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“正文”样式的{key}设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.22异常" + e.Message);
                    }
                    #endregion

                    #region 第 4 题
                    try
                    {
                        // The lambda replaces values with the section properties of the paragraph
                        // found by the text 手机上网比例首超传统 and -1, keeping footnotePr_pos_val. It then
                        // adds a "footnote" key holding the paragraph text that comes before the
                        // first footnote reference. The two keys together tie the footnote
                        // position to a footnote placed on that phrase.
                        ScorePoint sp = new ScorePoint("4.1", CheckPrs.CheckCustomProperties(
                                                                ref user_doc, ref answer_doc,
                                                                func: (ref WordprocessingDocument doc, ref JObject values) =>
                                                                {
                                                                    // Assigning to a ref parameter replaces the caller's
                                                                    // JObject, so anything passed in is discarded and
                                                                    // the checker sees only this new object.
                                                                    values = GetPrs.GetSectionProperties(ref doc, "手机上网比例首超传统", -1, new List<string> { "footnotePr_pos_val" });
                                                                    Paragraph p = Common.GetParagraph(ref doc, "手机上网比例首超传统", -1);
                                                                    // When the paragraph is missing, values already
                                                                    // holds the section properties, so only
                                                                    // footnotePr_pos_val takes part and the "footnote"
                                                                    // key is absent.
                                                                    if (p == null) return;
                                                                    string paraText = "";
                                                                    foreach (Run para in p.Elements<Run>())
                                                                    {
                                                                        // Text is gathered run by run and stops at the first
                                                                        // run holding a FootnoteReference, so that run's own
                                                                        // text is left out. Example: a run "手机上网比例首超传统PC"
                                                                        // followed by the reference run gives
                                                                        // "手机上网比例首超传统PC". With no reference, the whole
                                                                        // paragraph's run text is used.
                                                                        if (para.Elements<FootnoteReference>().Any()) break;
                                                                        paraText += para.InnerText;
                                                                    }
                                                                    // After TrimAll, everything from the first "[" on is
                                                                    // dropped, so "手机上网比例首超传统PC[1]" becomes
                                                                    // "手机上网比例首超传统PC". Bracketed text typed before the
                                                                    // reference therefore cannot change the stored
                                                                    // value.
                                                                    values.Add("footnote", paraText.TrimAll().Split('[').First());
                                                                },
                                                                mode: CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，应为黄色底纹标出的文字“手机上网比例首超传统PC”添加脚注，脚注位于页面底部");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前脚注编号格式设置错误");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常" + e.Message);
                    }

                    try
                    {
                        // Records a single key, only when the paragraph's first footnote has the
                        // expected wording. The key is the paragraph text before any "[" and the
                        // value is true. Both the text up to the mark and the footnote content
                        // must agree with the answer document for this point to match.
                        ScorePoint sp = new ScorePoint("4.2", CheckPrs.CheckCustomProperties(
                                                                ref user_doc, ref answer_doc,
                                                                func: (ref WordprocessingDocument doc, ref JObject values) =>
                                                                {
                                                                    Paragraph p = Common.GetParagraph(ref doc, "手机上网比例首超传统", -1);
                                                                    List<FootnoteReference> footnoteReferenceList = doc.MainDocumentPart.Document.Body.Descendants<FootnoteReference>().ToList();
                                                                    string paraText = "";
                                                                    // The null check comes after the footnote list is
                                                                    // built; when the paragraph is missing, values stays
                                                                    // empty.
                                                                    if (p == null) return;
                                                                    foreach (Run para in p.Elements<Run>())
                                                                    {
                                                                        paraText += para.InnerText;
                                                                        // Here paraText includes every run up to and
                                                                        // including the one holding the reference, unlike
                                                                        // 4.1, which stops before it. Only the first
                                                                        // reference in the paragraph is examined, because
                                                                        // the lambda either breaks or returns there.
                                                                        if (para.Elements<FootnoteReference>().Any())
                                                                        {
                                                                            FootnoteReference fr1 = para.Elements<FootnoteReference>().First();
                                                                            string fr1id = para.Elements<FootnoteReference>().First().Id.ToString();
                                                                            int j = footnoteReferenceList.IndexOf(fr1);
                                                                            // The footnote text, passed through TrimBlank, must
                                                                            // contain the whole expected sentence; Contains
                                                                            // allows extra text around it. If it does not, the
                                                                            // loop ends and values stays empty.
                                                                            if (!Common.TrimBlank(Common.GetFootnoteText(ref doc, fr1id)).Contains("网民最近半年使用过台式机或笔记本或同时使用台式机和笔记本统称为传统PC用户。"))
                                                                                break;
                                                                            // Example: a run "手机上网比例首超传统PC" and a reference run
                                                                            // give the key "手机上网比例首超传统PC" with value true, and
                                                                            // return then ends the lambda.
                                                                            values.Add(paraText.TrimAll().Split('[').First(), true);
                                                                            return;
                                                                        }
                                                                    }
                                                                },
                                                                mode: CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，“手机上网比例首超传统PC”的脚注内容为“网民最近半年使用过台式机或笔记本或同时使用台式机和笔记本统称为传统PC用户。”");
                        sp.setSolution("");
                        sp.setTotalScore(0.6);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“手机上网比例首超传统PC”脚注内容设置错误");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常" + e.Message);
                    }

                    try
                    {
                        // Builds values from the footnote number format of the -1 section plus one
                        // entry per non-empty footnote. Both the numbering format and the styled
                        // text around each footnote mark are then compared against the answer.
                        ScorePoint sp = new ScorePoint("4.3", CheckPrs.CheckCustomProperties(
                                                                ref user_doc, ref answer_doc,
                                                                func: (ref WordprocessingDocument doc, ref JObject values) =>
                                                                {
                                                                    values = GetPrs.GetSectionProperties(ref doc, -1, new List<string> { "footnotePr_numFmt_val" });
                                                                    // A section with no footnotePr numFmt is treated as
                                                                    // "decimal", the format WordprocessingML assumes
                                                                    // when none is given. A document that never set a
                                                                    // format therefore compares equal to one that sets
                                                                    // decimal explicitly.
                                                                    if (values["footnotePr_numFmt_val"] == null)
                                                                        values["footnotePr_numFmt_val"] = "decimal";
                                                                    int index = 1;
                                                                    FootnotesPart footnotesPart = doc.MainDocumentPart.FootnotesPart;
                                                                    if (footnotesPart != null && footnotesPart.Footnotes != null)
                                                                    {
                                                                        foreach (Footnote footnote in footnotesPart.Footnotes.Elements<Footnote>())
                                                                        {
                                                                            // Footnotes whose InnerText is empty or a single
                                                                            // space are skipped and take no index. The separator
                                                                            // and continuation-separator footnotes hold no text,
                                                                            // so they fall out here.
                                                                            if (footnote.InnerText != "" && footnote.InnerText != " ")
                                                                            {
                                                                                // Only runs with text and a RunStyle beneath them
                                                                                // count, so unstyled body text is left out and what
                                                                                // remains is the styled text around the mark.
                                                                                // Example: styled runs "[" and "]" give "[]" for
                                                                                // that footnote.
                                                                                var styledRuns = footnote.Descendants<Run>().Where(r => r.InnerText.Length > 0 && r.Descendants<RunStyle>().Any());
                                                                                string footnoteText = "";
                                                                                foreach (Run run in styledRuns)
                                                                                {
                                                                                    footnoteText += run.InnerText;
                                                                                }
                                                                                // Keys are "1", "2", … in the order the kept
                                                                                // footnotes appear in the footnotes part. A user
                                                                                // document with fewer footnotes than the answer
                                                                                // lacks the higher keys.
                                                                                values.Add(index.ToString(), footnoteText);
                                                                                index++;
                                                                            }
                                                                        }
                                                                    }
                                                                },
                                                                mode: CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，所有脚注的编号格式应修改为[1]、[2]....");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前脚注编号格式设置错误");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常" + e.Message);
                    }

                    #endregion

                    #region 第 5 题
                    try
                    {
                        // The using line and the statement text go to
                        // CheckOpenXmlElementProperties as source strings. The statements use the
                        // alias Pic declared here and the names doc and values, so these names
                        // must stay in step between the two strings.
                        string globalUsings =
                            "using Pic = DocumentFormat.OpenXml.Drawing.Pictures;";
                        // Searches upward (Direction.Up, count 1) from the paragraph matched by
                        // 调查总体细分图示 and -1 for a "pic" element, then records only image_hash. The
                        // point tests that the same image sits above the caption text, not its
                        // size or style.
                        string globalStatements =
                            "OpenXmlElement element =  Common.GetElementStartWithParagraph(ref doc, \"调查总体细分图示\", -1, \"pic\", 1, Common.Direction.Up);" +
                            "if(element != null) Common.GetPictureProperties(ref doc, (Pic.Picture)element, new List<string> { \"image_hash\" }, ref values); ";
                        // Unlike the other points, the documents are passed without ref, and
                        // default(JObject), which is null, fills the fifth argument.
                        ScorePoint sp = new ScorePoint("5", CheckPrs.CheckOpenXmlElementProperties(user_doc, answer_doc, globalUsings, globalStatements, default(JObject), CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，浅绿色底纹标出的文字“调查总体细分图示”上方的空行中应存在图片“Wpic1.png”");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“调查总体细分图示”上方未插入图片“Wpic1.png”");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5异常" + e.Message);
                    }

                    try
                    {
                        // Reuses the picture search of point 5 without the count and direction
                        // arguments and records only the outer shadow's colour and alpha. The
                        // shadow style named in the description is judged through these two values
                        // alone.
                        ScorePoint sp = new ScorePoint("5.1", CheckPrs.CheckCustomProperties(
                                                                ref user_doc, ref answer_doc,
                                                                func: (ref WordprocessingDocument doc, ref JObject values) =>
                                                                {
                                                                    // The element is cast to Picture below. If the
                                                                    // search returns some other element, the cast throws
                                                                    // InvalidCastException, which the catch turns into
                                                                    // an error line.
                                                                    OpenXmlElement paragraph = Common.GetElementStartWithParagraph(ref doc, "调查总体细分图示", -1, "pic");

                                                                    if (paragraph != null)
                                                                    {
                                                                        // The two keys are the value and alpha of the outer
                                                                        // shadow's sRGB colour; other effect settings are
                                                                        // not compared.
                                                                        Common.GetPictureProperties(ref doc, (Picture)paragraph, new List<string> { "effectLst_outerShdw_srgbClr_val", "effectLst_outerShdw_srgbClr_alpha_val" }, ref values);
                                                                    }
                                                                },
                                                                mode: CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，“调查主题细分图示”上方插入的图片样式应设置为“透视阴影，白色”");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前图片样式设置错误");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常" + e.Message);
                    }

                    try
                    {
                        // Compares every field code in the paragraph found by 调查总体细分图示 and -1, so
                        // a caption typed as plain text, with no fields, does not reproduce the
                        // answer's codes.
                        ScorePoint sp = new ScorePoint("5.2", CheckPrs.CheckParagraphAllFieldCodes(
                                                                ref user_doc, ref answer_doc,
                                                                "调查总体细分图示",
                                                                -1));
                        sp.setDescription("“Word.docx”中，文字“调查总体细分图示”左侧应添加格式如“图1”“图2”的可自动更新的题注");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“调查总体细分图示”左侧题注设置错误");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常" + e.Message);
                    }

                    try
                    {
                        // The three caption-style points, 5.3.1 to 5.3.3, use the style name
                        // "caption" and, as in question 3, check one key each.
                        ScorePoint sp = new ScorePoint("5.3.1", CheckPrs.CheckStyleProperties(
                                                                ref user_doc, ref answer_doc,
                                                                "caption",
                                                                new List<string> { "rFonts_eastAsia" },
                                                                true,
                                                                CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，“题注”样式的字体应设置为楷体");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前样式“题注”的{key}设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3.1异常" + e.Message);
                    }

                    try
                    {
                        // 五号 again, 21 in w:sz half-points, the same target size as Normal in
                        // 3.18.
                        ScorePoint sp = new ScorePoint("5.3.2", CheckPrs.CheckStyleProperties(
                                                                ref user_doc, ref answer_doc,
                                                                "caption",
                                                                new List<string> { "sz_val" },
                                                                true,
                                                                CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，“题注”样式的字号应设置为五号字");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前样式“题注”的{key}设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3.2异常" + e.Message);
                    }

                    try
                    {
                        // Centred alignment for "caption", through the same jc_val key as 3.8.
                        ScorePoint sp = new ScorePoint("5.3.3", CheckPrs.CheckStyleProperties(
                                                                ref user_doc, ref answer_doc,
                                                                "caption",
                                                                new List<string> { "jc_val" },
                                                                true,
                                                                CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，“题注”样式的对齐方式应设置为居中对齐");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前样式“题注”的{key}设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3.3异常" + e.Message);
                    }

                    try
                    {
                        // Puts two keys into values: field_result, the result of the fields in the
                        // paragraph matching 调查总体划分, and text, that paragraph's visible text.
                        // Together they test that a caption reference was inserted and that the
                        // surrounding wording was edited.
                        ScorePoint sp = new ScorePoint("5.4", CheckPrs.CheckCustomProperties(
                                                                ref user_doc, ref answer_doc,
                                                                func: (ref WordprocessingDocument doc, ref JObject values) =>
                                                                {
                                                                    // Indexing the returned JObject with "field_result"
                                                                    // gives null when that key is missing, and this
                                                                    // value is stored before the paragraph itself is
                                                                    // looked up.
                                                                    values["field_result"] = GetPrs.GetParagraphAllFieldResult(ref doc, "调查总体划分", 1)["field_result"]; //get Field result of 调查总体划分

                                                                    string paraText = "";
                                                                    Paragraph p = Common.GetParagraph(ref doc, "调查总体划分", 1);
                                                                    if (p == null) return;
                                                                    // Only runs that have text and at least one Text
                                                                    // child are kept. Field-code runs hold FieldCode and
                                                                    // field-character runs hold FieldChar rather than
                                                                    // Text, so the codes drop out while the displayed
                                                                    // field result and ordinary text remain.
                                                                    foreach (Run para in p.Elements<Run>().Where(r => r.InnerText.Length > 0 && r.Elements<Text>().Any()))
                                                                    {
                                                                        paraText += para.InnerText;
                                                                    }
                                                                    // TrimAll is applied to the joined text. Example:
                                                                    // runs "如", the field result and "所示" join in that
                                                                    // order, so a "下" left in place would show up in the
                                                                    // stored string.
                                                                    paraText = paraText.TrimAll();
                                                                    values.Add("text", paraText);
                                                                },
                                                                mode: CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，应在图片上方浅绿色底纹标出的文字“如下所示”的中间位置引用题注的标签及编号，并删除“下”字");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前浅绿色底纹中间未正确引用题注，或者未删除“下”字");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4异常" + e.Message);
                    }

                    try
                    {
                        // Records keepNext of the paragraph holding the picture found by the 5.1
                        // search, so the image paragraph itself must keep with the paragraph that
                        // follows it.
                        ScorePoint sp = new ScorePoint("5.5", CheckPrs.CheckCustomProperties(
                                                                ref user_doc, ref answer_doc,
                                                                func: (ref WordprocessingDocument doc, ref JObject values) =>
                                                                {
                                                                    OpenXmlElement paragraph = Common.GetElementStartWithParagraph(ref doc, "调查总体细分图示", -1, "pic");

                                                                    if (paragraph != null)
                                                                    {
                                                                        // FirstOrDefault on Ancestors gives the nearest
                                                                        // enclosing paragraph; the cast to Picture throws if
                                                                        // the search returned some other element.
                                                                        Paragraph para = ((Picture)paragraph).Ancestors<Paragraph>().FirstOrDefault();
                                                                        if (para != null)
                                                                            Common.GetParagraphStyleProperties(ref doc, para, new List<string> { "keepNext" }, ref values);
                                                                    }
                                                                },
                                                                mode: CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，图片应与下方的题注始终位于同一页");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前图片未设置与下方的题注始终位于同一页");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.5异常" + e.Message);
                    }
                    #endregion

                    #region 第 6 题
                    try
                    {
                        // Finds the drawing matched by 图表 and -1. Only when its paragraph lies
                        // strictly between the two anchor paragraphs does the lambda record that
                        // paragraph's alignment and the bar chart's series text; otherwise values
                        // stays empty and neither key is compared.
                        ScorePoint sp = new ScorePoint("6.1", CheckPrs.CheckCustomProperties(
                                                                ref user_doc, ref answer_doc,
                                                                func: (ref WordprocessingDocument doc, ref JObject values) =>
                                                                {
                                                                    // Both anchors use occurrence 1; together they bound
                                                                    // the region where the chart paragraph must be.
                                                                    Paragraph startPara = Common.GetParagraph(ref doc, "中国互联网络发展状况统计调查", 1);
                                                                    Paragraph endPara = Common.GetParagraph(ref doc, "随着智能手机对功能手机的替代已经基本完成", 1);
                                                                    Drawing drawing = Common.GetDrawing(ref doc, "图表", -1);
                                                                    if (drawing != null)
                                                                    {
                                                                        Paragraph para = drawing.Ancestors<Paragraph>().FirstOrDefault();
                                                                        // IsBefore and IsAfter compare document order, so a
                                                                        // chart paragraph outside the anchors' range adds
                                                                        // nothing.
                                                                        if (para != null && para.IsBefore(endPara) && para.IsAfter(startPara))
                                                                        {
                                                                            Common.GetParagraphStyleProperties(ref doc, para, new List<string> { "jc_val" }, ref values);
                                                                            // seriesText comes from chart 1 through
                                                                            // GetBarChartSeriesText, independent of which
                                                                            // drawing passed the position test.
                                                                            values["seriesText"] = GetPrs.GetBarChartSeriesText(ref doc, 1)["seriesText"];
                                                                        }
                                                                    }
                                                                },
                                                                mode: CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，第二章中的表1后的空行中应插入一个以表1内容为数据源的簇状柱形图-折线图的组合图，且居中显示");
                        sp.setSolution("");
                        sp.setTotalScore(0.6);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // A keyed template with one message for alignment and one for the data
                        // source, paired with SHOW_ALL_FALSE_PROPERTIES; its names must match the
                        // two keys the lambda writes.
                        sp.setWrongInfoTemplet(new JObject
                        {
                            {"jc_val","当前插入图表【对齐方式】设置错误" },
                            {"seriesText","当前插入图表数据源错误" }
                        });
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常" + e.Message);
                    }

                    try
                    {
                        // Records the first bar chart's direction and grouping joined by "_", and
                        // the text of its first series' first string point. The point thus checks
                        // both the chart type and which series is drawn as bars.
                        ScorePoint sp = new ScorePoint("6.2", CheckPrs.CheckCustomProperties(
                                                                ref user_doc, ref answer_doc,
                                                                func: (ref WordprocessingDocument doc, ref JObject values) =>
                                                                {
                                                                    C.Chart chart = Common.GetChart(ref doc, 1);
                                                                    if (chart != null && chart.Descendants<C.BarChart>().Any())
                                                                    {
                                                                        C.BarChart barChart = chart.Descendants<C.BarChart>().FirstOrDefault();
                                                                        // Both elements must be present for "type" to be
                                                                        // added. OpenXml simple values print their XML text,
                                                                        // so a clustered column chart gives "col" + "_" +
                                                                        // "clustered" = "col_clustered".
                                                                        if (barChart.BarDirection != null && barChart.BarGrouping != null)
                                                                        {
                                                                            string barDirection_grouping = barChart.BarDirection.Val + "_" + barChart.BarGrouping.Val;
                                                                            values.Add("type", barDirection_grouping);
                                                                        }

                                                                        if (barChart.Elements<C.BarChartSeries>().Any())
                                                                        {
                                                                            C.BarChartSeries chartSeries = barChart.Elements<C.BarChartSeries>().FirstOrDefault();
                                                                            // In a chart series the tx element comes before cat
                                                                            // in schema order, so the first StringPoint is the
                                                                            // cached series name when the name is stored as
                                                                            // text. A series without one yields a category label
                                                                            // instead.
                                                                            if (chartSeries.Descendants<C.StringPoint>().Any())
                                                                            {
                                                                                // The "?." keeps a null InnerText from reaching
                                                                                // ToString; the text is added even when it is empty.
                                                                                string text = chartSeries.Descendants<C.StringPoint>().FirstOrDefault().InnerText?.ToString();
                                                                                values.Add("text", text);
                                                                            }
                                                                        }
                                                                    }
                                                                },
                                                                mode: CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，网民数应为簇状柱形图");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未将网民数设为簇状柱形图");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常" + e.Message);
                    }

                    try
                    {
                        // Collects the names of line-chart series that draw markers and sit on the
                        // right-hand value axis. Keys are "1", "2", … in the order found, so the
                        // answer's list of such series is what must be matched.
                        ScorePoint sp = new ScorePoint("6.3", CheckPrs.CheckCustomProperties(
                                                                ref user_doc, ref answer_doc,
                                                                func: (ref WordprocessingDocument doc, ref JObject values) =>
                                                                {
                                                                    ChartPart chartPart1 = null;
                                                                    // Only the first chart part enumerated under the
                                                                    // main document part is examined; with no chart
                                                                    // parts, values stays empty.
                                                                    if (doc.MainDocumentPart.ChartParts.Count() >= 1)
                                                                    {
                                                                        chartPart1 = doc.MainDocumentPart.ChartParts.ElementAt(0);
                                                                    }
                                                                    if (chartPart1 != null)
                                                                    {
                                                                        string axisIdValue = "";
                                                                        int i = 0;
                                                                        // The value axis at position "r" is treated as the
                                                                        // secondary axis, and its AxisId is what links line
                                                                        // charts to it. When no such axis exists,
                                                                        // axisIdValue stays empty and nothing is recorded.
                                                                        var axisId1 = chartPart1.ChartSpace?.Descendants<C.ValueAxis>().Where(r => r.AxisPosition.Val.ToString().Equals("r")).FirstOrDefault();
                                                                        if (axisId1 != null && axisId1.AxisId != null)
                                                                        {
                                                                            axisIdValue = axisId1.AxisId.Val.ToString();
                                                                        }
                                                                        // 图例项
                                                                        if (axisIdValue != "")
                                                                        {
                                                                            // Only line charts whose showMarker value text reads
                                                                            // exactly "1" are considered.
                                                                            var barCharts = chartPart1.ChartSpace.Descendants<C.LineChart>().Where(l => (l.Elements<C.ShowMarker>().FirstOrDefault().Val).InnerText == "1");
                                                                            foreach (var barChart in barCharts)
                                                                            {
                                                                                // A line chart counts only if one of its AxisId
                                                                                // children carries the same id as the right-hand
                                                                                // value axis, so a line series left on the primary
                                                                                // axis is not listed.
                                                                                var axisId = barChart.Elements<C.AxisId>().Where(a => a.Val.ToString().Equals(axisIdValue)).FirstOrDefault();

                                                                                string Grouping = barChart?.Grouping?.Val?.InnerText;
                                                                                // A line chart without grouping ends the whole
                                                                                // lambda, not just this iteration. Series already
                                                                                // added stay, and later line charts are not looked
                                                                                // at.
                                                                                if (Grouping == null) return;
                                                                                if (axisId != null)
                                                                                {
                                                                                    // Grouping must be "standard" or "stacked"; any
                                                                                    // other value adds nothing for that chart.
                                                                                    if (Grouping == "standard" || Grouping == "stacked")
                                                                                    {
                                                                                        var barChartSeriesList = barChart.Elements<C.LineChartSeries>();
                                                                                        foreach (var barChartSeries in barChartSeriesList)
                                                                                        {
                                                                                            if (barChartSeries.SeriesText != null && barChartSeries.SeriesText.Descendants<C.StringPoint>().Any())
                                                                                            {
                                                                                                string s = barChartSeries.SeriesText.Descendants<C.StringPoint>().First().InnerText;
                                                                                                // The counter i runs across all qualifying charts.
                                                                                                // Example: one qualifying series named 互联网普及率 gives
                                                                                                // values {"1": "互联网普及率"}.
                                                                                                values.Add($"{++i}", s);
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                },
                                                                mode: CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，互联网普及率应为带数据标记的折线图，且为次坐标轴");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未将互联网普及率设为带数据标记的折线图，且为次坐标轴");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.3异常" + e.Message);
                    }

                    try
                    {
                        // Compares title_overlay_val of chart 1; the title's position is judged
                        // only through this overlay value.
                        ScorePoint sp = new ScorePoint("6.4", CheckPrs.CheckChartProperties(
                                                                ref user_doc, ref answer_doc,
                                                                1,
                                                                new List<string> { "title_overlay_val" }));
                        sp.setDescription("“Word.docx”中，图表的标题的位置应设置为居中覆盖");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前图表标题未设置居中覆盖");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.4异常" + e.Message);
                    }

                    try
                    {
                        // Compares the "title" key of chart 1, so the title must match the answer
                        // document's chart title.
                        ScorePoint sp = new ScorePoint("6.5", CheckPrs.CheckChartProperties(
                                                                ref user_doc, ref answer_doc,
                                                                1,
                                                                new List<string> { "title" }));
                        sp.setDescription("“Word.docx”中，图表的标题应为“中国网民规模与互联网普及率”");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前图表标题设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.5异常" + e.Message);
                    }

                    try
                    {
                        // The two integer arguments select chart 1 and value axis 1. The minimum,
                        // maximum and major unit in the description come from the answer document,
                        // not from numbers in this file.
                        ScorePoint sp = new ScorePoint("6.6", CheckPrs.CheckChartValueAxis(
                                                                ref user_doc, ref answer_doc,
                                                                1,
                                                                1,
                                                                CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，图表主要纵坐标轴的最小值应为0，最大值为100000，主要单位为25000");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前图表主坐标轴设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.6异常" + e.Message);
                    }

                    try
                    {
                        // Compares the left value axis title of chart 1; the expected 万人 lives in
                        // the answer document.
                        ScorePoint sp = new ScorePoint("6.7", CheckPrs.CheckLeftValueAxisTitle(
                                                                ref user_doc, ref answer_doc,
                                                                1,
                                                                CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，图表的主要纵坐标轴标题应为“万人”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前图表主要纵坐标标题错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.7异常" + e.Message);
                    }

                    try
                    {
                        // Reduces the tick label position of the bottom category axis to a
                        // boolean, so "nextTo" and "low" count alike and any other setting counts
                        // as false.
                        ScorePoint sp = new ScorePoint("6.8", CheckPrs.CheckCustomProperties(
                                                                ref user_doc, ref answer_doc,
                                                                func: (ref WordprocessingDocument doc, ref JObject values) =>
                                                                {
                                                                    C.Chart chart = Common.GetChart(ref doc, 1);
                                                                    if (chart != null && chart.Descendants<C.ValueAxis>().Any())
                                                                    {
                                                                        // Only a category axis whose position reads "b" is
                                                                        // used.
                                                                        C.CategoryAxis categoryAxis = chart.Descendants<C.CategoryAxis>().Where(c => c.AxisPosition.Val.ToString() == "b").FirstOrDefault();
                                                                        if (categoryAxis != null && categoryAxis.Elements<C.TickLabelPosition>().Any())
                                                                        {
                                                                            C.TickLabelPosition valueAxis = categoryAxis.Elements<C.TickLabelPosition>().FirstOrDefault();
                                                                            if (valueAxis.Val != null)
                                                                            {
                                                                                // Example: tickLblPos "low" stores true, and "none"
                                                                                // stores false. The key is missing altogether when
                                                                                // the axis or its TickLabelPosition is absent.
                                                                                values["tickLabel"] = valueAxis.Val.ToString() == "nextTo" || valueAxis.Val.ToString() == "low";
                                                                            }
                                                                        }
                                                                    }
                                                                },
                                                                mode: CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，图表的横轴标签应与样例一致");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前图表的横轴标签设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.8异常" + e.Message);
                    }

                    try
                    {
                        // Records the tick label position text of the right-hand value axis, for
                        // example "none" when its labels are hidden, for comparison with the
                        // answer.
                        ScorePoint sp = new ScorePoint("6.9", CheckPrs.CheckCustomProperties(
                                                                ref user_doc, ref answer_doc,
                                                                func: (ref WordprocessingDocument doc, ref JObject values) =>
                                                                {
                                                                    C.Chart chart = Common.GetChart(ref doc, 1);
                                                                    if (chart != null && chart.Descendants<C.ValueAxis>().Any())
                                                                    {
                                                                        // Besides position "r", the axis must have a Scaling
                                                                        // element and a TickLabelPosition child; otherwise
                                                                        // no key is added.
                                                                        C.ValueAxis secondaryValueAxis = chart.Descendants<C.ValueAxis>().Where(c => c.AxisPosition.Val.ToString() == "r").FirstOrDefault();
                                                                        if (secondaryValueAxis != null && secondaryValueAxis.Scaling != null && secondaryValueAxis.Elements<C.TickLabelPosition>().Any())
                                                                        {
                                                                            C.TickLabelPosition secondaryValueAxis2 = secondaryValueAxis.Elements<C.TickLabelPosition>().FirstOrDefault();
                                                                            if (secondaryValueAxis2.Val != null)
                                                                            {
                                                                                // The raw position text is stored here, unlike 6.8,
                                                                                // which reduces it to a boolean.
                                                                                values.Add("tickLabel", secondaryValueAxis2.Val.ToString());
                                                                            }
                                                                        }
                                                                    }
                                                                },
                                                                mode: CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，图表次要坐标轴的标签应不显示");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前图表次坐标轴设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.9异常" + e.Message);
                    }

                    try
                    {
                        // Compares lineChart_ser_marker_symbol_val of chart 1 as stored; the
                        // answer document holds the expected marker symbol.
                        ScorePoint sp = new ScorePoint("6.10", CheckPrs.CheckChartProperties(
                                                               ref user_doc, ref answer_doc,
                                                               1,
                                                               new List<string> { "lineChart_ser_marker_symbol_val" }));
                        sp.setDescription("“Word.docx”中，折线图的数据标记应设置为“×”");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前图表折线图标记设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.10异常" + e.Message);
                    }

                    try
                    {
                        ScorePoint sp = new ScorePoint("6.11", CheckPrs.CheckCustomProperties(
                                                                ref user_doc, ref answer_doc,
                                                                func: (ref WordprocessingDocument doc, ref JObject values) =>
                                                                {
                                                                    // values is replaced by the chart properties, and
                                                                    // the label position is then turned into true
                                                                    // whenever it exists. Any data-label position
                                                                    // passes; only its presence is compared.
                                                                    values = GetPrs.GetChartProperties(ref doc, 1, new List<string> { "lineChart_ser_dLbls_dLblPos_val" });
                                                                    if (values["lineChart_ser_dLbls_dLblPos_val"] != null)
                                                                    {
                                                                        values["lineChart_ser_dLbls_dLblPos_val"] = true;
                                                                    }
                                                                },
                                                                mode: CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，应为折线图添加数据标签");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前图表折线图未添加数据标签");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.11异常" + e.Message);
                    }
                    #endregion

                    #region 第 7 题
                    try
                    {
                        // For each cover paragraph, takes the first run-level font size and stores
                        // true when it differs from the document's default paragraph font size,
                        // false otherwise. The first false ends the lambda, so the final value is
                        // true only if no found paragraph produced false.
                        ScorePoint sp = new ScorePoint("7.1", CheckPrs.CheckCustomProperties(
                                                                ref user_doc, ref answer_doc,
                                                                func: (ref WordprocessingDocument doc, ref JObject values) =>
                                                                {
                                                                    Dictionary<string, int> paras = new Dictionary<string, int>
                                                                    {
                                                                        {"中国互联网络发展状况统计报告", 1},
                                                                        {"2014", 1},
                                                                        {"中国互联网络信息中心", 1}
                                                                    };

                                                                    foreach (var para in paras)
                                                                    {
                                                                        // Each text is looked up at occurrence 1. A missing
                                                                        // paragraph is skipped and leaves sz_val as the
                                                                        // previous paragraph set it.
                                                                        Paragraph p = Common.GetParagraph(ref doc, para.Key, para.Value);
                                                                        // default_size is read again on every iteration,
                                                                        // though it depends only on the document, not on the
                                                                        // paragraph.
                                                                        double default_size = Common.DefaultParagraphFontSize(ref doc);


                                                                        if (p != null)
                                                                        {
                                                                            // Descendants<RunProperties> does not include the
                                                                            // paragraph mark's formatting, which is a separate
                                                                            // ParagraphMarkRunProperties type, so the first real
                                                                            // run's properties are used.
                                                                            RunProperties runProperties = p.Descendants<RunProperties>().FirstOrDefault();
                                                                            if (runProperties != null)
                                                                            {
                                                                                if (runProperties.FontSize != null)
                                                                                {

                                                                                    // The raw w:sz half-point string is stored, for
                                                                                    // example "44" for 22 pt, and later handed to
                                                                                    // SharedStrings.GetFontSize for the comparison.
                                                                                    values["sz_val"] = runProperties.FontSize.Val.ToString();
                                                                                }
                                                                            }
                                                                            SharedStrings sharedStrings = new SharedStrings();
                                                                            // Example: if the run sets no FontSize and values
                                                                            // held nothing yet, sz_val is null, so the else
                                                                            // branch stores false and stops. A run whose size
                                                                            // differs from the default stores true.
                                                                            if (values["sz_val"] != null && sharedStrings.GetFontSize(values["sz_val"].ToString()) != default_size)
                                                                            {
                                                                                values["sz_val"] = true;
                                                                            }
                                                                            else
                                                                            {
                                                                                // Return skips the remaining paragraphs, so this
                                                                                // false is the value the comparison sees.
                                                                                values["sz_val"] = false;
                                                                                return;
                                                                            }
                                                                        }
                                                                    }
                                                                },
                                                                mode: CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，应适当调整封面文本的字体和字号");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前封面页字体未适当调整");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1异常" + e.Message);
                    }

                    try
                    {
                        // A single paragraph, 前言 at occurrence 1, checked by text for jc_val.
                        ScorePoint sp = new ScorePoint("7.2", CheckPrs.CheckParagraphStyleProperties(
                                                                ref user_doc, ref answer_doc,
                                                                "前言", 1,
                                                                new List<string> { "jc_val" },
                                                                Common.MatchMode.Text,
                                                                CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，前言页中“前言”应设置为居中对齐");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“前言”未设置未居中对齐");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常" + e.Message);
                    }

                    try
                    {
                        // Each lookup text comes from one preface paragraph, and each found
                        // paragraph is checked for its firstLineChars indent.
                        ScorePoint sp = new ScorePoint("7.3", CheckPrs.CheckParagraphsStyleProperties(
                                                                ref user_doc, ref answer_doc,
                                                                new JObject
                                                                {
                                                                    { "国家主管部门研究决定", 1 },
                                                                    { "中国互联网络信息中心形成了", 1 },
                                                                    { "本年度《报告》的数据采集工作", 1 },
                                                                },
                                                                new List<string> { "ind_firstLineChars" },
                                                                Common.MatchMode.Text,
                                                                CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，前言页中“2007年······诚挚的谢意！”应设置首行缩进2字符");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“{key}”缩进格式设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3异常" + e.Message);
                    }

                    try
                    {
                        // The same texts also appear on the cover. 中国互联网络信息中心 is looked up with 1
                        // in 7.1 and 7.6 but with 4 here, and 2014 with 1 in 7.1 but with 2 here,
                        // so the number selects a different paragraph sharing that text.
                        ScorePoint sp = new ScorePoint("7.4", CheckPrs.CheckParagraphsStyleProperties(
                                                                ref user_doc, ref answer_doc,
                                                                new JObject
                                                                {
                                                                    { "中国互联网络信息中心", 4 },
                                                                    { "2014", 2 },
                                                                },
                                                                new List<string> { "jc_val" },
                                                                Common.MatchMode.Text,
                                                                CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，前言页中“中国······信息中心”和“2014 年 7 月”应设置为右对齐");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“{key}”对齐方式设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.4异常" + e.Message);
                    }

                    try
                    {
                        // Records the section index of the cover title and of 前言. It also sets a
                        // "header" or "footer" flag only when both the default and even header, or
                        // footer, of the cover title's section are empty.
                        ScorePoint sp = new ScorePoint("7.5", CheckPrs.CheckCustomProperties(
                                                                ref user_doc, ref answer_doc,
                                                                func: (ref WordprocessingDocument doc, ref JObject values) =>
                                                                {
                                                                    JObject paras = new JObject
                                                                    {
                                                                        {"中国互联网络发展状况统计报告", 1 },
                                                                        {"前言",1 }
                                                                    };
                                                                    // Both paragraphs go to GetSectionIndexOfParagraphs
                                                                    // at once; whatever it returns is stored under
                                                                    // "section" and compared as a whole with the
                                                                    // answer's.
                                                                    values["section"] = GetPrs.GetSectionIndexOfParagraphs(ref doc, paras);
                                                                    // get the 前言 paragraph
                                                                    if (Common.GetParagraph(ref doc, "前言", 1) != null)
                                                                    {
                                                                        JObject hfValues = new JObject();
                                                                        hfValues["header1"] = GetPrs.GetHeaderProperties(ref doc, "中国互联网络发展状况统计报告", 1, "default", new List<string> { "text_with_field_codes" })["text_with_field_codes"];
                                                                        hfValues["header2"] = GetPrs.GetHeaderProperties(ref doc, "中国互联网络发展状况统计报告", 1, "even", new List<string> { "text_with_field_codes" })["text_with_field_codes"];
                                                                        // The nested ifs set "header" to true only when both
                                                                        // header texts are null or empty. Otherwise the key
                                                                        // is absent rather than false, so the comparison
                                                                        // sees a missing value against the answer's.
                                                                        if (hfValues["header1"] == null || hfValues["header1"].ToString() == "")
                                                                            if (hfValues["header2"] == null || hfValues["header2"].ToString() == "")
                                                                                values["header"] = true;

                                                                        // Footers are read through all_field_codes rather
                                                                        // than text_with_field_codes, so the fields in the
                                                                        // default and even footers, such as page numbers,
                                                                        // are what must be absent.
                                                                        hfValues["footer1"] = GetPrs.GetFooterProperties(ref doc, "中国互联网络发展状况统计报告", 1, "default", new List<string> { "all_field_codes" })["all_field_codes"];
                                                                        hfValues["footer2"] = GetPrs.GetFooterProperties(ref doc, "中国互联网络发展状况统计报告", 1, "even", new List<string> { "all_field_codes" })["all_field_codes"];

                                                                        if (hfValues["footer1"] == null || hfValues["footer1"].ToString() == "")
                                                                            if (hfValues["footer2"] == null || hfValues["footer2"].ToString() == "")
                                                                                values["footer"] = true;
                                                                    }
                                                                },
                                                                mode: CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，封面页和前言页应位于同一节中且不设页眉页码");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前封面页和前言页未在同一节，或者存在页眉页码");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.5异常" + e.Message);
                    }

                    try
                    {
                        // Looks for a picture first from the paragraph matched by 中国互联网络信息中心 and
                        // 1. If none is found there, it falls back to a picture searched from 前言
                        // that lies before that text. Either way it records image_hash and sets
                        // "size" when an extent falls below its threshold.
                        ScorePoint sp = new ScorePoint("7.6", CheckPrs.CheckCustomProperties(
                                                                ref user_doc, ref answer_doc,
                                                                func: (ref WordprocessingDocument doc, ref JObject values) =>
                                                                {
                                                                    JObject picValues = new JObject();
                                                                    OpenXmlElement paragraph = Common.GetElementStartWithParagraph(ref doc, "中国互联网络信息中心", 1, "pic");

                                                                    if (paragraph != null)
                                                                    {
                                                                        Common.GetPictureProperties(ref doc, (Picture)paragraph, new List<string> { "image_hash", "xfrm_ext_cx", "xfrm_ext_cy" }, ref picValues);
                                                                        // Both extents must be present, and the flag is set
                                                                        // when either is below its threshold. Example:
                                                                        // xfrm_ext_cx 4.2 and xfrm_ext_cy 2.5 set true
                                                                        // because 4.2 < 4.58; 4.6 and 2.0 leave "size"
                                                                        // unset.
                                                                        if (picValues["xfrm_ext_cx"] != null && picValues["xfrm_ext_cy"] != null)
                                                                        {
                                                                            if (Double.Parse(picValues["xfrm_ext_cx"].ToString()) < 4.58 || Double.Parse(picValues["xfrm_ext_cy"].ToString()) < 1.96)
                                                                            {
                                                                                values["size"] = true;
                                                                            }
                                                                        }
                                                                        // image_hash is stored even when "size" is not set,
                                                                        // so a wrong image and a correct but unchanged-size
                                                                        // image differ from the answer on different keys.
                                                                        values["image_hash"] = picValues["image_hash"];
                                                                    }
                                                                    else
                                                                    {
                                                                        // Fallback path: the run whose text contains
                                                                        // 中国互联网络信息中心 marks the position the picture must
                                                                        // precede.
                                                                        Paragraph p = Common.GetParagraph(ref doc, "中国互联网络信息中心", 1);
                                                                        if (p == null) return;
                                                                        Run r = p.Elements<Run>().Where(run => run.InnerText.Contains("中国互联网络信息中心")).FirstOrDefault();
                                                                        // The fallback search starts from 前言 at occurrence 1
                                                                        // and looks for a "pic" element.
                                                                        OpenXmlElement paragraph1 = Common.GetElementStartWithParagraph(ref doc, "前言", 1, "pic");
                                                                        if (paragraph1 != null)
                                                                        {
                                                                            // Ancestors lists the nearest enclosing element
                                                                            // first, so LastOrDefault gives the outermost Run
                                                                            // around the picture, which is then ordered against
                                                                            // the text run.
                                                                            Run r1 = ((Picture)paragraph1).Ancestors<Run>().LastOrDefault();
                                                                            if (r1 != null && r != null)
                                                                            {
                                                                                // Only a picture run lying before the text run
                                                                                // counts; one found after it records nothing and
                                                                                // leaves values empty.
                                                                                if (r1.IsBefore(r))
                                                                                {
                                                                                    Common.GetPictureProperties(ref doc, (Picture)paragraph1, new List<string> { "image_hash", "xfrm_ext_cx", "xfrm_ext_cy" }, ref picValues);
                                                                                    if (picValues["xfrm_ext_cx"] != null && picValues["xfrm_ext_cy"] != null)
                                                                                    {
                                                                                        if (Double.Parse(picValues["xfrm_ext_cx"].ToString()) < 4.58 || Double.Parse(picValues["xfrm_ext_cy"].ToString()) < 1.96)
                                                                                        {
                                                                                            values["size"] = true;
                                                                                        }
                                                                                    }
                                                                                    values["image_hash"] = picValues["image_hash"];
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                },
                                                                mode: CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，封面页文字“中国互联网络信息中心”上应插入图片“Wlogo.jpg”，并进行适当的剪裁");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前封面“中国互联网络信息中心”之上未插入“Wlogo.jpg”，或未进行适当裁剪");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.6异常" + e.Message);
                    }
                    #endregion

                    #region 第 8 题
                    try
                    {
                        ScorePoint sp = new ScorePoint("8.1", CheckPrs.CheckCustomProperties(
                                                                ref user_doc, ref answer_doc,
                                                                func: (ref WordprocessingDocument doc, ref JObject values) =>
                                                                {
                                                                    // values is replaced by what GetCatalogFieldCodes
                                                                    // returns for the first TOC. When that object has no
                                                                    // field_codes, it is compared as returned.
                                                                    values = GetPrs.GetCatalogFieldCodes(ref doc, "TOC", 1);
                                                                    if (values["field_codes"] != null)
                                                                    {
                                                                        // The TOC field code must contain the level range
                                                                        // "1-3". The field code is replaced by whether it
                                                                        // does, so only a TOC with levels 1-3 matches the
                                                                        // answer.
                                                                        if (!values["field_codes"].ToString().Contains("1-3"))
                                                                        {
                                                                            // Replacing the code with false makes the comparison
                                                                            // fail against an answer that holds the range.
                                                                            values["field_codes"] = false;
                                                                        }
                                                                        else
                                                                        {
                                                                            values["field_codes"] = true;
                                                                        }
                                                                    }
                                                                },
                                                                mode: CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，前言内容和报告摘要之间应插入自动目录，包含标题第1-3级及对应页码");
                        sp.setSolution("");
                        sp.setTotalScore(0.6);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前目录设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1异常" + e.Message);
                    }

                    try
                    {
                        // The section is found from the paragraph matched by "TOC" and 1 in text
                        // mode. Its page number format, start value and type keys are compared,
                        // and with SHOW_ALL_FALSE_PROPERTIES the template's {key} can name each
                        // differing one.
                        ScorePoint sp = new ScorePoint("8.2", CheckPrs.CheckSectionProperties(
                                                                ref user_doc, ref answer_doc,
                                                                "TOC", 1,
                                                                new List<string> { "pgNumType_fmt", "pgNumType_start", "type" },
                                                                Common.MatchMode.Text));
                        sp.setDescription("“Word.docx”中，目录页的页码应设置为自奇数页码开始，大写罗马数字“I、II”格式的页码，起始页码为1");
                        sp.setSolution("");
                        sp.setTotalScore(0.6);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前目录页{key}设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.2异常" + e.Message);
                    }
                    try
                    {
                        // Stores the alignment of the first non-empty paragraph in the TOC
                        // section's default and even footers, under the keys "default" and "even".
                        // A missing footer, or one with no text, adds no key.
                        ScorePoint sp = new ScorePoint("8.3", CheckPrs.CheckCustomProperties(
                                                                ref user_doc, ref answer_doc,
                                                                func: (ref WordprocessingDocument doc, ref JObject values) =>
                                                                {
                                                                    Footer footer = Common.GetFooter(ref doc, "TOC", 1, "default");
                                                                    if (footer != null)
                                                                    {
                                                                        // Paragraphs with empty InnerText are skipped, so
                                                                        // blank lines ahead of the page number do not decide
                                                                        // the alignment.
                                                                        Paragraph para = footer.Descendants<Paragraph>().Where(p => p.InnerText.Length > 0).FirstOrDefault();
                                                                        if (para != null)
                                                                        {
                                                                            JObject paraValues = new JObject();
                                                                            Common.GetParagraphStyleProperties(ref doc, para, new List<string> { "jc_val" }, ref paraValues);
                                                                            // Each footer's values sit in a nested JObject, so
                                                                            // the default and even footers are compared as
                                                                            // separate objects.
                                                                            values.Add("default", paraValues);
                                                                        }
                                                                    }

                                                                    Footer footer1 = Common.GetFooter(ref doc, "TOC", 1, "even");
                                                                    if (footer1 != null)
                                                                    {
                                                                        Paragraph para = footer1.Descendants<Paragraph>().Where(p => p.InnerText.Length > 0).FirstOrDefault();
                                                                        if (para != null)
                                                                        {
                                                                            JObject paraValues = new JObject();
                                                                            Common.GetParagraphStyleProperties(ref doc, para, new List<string> { "jc_val" }, ref paraValues);
                                                                            values.Add("even", paraValues);
                                                                        }
                                                                    }
                                                                },
                                                                mode: CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，目录页的页码应设置为居中");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前目录页的页码未设置为居中对齐");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.3异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Reads the default header of the TOC section and compares both its text
                        // and its alignment. The title property must appear as the same text as in
                        // the answer.
                        ScorePoint sp = new ScorePoint("8.4", CheckPrs.CheckHeaderProperties(
                                                                ref user_doc, ref answer_doc,
                                                                "TOC", 1, "default",
                                                                new List<string> { "text", "jc_val" }));
                        sp.setDescription("“Word.docx”中，目录页的页眉居中位置应插入文档标题属性信息");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未在目录页页眉居中位置插入文档标题属性信息");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.4异常" + e.Message);
                    }
                    #endregion

                    #region 第 9 题
                    try
                    {
                        // The body section is found from 报告摘要 with -1. Its page number start, type
                        // and format keys are compared, with {key} in the template naming each one
                        // that differs.
                        ScorePoint sp = new ScorePoint("9.1", CheckPrs.CheckSectionProperties(
                                                                ref user_doc, ref answer_doc,
                                                                "报告摘要",
                                                                -1,
                                                                new List<string> { "pgNumType_start", "type", "pgNumType_fmt" },
                                                                Common.MatchMode.Text));
                        sp.setDescription("“Word.docx”中，正文的页码应自奇数页码开始，起始页码为1，页码格式为阿拉伯数字1、2、3……");
                        sp.setSolution("");
                        sp.setTotalScore(0.6);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前正文{key}设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.1异常" + e.Message);
                    }

                    try
                    {
                        // Default header of the -1 section, compared through
                        // text_with_field_codes, so both the visible text and the fields must
                        // match the answer's.
                        ScorePoint sp = new ScorePoint("9.2.1", CheckPrs.CheckHeaderProperties(
                                                                ref user_doc, ref answer_doc,
                                                                -1, "default",
                                                                new List<string> { "text_with_field_codes" },
                                                                CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，奇数页页眉内容应依次显示：章标题、一个全角空格、页码");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前正文奇数页页眉内容设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2.1异常" + e.Message);
                    }

                    try
                    {
                        // Same header as 9.2.1, compared on its alignment only.
                        ScorePoint sp = new ScorePoint("9.2.2", CheckPrs.CheckHeaderProperties(
                                                                ref user_doc, ref answer_doc,
                                                                -1, "default",
                                                                new List<string> { "jc_val" },
                                                                CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，奇数页页眉内容应居右显示");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前正文奇数页页眉未居右");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2.2异常" + e.Message);
                    }

                    try
                    {
                        // Even-page header of the same -1 section. The page number, full-width
                        // space and author property must match the answer's text and fields.
                        ScorePoint sp = new ScorePoint("9.3.1", CheckPrs.CheckHeaderProperties(
                                                                ref user_doc, ref answer_doc,
                                                                -1, "even",
                                                                new List<string> { "text_with_field_codes" },
                                                                CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，偶数页页眉内容应依次显示：页码、一个全角空格、文档属性中的作者信息");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前正文偶数页页眉内容设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.3.1异常" + e.Message);
                    }

                    try
                    {
                        // Alignment of that even-page header; the answer document holds the left
                        // alignment the description asks for.
                        ScorePoint sp = new ScorePoint("9.3.2", CheckPrs.CheckHeaderProperties(
                                                                ref user_doc, ref answer_doc,
                                                                -1, "even",
                                                                new List<string> { "jc_val" },
                                                                CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，偶数页页眉内容应居左显示");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前正文偶数页页眉未居左");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.3.2异常" + e.Message);
                    }

                    try
                    {
                        // Reads only pBdr_bottom_val of the default header, so a header whose
                        // bottom border matches the answer's state passes.
                        ScorePoint sp = new ScorePoint("9.4", CheckPrs.CheckHeaderProperties(
                                                                ref user_doc, ref answer_doc,
                                                                -1, "default",
                                                                new List<string> { "pBdr_bottom_val" },
                                                                CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，应删除页眉内容下的横线，并且页脚无内容");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前页眉未删除横线");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.4异常" + e.Message);
                    }
                    #endregion

                    #region 第 10 题
                    try
                    {
                        // Counts blanks in both documents, passing two true flags; the template
                        // places {userValue} before 个空格.
                        ScorePoint sp = new ScorePoint("10.1", CheckPrs.CheckBlankCount(
                                                                ref user_doc, ref answer_doc,
                                                                true, true));
                        sp.setDescription("“Word.docx”中，应删除所有的西文半角空格");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前还有{userValue}个空格");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.1异常" + e.Message);
                    }

                    try
                    {
                        // Tests whether the refreshed TOC shows page numbers: for two headings, it
                        // checks whether the heading text is followed directly by a digit. Each
                        // match result is stored under the heading text, and a missing paragraph
                        // adds no key.
                        ScorePoint sp = new ScorePoint("10.2", CheckPrs.CheckCustomProperties(
                                                                ref user_doc, ref answer_doc,
                                                                func: (ref WordprocessingDocument doc, ref JObject values) =>
                                                                {
                                                                    Dictionary<string, int> paras = new Dictionary<string, int>
                                                                    {
                                                                        {"报告摘要", 1},
                                                                        {"网络娱乐类应用发展", 1}
                                                                    };
                                                                    foreach (var para in paras)
                                                                    {
                                                                        Paragraph p = Common.GetParagraph(ref doc, para.Key, para.Value);
                                                                        if (p != null)
                                                                        {
                                                                            var text_num = Common.GetParagraphRunText(p);
                                                                            // The heading text is used as a regex pattern as it
                                                                            // stands; neither key holds a regex special
                                                                            // character. Example: run text "报告摘要1" matches
                                                                            // "报告摘要[0-9]" and stores true, while "报告摘要" with
                                                                            // nothing after it stores false.
                                                                            values[para.Key] = Regex.IsMatch(Common.GetParagraphRunText(p), para.Key + "[0-9]");
                                                                        }
                                                                    }
                                                                },
                                                                mode: CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，应更新目录");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未更新目录");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    // Closed after every answer-based check, inside the branch where it was
                    // opened.
                    Common.Close(ref answer_doc);
                }

                // Closed last, whether or not the answer document opened.
                Common.Close(ref user_doc);
            }


            // Each array is attached only when it holds something, so a run with no messages has
            // no WrongInfo key at all.
            if (data.Any())
            {
                result.Add("data", data);
            }
            if (openDocErrors.Any())
            {
                result.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                result.Add("WrongInfo", wrongInfo);
            }
            // Count is the number of data entries, at most 68. Score is totalScore as a double,
            // and Style is the fixed string "Table".
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            return result;
        }
    }
}
