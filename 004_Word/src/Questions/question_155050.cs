/*
 * Grades one Word exercise by opening the submitted document and the answer document, then running
 * 49 score points: title formatting, body paragraphs, an inserted picture, page numbers, document
 * properties, a header part, a watermark, and the structure, fonts, borders and shading of the
 * first table. Each point builds a ScorePoint from a CheckPrs comparison or from a delegate that
 * reads values out of a document, sets its description, weight and wrong-info text, then appends
 * its result to data, its score to totalScore and its messages to wrongInfo. Each point sits in
 * its own try block, so one failure does not stop the rest. The answer document is closed before
 * the user document. The method always returns a JObject with Count, Score and Style, and adds
 * data, OpenDocErrors or WrongInfo only when they are non-empty.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Office2010.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using Word.Utils;
using System.Collections.Generic;
using DocumentFormat.OpenXml.Office2010.Word;
using DocumentFormat.OpenXml.Vml;
using DocumentFormat.OpenXml.Office2013.Word;
using TableProperties = DocumentFormat.OpenXml.Wordprocessing.TableProperties;

namespace Word.Questions
{
    /// <summary>
    /// All state lives in instance fields that Check never clears, so calling Check twice on one
    /// instance appends the second run's points, messages and score to those of the first; use a
    /// fresh instance per grading.
    /// </summary>
    class question_155050
    {
        /// <summary>
        /// Running sum of getUserScore over the points that finish without an exception; the
        /// TotalScore weights set below add up to 25 over the 49 points, and this value is written
        /// to the result as Score.
        /// </summary>
        private double totalScore;
        /// <summary>
        /// The object returned by Check; it is built only at the end, from data, openDocErrors and
        /// wrongInfo, once all score points have run.
        /// </summary>
        private JObject result = new JObject();             //结果
        /// <summary>
        /// One entry per score point that finished without an exception, in the order the points
        /// run; its length becomes Count in the result.
        /// </summary>
        private JArray data = new JArray();                 //结果数据
        /// <summary>
        /// Passed by ref to Common.Open for both documents, so errors from opening either file end
        /// up here and appear under OpenDocErrors.
        /// </summary>
        private JArray openDocErrors = new JArray();        //文档打开是否存在问题
        /// <summary>
        /// Collects every message from each point's getWrongInfo plus one text per point whose
        /// block threw, so a learner sees both failed checks and checks that could not run.
        /// </summary>
        private JArray wrongInfo = new JArray();            //错误信息

        /* 同目录下所需的文件名、文件路径等 */
        private const string user_file = "Word.docx";
        /// <summary>
        /// The three names are identical and are handed to Common.Open as its second argument,
        /// together with the matching path passed to Check.
        /// </summary>
        private const string source_file = "Word.docx";
        private const string answer_file = "Word.docx";

        /* 操作所需的变量 */
        private WordprocessingDocument user_doc;
        private WordprocessingDocument source_doc;
        private WordprocessingDocument answer_doc;

        /// <summary>
        /// 可用性检查
        /// </summary>
        public string Availability()
        {
            // Always returns the same string, so it only confirms the class can be loaded and
            // called; nothing is checked here.
            return "available";
        }

        /// <summary>
        /// 检查方法
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            /* 打开输入的文件 */
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors))
            {
                // The answer document is opened only after the user document opened, and every
                // score point sits inside this nested block, so a failure to open either file
                // skips all grading and the result carries Count 0 and Score 0.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors))
                {
                    // Each score point follows one pattern: compute the compared properties, wrap
                    // them in a ScorePoint, set its description, weight, marking mode and message
                    // template, then read getResult, getUserScore and getWrongInfo. If any step
                    // throws, the catch adds one text and nothing is added to data or totalScore
                    // for that point.
                    try
                    {
                        /* 
                        * 评分点1.1：标题段文字（“指标体系构建”）应为小一号
                        */
                        var target1 = new JObject { {"指标体系构建", 1} };
                        // The target maps the start of a paragraph's text to an occurrence number,
                        // here the first paragraph beginning with the title; only the sz_val
                        // property is requested, so other formatting of the title has no effect on
                        // this point.
                        ScorePoint sp1 = new ScorePoint("1.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, target1, new List<string> { "sz_val" }));
                        sp1.Description = "标题段文字（“指标体系构建”）应为小一号";
                        sp1.TotalScore = 0.5;
                        // With this mode every requested property must match; when several fail,
                        // only the first failing one is reported, which keeps the message list
                        // short for multi-paragraph targets.
                        sp1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp1.WrongInfoTemplate = "当前标题段文字未修改为小一号";
                        JObject sp1Obj = sp1.getResult();                       //获取结果
                        data.Add(sp1Obj);
                        totalScore += sp1.getUserScore();                       //得分
                        foreach (var obj in sp1.getWrongInfo())
                            wrongInfo.Add(obj);                                 //错误信息
                    }
                    catch (Exception e)
                    {
                        // The caught text carries a label that differs from this point's id; its
                        // wording is part of the output, so changing it changes what users see.
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }

                    try
                    {
                        /* 
                        * 评分点1.2：标题段的字体（“指标体系构建”）应为华文新魏
                        */
                        var target2 = new JObject { {"指标体系构建", 1} };
                        // rFonts_eastAsia reads only the East Asian font slot of the run fonts,
                        // which is the one that governs Chinese characters; a Latin font change
                        // leaves this point unaffected.
                        ScorePoint sp2 = new ScorePoint("1.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, target2, new List<string> { "rFonts_eastAsia" }));
                        sp2.Description = "标题段文字应为华文新魏";
                        sp2.TotalScore = 0.5;
                        sp2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp2.WrongInfoTemplate = "当前标题段的字体未修改为华文新魏";
                        JObject sp2Obj = sp2.getResult();                       //获取结果
                        data.Add(sp2Obj);
                        totalScore += sp2.getUserScore();                       //得分
                        foreach (var obj in sp2.getWrongInfo())
                            wrongInfo.Add(obj);                                 //错误信息
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }

                    try
                    {
                        /* 
                        * 评分点1.3：标题段文字（“指标体系构建”）应加粗
                        */
                        var target3 = new JObject { {"指标体系构建", 1} };
                        // The single property b is the bold flag of the run formatting, so this
                        // point passes or fails on bold alone, independent of size or font checked
                        // in 1.1 and 1.2.
                        ScorePoint sp3 = new ScorePoint("1.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, target3, new List<string> { "b" }));
                        sp3.Description = "标题段文字应加粗";
                        sp3.TotalScore = 0.5;
                        sp3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp3.WrongInfoTemplate = "当前标题段的文字未加粗";
                        JObject sp3Obj = sp3.getResult();                       //获取结果
                        data.Add(sp3Obj);
                        totalScore += sp3.getUserScore();                       //得分
                        foreach (var obj in sp3.getWrongInfo())
                            wrongInfo.Add(obj);                                 //错误信息
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }

                    try
                    {
                        /* 
                        * 评分点1.4：标题段文字（“指标体系构建”）应居中
                        */
                        var sp4 = new ScorePoint("1.4", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "指标体系构建", 1, new List<string> { "jc_val" }));
                        sp4.Description = "标题段文字应居中";
                        sp4.TotalScore = 0.5;
                        // This point alone uses the SHOW_ALL mode, so every mismatching property
                        // is reported, and it calls the singular CheckParagraphStyleProperties
                        // with the text and occurrence passed directly instead of a target object.
                        sp4.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        sp4.WrongInfoTemplate = "当前标题段未居中对齐";
                        JObject sp4Obj = sp4.getResult();                       //获取结果
                        data.Add(sp4Obj);
                        totalScore += sp4.getUserScore();                       //得分
                        foreach (var obj in sp4.getWrongInfo())
                            wrongInfo.Add(obj);                                 //错误信息
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常" + e.Message);
                    }

                    try
                    {
                        /*
                        * 评分点1.5：标题段文字文本效果应为“填充-红色，着色2，轮廓-着色2”
                        */
                        ScorePoint sp5 = new ScorePoint("1.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // The delegate receives one document through doc and writes what it
                            // finds into values; when the title paragraph is absent it returns
                            // without adding keys, so values stays empty for that document.
                            Paragraph targetPara = Common.GetParagraph(ref doc, "指标体系构建", 1);
                            if (targetPara == null)
                            {
                                return;
                            }
                            // The first run with visible text is taken, skipping runs that carry
                            // no text, so an empty run at the start of the paragraph does not hide
                            // the formatting of the title characters.
                            Run run = targetPara.Elements<Run>().Where(r => r.InnerText.Length > 0).FirstOrDefault();
                            if (run != null)
                            {
                                // The outline is looked for on the run first; when the run carries
                                // one, its width, cap and compound attributes are copied into
                                // values and the style branch below is not used.
                                if (run.Descendants<TextOutlineEffect>().Any())
                                {
                                    Common.GetChildAttributes(run.Descendants<TextOutlineEffect>().FirstOrDefault(), new List<string> {
                                        "textOutline_w",
                                        "textOutline_cap",
                                        "textOutline_cmpd"
                                    }, ref values, 1);
                                }
                                else
                                {
                                    //尝试获取样式中的属性
                                    var target51 = new JObject { { "指标体系构建", 1 } };
                                    // When the run has no outline, the paragraph's style name is
                                    // looked up so that an outline applied through a style still
                                    // counts; the lookup uses the same text and occurrence as the
                                    // run lookup.
                                    JObject targetProperties = GetPrs.GetParagraphsStyleProperties(ref doc, target51, new List<string> { "name_val" });
                                    // The properties are also written to the console, which only
                                    // produces log output and does not change values.
                                    Console.WriteLine(targetProperties);
                                    // Indexing the result by the paragraph text assumes
                                    // GetParagraphsStyleProperties returns an object keyed by that
                                    // text; if the key is missing, the indexer chain throws and
                                    // the catch below records the message instead of a score.
                                    if (targetProperties["指标体系构建"]["name_val"] != null)
                                    {
                                        // The style name read from the paragraph is converted to a
                                        // Style element; a missing style yields null and the
                                        // branch ends with values empty.
                                        Style mystyle = Common.GetStyleByName(ref doc, targetProperties["指标体系构建"]["name_val"].ToString());
                                        if (mystyle != null && mystyle.Descendants<OpenXmlUnknownElement>().Any())
                                        {
                                            // In the style the outline is matched as an unknown
                                            // element by its local name rather than by the
                                            // TextOutlineEffect type used for the run; First
                                            // throws if unknown elements exist but none is named
                                            // textOutline, which sends control to the catch below.
                                            OpenXmlUnknownElement textOutline = mystyle.Descendants<OpenXmlUnknownElement>().Where(c => c.LocalName == "textOutline").First();
                                            if (textOutline != null)
                                            {
                                                Common.GetChildAttributes(textOutline, new List<string> {
                                                    "textOutline_w",
                                                    "textOutline_cap",
                                                    "textOutline_cmpd"
                                                }, ref values, 1);
                                            }
                                        }
                                    }

                                }
                            }
                        }));
                        sp5.Description = "标题段文字文本效果应为“填充-红色，着色2，轮廓-着色2”";
                        // An empty Solution is set explicitly here, while some other points leave
                        // Solution unset; the shown code treats both the same way.
                        sp5.Solution = "";
                        sp5.TotalScore = 0.5;
                        sp5.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp5.WrongInfoTemplate = "当前标题的文本效果未设置正确";
                        JObject sp5Obj = sp5.getResult();                       //获取结果
                        data.Add(sp5Obj);
                        totalScore += sp5.getUserScore();                       //得分
                        foreach (var obj in sp5.getWrongInfo())
                            wrongInfo.Add(obj);                                 //错误信息

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.10异常!(" + e.Message + ")");
                    }

                    // Point 1.6 compares six shadow attributes of the title paragraph (blur
                    // radius, distance, direction, both scale factors and alignment) at once, so a
                    // shadow that matches in direction but differs in blur or scale still fails.
                    try
                    {
                        /*
                        * 评分点1.6：标题段文字阴影效果应为“透视/右下对角透视”
                        */
                        var sp6 = new ScorePoint("1.6", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "指标体系构建", 1, new List<string> { "rPr_shadow_blurRad", "rPr_shadow_dist", "rPr_shadow_dir", "rPr_shadow_sx", "rPr_shadow_sy", "rPr_shadow_algn" }));
                        sp6.Description = "标题段文字阴影效果应为“透视/右下对角透视”";
                        sp6.TotalScore = 0.5;
                        sp6.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp6.WrongInfoTemplate = "当前标题段阴影效果设置错误";
                        JObject sp1Obj = sp6.getResult();                       //获取结果
                        data.Add(sp1Obj);
                        totalScore += sp6.getUserScore();                       //得分
                        foreach (var obj in sp6.getWrongInfo())
                            wrongInfo.Add(obj);                                 //错误信息

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + e.Message + ")");
                    }

                    try
                    {
                        /*
                        * 评分点1.7：标题段文字阴影颜色应为紫色（标准色）
                        */
                        ScorePoint sp7 = new ScorePoint("1.7", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "指标体系构建", 1, new List<string> { "shadow_srgbClr_val" }));
                        sp7.Description = "标题段文字阴影颜色应为紫色（标准色）";
                        sp7.Solution = "";
                        sp7.TotalScore = 0.5;
                        sp7.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp7.WrongInfoTemplate = "当前标题段的阴影颜色未设置正确";
                        JObject sp7Obj = sp7.getResult();                       //获取结果
                        data.Add(sp7Obj);
                        totalScore += sp7.getUserScore();                       //得分
                        foreach (var obj in sp7.getWrongInfo())
                            wrongInfo.Add(obj);                                 //错误信息
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + e.Message + ")");
                    }

                    try
                    {
                        /*
                        * 评分点1.8：标题段文字间距应紧缩1.3磅
                        */
                        ScorePoint sp8 = new ScorePoint("1.8", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "指标体系构建", 1, new List<string> { "spacing_val" }));
                        sp8.Description = "标题段文字间距应紧缩1.3磅";
                        sp8.TotalScore = 0.5;
                        sp8.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp8.WrongInfoTemplate = "当前标题段文字间距未紧缩1.3磅";
                        JObject sp8Obj = sp8.getResult();                       //获取结果
                        data.Add(sp8Obj);
                        totalScore += sp8.getUserScore();                       //得分
                        foreach (var obj in sp8.getWrongInfo())
                            wrongInfo.Add(obj);                                 //错误信息
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.13异常!(" + e.Message + ")");
                    }

                    // The body points list the opening words of each paragraph, each at occurrence
                    // 1; point 2.1 lists seven paragraphs, while points 2.2 to 2.5 add an eighth
                    // entry for the paragraph beginning with 该指标体系主要包含五大方面.
                    try
                    {
                        /*
                         * 评分点2.1：正文各段文字（“本文指标体系……如表3.1所示。”）字号应为小四号
                         */
                        var target21 = new JObject { { "本文指标体系的构建建立在", 1 }, { "知识产权融资能力是指企业运", 1 }, { "一方面，科技型和泛娱乐企业都为轻资产企业", 1 }, { "投资于企业IPO之前的资本", 1 }, { "直接研究高管和企业融资能力之间关系的文献较少", 1 }, { "主要有转让方式和限售股比例", 1 }, { "综上所述", 1 } };
                        // The object initializer sets the metadata right after the constructor
                        // runs, so the comparison passed in is already computed before Description
                        // or MarkingMode are assigned.
                        var p21 = new ScorePoint("2.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, target21, new List<string> { "sz_val" }))
                        {
                            Description = "正文各段文字（“本文指标体系……如表3.1所示。”）字号应为小四号",
                            Solution = "",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前正文字号设置错误"
                        };
                        JObject result21 = p21.getResult();
                        data.Add(result21);
                        totalScore += p21.getUserScore();
                        foreach (var obj in p21.getWrongInfo())
                            wrongInfo.Add(obj);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        /*
                         * 评分点2.2：正文各段文字的中文字体应为仿宋
                         */
                        var target22 = new JObject { { "本文指标体系的构建建立在", 1 }, { "知识产权融资能力是指企业运", 1 }, { "一方面，科技型和泛娱乐企业都为轻资产企业", 1 }, { "投资于企业IPO之前的资本", 1 }, { "直接研究高管和企业融资能力之间关系的文献较少", 1 }, { "主要有转让方式和限售股比例", 1 }, { "综上所述", 1 }, { "该指标体系主要包含五大方面", 1 } };
                        // The same paragraphs as 2.5 are checked against the East Asian font slot
                        // only, so a paragraph whose Chinese text uses the right font passes even
                        // if its Latin font is unchanged.
                        var sp22 = new ScorePoint("2.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, target22, new List<string> { "rFonts_eastAsia" }))
                        {
                            Description = "正文各段文字的中文字体应为仿宋",
                            Solution = "",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前正文的中文字体设置错误"
                        };
                        JObject result22 = sp22.getResult();
                        data.Add(result22);
                        totalScore += sp22.getUserScore();

                        foreach (var obj in sp22.getWrongInfo())
                            wrongInfo.Add(obj);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        /*
                         * 评分点2.3：正文各段文字的西文字体应为Times New Roman
                         */
                        var target23 = new JObject { { "本文指标体系的构建建立在", 1 }, { "知识产权融资能力是指企业运", 1 }, { "一方面，科技型和泛娱乐企业都为轻资产企业", 1 }, { "投资于企业IPO之前的资本", 1 }, { "直接研究高管和企业融资能力之间关系的文献较少", 1 }, { "主要有转让方式和限售股比例", 1 }, { "综上所述", 1 }, { "该指标体系主要包含五大方面", 1 } };
                        // rFonts_ascii is the Latin font slot; together with 2.2 it lets the two
                        // font families of the same paragraphs be graded separately.
                        var sp23 = new ScorePoint("2.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, target23, new List<string> { "rFonts_ascii" }))
                        {
                            Description = "正文各段文字的西文字体应为Times New Roman",
                            Solution = "",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前正文的西文字体设置错误"
                        };
                        JObject result23 = sp23.getResult();
                        data.Add(result23);
                        totalScore += sp23.getUserScore();

                        foreach (var obj in sp23.getWrongInfo())
                            wrongInfo.Add(obj);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                    }

                    try
                    {
                        /*
                         * 评分点2.4：正文各段文字应为1.15倍行距
                         */
                        var target24 = new JObject { { "本文指标体系的构建建立在", 1 }, { "知识产权融资能力是指企业运", 1 }, { "一方面，科技型和泛娱乐企业都为轻资产企业", 1 }, { "投资于企业IPO之前的资本", 1 }, { "直接研究高管和企业融资能力之间关系的文献较少", 1 }, { "主要有转让方式和限售股比例", 1 }, { "综上所述", 1 }, { "该指标体系主要包含五大方面", 1 } };
                        // spacing_line is stored in 240ths of a line for automatic spacing, so
                        // 1.15 lines is 276; exact or at-least spacing uses other units, so the
                        // same number would mean something else there.
                        var sp24 = new ScorePoint("2.4", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, target24, new List<string> { "spacing_line" }))
                        {
                            Description = "正文各段文字应为1.15倍行距",
                            Solution = "",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前正文行距设置错误"
                        };
                        JObject result24 = sp24.getResult();
                        data.Add(result24);
                        totalScore += sp24.getUserScore();

                        foreach (var obj in sp24.getWrongInfo())
                            wrongInfo.Add(obj);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                    }

                    try
                    {
                        /*
                         * 评分点2.5：正文各段文字段前间距应为0.4行
                         */
                        var target25 = new JObject { { "本文指标体系的构建建立在", 1 }, { "知识产权融资能力是指企业运", 1 }, { "一方面，科技型和泛娱乐企业都为轻资产企业", 1 }, { "投资于企业IPO之前的资本", 1 }, { "直接研究高管和企业融资能力之间关系的文献较少", 1 }, { "主要有转让方式和限售股比例", 1 }, { "综上所述", 1 }, { "该指标体系主要包含五大方面", 1 } };
                        // spacing_beforeLines is stored in hundredths of a line, so 0.4 lines
                        // before each paragraph is stored as 40; a spacing given only in points
                        // would not fill this property.
                        var sp25 = new ScorePoint("2.5", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, target25, new List<string> { "spacing_beforeLines" }))
                        {
                            Description = "正文各段文字段前间距应为0.4行",
                            Solution = "",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前正文段前间距设置错误"
                        };
                        JObject result25 = sp25.getResult();
                        data.Add(result25);
                        totalScore += sp25.getUserScore();

                        foreach (var obj in sp25.getWrongInfo())
                            wrongInfo.Add(obj);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                    }

                    try
                    {
                        /*
                        * 评分点2.6：5个小标题（“（1）、（2）、（3）、（4）、（5）”）应修改成新定义的项目符号
                        */
                        var target19 = new JObject { { "知识产权融资能力评价模型", 2 }, { "科技型中小企业融资能力评价模型", 2 }, { "风险投资项目评价模型", 2 }, { "高管团队", 2 }, { "新三板特征因素", 2 } };
                        // The five subheadings are matched at occurrence 2 of their text, so the
                        // first occurrence of each text elsewhere in the document is skipped; both
                        // the number format and the level text of their list level must match.
                        var sp9 = new ScorePoint("2.6", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, target19, new List<string> { "numFmt_val", "lvlText_val" }))
                        {
                            Description = "5个小标题（“（1）、（2）、（3）、（4）、（5）”）应修改成新定义的项目符号",
                            Solution = "",
                            TotalScore = 0.8,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前5个小标题的项目符号设置错误"
                        };
                        JObject result19 = sp9.getResult();
                        data.Add(result19);
                        totalScore += sp9.getUserScore();

                        foreach (var obj in sp9.getWrongInfo())
                            wrongInfo.Add(obj);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                    }

                    try
                    {
                        /*
                         * 评分点2.7：正文倒数第二段前应插入图片“图3.1”
                         */
                        ScorePoint sp1 = new ScorePoint("2.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // The search starts from the paragraph beginning with 综上所述，本文构建的,
                            // taken at occurrence -1, which is passed on unchanged to
                            // GetParagraph.
                            Paragraph targetPara = Common.GetParagraph(ref doc, "综上所述，本文构建的", -1);
                            // If that paragraph holds no picture, only the immediately previous
                            // sibling paragraph is tried, so a picture placed two or more
                            // paragraphs earlier is not found.
                            if (targetPara != null && !targetPara.Descendants<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().Any())
                            {
                                targetPara = targetPara?.PreviousSibling<Paragraph>();
                            }
                            // values receives a result key only when a picture was found; when
                            // none is found, values stays empty for that document.
                            if (targetPara != null && targetPara.Descendants<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().Count() > 0)
                            {
                                // MyPicture is built from the first picture in the paragraph and
                                // exposes an ImageHash, which is compared with the hash of the
                                // reference image.
                                Word.Utils.MyPicture myPic = new Utils.MyPicture(ref doc, targetPara.Descendants<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().First());
                                // The reference path is formed by plain string concatenation with
                                // the image file name, so user_file_path has to end with a path
                                // separator for the file to be found.
                                values["result"] = Common.ImageSimilar(myPic.ImageHash, Common.GetImageHash(user_file_path + @"图3.1.JPG"));
                            }
                        }))
                        {
                            Description = "正文倒数第二段前应插入图片“图3.1”",
                            TotalScore = 0.8,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前未在正文倒数第二段前插入图片“图3.1”"
                        };
                        JObject result0 = sp1.getResult();  //获取结果
                        data.Add(result0);
                        totalScore += sp1.getUserScore();   //得分
                        foreach (var obj in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(obj);             //错误信息
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        /*
                         * 评分点2.8：图片大小的缩放应为“高度：80%”
                         */
                        var sp7 = new ScorePoint("2.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // The first drawing matched by the text 图片 at occurrence 1 supplies
                            // extent_cy, the displayed height in EMUs from the drawing's extent;
                            // the result is also logged to the console.
                            JObject res = GetPrs.GetDrawingPictureProperties(ref doc, "图片", 1, new List<string>() { "extent_cy" });
                            Console.WriteLine(res);
                            if (res["extent_cy"] != null)
                            {
                                try
                                {
                                    // The height counts only when strictly between 2270000 and
                                    // 2300000; for example, 2286000 adds cy set to true, while
                                    // 2300000 or any value outside the window adds no key at all.
                                    if (int.Parse(res["extent_cy"].ToString()) > 2270000 && int.Parse(res["extent_cy"].ToString()) < 2300000)
                                        values.Add("cy", true);
                                }
                                catch { values.Add("cy", false); }
                            }
                        }))
                        {
                            Description = "图片大小的缩放应为“高度：80%”",
                            Solution = "同上。",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前未插入图片“图3.1”，或者未将图的高度缩放为原大小的80%"
                        };
                        JObject result7 = sp7.getResult();              //获取结果
                        data.Add(result7);
                        totalScore += sp7.getUserScore();               //得分
                        foreach (var obj in sp7.getWrongInfo())
                            wrongInfo.Add(obj);                         //错误信息
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        /*
                         * 评分点2.9：图片大小的缩放应为“宽度：80%”
                         */
                        var sp8 = new ScorePoint("2.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Same approach as 2.8, but for extent_cx, the displayed width of the
                            // same drawing; both points read the drawing independently, so one can
                            // pass while the other fails.
                            JObject res = GetPrs.GetDrawingPictureProperties(ref doc, "图片", 1, new List<string>() { "extent_cx" });
                            Console.WriteLine(res);
                            if (res["extent_cx"] != null)
                            {
                                try
                                {
                                    // The width window is strictly between 4260000 and 4300000; a
                                    // value such as 4280000 adds cx set to true, a value outside
                                    // it adds nothing, and text that int.Parse cannot read adds cx
                                    // set to false.
                                    if (int.Parse(res["extent_cx"].ToString()) > 4260000 && int.Parse(res["extent_cx"].ToString()) < 4300000)
                                        values.Add("cx", true);
                                }
                                catch { values.Add("cx", false); }
                            }
                        }))
                        {
                            Description = "图片大小的缩放应为“宽度：80%”",
                            Solution = "同上。",
                            TotalScore = 0.6,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前未插入图片“图3.1”，或者未将图的宽度缩放为原大小的80%"
                        };
                        JObject result8 = sp8.getResult();              //获取结果
                        data.Add(result8);
                        totalScore += sp8.getUserScore();               //得分
                        foreach (var obj in sp8.getWrongInfo())
                            wrongInfo.Add(obj);                         //错误信息
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.2异常!(" + e.Message + ")");
                    }

                    // This point uses setter methods instead of properties or initializers, and
                    // its message template is set twice: first a generic one, then possibly a more
                    // specific one once the user's data is known.
                    try
                    {
                        /*
                         * 评分点2.10：图片的环绕文字方式应为“上下型”
                         */
                        var sp9 = new ScorePoint("2.10", CheckPrs.CheckDrawingProperties(ref user_doc, ref answer_doc, "图片", 1, new List<string> { "wrapTopAndBottom" }));
                        sp9.setDescription("图片的环绕文字方式应为“上下型”");
                        sp9.setSolution("");
                        sp9.setTotalScore(0.5);
                        sp9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp9.setWrongInfoTemplet("当前图片环绕方式未修改");
                        // When the user's document yields any wrap data, the message switches to
                        // saying the wrap is not 上下型; with no wrap data at all, the first
                        // template, saying the wrap was not changed, stays in place.
                        if (sp9.getUserData().HasValues)
                        {
                            sp9.setWrongInfoTemplet("当前图片环绕方式未设置为“上下型”");
                        }
                        data.Add(sp9.getResult());
                        totalScore += sp9.getUserScore();
                        foreach (var obj in sp9.getWrongInfo())
                        {
                            wrongInfo.Add(obj);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.10异常!(" + e.Message + ")");
                    }

                    try
                    {
                        /*
                         * 评分点2.11：图片颜色的色调为“色温：4700K”
                         */
                        var sp10 = new ScorePoint("2.11", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // The drawing is found the same way as in 2.8 and 2.9; only its first
                            // Picture element is inspected, so a second image in the same drawing
                            // is ignored.
                            Drawing targetDrawing = Common.GetDrawing(ref doc, "图片", 1);
                            if (targetDrawing != null)
                            {
                                DocumentFormat.OpenXml.Drawing.Pictures.Picture pic = targetDrawing.Descendants<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().FirstOrDefault();
                                // ColorTemperature is the Office 2010 picture effect element; when
                                // the picture has no such effect, values gets no temp key, so an
                                // unmodified picture produces an empty result.
                                if (pic != null && pic.Descendants<ColorTemperature>().Any())
                                {
                                    ColorTemperature temp = pic.Descendants<ColorTemperature>().FirstOrDefault();
                                    // The temperature value is stored as a string, so the
                                    // comparison is textual; a value of 4700 yields the string
                                    // 4700.
                                    if (temp.ColorTemperatureValue != null)
                                        values.Add("temp", temp.ColorTemperatureValue.Value.ToString()); 
                                }
                            }
                        }))
                        {
                            Description = "图片颜色的色调为“色温：4700K”",
                            Solution = "",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前插入的图片颜色未修改或修改错误"
                        };
                        JObject result9 = sp10.getResult();                 //获取结果
                        data.Add(result9);                                  //存储单个得分点结果
                        totalScore += sp10.getUserScore();                  //得分
                        foreach (var obj in sp10.getWrongInfo())
                            wrongInfo.Add(obj);                             //错误信息
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常" + e.Message);
                    }

                    try
                    {
                        /*
                         * 评分点3.1：在页脚应插入“普通数字2”样式页码
                        */
                        ScorePoint sp1 = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // The default footer of section 1 is fetched; when the footer is
                            // absent, values stays empty and the point fails on missing
                            // properties.
                            Footer targetFooter = Common.GetFooter(ref doc, "", 1, "default");
                            if (targetFooter != null)
                            {
                                // Only the first paragraph of the footer is read for field codes,
                                // so a page number field placed in a later paragraph is not seen.
                                Paragraph para = targetFooter.Descendants<Paragraph>().FirstOrDefault();
                                if (para != null)
                                {
                                    // The collected field codes of that paragraph are stored under
                                    // field, letting a PAGE field be compared between the user and
                                    // answer documents.
                                    values.Add("field", Common.GetParagraphAllFieldCodes(para));
                                }

                                // The docPartGallery value of the first content control in the
                                // footer records which building-block gallery the inserted part
                                // came from, so a page number typed by hand with the same field
                                // still differs here.
                                var tableGroup = targetFooter.Descendants<DocPartGallery>().FirstOrDefault();
                                if (tableGroup != null && tableGroup.Val + "" != null)
                                    values.Add("docpr", tableGroup.Val + "");
                            }
                        }))
                        {
                            Description = "在页脚应插入“普通数字2”样式页码",
                            TotalScore = 0.6,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前未插入“普通数字2”样式页码"
                        };
                        JObject result0 = sp1.getResult();  //获取结果
                        data.Add(result0);
                        totalScore += sp1.getUserScore();   //得分
                        foreach (var obj in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(obj);             //错误信息
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        /*
                         * 评分点3.2：页码编号格式应为“-1-、-2-、-3-、……”
                         */
                        ScorePoint sp2 = new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Both lookups query section 1 with MatchMode.Text for pgNumType_fmt
                            // and the same arguments, so type1 and type2 hold the same data for a
                            // given document.
                            var p = GetPrs.GetSectionProperties(ref doc, "", 1, new List<string> { "pgNumType_fmt" }, Common.MatchMode.Text);
                            var k = GetPrs.GetSectionProperties(ref doc, "", 1, new List<string> { "pgNumType_fmt" }, Common.MatchMode.Text);
                            values.Add("type1", p);
                            values.Add("type2", k);
                        }))
                        {
                            Description = "页码编号格式应为“-1-、-2-、-3-、……”",
                            Solution = "",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前页脚编号格式设置错误"
                        };
                        JObject result2 = sp2.getResult();  //获取结果
                        data.Add(result2);
                        totalScore += sp2.getUserScore();   //得分
                        foreach (var obj in sp2.getWrongInfo())
                            wrongInfo.Add(obj);             //错误信息
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.3异常!(" + e.Message + ")");
                    }
                    // Point 3.3 reads the start number and the format of page numbering for
                    // section 1 together, so a correct start value with a different format still
                    // fails this point.
                    try
                    {
                        /*
                         * 评分点3.3：起始页码应为“-3-”
                         */
                        var p1 = new ScorePoint("3.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "pgNumType_start", "pgNumType_fmt" }))
                        {
                            Description = "起始页码应为“-3-”",
                            Solution = "",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前文档起始页码设置错误"
                        };
                        JObject result10 = p1.getResult();              //获取结果
                        data.Add(result10);
                        totalScore += p1.getUserScore();                //得分
                        foreach (var obj in p1.getWrongInfo())
                        {
                            wrongInfo.Add(obj);             //错误信息
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.1异常!(" + e.Message + ")");
                    }

                    // creator is the author field of the core document properties, so the value
                    // typed as Author in the file properties is what gets compared.
                    try
                    {
                        /*
                         * 评分点3.4：文档高级属性的作者应为“NCRE”
                         */
                        var sp11 = new ScorePoint("3.4", CheckPrs.CheckDocProperties(ref user_doc, ref answer_doc, new List<string>() { "creator" }));
                        sp11.Description = "文档高级属性的作者应为“NCRE”";
                        sp11.Solution = "";
                        sp11.TotalScore = 0.6;
                        sp11.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp11.WrongInfoTemplate = "当前文档属性信息作者设置错误";
                        JObject result11 = sp11.getResult();            //获取结果
                        data.Add(result11);
                        totalScore += sp11.getUserScore();              //得分
                        foreach (var obj in sp11.getWrongInfo())
                        {
                            wrongInfo.Add(obj);                         //错误信息
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常" + e.Message);
                    }

                    /* 评分点3.5：文档高级属性的单位应为“NEEA” */
                    try
                    {
                        var sp12 = new ScorePoint("3.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // The company field lives in the extended properties part rather than
                            // the core properties, so it is read here by hand; a document without
                            // that part returns with values empty.
                            ExtendedFilePropertiesPart docProPart = doc.ExtendedFilePropertiesPart;
                            if (docProPart == null) { return; }
                            if (docProPart.Properties != null)
                            {
                                // The company text is trimmed before storing, so leading or
                                // trailing spaces in the user's entry do not cause a mismatch; if
                                // the element is missing, no company key is written.
                                if (docProPart.Properties.Company != null) values.Add("company", docProPart.Properties.Company.InnerText.Trim());
                            }
                        }))
                        {
                            Description = "文档高级属性的单位应为“NEEA”",
                            Solution = "",
                            TotalScore = 0.6,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前文档属性信息单位设置错误"
                        };
                        JObject result12 = sp12.getResult();                    //获取结果
                        data.Add(result12);                                     //存储单个得分点结果
                        totalScore += sp12.getUserScore();                      //得分
                        foreach (var obj in sp12.getWrongInfo())
                            wrongInfo.Add(obj);                                 //错误信息
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.13异常!(" + e.Message + ")");
                    }

                    // subject is another core document property, read through the same
                    // CheckDocProperties call as the author in 3.4.
                    try
                    {
                        /*
                         * 评分点3.6：文档高级属性的主题应为“Office字处理应用”
                         */
                        var sp13 = new ScorePoint("3.6", CheckPrs.CheckDocProperties(ref user_doc, ref answer_doc, new List<string>() { "subject" }));
                        sp13.Description = "文档高级属性的主题应为“Office字处理应用”";
                        sp13.Solution = "";
                        sp13.TotalScore = 0.5;
                        sp13.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp13.WrongInfoTemplate = "当前文档属性信息主题设置错误";
                        JObject result13 = sp13.getResult();            //获取结果
                        data.Add(result13);
                        totalScore += sp13.getUserScore();              //得分
                        foreach (var obj in sp13.getWrongInfo())
                        {
                            wrongInfo.Add(obj);                         //错误信息
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常" + e.Message);
                    }

                    try
                    {
                        /*
                         * 评分点3.7：应利用“文档部件”在页眉插入文档“主题”信息
                         */
                        ScorePoint sp14 = new ScorePoint("3.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // The default header of section 1 is taken; the theme text is expected
                            // inside a block-level content control, which is how a quick part
                            // bound to a document property is inserted into a header.
                            Header targetHeader = Common.GetHeader(ref doc, 1, "default");
                            if (targetHeader != null)
                            {
                                // Only a content control that is a direct child of the header is
                                // looked at; text typed straight into the header without such a
                                // control produces no values and fails this point.
                                SdtBlock myBlock = targetHeader.Elements<SdtBlock>().FirstOrDefault();
                                if (myBlock != null)
                                {
                                    Paragraph myPara = myBlock.Descendants<Paragraph>().FirstOrDefault();
                                    if (myPara != null)
                                    {
                                        // GetParagraphStyleProperties writes the paragraph's text
                                        // into values, so the point compares the displayed subject
                                        // text rather than the binding of the control.
                                        Common.GetParagraphStyleProperties(ref doc, myPara, new List<string>() { "text" }, ref values);
                                    }
                                }
                            }
                        }))
                        {
                            Description = "应利用“文档部件”在页眉插入文档“主题”信息",
                            Solution = "",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前页眉内容设置错误"
                        };
                        JObject result14 = sp14.getResult();        //获取结果
                        data.Add(result14);
                        totalScore += sp14.getUserScore();          //得分
                        foreach (var obj in sp14.getWrongInfo())
                        {
                            wrongInfo.Add(obj);                     //错误信息
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }

                    // The watermark is read from the default header of section 1 as
                    // textpath_string, the text of the shape Word uses for text watermarks, so a
                    // picture watermark or text typed directly into the header does not match.
                    try
                    {
                        /*
                         * 评分点3.8：文字水印的内容应为“学位论文”
                         */
                        var p1 = new ScorePoint("3.8", CheckPrs.CheckHeaderOrFooterProperties(ref user_doc, ref answer_doc, 1, "default", new List<string>() { "textpath_string" }))
                        {
                            Description = "文字水印的内容应为“学位论文”",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前未添加文字水印“学位论文”"
                        };
                        var result15 = p1.getResult();              //获取结果
                        data.Add(result15);
                        totalScore += p1.getUserScore();            //得分
                        foreach (var obj in p1.getWrongInfo())
                        {
                            wrongInfo.Add(obj);                     //错误信息
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.11异常!(" + e.Message + ")");
                    }

                    // The first table in the document is compared by its row and column counts
                    // using the EQUAL mode, so both counts must match the answer, which per the
                    // description is 16 by 3.
                    try
                    {
                        /*
                         * 评分点4.1：“表3.1指标文献依据表”后的所有文字应转换成一个16行3列的表格
                         */
                        var p2 = new ScorePoint("4.1", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "row_count", "column_count" }, CheckPrs.Mode.EQUAL, true))
                        {
                            Description = "“表3.1指标文献依据表”后的所有文字应转换成一个16行3列的表格",
                            Solution = "",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前未将“表3.1指标文献依据表”后文字转换为16行3列的表格"
                        };
                        var result16 = p2.getResult();              //获取结果
                        data.Add(result16);
                        totalScore += p2.getUserScore();            //得分
                        foreach (var obj in p2.getWrongInfo())
                        {
                            wrongInfo.Add(obj);                     //错误信息
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                    }

                    // 评分点4.2：应合并第一列的第2-6单元格
                    try
                    {
                        // Points 4.2 to 4.6 check vertical merging in column 1 over rows 2 to 6, 7
                        // to 9, 10 to 12, 13 to 14 and 15 to 16; these ranges cover rows 2 to 16
                        // without gaps, and each range is graded on its own.
                        var sp159 = new ScorePoint("4.2", CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, 2, 1, 6, 1, new List<string>() { "vMerge_val", "vMerge" }))
                        {
                            Description = "应合并第一列的第2-6单元格",
                            TotalScore = 0.4,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前未合并第一列的第2-6单元格"
                        };
                        JObject result159 = sp159.getResult();  //获取结果
                        data.Add(result159);
                        totalScore += sp159.getUserScore();     //得分
                        foreach (var obj in sp159.getWrongInfo())
                            wrongInfo.Add(obj);                 //错误信息
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2.3异常!(" + e.Message + ")");
                    }

                    // 评分点4.3：应合并第一列的第7-9单元格
                    try
                    {
                        var sp160 = new ScorePoint("4.3", CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, 7, 1, 9, 1, new List<string>() { "vMerge_val", "vMerge" }))
                        {
                            Description = "应合并第一列的第7-9单元格",
                            TotalScore = 0.4,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前未合并第一列的第7-9单元格"
                        };
                        JObject result160 = sp160.getResult();  //获取结果
                        data.Add(result160);
                        totalScore += sp160.getUserScore();     //得分
                        foreach (var obj in sp160.getWrongInfo())
                            wrongInfo.Add(obj);                 //错误信息
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2.3异常!(" + e.Message + ")");
                    }

                    // 评分点4.4：应合并第一列的第10-12单元格
                    try
                    {
                        var sp161 = new ScorePoint("4.4", CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, 10, 1, 12, 1, new List<string>() { "vMerge_val", "vMerge" }))
                        {
                            Description = "应合并第一列的第10-12单元格",
                            TotalScore = 0.4,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前未合并第一列的第10-12单元格"
                        };
                        JObject result161 = sp161.getResult();  //获取结果
                        data.Add(result161);
                        totalScore += sp161.getUserScore();     //得分
                        foreach (var obj in sp161.getWrongInfo())
                            wrongInfo.Add(obj);                 //错误信息
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2.3异常!(" + e.Message + ")");
                    }

                    // 评分点4.5：应合并第一列的第13-14单元格
                    try
                    {
                        // Each try block has its own scope, so the repeated local names in 4.4 to
                        // 4.6 do not clash; each one refers to a new ScorePoint.
                        var sp161 = new ScorePoint("4.5", CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, 13, 1, 14, 1, new List<string>() { "vMerge_val", "vMerge" }))
                        {
                            Description = "应合并第一列的第13-14单元格",
                            TotalScore = 0.4,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前未合并第一列的第13-14单元格"
                        };
                        JObject result161 = sp161.getResult();  //获取结果
                        data.Add(result161);
                        totalScore += sp161.getUserScore();     //得分
                        foreach (var obj in sp161.getWrongInfo())
                            wrongInfo.Add(obj);                 //错误信息
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2.3异常!(" + e.Message + ")");
                    }

                    // 评分点4.6：应合并第一列的第15-16单元格
                    try
                    {
                        var sp161 = new ScorePoint("4.6", CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, 15, 1, 16, 1, new List<string>() { "vMerge_val", "vMerge" }))
                        {
                            Description = "应合并第一列的第15-16单元格",
                            TotalScore = 0.4,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前未合并第一列的第15-16单元格"
                        };
                        JObject result161 = sp161.getResult();  //获取结果
                        data.Add(result161);
                        totalScore += sp161.getUserScore();     //得分
                        foreach (var obj in sp161.getWrongInfo())
                            wrongInfo.Add(obj);                 //错误信息
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2.3异常!(" + e.Message + ")");
                    }

                    /*
                     * 评分点4.7：表格内的字号应为小四号
                     */
                    try
                    {
                        // The cell range here spans rows 1 to 16 and columns 1 to 3 of table 1, so
                        // every cell of the expected table contributes its run size to the
                        // comparison.
                        var sp96 = new ScorePoint("4.7", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc, ref answer_doc, 1, 1, 1, 16, 3, new List<string>() { "rPr_sz_val" }, 1))
                        {
                            Description = "表格内的字号应为小四号",
                            Solution = "",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前表格字号设置错误"
                        };
                        JObject result96 = sp96.getResult();    //获取结果
                        data.Add(result96);                     //存储单个得分点结果
                        totalScore += sp96.getUserScore();      //得分
                        foreach (var obj in sp96.getWrongInfo())
                            wrongInfo.Add(obj);                 //错误信息
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.3异常" + e.Message);
                    }

                    try
                    {
                        /*
                         * 评分点4.8：表格内的中文字体应为仿宋
                         */
                        ScorePoint sp11 = new ScorePoint("4.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Only a table that is a direct child of the body is found; a table
                            // nested in another table or inside a content control is not found,
                            // and values then stays empty.
                            Table targetTable = doc.MainDocumentPart?.Document?.Body?.Elements<Table>().FirstOrDefault();
                            if (targetTable != null)
                            {
                                var rows = targetTable.Elements<TableRow>();
                                if (rows != null)
                                {
                                    // Rows 1 to 16 and columns 1 to 3 are walked by index;
                                    // ElementAt throws when the table has fewer rows or a row has
                                    // fewer cells, which sends control to the catch below and
                                    // leaves this point out of data.
                                    for (int i = 1; i <= 16; i++)
                                    {
                                        var cells = rows.ElementAt(i - 1).Elements<TableCell>();
                                        for (int j = 1; j <= 3; j++)
                                        {
                                            // Only the first paragraph of each cell is examined,
                                            // and within it only the first RunFonts element, so a
                                            // cell with mixed fonts is judged by its first
                                            // formatted run.
                                            Paragraph cellParagraph = cells.ElementAt(j - 1).Elements<Paragraph>().FirstOrDefault();
                                            if (cellParagraph != null)
                                            {
                                                RunFonts fonts = cellParagraph.Descendants<RunFonts>().FirstOrDefault();
                                                // Each cell adds a key of the form row行col列：字体, for
                                                // example 3行2列：字体 for row 3 and column 2; cells
                                                // without an East Asian font add nothing, so the two
                                                // documents may yield different key sets.
                                                if (fonts != null && fonts.EastAsia != null)
                                                    values.Add(string.Format("{0}行{1}列：字体", i, j), fonts.EastAsia.Value.ToString());
                                            }
                                        }
                                    }
                                }
                            }
                        })) //获取结果
                        {
                            Description = "表格内的中文字体应为仿宋",
                            Solution = "",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前表格中文字体设置错误"
                        };
                        JObject result21 = sp11.getResult();
                        data.Add(result21);
                        totalScore += sp11.getUserScore();
                        foreach (var obj in sp11.getWrongInfo())
                            wrongInfo.Add(obj);                  //错误信息
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.3异常" + e.Message);
                    }

                    try
                    {
                        /*
                         * 评分点4.9：表格内的西文字体应为Times New Roman
                         */
                        var sp22 = new ScorePoint("4.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // The same walk as 4.8, reading the Ascii font slot instead, so Latin
                            // text in each cell is judged separately from the Chinese text.
                            Table targetTable = doc.MainDocumentPart?.Document?.Body?.Elements<Table>().FirstOrDefault();
                            if (targetTable != null)
                            {
                                var rows = targetTable.Elements<TableRow>();
                                if (rows != null)
                                {
                                    for (int i = 1; i <= 16; i++)
                                    {
                                        var cells = rows.ElementAt(i - 1).Elements<TableCell>();
                                        for (int j = 1; j <= 3; j++)
                                        {
                                            Paragraph cellParagraph = cells.ElementAt(j - 1).Elements<Paragraph>().FirstOrDefault();
                                            if (cellParagraph != null)
                                            {
                                                RunFonts fonts = cellParagraph.Descendants<RunFonts>().FirstOrDefault();
                                                if (fonts != null && fonts.Ascii != null)
                                                    values.Add(string.Format("{0}行{1}列：字体", i, j), fonts.Ascii.Value.ToString());
                                            }
                                        }
                                    }
                                }
                            }
                        })) //获取结果
                        {
                            Description = "表格内的西文字体应为Times New Roman",
                            Solution = "",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前表格西文字体设置错误"
                        };
                        JObject result22 = sp22.getResult();
                        data.Add(result22);
                        totalScore += sp22.getUserScore();
                        foreach (var obj in sp22.getWrongInfo())
                            wrongInfo.Add(obj);                  //错误信息
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.3异常" + e.Message);
                    }

                    try
                    {
                        /*
                         * 评分点4.10：表格应居中
                         */
                        ScorePoint sp13 = new ScorePoint("4.10", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Table alignment is read from the table's jc value; if that is
                            // absent, the horizontal position of a floating table is used in its
                            // place under the same key, so a centred floating table can still
                            // match.
                            JObject myTableProperties = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "jc_val", "tblpPr_tblpXSpec" }, true);
                            // values gets jc_val from exactly one source, with jc taking priority;
                            // when neither property exists, no key is written.
                            if (myTableProperties["jc_val"] != null)
                            {
                                values["jc_val"] = myTableProperties["jc_val"];
                            }
                            else if (myTableProperties["jc_val"] == null && myTableProperties["tblpPr_tblpXSpec"] != null)
                            {
                                values["jc_val"] = myTableProperties["tblpPr_tblpXSpec"];
                            }
                        }))
                        {
                            Description = "表格应居中",
                            Solution = "",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前表格未居中"
                        };
                        JObject result13 = sp13.getResult();                    //获取结果
                        data.Add(result13);
                        totalScore += sp13.getUserScore();                      //得分
                        foreach (var obj in sp13.getWrongInfo())
                            wrongInfo.Add(obj);                                 //错误信息
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }

                    // Only row 1 of table 1 is inspected for tblHeader, the repeat-as-header flag;
                    // setting it on later rows has no effect on this point.
                    try
                    {
                        /*
                         * 评分点4.11：表格标题行应重复
                         */
                        var sp14 = new ScorePoint("4.11", CheckPrs.CheckTableRowProperties(ref user_doc, ref answer_doc, 1, 1, new List<string>() { "tblHeader" }));
                        sp14.Description = "表格标题行应重复";
                        sp14.Solution = "";
                        sp14.TotalScore = 0.5;
                        sp14.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp14.WrongInfoTemplate = "当前表格标题行未设置为“重复标题行”";
                        JObject result14 = sp14.getResult();
                        data.Add(result14);
                        totalScore += sp14.getUserScore();
                        foreach (var obj in sp14.getWrongInfo())
                            wrongInfo.Add(obj);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.8异常!(" + e.Message + ")");
                    }

                    try
                    {
                        /*
                        * 评分点4.12：表格标题文字（“表3.1指标文献依据表”）应为四号
                        */
                        var target203 = new JObject { { "表3.1 指标文献依据表", -1 } };
                        // The table caption is matched at occurrence -1 rather than 1; the text
                        // includes a space between 表3.1 and 指标文献依据表, so a caption typed without
                        // that space is not found.
                        var sp20 = new ScorePoint("4.12", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, target203, new List<string> { "sz_val" }));
                        sp20.Description = "表格标题文字（“表3.1指标文献依据表”）应为四号";
                        sp20.Solution = "";
                        sp20.TotalScore = 0.5;
                        sp20.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp20.WrongInfoTemplate = "当前表格标题文字字号设置错误";
                        JObject result20 = sp20.getResult();
                        data.Add(result20);
                        totalScore += sp20.getUserScore();
                        foreach (var obj in sp20.getWrongInfo())
                            wrongInfo.Add(obj);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        /*
                         * 评分点4.13：表格标题文字（“表3.1指标文献依据表”）应为华文楷体
                         */
                        var target204 = new JObject { { "表3.1 指标文献依据表", -1 } };
                        var sp21 = new ScorePoint("4.13", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, target204, new List<string> { "rFonts_eastAsia" }));
                        sp21.Description = "表格标题文字（“表3.1指标文献依据表”）应为华文楷体";
                        sp21.Solution = "";
                        sp21.TotalScore = 0.5;
                        sp21.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp21.WrongInfoTemplate = "当前表格标题文字字体设置错误";
                        JObject result21 = sp21.getResult();
                        data.Add(result21);
                        totalScore += sp21.getUserScore();
                        foreach (var obj in sp21.getWrongInfo())
                            wrongInfo.Add(obj);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        /*
                        * 评分点4.14：表格标题文字（“表3.1指标文献依据表”）应居中
                        */
                        var target205 = new JObject { { "表3.1 指标文献依据表", -1 } };
                        var sp22 = new ScorePoint("4.14", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, target205, new List<string> { "jc_val" }));
                        sp22.Description = "表格标题文字（“表3.1指标文献依据表”）应居中";
                        sp22.Solution = "";
                        sp22.TotalScore = 0.5;
                        sp22.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp22.WrongInfoTemplate = "当前表格标题文字未居中";
                        JObject result22 = sp22.getResult();
                        data.Add(result22);
                        totalScore += sp22.getUserScore();
                        foreach (var obj in sp22.getWrongInfo())
                            wrongInfo.Add(obj);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        /*
                         * 评分点5.1：表格外框线应为1.5磅单实线
                         */
                        ScorePoint sp12 = new ScorePoint("5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // The table-level borders give the fallback for cell borders: when the
                            // first cell has no own top border, the table's top border values
                            // stand in for it.
                            JObject targetObj = new JObject();
                            JObject myTableProperties = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "tblBorders_top_sz", "tblBorders_bottom_sz", "tblBorders_top_val", "tblBorders_bottom_val" }, true);

                            // The loops run once, for row 1 and column 1 only, so the outer frame
                            // is judged from the top edge of the first cell even though bottom
                            // border values are also read from the table.
                            for (int i = 1; i <= 1; i++)
                            {
                                for (int j = 1; j <= 1; j++)
                                {
                                    targetObj = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<string>() { "tcBorders_top_sz", "tcBorders_top_val" });
                                    if (targetObj["tcBorders_top_sz"] == null && myTableProperties["tblBorders_top_sz"] != null)
                                    {
                                        // Table border sizes are stored in eighths of a point, so
                                        // dividing by 8 converts them to points to match the cell
                                        // value; for example, a sz of 12 becomes 1.5, the
                                        // 1.5-point line required here.
                                        targetObj["tcBorders_top_sz"] = Common.String2Double(myTableProperties["tblBorders_top_sz"].ToString()) / 8;
                                    }
                                    if (targetObj["tcBorders_top_val"] == null && myTableProperties["tblBorders_top_val"] != null)
                                    {
                                        targetObj["tcBorders_top_val"] = myTableProperties["tblBorders_top_val"];
                                    }
                                    // Each entry is keyed by position, for example 1行1列, and holds
                                    // the cell's border object, so the comparison works cell by
                                    // cell.
                                    values.Add(i + "行" + j + "列", targetObj);
                                }
                            }
                        }))
                        {
                            Description = "表格外框线应为1.5磅单实线",
                            Solution = "",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前表格外框线设置错误"
                        };
                        JObject result12 = sp12.getResult();
                        data.Add(result12);
                        totalScore += sp12.getUserScore();
                        foreach (var obj in sp12.getWrongInfo())
                            wrongInfo.Add(obj);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4.1异常" + e.Message);
                    }

                    try
                    {
                        /*
                         * 评分点5.2：表格外框线应为蓝色（标准色）
                         */
                        ScorePoint sp13 = new ScorePoint("5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            JObject targetObj = new JObject();
                            // Same fallback approach as 5.1, but for colour; table colours are not
                            // divided, since colour values are hex strings rather than sizes.
                            JObject myTableProperties = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "tblBorders_top_color", "tblBorders_bottom_color" }, true);
                            Console.WriteLine(myTableProperties);

                            for (int i = 1; i <= 1; i++)
                            {
                                for (int j = 1; j <= 1; j++)
                                {
                                    targetObj = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<string>() { "tcBorders_top_color" });
                                    // The cell's own top colour takes priority; the table's top
                                    // colour is used only when the cell has none.
                                    if (targetObj["tcBorders_top_color"] == null && myTableProperties["tblBorders_top_color"] != null)
                                    {
                                        targetObj["tcBorders_top_color"] = myTableProperties["tblBorders_top_color"];
                                    }
                                    values.Add(i + "行" + j + "列", targetObj);
                                }
                            }
                        }))
                        {
                            Description = "表格外框线应为蓝色（标准色）",
                            Solution = "",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前表格外框线颜色设置错误"
                        };
                        JObject result13 = sp13.getResult();
                        data.Add(result13);
                        totalScore += sp13.getUserScore();
                        foreach (var obj in sp13.getWrongInfo())
                            wrongInfo.Add(obj);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4.1异常" + e.Message);
                    }

                    try
                    {
                        /*
                         * 评分点5.3：表格第一、二行间的内框线应为1.5磅单实线
                         */
                        ScorePoint sp14 = new ScorePoint("5.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            JObject targetObj = new JObject();
                            // Row 2's top edge is the line between rows 1 and 2, so the loop below
                            // reads the top border of each cell in row 2, columns 1 to 3, and
                            // falls back to the table's inside horizontal border.
                            JObject myTableProperties = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "tblBorders_insideH_val", "tblBorders_insideH_sz", "tblBorders_insideV_sz", "tblBorders_insideV_val" }, true);
                            for (int i = 2; i <= 2; i++)
                            {
                                for (int j = 1; j <= 3; j++)
                                {
                                    targetObj = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<string>() { "tcBorders_top_val", "tcBorders_top_sz", "tcBorders_top_val", "tcBorders_top_sz" });
                                    // The style and the size are filled independently, so a cell
                                    // can take its style from the table while keeping its own
                                    // size.
                                    if (targetObj["tcBorders_top_val"] == null && myTableProperties["tblBorders_insideH_val"] != null)
                                    {
                                        targetObj["tcBorders_top_val"] = myTableProperties["tblBorders_insideH_val"];
                                    }
                                    if (targetObj["tcBorders_top_sz"] == null && myTableProperties["tblBorders_insideH_sz"] != null)
                                    {
                                        // The same eighths-of-a-point conversion as in 5.1: a
                                        // table insideH sz of 12 gives 1.5 points for cells
                                        // without their own top size.
                                        targetObj["tcBorders_top_sz"] = Common.String2Double(myTableProperties["tblBorders_insideH_sz"].ToString()) / 8;
                                    }
                                    values.Add(i + "行" + j + "列", targetObj);
                                }
                            }
                        }))
                        {
                            Description = "表格第一、二行间的内框线应为1.5磅单实线",
                            Solution = "",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前表格第一、二行内框线设置错误"
                        };
                        JObject result14 = sp14.getResult();
                        data.Add(result14);
                        totalScore += sp14.getUserScore();
                        foreach (var obj in sp14.getWrongInfo())
                            wrongInfo.Add(obj);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4.2异常" + e.Message);
                    }

                    try
                    {
                        /*
                         * 评分点5.4：表格第一、二行间的内框线应为蓝色（标准色）
                         */
                        ScorePoint sp15 = new ScorePoint("5.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            JObject targetObj = new JObject();
                            JObject myTableProperties = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "tblBorders_insideH_color", "tblBorders_insideV_color" }, true);
                            for (int i = 2; i <= 2; i++)
                            {
                                for (int j = 1; j <= 3; j++)
                                {
                                    targetObj = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<string>() { "tcBorders_top_color" });
                                    if (targetObj["tcBorders_top_color"] == null && myTableProperties["tblBorders_insideH_color"] != null)
                                    {
                                        targetObj["tcBorders_top_color"] = myTableProperties["tblBorders_insideH_color"];
                                    }
                                    values.Add(i + "行" + j + "列", targetObj);
                                }
                            }
                        }))
                        {
                            Description = "表格第一、二行间的内框线应为蓝色（标准色）",
                            Solution = "",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前表格第一、二行内框线颜色设置错误"
                        };
                        JObject result15 = sp15.getResult();
                        data.Add(result15);
                        totalScore += sp15.getUserScore();
                        foreach (var obj in sp15.getWrongInfo())
                            wrongInfo.Add(obj);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4.2异常" + e.Message);
                    }

                    try
                    {
                        /*
                         * 评分点5.5：其余内框线应为0.75磅单实线
                         */
                        ScorePoint sp16 = new ScorePoint("5.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            JObject targetObj = new JObject();
                            JObject myTableProperties3 = new JObject();
                            // The table's inside sizes and styles are fetched once before the
                            // loops and reused for every cell, since they do not change per cell.
                            JObject myTableProperties4 = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "tblBorders_insideH_sz", "tblBorders_insideV_sz" }, true);
                            JObject myTableProperties5 = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "tblBorders_insideH_val", "tblBorders_insideV_val" }, true);
                            // Rows 3 to 16 in columns 2 and 3 provide the top edges of the
                            // remaining horizontal lines and the left edges of the remaining
                            // vertical lines; column 1 is left out, presumably because its merged
                            // cells have no inner lines there.
                            for (int i = 3; i <= 16; i++)
                            {
                                for (int j = 2; j <= 3; j++)
                                {
                                    // Sizes and styles come from two separate queries; only the
                                    // size object is added to values, while the styles are used
                                    // solely to decide whether a size should be filled in.
                                    targetObj = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<string>() { "tcBorders_top_sz", "tcBorders_left_sz" });
                                    myTableProperties3 = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<string>() { "tcBorders_top_val", "tcBorders_left_val" });
                                    // Missing top and left styles both take the table's insideV
                                    // style as their fallback before the size check below uses
                                    // them.
                                    if (myTableProperties3["tcBorders_top_val"] == null && myTableProperties5["tblBorders_insideV_val"] != null)
                                        myTableProperties3["tcBorders_top_val"] = myTableProperties5["tblBorders_insideV_val"];
                                    if (myTableProperties3["tcBorders_left_val"] == null && myTableProperties5["tblBorders_insideV_val"] != null)
                                        myTableProperties3["tcBorders_left_val"] = myTableProperties5["tblBorders_insideV_val"];
                                    // A missing top size falls back to the table's insideH size
                                    // divided by 8, so a table value of 6 gives 0.75, the required
                                    // thickness.
                                    if (targetObj["tcBorders_top_sz"] == null && myTableProperties4["tblBorders_insideH_sz"] != null)
                                        targetObj["tcBorders_top_sz"] = Common.String2Double(myTableProperties4["tblBorders_insideH_sz"].ToString()) / 8;
                                    // The left size is filled from the table only when the left
                                    // style is present and is not "nil". A "nil" left edge means
                                    // no line there, so giving it a size would wrongly report a
                                    // border. Example: insideV sz 6 becomes 0.75.
                                    if (targetObj["tcBorders_left_sz"] == null && myTableProperties4["tblBorders_insideV_sz"] != null && myTableProperties3["tcBorders_left_val"] != null && myTableProperties3["tcBorders_left_val"].ToString() != "nil")
                                        targetObj["tcBorders_left_sz"] = Common.String2Double(myTableProperties4["tblBorders_insideV_sz"].ToString()) / 8;
                                    // Keys such as 3行2列 are unique per cell in this loop; the
                                    // second loop below uses row 2, so its keys cannot clash with
                                    // these.
                                    values.Add(i + "行" + j + "列", targetObj);
                                }
                            }

                            // Row 2 is added for its left edges only, because its top edge belongs
                            // to the thicker line between rows 1 and 2 that points 5.3 and 5.4
                            // check.
                            for (int i = 2; i <= 2; i++)
                            {
                                for (int j = 2; j <= 3; j++)
                                {
                                    targetObj = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<string>() { "tcBorders_left_sz" });
                                    myTableProperties3 = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<string>() { "tcBorders_left_val" });
                                    if (myTableProperties3["tcBorders_left_val"] == null && myTableProperties5["tblBorders_insideV_val"] != null)
                                        myTableProperties3["tcBorders_left_val"] = myTableProperties5["tblBorders_insideV_val"];
                                    if (targetObj["tcBorders_left_sz"] == null && myTableProperties4["tblBorders_insideV_sz"] != null && myTableProperties3["tcBorders_left_val"] != null && myTableProperties3["tcBorders_left_val"].ToString() != "nil")
                                        targetObj["tcBorders_left_sz"] = Common.String2Double(myTableProperties4["tblBorders_insideV_sz"].ToString()) / 8;
                                    values.Add(i + "行" + j + "列", targetObj);
                                }
                            }
                        }))
                        {
                            Description = "其余内框线应为0.75磅单实线",
                            Solution = "",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前表格其余内框线设置错误"
                        };
                        JObject result16 = sp16.getResult();
                        data.Add(result16);
                        totalScore += sp16.getUserScore();
                        foreach (var obj in sp16.getWrongInfo())
                            wrongInfo.Add(obj);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4.2异常" + e.Message);
                    }

                    try
                    {
                        /*
                         * 评分点5.6：其余内框线应为蓝色（标准色）
                         */
                        ScorePoint sp17 = new ScorePoint("5.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            JObject targetObj = new JObject();
                            // The table's inside horizontal and vertical colours serve as
                            // fallbacks for cells that do not set their own border colour.
                            JObject myTableProperties4 = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "tblBorders_insideH_color", "tblBorders_insideV_color" }, true);

                            // The same cells as 5.5 are walked, rows 3 to 16 in columns 2 and 3,
                            // reading the top and left edge colours of each cell.
                            for (int i = 3; i <= 16; i++)
                            {
                                for (int j = 2; j <= 3; j++)
                                {
                                    targetObj = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<string>() { "tcBorders_top_color", "tcBorders_left_color" });
                                    if (targetObj["tcBorders_top_color"] == null && myTableProperties4["tblBorders_insideH_color"] != null)
                                        targetObj["tcBorders_top_color"] = myTableProperties4["tblBorders_insideH_color"];
                                    // The left-edge color falls back to the insideV color.
                                    // This mirrors how check 5.5 fills in missing sizes.
                                    if (targetObj["tcBorders_left_color"] == null && myTableProperties4["tblBorders_insideV_color"] != null)
                                        targetObj["tcBorders_left_color"] = myTableProperties4["tblBorders_insideV_color"];
                                    values.Add(i + "行" + j + "列", targetObj);
                                }
                            }

                            // As in 5.5, row 2 contributes only its left edge colours, leaving its
                            // top edge to point 5.4.
                            for (int i = 2; i <= 2; i++)
                            {
                                for (int j = 2; j <= 3; j++)
                                {
                                    targetObj = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<string>() { "tcBorders_left_color" });
                                    if (targetObj["tcBorders_left_color"] == null && myTableProperties4["tblBorders_insideV_color"] != null)
                                        targetObj["tcBorders_left_color"] = myTableProperties4["tblBorders_insideV_color"];
                                    values.Add(i + "行" + j + "列", targetObj);
                                }
                            }
                        }))
                        {
                            Description = "其余内框线应为蓝色（标准色）",
                            Solution = "",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前表格其余内框线颜色设置错误"
                        };
                        JObject result17 = sp17.getResult();
                        data.Add(result17);
                        totalScore += sp17.getUserScore();
                        foreach (var obj in sp17.getWrongInfo())
                            wrongInfo.Add(obj);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4.2异常" + e.Message);
                    }

                    try
                    {
                        /*
                         * 评分点5.7：表格第一行底纹应为“紫色，个性色4，淡色80%”
                         */
                        var sp18 = new ScorePoint("5.7", CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, new List<string> { "shd_fill", "shd_themeFill", "shd_themeFillTint" }, CheckPrs.Mode.EQUAL, new[] { "R1C1:R1C3" }));
                        sp18.Description = "表格第一行底纹应为“紫色，个性色4，淡色80%”";
                        sp18.Solution = "";
                        sp18.TotalScore = 0.5;
                        sp18.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp18.WrongInfoTemplate = "当前表格第一行底纹设置错误";
                        JObject result18 = sp18.getResult();
                        data.Add(result18);
                        totalScore += sp18.getUserScore();
                        foreach (var obj in sp18.getWrongInfo())
                            wrongInfo.Add(obj);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4.2异常" + e.Message);
                    }

                    try
                    {
                        /*
                         * 评分点5.8：表格第一列底纹应为“紫色，个性色4，淡色80%”
                         */
                        var sp19 = new ScorePoint("5.8", CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, new List<string> { "shd_fill", "shd_themeFill", "shd_themeFillTint" }, CheckPrs.Mode.EQUAL, new[] { "R1C1:R16C1" }));
                        sp19.Description = "表格第一列底纹应为“紫色，个性色4，淡色80%”";
                        sp19.Solution = "";
                        sp19.TotalScore = 0.5;
                        sp19.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp19.WrongInfoTemplate = "当前表格第一列底纹设置错误";
                        JObject result19 = sp19.getResult();
                        data.Add(result19);
                        totalScore += sp19.getUserScore();
                        foreach (var obj in sp19.getWrongInfo())
                            wrongInfo.Add(obj);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4.2异常" + e.Message);
                    }
                    // The answer document is closed only in the branch where it was opened, and
                    // before the user document, so no handle stays open when the method returns.
                    Common.Close(ref answer_doc);
                }
                // The user document is closed here whether or not the answer document opened,
                // since the open call succeeded at the top of this branch.
                Common.Close(ref user_doc);
            }
            // data, OpenDocErrors and WrongInfo are added only when they hold entries, so a caller
            // has to treat each of these keys as optional.
            if (data.HasValues)
                result.Add("data", data);
            if (openDocErrors.Any())
                result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                result.Add("WrongInfo", wrongInfo);
            // Count and Score are always present; Count is the number of points that finished
            // without an exception, so it can be below 49 when some blocks threw.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            // Style is set to the fixed string Table for every result.
            result.Add("Style", "Table");
            return result;
        }
    }
}
