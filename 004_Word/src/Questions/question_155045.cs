/*
 * Grades a submitted Word document against an answer document for one exam question and returns
 * the outcome as JSON. Check opens the user file first and opens the answer file only if that
 * succeeds. It then runs 39 scoring points in a fixed order, each in its own try/catch, so one
 * failing point never stops the rest. Each point asks a CheckPrs helper to pull the same named
 * properties from both documents and compare them in EQUAL mode, then wraps the comparison in a
 * ScorePoint that carries a weight and message templates. Every point adds to the shared fields
 * data, totalScore and wrongInfo, which Check finally copies into result.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Office2010.Word;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Word.Utils;

namespace Word.Questions
{
    /// <summary>
    /// Callers use two members: Availability as a status probe and Check as the grading entry
    /// point. Everything else is per-instance state that Check fills in.
    /// </summary>
    class question_155045
    {
        /// <summary>
        /// Running sum of getUserScore over every scoring point that finished without throwing. A
        /// point that throws adds nothing here and leaves only an exception line in wrongInfo. The
        /// weights set below add up to 25 across the 39 points.
        /// </summary>
        double totalScore = 0;
        /// <summary>
        /// Passed to Common.Open together with the caller-supplied path when the user document is
        /// opened; answer_file plays the same role for the answer document.
        /// </summary>
        private const String user_file = "WORD.docx";
        private const String source_file = "WORD.docx";
        private const String answer_file = "WORD.docx";
        /// <summary>
        /// Set through ref by Common.Open and then handed by ref to every CheckPrs and GetPrs call.
        /// answer_doc is closed before user_doc at the end of the nested blocks in Check.
        /// </summary>
        WordprocessingDocument user_doc, source_doc, answer_doc;
        /// <summary>
        /// Built only at the end of Check, after all scoring points have run, so its keys reflect
        /// the final contents of the three arrays below.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// One JSON entry per scoring point that completed, in scoring order; its length becomes
        /// the "Count" value in the result.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Filled by Common.Open through its ref parameter whenever opening a document fails; it is
        /// copied into the result only when non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects both the messages each ScorePoint reports through getWrongInfo and the
        /// "评分点X.Y异常" lines written when a point throws, so a consumer sees both kinds in a single
        /// list.
        /// </summary>
        JArray wrongInfo = new JArray();
        public String Availability()
        {
            // Constant status string; it does not depend on any document or field.
            return "available";
        }
        /// <summary>
        /// The user and answer paths feed Common.Open. If the user document cannot be opened, no
        /// scoring point runs and the result holds only OpenDocErrors plus Count 0, Score 0 and
        /// Style "Table". If only the answer document fails, the user document is still closed and
        /// the result looks the same apart from the error entries.
        /// </summary>
        public JObject Check(String user_file_path, String source_file_path, String answer_file_path)
        {

            // The user document is opened first and the answer document inside this branch, so
            // every scoring point below can assume both handles are open.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors))
            {
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    //检查是否有误词   评分点1.1
                    try
                    {
                        // Point 1.1 counts runs that still contain the misspelled word.
                        // CheckCustomProperties runs the lambda once per document and compares the
                        // two resulting "count" values. Example: an answer with 0 such runs
                        // against a user file with 3 gives 0 vs 3, so the point fails. Only a run
                        // whose own text contains the word is counted, so a word split across two
                        // runs is not counted.
                        ScorePoint sp1 = new ScorePoint("1.1",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Descendants of the body only, so headers, footers and footnotes
                                // are not counted. Count() here is the number of matching runs,
                                // not the number of occurrences inside them.
                                values.Add("count", doc.MainDocumentPart.Document.Body.Descendants<DocumentFormat.OpenXml.Wordprocessing.Run>().Where(c => c.InnerText.Contains("按理")).Count());
                            }, 
                            CheckPrs.Mode.EQUAL));
                        // Every point is configured the same way: description, solution text,
                        // maximum score, marking mode and the message template used when it fails.
                        // getResult, getUserScore and getWrongInfo are read only after this setup.
                        sp1.setDescription("文中所有错词“按理”应替换为“案例”");
                        sp1.setSolution("同上。");
                        sp1.setTotalScore(0.8);
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1.setWrongInfoTemplet("当前未将错词“按理”替换为“案例”");

                        // The three updates happen in the same order for every point: result
                        // entry, score, then messages.
                        data.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (String prop in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        // Exceptions are caught per point, so a missing element or a null
                        // reference in one check only loses that point's score and adds this line
                        // to wrongInfo.
                        wrongInfo.Add("评分点1.1异常!("+ e.Message + ")");
                    }

                    //检查标题段字号	评分点1.2
                    try
                    {
                        // Point 1.2 locates the title paragraph by its text, using occurrence 1
                        // and MatchMode.Text, and compares its sz_val with the answer's. sz is
                        // stored in half-points, so a 22 pt 二号 title has sz 44. Points 1.2 to 1.9
                        // all target this same paragraph, but each property is scored on its own.
                        ScorePoint sp2 = new ScorePoint("1.2",
                            CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "北京市动漫企业", 1, new List<string>() { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp2.setDescription("标题段文字（“北京市动漫……研究”）应为二号");
                        sp2.setSolution("");
                        sp2.setTotalScore(0.5);
                        sp2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2.setWrongInfoTemplet("当前段落“北京市动漫企业……”字号未设置正确");

                        data.Add(sp2.getResult());
                        totalScore += sp2.getUserScore();
                        foreach (String prop in sp2.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        // Unlike 1.1, this message appends e.Message directly, without the
                        // "!(...)" wrapper.
                        wrongInfo.Add("评分点1.2异常" + e.Message);
                    }

                    //检查标题段字体颜色	评分点1.3
                    try
                    {
                        // Only color_val is compared. A color that matches by value but is stored
                        // differently, for example through a theme color, passes or fails purely
                        // on that one attribute.
                        ScorePoint sp3 = new ScorePoint("1.3",
                            CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "北京市动漫企业", 1, new List<string>() { "color_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp3.setDescription("标题段文字应为紫色（标准色）");
                        sp3.setSolution("");
                        sp3.setTotalScore(0.5);
                        sp3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3.setWrongInfoTemplet("当前段落“北京市动漫企业……”字体颜色未设置正确");

                        data.Add(sp3.getResult());
                        totalScore += sp3.getUserScore();
                        foreach (String prop in sp3.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常" + e.Message);
                    }

                    //检查字体是否是仿宋		评分点1.4
                    try
                    {
                        // rFonts_eastAsia is the East Asian font slot of the run fonts, the slot
                        // that holds CJK typefaces such as 仿宋. The ascii and hAnsi slots are not
                        // compared.
                        ScorePoint sp4 = new ScorePoint("1.4",
                                CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "北京市动漫企业", 1, new List<string>() { "rFonts_eastAsia" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp4.setDescription("标题段文字应为仿宋");
                        sp4.setSolution("");
                        sp4.setTotalScore(0.5);
                        sp4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4.setWrongInfoTemplet("当前段落“北京市动漫企业……”字体未设置正确");

                        data.Add(sp4.getResult());
                        totalScore += sp4.getUserScore();
                        foreach (String prop in sp4.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常" + e.Message);
                    }

                    //检查标题段文字应加粗			评分点1.5
                    try
                    {
                        // Compares the "b" (bold) property of the title paragraph with the
                        // answer's.
                        ScorePoint sp5 = new ScorePoint("1.5",
                            CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "北京市动漫企业", 1, new List<string>() { "b" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp5.setDescription("标题段文字应加粗");
                        sp5.setSolution("");
                        sp5.setTotalScore(0.5);
                        sp5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The {key} placeholder is left in the template for ScorePoint to fill
                        // when it builds the failure message.
                        sp5.setWrongInfoTemplet("当前段落“北京市动漫企业……”文字未设置为{key}");

                        data.Add(sp5.getResult());
                        totalScore += sp5.getUserScore();
                        foreach (String prop in sp5.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常" + e.Message);
                    }

                    //检查标题段文字应居中		评分点1.6
                    try
                    {
                        // jc_val is the paragraph justification attribute, so this compares the
                        // alignment the user set on the title with the answer's.
                        ScorePoint sp6 = new ScorePoint("1.6",
                            CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "北京市动漫企业", 1, new List<string>() { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp6.setDescription("标题段文字应居中");
                        sp6.setSolution("");
                        sp6.setTotalScore(0.5);
                        sp6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp6.setWrongInfoTemplet("当前段落“北京市动漫企业……”文字{key}未设置正确");

                        data.Add(sp6.getResult());
                        totalScore += sp6.getUserScore();
                        foreach (String prop in sp6.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.6异常" + e.Message);
                    }

                    //检查标题段文字间距	评分点1.7
                    try
                    {
                        // Character spacing in run properties is stored in twentieths of a point,
                        // so condensing by 1.5 pt gives spacing val -1.5 × 20 = -30.
                        ScorePoint sp7 = new ScorePoint("1.7",
                            CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "北京市动漫企业", 1, new List<string>() { "spacing_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp7.setDescription("标题段文字间距应紧缩1.5磅");
                        sp7.setSolution("");
                        sp7.setTotalScore(0.8);
                        sp7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp7.setWrongInfoTemplet("当前段落“北京市动漫企业……”文字{key}未设置正确");

                        data.Add(sp7.getResult());
                        totalScore += sp7.getUserScore();
                        foreach (String prop in sp7.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常" + e.Message);
                    }

                    //检查标题段文字应是效果		评分点1.8
                    try
                    {
                        // All four glow attributes must equal the answer's. Glow radius is in
                        // EMUs, so an 18 pt glow has rad 18 × 12700 = 228600, and a matching size
                        // with a different scheme color or alpha still fails.
                        ScorePoint sp8 = new ScorePoint("1.8",
                        CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "北京市动漫企业", 1,
                          new List<string>() { "glow_rad", "glow_schemeClr_val", "glow_schemeClr_alpha_val", "glow_schemeClr_satMod_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp8.setDescription("标题段文字效果应为“橙色，18pt发光，个性色2”");
                        sp8.setSolution("");
                        sp8.setTotalScore(0.8);
                        sp8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp8.setWrongInfoTemplet("当前段落“北京市动漫企业……”文字效果未设置正确");

                        data.Add(sp8.getResult());
                        totalScore += sp8.getUserScore();
                        foreach (String prop in sp8.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.8异常" + e.Message);
                    }

                    //检查标题段文字是轮廓		评分点1.9
                    try
                    {
                        // Three text-outline attributes are compared together. The outline width
                        // is in EMUs, so 1.5 pt is 1.5 × 12700 = 19050; a wrong dash preset or cap
                        // style fails the point even when the width matches.
                        ScorePoint sp9 = new ScorePoint("1.9",
                            CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "北京市动漫企业", 1,
                                new List<string>() { "textOutline_w", "textOutline_cap", "textOutline_prstDash_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp9.setDescription("标题段文字轮廓应为粗细1.5磅的圆点虚线");
                        sp9.setSolution("");
                        sp9.setTotalScore(0.8);
                        sp9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp9.setWrongInfoTemplet("当前段落“北京市动漫企业……”文字轮廓未设置正确");

                        data.Add(sp9.getResult());
                        totalScore += sp9.getUserScore();
                        foreach (String prop in sp9.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.9异常" + e.Message);
                    }

                    //检查一至五段字号
                    try
                    {
                        // The keys are the opening text of body paragraphs one to five, and the
                        // values are the occurrence number used to pick each one.
                        // CheckParagraphsStyleProperties checks every listed paragraph, and the
                        // {key} in the template names the paragraph that failed.
                        JObject paras = new JObject(){
                                {"重视动漫文化产业国际化", 1},
                                {"案例研究方法适合于过程", 1},
                                {"案例研究方法适合于特定情境", 1},
                                {"多案例研究方法通常可以获得更为严谨", 1},
                                {"课题选取的九个北京市典型企业", 1}
                        };
                        // sz_val in half-points: 小四 is 12 pt, so each of the five paragraphs is
                        // expected to carry the answer's value, 24 for that size.
                        ScorePoint sp10 = new ScorePoint("2.1",
                            CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras,
                                new List<string>() { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp10.setDescription("正文一至五段字号应为小四");
                        sp10.setSolution("");
                        sp10.setTotalScore(0.5);
                        sp10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp10.setWrongInfoTemplet("当前正文段落“{key}……”【字号】设置错误");

                        data.Add(sp10.getResult());
                        totalScore += sp10.getUserScore();
                        foreach (String prop in sp10.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }

                    //检查一至五段字体
                    try
                    {
                        // The same five-paragraph map is rebuilt inside each try block, so
                        // changing the paragraph set for one point means editing points 2.1, 2.2
                        // and 2.4 separately.
                        JObject paras = new JObject(){
                                {"重视动漫文化产业国际化", 1},
                                {"案例研究方法适合于过程", 1},
                                {"案例研究方法适合于特定情境", 1},
                                {"多案例研究方法通常可以获得更为严谨", 1},
                                {"课题选取的九个北京市典型企业", 1}
                        };
                        // Same East Asian font slot as point 1.4, now checked on each of the five
                        // body paragraphs against the answer.
                        ScorePoint sp11 = new ScorePoint("2.2",
                            CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras,
                                new List<string>() { "rFonts_eastAsia" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp11.setDescription("正文一至五段字体应为微软雅黑");
                        sp11.setSolution("");
                        sp11.setTotalScore(0.5);
                        sp11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp11.setWrongInfoTemplet("当前正文段落“{key}……”【字体】设置错误");

                        data.Add(sp11.getResult());
                        totalScore += sp11.getUserScore();
                        foreach (String prop in sp11.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }

                    //检查正文文字是否首行缩进    评分点2.3
                    try
                    {
                        // Point 2.3 checks a single paragraph, the one starting "课题选取的九个北京市典型企业",
                        // for ind_firstLineChars. That value is in hundredths of a character, so a
                        // two-character first-line indent is 200.
                        ScorePoint sp12 = new ScorePoint("2.3",
                        CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "课题选取的九个北京市典型企业", 1, new List<string>() { "ind_firstLineChars" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp12.setDescription("正文一至五段应首行缩进2字符");
                        sp12.setSolution("");
                        sp12.setTotalScore(0.5);
                        sp12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp12.setWrongInfoTemplet("当前正文段落的{key}设置错误");

                        data.Add(sp12.getResult());
                        totalScore += sp12.getUserScore();
                        foreach (String prop in sp12.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                    }

                    //检查正文是否单倍行距	评分点2.4
                    try
                    {
                        // spacing_line is compared on all five paragraphs; under the auto line
                        // rule, 240 means single spacing.
                        JObject paras = new JObject(){
                                {"重视动漫文化产业国际化", 1},
                                {"案例研究方法适合于过程", 1},
                                {"案例研究方法适合于特定情境", 1},
                                {"多案例研究方法通常可以获得更为严谨", 1},
                                {"课题选取的九个北京市典型企业", 1}
                        };
                        ScorePoint sp13 = new ScorePoint("2.4",
                            CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras,
                        new List<string>() { "spacing_line" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp13.setDescription("正文一至五段应为单倍行距");
                        sp13.setSolution("");
                        sp13.setTotalScore(0.5);
                        sp13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp13.setWrongInfoTemplet("当前正文段落“{key}……”【行距】设置错误");

                        data.Add(sp13.getResult());
                        totalScore += sp13.getUserScore();
                        foreach (String prop in sp13.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                    }

                    //检查首段是否缩进	评分点2.5
                    try
                    {
                        // Point 2.5 records "ind"=true only when the first body paragraph has no
                        // ind element at all. An answer without indentation yields {ind:true}, and
                        // a user paragraph that has any ind element yields an empty object, so the
                        // two differ.
                        ScorePoint sp14 = new ScorePoint("2.5",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                Paragraph p = Common.GetParagraph(ref doc, "重视动漫文化产业国际化", 1, Common.MatchMode.Text);
                                // If the paragraph cannot be found, the lambda adds nothing and
                                // values stays empty for that document.
                                if (p == null) return;
                                MyParagraph mp = new MyParagraph(p);
                                // Presence is what matters here: an ind element whose attributes
                                // are all zero still counts as indentation and suppresses the
                                // flag.
                                if (!mp.HasElement("ind"))
                                {
                                    values.Add("ind", true);
                                }
                            },
                            CheckPrs.Mode.EQUAL));
                        sp14.setDescription("正文第一段应无缩进");
                        sp14.setSolution("");
                        sp14.setTotalScore(0.5);
                        sp14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp14.setWrongInfoTemplet("当前正文第一段未设置为无缩进");

                        data.Add(sp14.getResult());
                        totalScore += sp14.getUserScore();
                        foreach (String prop in sp14.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常!(" + e.Message + ")");
                    }

                    //检查首段首字下沉	评分点2.6
                    try
                    {
                        // Point 2.6 takes the second paragraph matching "北" under MatchMode.Text;
                        // the title also contains that character, so more than one paragraph can
                        // match. It compares that paragraph's framePr lines and dropCap with the
                        // answer's, so a two-line drop cap must match both attributes.
                        ScorePoint sp15 = new ScorePoint("2.6",
                            CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "北", 2, new List<string>() { "framePr_lines", "framePr_dropCap" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp15.setDescription("正文第一段应首字下沉2行");
                        sp15.setSolution("");
                        sp15.setTotalScore(0.5);
                        sp15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp15.setWrongInfoTemplet("当前正文第一段未设置首字下沉2行");

                        data.Add(sp15.getResult());
                        totalScore += sp15.getUserScore();
                        foreach (String prop in sp15.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6异常" + e.Message);
                    }

                    //检查首段首字下沉后的距离	评分点2.7
                    try
                    {
                        // framePr_hSpace is in twentieths of a point, so 0.2 cm is about 0.2 /
                        // 2.54 × 1440 ≈ 113 twips. If the drop cap is missing, the attribute is
                        // absent and the point fails, which is why the template mentions both
                        // cases.
                        ScorePoint sp16 = new ScorePoint("2.7",
                            CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "北", 2, new List<string>() { "framePr_hSpace" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp16.setDescription("正文第一段首字下沉应距正文0.2厘米");
                        sp16.setSolution("");
                        sp16.setTotalScore(0.5);
                        sp16.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp16.setWrongInfoTemplet("当前未设置首字下沉，或者未距正文0.2厘米");

                        data.Add(sp16.getResult());
                        totalScore += sp16.getUserScore();
                        foreach (String prop in sp16.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.7异常" + e.Message);
                    }

                    //检查正文第二到四段自动编号为1）、2)、3）……	评分点2.8
                    try
                    {
                        // Only paragraphs two to four are listed, since these are the ones
                        // expected to be numbered. numFmt_val and lvlText_val come from the
                        // numbering level applied to each paragraph, and "1)"-style numbering uses
                        // a level text like "%1)".
                        JObject paras = new JObject(){
                            {"案例研究方法适合于过程", 1},
                            {"案例研究方法适合于特定情境", 1},
                            {"多案例研究方法通常可以获得更为严谨", 1}
                        };
                        ScorePoint sp17 = new ScorePoint("2.8",
                               CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "numFmt_val", "lvlText_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp17.setDescription("正文第二至第四段应加项目编号“1)、2)、3)……”");
                        sp17.setSolution("");
                        sp17.setTotalScore(1);
                        sp17.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp17.setWrongInfoTemplet("当前正文段落“{key}……”项目编号设置错误");

                        data.Add(sp17.getResult());
                        totalScore += sp17.getUserScore();
                        foreach (String prop in sp17.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.8异常!(" + e.Message + ")");
                    }

                    //检查板式的上边距   评分点3.1
                    try
                    {
                        // Point 3.1 reads the top margin from section properties at index -1, the
                        // same index used by all four margin points. Margins are stored in twips:
                        // 2.3 cm ≈ 2.3 / 2.54 × 1440 ≈ 1304.
                        ScorePoint sp18 = new ScorePoint("3.1",
                            CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_top" }, CheckPrs.Mode.EQUAL));
                        sp18.setDescription("上页边距应为2.3厘米");
                        sp18.setSolution("");
                        sp18.setTotalScore(0.5);
                        // Points 3.1 to 3.5 use SHOW_ALL_FALSE_PROPERTIES instead of
                        // SHOW_FIRST_FALSE_PROPERTY, and their templates use {userValue} to show
                        // the user's value.
                        sp18.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp18.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");

                        data.Add(sp18.getResult());
                        totalScore += sp18.getUserScore();
                        foreach (String prop in sp18.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常" + e.Message);
                    }

                    //检查板式的下边距   评分点3.2
                    try
                    {
                        // Same method as 3.1 for the bottom margin, also 2.3 cm, about 1304 twips.
                        ScorePoint sp19 = new ScorePoint("3.2",
                            CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
                        sp19.setDescription("下页边距应为2.3厘米");
                        sp19.setSolution("");
                        sp19.setTotalScore(0.5);
                        sp19.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp19.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");

                        data.Add(sp19.getResult());
                        totalScore += sp19.getUserScore();
                        foreach (String prop in sp19.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常" + e.Message);
                    }

                    //检查板式的左边距   评分点3.3
                    try
                    {
                        // Left margin 3.2 cm is about 3.2 / 2.54 × 1440 ≈ 1814 twips in the
                        // answer's section properties.
                        ScorePoint sp20 = new ScorePoint("3.3",
                            CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_left" }, CheckPrs.Mode.EQUAL));
                        sp20.setDescription("左页边距应为3.2厘米");
                        sp20.setSolution("");
                        sp20.setTotalScore(0.5);
                        sp20.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp20.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");

                        data.Add(sp20.getResult());
                        totalScore += sp20.getUserScore();
                        foreach (String prop in sp20.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常" + e.Message);
                    }

                    //检查板式的右边距   评分点3.4
                    try
                    {
                        // Right margin 2.8 cm is about 2.8 / 2.54 × 1440 ≈ 1587 twips.
                        ScorePoint sp21 = new ScorePoint("3.4",
                            CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_right" }, CheckPrs.Mode.EQUAL));
                        sp21.setDescription("右页边距应为2.8厘米");
                        sp21.setSolution("");
                        sp21.setTotalScore(0.5);
                        sp21.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp21.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");

                        data.Add(sp21.getResult());
                        totalScore += sp21.getUserScore();
                        foreach (String prop in sp21.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常" + e.Message);
                    }

                    //检查是否加装订线
                    try
                    {
                        // Point 3.5 reads the gutterAtTop document setting first. The section's
                        // pgMar_gutter is used only when that setting is absent, so a gutter
                        // placed at the top leaves values empty and cannot match a left-side
                        // answer. A 0.5 cm gutter is about 283 twips.
                        ScorePoint sp22 = new ScorePoint("3.5",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                JObject prs = GetPrs.GetSettings(ref doc, new List<string>() { "gutterAtTop" });
                                if (prs["gutterAtTop"] == null)
                                {
                                    // This replaces the values object rather than adding to it,
                                    // which only works because the delegate receives values by
                                    // ref.
                                    values = GetPrs.GetSectionProperties(ref doc, -1, new List<string>() { "pgMar_gutter" });
                                }
                            }, CheckPrs.Mode.EQUAL));
                        sp22.setDescription("装订线应位于左侧0.5厘米处");
                        sp22.setSolution("");
                        sp22.setTotalScore(0.6);
                        sp22.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp22.setWrongInfoTemplet("当前{key}未设置位于左侧{refValue}厘米");

                        data.Add(sp22.getResult());
                        totalScore += sp22.getUserScore();
                        foreach (String prop in sp22.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.5异常" + e.Message);
                    }

                    // 检查分页点是否不正确
                    try
                    {
                        // Point 3.6 sets "pageBreak"=true when the first page-type break in the
                        // body sits in a paragraph between the two anchor paragraphs, both ends
                        // included.
                        ScorePoint sp23 = new ScorePoint("3.6",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Only the first page break in the body is examined; any later
                                // page breaks are ignored even if one of them is in the right
                                // place.
                                Break b = doc.MainDocumentPart.Document.Body
                                .Descendants<Break>().Where(br => br.Type != null && br.Type.InnerText == "page").FirstOrDefault();
                                // No page break at all leaves values empty.
                                if (b == null) return;
                                Paragraph p = b.Ancestors<Paragraph>().FirstOrDefault();
                                Paragraph firstpara = Common.GetParagraph(ref doc, "北京动漫游戏产业联盟", 1, Common.MatchMode.Text);
                                Paragraph nextpara = Common.GetParagraph(ref doc, "课题选取的九个北京市典型企业", 1, Common.MatchMode.Text);
                                // This null check runs after both anchor lookups, so those lookups
                                // happen even for a break that has no enclosing paragraph.
                                if (p == null) return;
                                if (firstpara != null && nextpara != null) {
                                    // The flag is set when the break paragraph lies from
                                    // "北京动漫游戏产业联盟" through "课题选取…". The answer document sets the
                                    // same flag, so the user only scores by matching the answer's
                                    // placement.
                                    if ((p == firstpara || p.IsAfter(firstpara)) && (p == nextpara || p.IsBefore(nextpara))) {
                                        values.Add("pageBreak", true);
                                    }
                                }
                            },
                            CheckPrs.Mode.EQUAL));
                        // The description and template both describe moving the fifth paragraph to
                        // page two; the check itself only tests where the break paragraph lies
                        // relative to the anchors.
                        sp23.setDescription("第五段（“课题选取……游戏企业”）及后面文本应置于第二页");
                        sp23.setSolution("");
                        sp23.setTotalScore(1);
                        sp23.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp23.setWrongInfoTemplet("当前未插入分页符，将“课题选取……游戏企业”及后面文本置于第二页");

                        data.Add(sp23.getResult());
                        totalScore += sp23.getUserScore();
                        foreach (String prop in sp23.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.6异常" + e.Message);
                    }

                    //检查页眉底纹是否添加“怀旧”样式		评分点3.7
                    try
                    {
                        // Point 3.7 looks at the default header of section 1. It requires a table
                        // there with at least two rows and reads the cell shading fill and theme
                        // fill from the table's last row. The answer document's header provides
                        // the reference values.
                        ScorePoint sp24 = new ScorePoint("3.7",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            Header h = Common.GetHeader(ref doc, 1, "default");
                            if (h == null) return;
                            Table t = h.Elements<Table>().FirstOrDefault();
                            // A header table with fewer than two rows is treated as no styled
                            // header and leaves values empty.
                            if (t == null || t.Elements<TableRow>().Count() < 2) return;
                            TableRow lastRow = t.Elements<TableRow>().LastOrDefault();
                            if (lastRow != null)
                            {
                                // Attributes are gathered from the last row's cells into values,
                                // so every collected shading attribute must match the answer's.
                                Common.GetChildAttributes(lastRow, new List<string>() { "tc_tcPr_shd_fill", "tc_tcPr_shd_themeFill" }, ref values, 1, "");
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp24.setDescription("文档应添加“怀旧”样式页眉");
                        sp24.setSolution("");
                        sp24.setTotalScore(1);
                        sp24.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp24.setWrongInfoTemplet("当前未添加“怀旧”样式页眉");

                        data.Add(sp24.getResult());
                        totalScore += sp24.getUserScore();
                        foreach (String prop in sp24.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.7异常" + e.Message);
                    }

                    //检查页眉内容是否是期刊名称	评分点3.8
                    try
                    {
                        // Point 3.8 looks for a cell-level content control in the header table
                        // whose alias is "标题" and whose text contains "研究报告". Finding one adds
                        // "title"=true; otherwise values stays empty.
                        ScorePoint sp25 = new ScorePoint("3.8",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                Header h = Common.GetHeader(ref doc, 1, "default");
                                if (h == null) return;
                                Table t = h.Elements<Table>().FirstOrDefault();
                                if (t == null) return;
                                // MyOpenXmlElement wraps the table so its Element and Value
                                // lookups can walk the control's alias element and read its val
                                // attribute.
                                MyOpenXmlElement control = new MyOpenXmlElement(t).Elements<SdtCell>()
                                .Where(myele => myele.Element("alias").Value("val").Equals("标题") && myele.InnerText.Contains("研究报告")).FirstOrDefault();
                                if (control != null)
                                    values.Add("title", true);
                            }, CheckPrs.Mode.EQUAL));
                        sp25.setDescription("页眉标题内容应为“研究报告”");
                        sp25.setSolution("");
                        sp25.setTotalScore(0.6);
                        sp25.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp25.setWrongInfoTemplet("当前页眉标题内容设置错误");

                        data.Add(sp25.getResult());
                        totalScore += sp25.getUserScore();
                        foreach (String prop in sp25.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.8异常" + e.Message);
                    }

                    //检查页眉日期是否为今日日期	评分点3.9
                    try
                    {
                        // Point 3.9 uses the CheckCustomProperties overload that takes only the
                        // delegate, because pt checks against the run date rather than the answer
                        // document.
                        ScorePoint sp26 = new ScorePoint("3.9",
                            CheckPrs.CheckCustomProperties(pt)
                            );
                        sp26.setDescription("页眉日期为“今日”日期");
                        sp26.setSolution("");
                        sp26.setTotalScore(0.6);
                        sp26.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp26.setWrongInfoTemplet("当前页眉日期设置错误");

                        data.Add(sp26.getResult());
                        totalScore += sp26.getUserScore();
                        foreach (String prop in sp26.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.9异常" + e.Message);
                    }

                    //检查背景颜色是否为“橙色，个性色2，淡色80%”  评分点3.10
                    try
                    {
                        // Point 3.10 compares the page background color and theme color. It is
                        // configured through an object initializer instead of the set* calls, with
                        // the solution left unset.
                        ScorePoint sp27 = new ScorePoint("3.10",
                            CheckPrs.CheckDocumentBackgroundProperties(ref user_doc, ref answer_doc,
                                new List<string>() { "background_color", "background_themeColor" }, CheckPrs.Mode.EQUAL))
                                {
                                    Description = "页面颜色应为“橙色，个性色2，淡色80%”",
                                    TotalScore = 0.8,
                                    MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                                    WrongInfoTemplate = "当前页面颜色设置错误"
                                };

                        data.Add(sp27.getResult());
                        totalScore += sp27.getUserScore();
                        foreach (String prop in sp27.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.10异常!(" + e.Message + ")");
                    }

                    //检查1号表脚注内容是否正确	评分点3.11
                    try
                    {
                        // Point 3.11 finds the first paragraph whose text matches the table
                        // caption and compares its footnote with the answer's through
                        // CheckParagraphTextFootnote.
                        ScorePoint sp28 = new ScorePoint("3.11",
                            CheckPrs.CheckParagraphTextFootnote(ref user_doc, ref answer_doc, "实地调研企业所属国际化过程阶段", 1));
                        sp28.setDescription("应为“表6.2实地调研……阶段”尾插入脚注“资料来源：本研究调研整理”");
                        sp28.setSolution("");
                        sp28.setTotalScore(1);
                        sp28.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp28.setWrongInfoTemplet("当前表标题（“表6.2实地调研……阶段”）脚注内容设置错误");

                        data.Add(sp28.getResult());
                        totalScore += sp28.getUserScore();
                        foreach (String prop in sp28.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.11异常" + e.Message);
                    }

                    //检查表格是否3行5列的表格	评分点4.1
                    try
                    {
                        // Point 4.1 compares the row and column counts of table 1, so a 3 × 5
                        // answer table needs both counts equal. Extra empty rows or columns make
                        // it fail.
                        ScorePoint sp29 = new ScorePoint("4.1",
                            CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "row_count", "column_count" }, CheckPrs.Mode.EQUAL));
                        sp29.setDescription("最后3行文字应转换为3行5列的表格");
                        sp29.setSolution("");
                        sp29.setTotalScore(1);
                        sp29.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp29.setWrongInfoTemplet("当前未将最后3行文字转换为3行5列的表格");

                        data.Add(sp29.getResult());
                        totalScore += sp29.getUserScore();
                        foreach (String prop in sp29.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                    }

                    //检查表格第一行第一列是否有斜线	评分点4.2
                    try
                    {
                        // Arguments 1, 1, 1 select table 1, row 1, column 1. tcBorders_tl2br_val
                        // is the style of the top-left to bottom-right diagonal border of that
                        // cell.
                        ScorePoint sp30 = new ScorePoint("4.2",
                            CheckPrs.CheckTableCellProperties(ref user_doc, ref answer_doc, 1, 1, 1, new List<string>() { "tcBorders_tl2br_val" }, CheckPrs.Mode.EQUAL));
                        sp30.setDescription("第一行第一列单元格应加斜下框线（对角线）");
                        sp30.setSolution("");
                        sp30.setTotalScore(0.8);
                        sp30.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp30.setWrongInfoTemplet("当前第1行1列单元格未添加斜下框线");

                        data.Add(sp30.getResult());
                        totalScore += sp30.getUserScore();
                        foreach (String prop in sp30.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }

                    //检查表格中的文字是否正确	评分点4.3
                    try
                    {
                        ScorePoint sp31 = new ScorePoint("4.3",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // The null-conditional makes a missing table or cell give a null
                                // string, so no flag is added for that document.
                                String s = Common.GetTableCell(ref doc, 1, 1, 1)?.InnerText.ToString();
                                // Both words only need to appear somewhere in the cell text; their
                                // order and position relative to the diagonal are not checked.
                                if (s != null && s.Contains("阶段") && s.Contains("种类"))
                                {
                                    values.Add("text", true);
                                }
                            }, CheckPrs.Mode.EQUAL));
                        sp31.setDescription("对角线上方文字应为“阶段”，对角线下方文字应为“种类”");
                        sp31.setSolution("");
                        sp31.setTotalScore(1.2);
                        sp31.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp31.setWrongInfoTemplet("当前第1行1列单元格文字未设置正确");

                        data.Add(sp31.getResult());
                        totalScore += sp31.getUserScore();
                        foreach (String prop in sp31.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
                    }

                    //检查表格第二到五列列宽	评分点4.4
                    try
                    {
                        // Points 4.4 to 4.7 each pass a one-element column list, so every column
                        // is scored separately. The answer's width is the reference: 2 cm is about
                        // 1134 twips.
                        ScorePoint sp32 = new ScorePoint("4.4",
                            CheckPrs.CheckTableColumnWidth(ref user_doc, ref answer_doc, 1, new List<int>() { 2 }));
                        sp32.setDescription("表格第二列列宽应为2厘米");
                        sp32.setSolution("");
                        sp32.setTotalScore(0.5);
                        sp32.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp32.setWrongInfoTemplet("当前第二列列宽设置错误");

                        data.Add(sp32.getResult());
                        totalScore += sp32.getUserScore();
                        foreach (String prop in sp32.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
                    }

                    //检查表格第二到五列列宽	评分点4.5
                    try
                    {
                        // Same as 4.4 for column 3.
                        ScorePoint sp33 = new ScorePoint("4.5",
                            CheckPrs.CheckTableColumnWidth(ref user_doc, ref answer_doc, 1, new List<int>() { 3 }));
                        sp33.setDescription("表格第三列列宽应为2厘米");
                        sp33.setSolution("");
                        sp33.setTotalScore(0.5);
                        sp33.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp33.setWrongInfoTemplet("当前第三列列宽设置错误");

                        data.Add(sp33.getResult());
                        totalScore += sp33.getUserScore();
                        foreach (String prop in sp33.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + e.Message + ")");
                    }

                    //检查表格第二到五列列宽	评分点4.6
                    try
                    {
                        // Same as 4.4 for column 4.
                        ScorePoint sp34 = new ScorePoint("4.6",
                            CheckPrs.CheckTableColumnWidth(ref user_doc, ref answer_doc, 1, new List<int>() { 4 }));
                        sp34.setDescription("表格第四列列宽应为2厘米");
                        sp34.setSolution("");
                        sp34.setTotalScore(0.5);
                        sp34.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp34.setWrongInfoTemplet("当前第四列列宽设置错误");

                        data.Add(sp34.getResult());
                        totalScore += sp34.getUserScore();
                        foreach (String prop in sp34.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.6异常!(" + e.Message + ")");
                    }

                    //检查表格第二到五列列宽	评分点4.7
                    try
                    {
                        // Same as 4.4 for column 5.
                        ScorePoint sp35 = new ScorePoint("4.7",
                            CheckPrs.CheckTableColumnWidth(ref user_doc, ref answer_doc, 1, new List<int>() { 5 }));
                        sp35.setDescription("表格第五列列宽应为2厘米");
                        sp35.setSolution("");
                        sp35.setTotalScore(0.5);
                        sp35.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp35.setWrongInfoTemplet("当前第五列列宽设置错误");

                        data.Add(sp35.getResult());
                        totalScore += sp35.getUserScore();
                        foreach (String prop in sp35.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.7异常!(" + e.Message + ")");
                    }

                    //检查表格是否居中	评分点4.8
                    try
                    {
                        // Point 4.8 accepts centering stored in either of two places and compares
                        // them under one key, so the answer and user layouts can differ in how
                        // they store it.
                        ScorePoint sp36 = new ScorePoint("4.8",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                JObject prs = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "jc_val", "tblpPr_tblpXSpec" });
                                if (prs["jc_val"] != null)
                                {
                                    // The table's jc_val is copied first.
                                    values["jc_val"] = prs["jc_val"];
                                }
                                if (prs["tblpPr_tblpXSpec"] != null)
                                {
                                    // When the table is floating, its horizontal position spec
                                    // overwrites jc_val under the same key, so a floating table is
                                    // judged by tblpXSpec instead.
                                    values["jc_val"] = prs["tblpPr_tblpXSpec"];
                                }
                            },
                            CheckPrs.Mode.EQUAL));
                        sp36.setDescription("表格应居中");
                        sp36.setSolution("");
                        sp36.setTotalScore(0.5);
                        sp36.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp36.setWrongInfoTemplet("当前表格未设置为居中");

                        data.Add(sp36.getResult());
                        totalScore += sp36.getUserScore();
                        foreach (String prop in sp36.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.8异常!(" + e.Message + ")");
                    }

                    //检查表格除第一行第一列外所有表格是否水平居中   评分点4.9	
                    try
                    {
                        // The two ranges cover every cell except R1C1: R1C2:R1C5 is 4 cells and
                        // R2C1:R3C5 is 10, giving 14 cells whose paragraph jc_val must match the
                        // answer's.
                        ScorePoint sp37 = new ScorePoint("4.9",
                            CheckPrs.CheckTableCellsParagraphProperties(ref user_doc, ref answer_doc, 1,
                                new List<string>() { "jc_val" }, CheckPrs.Mode.EQUAL, "R1C2:R1C5", "R2C1:R3C5"));
                        sp37.setDescription("表格中除第一行第一列单元格外所有单元格内容应水平居中");
                        sp37.setSolution("");
                        sp37.setTotalScore(0.5);
                        sp37.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp37.setWrongInfoTemplet("当前表格第{key}单元格内容未设置为水平居中");

                        data.Add(sp37.getResult());
                        totalScore += sp37.getUserScore();
                        foreach (String prop in sp37.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.9异常!(" + e.Message + ")");
                    }

                    //检查第一行是否添加底纹	评分点5.1
                    try
                    {
                        // Point 5.1 checks all three shading attributes on the 5 cells of row 1,
                        // so a theme fill with a different shade fails even when the fill color
                        // matches.
                        ScorePoint sp38 = new ScorePoint("5.1",
                            CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "shd_fill", "shd_themeFill", "shd_themeFillShade" }, CheckPrs.Mode.EQUAL, "R1C1:R1C5"));
                        sp38.setDescription("表格第一行应添加底纹“灰色-25%，背景2，深色25%”");
                        sp38.setSolution("");
                        sp38.setTotalScore(0.6);
                        sp38.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp38.setWrongInfoTemplet("当前表格第{key}单元格底纹未设置正确");

                        data.Add(sp38.getResult());
                        totalScore += sp38.getUserScore();
                        foreach (String prop in sp38.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }

                    //检查表格其他行是否添加底纹	评分点5.2       
                    try
                    {
                        // Point 5.2 checks the 10 cells of rows 2 and 3 for the same three shading
                        // attributes.
                        ScorePoint sp39 = new ScorePoint("5.2",
                            CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "shd_fill", "shd_themeFill", "shd_themeFillShade" }, CheckPrs.Mode.EQUAL, "R2C1:R3C5"));
                        sp39.setDescription("表格其余行应添加底纹“白色，背景1，深色5%”");
                        sp39.setSolution("");
                        sp39.setTotalScore(0.6);
                        sp39.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp39.setWrongInfoTemplet("当前表格第{key}单元格底纹未设置正确");

                        data.Add(sp39.getResult());
                        totalScore += sp39.getUserScore();
                        foreach (String prop in sp39.getWrongInfo())
                        {
                            wrongInfo.Add(prop);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + e.Message + ")");
                    }

                    // The answer document is closed only inside its own success branch; the user
                    // document is closed afterwards, even when the answer failed to open.
                    Common.Close(ref answer_doc);
                }
                Common.Close(ref user_doc);
            }



            // data, OpenDocErrors and WrongInfo appear only when non-empty, so consumers must
            // allow any of these keys to be missing.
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
            // Count, Score and Style are always present. Count is the number of completed scoring
            // points, up to 39, so points that threw are not counted.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            return result;
        }
        /// <summary>
        /// Date check for scoring point 3.9, passed to CheckCustomProperties as a delegate. It
        /// reads user_doc directly and ignores the answer document, so "today" is the only
        /// reference. It adds "date"=false when there is no default header or no header table. It
        /// adds nothing when the table has no "日期" content control, and otherwise adds whether that
        /// control's fullDate begins with today's date.
        /// </summary>
        private void pt(ref JObject values)
        {
            // Uses the local clock at grading time, so the same document passes only when graded
            // on the day its header date refers to.
            String today = DateTime.Now.ToString("yyyy-MM-dd");
            Header h = Common.GetHeader(ref user_doc, 1, "default");
            if (h == null)
            {
                values.Add("date", false);
                return;
            }
            Table t = h.Elements<Table>().FirstOrDefault();
            if (t == null)
            {
                values.Add("date", false);
                return;
            }
            // Only the first cell control with the alias "日期" is examined; other date controls in
            // the table are ignored.
            MyOpenXmlElement control = new MyOpenXmlElement(t).Elements<SdtCell>().Where(myele => myele.Element("alias").Value("val").Equals("日期")).FirstOrDefault();
            if (control == null)
            {
                return;
            }
            // fullDate holds an ISO date-time, so the prefix test compares just its yyyy-MM-dd
            // part with today.
            values.Add("date", control.Element("date").Value("fullDate").StartsWith(today));
        }
    }
}
