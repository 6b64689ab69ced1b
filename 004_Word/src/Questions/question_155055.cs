/*
 * Grades a submitted Word document against an answer document and returns a JSON summary. Check
 * opens the user and answer documents, then runs 54 scoring points in a fixed order. For each
 * point, a CheckPrs routine compares one or more properties of the two documents, sometimes
 * through a callback that pulls a value out of a document itself. A ScorePoint wraps that
 * comparison with a description, a maximum score, a marking mode and a wrong-info template. Each
 * point's result, score and messages go into the shared data, totalScore and wrongInfo fields,
 * which GetResult combines into one JObject after both documents are closed.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using Word;
using Word.Questions;
using Word.Utils;
using Picture = DocumentFormat.OpenXml.Drawing.Pictures.Picture;

namespace Word.Questions
{
    /// <summary>
    /// Per-check state lives in instance fields that are never reset, and GetResult adds fixed
    /// property names to the same result object, so one instance serves a single Check call.
    /// </summary>
    internal class question_155055
    {
        /// <summary>
        /// Running sum of getUserScore for every point that gets past its data.Add call. A point
        /// that throws earlier adds nothing. The setTotalScore maxima across all 54 points add up
        /// to 25.
        /// </summary>
        double totalScore = 0;
        /// <summary>
        /// File names handed to Common.Open next to each path. The user and answer documents are
        /// opened under the same name here.
        /// </summary>
        const string user_file = "WORD.docx";
        const string source_file = "WORD.docx";
        const string answer_file = "WORD.docx";

        /// <summary>
        /// Handles filled by Common.Open through ref arguments. Check opens the user document and
        /// then the answer document, and closes both before its final return.
        /// </summary>
        WordprocessingDocument user_doc, source_doc, answer_doc;

        /// <summary>
        /// Always reports the grader as available, without touching any document.
        /// </summary>
        public String Availability()
        {
            return "available";
        }

        /// <summary>
        /// Whether opening fails or every point runs, this returns the JObject built by GetResult.
        /// An opening failure shows up as Count 0 and Score 0, along with whatever openDocErrors
        /// collected.
        /// </summary>
        public JObject Check(String user_file_path, String source_file_path, String answer_file_path)
        {
            // openDocErrors is passed by reference. The early return hands back its contents
            // before any point has run, so data stays empty and Count is 0.
            if (!Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors))
            {
                return GetResult();
            }

            // The answer document is opened second, with an extra false argument. If this fails,
            // the user document, which is already open, is closed before the early return so its
            // handle does not stay open.
            if (!Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
            {
                Common.Close(ref user_doc);
                return GetResult();
            }



            // Each point has its own try block, so an exception only adds one wrongInfo line and
            // the later points still run. Point 1.1 compares the font size, sz_val, of the
            // paragraph found by the title text with index 1 in both documents. Text match mode
            // locates it by content rather than by style.
            try
            {
                var scorePoint = new ScorePoint("1.1", CheckPrs.CheckParagraphStyleProperties(
                    user_doc: ref user_doc,
                    ref_doc: ref answer_doc,
                    para_key: "样本的选取和统计性描述", para_index: 1,
                    ele_list: new List<string> { "sz_val" },
                    match_mode: Common.MatchMode.Text
                    ));

                scorePoint.setDescription("标题段文字（“样本的选取和统计性描述”）应为二号");

                scorePoint.setSolution("");
                // All eleven title points weigh 0.5, so section 1 is worth at most 5.5.
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                // The template keeps a literal {key} placeholder instead of a finished sentence.
                // Other points also use {userValue} and {refValue}, so a message can name the
                // property or values that differed.
                scorePoint.setWrongInfoTemplet("当前段落“样本的选取和统计性描述”{key}未设置正确");

                // The result is added before the score and the messages. data.Count therefore
                // counts the points that reached this line, and an exception thrown later in the
                // block still leaves this point's entry in data.
                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();



                // Messages are copied one at a time into the shared array, so the wrong-info lines
                // of all points form one flat list in point order.
                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }

            }
            catch (Exception e)
            {
                // Only the exception message is kept, prefixed with the point id. A point that
                // fails before data.Add gets no data entry and adds no score.
                wrongInfo.Add("评分点1.1异常" + e.Message);
            }





            // Colour is read as two attributes in one list: the explicit colour value and the
            // theme colour. A theme colour choice therefore involves both entries, not only the
            // hex value.
            try
            {
                var scorePoint = new ScorePoint("1.2", CheckPrs.CheckParagraphStyleProperties(
                    user_doc: ref user_doc,
                    ref_doc: ref answer_doc,
                    para_key: "样本的选取和统计性描述",
                    para_index: 1,
                    ele_list: new List<string> { "color_val", "color_themeColor" },
                    match_mode: Common.MatchMode.Text
                    ));


                scorePoint.setDescription("标题段文字应为“深蓝，文字2，深色50%”");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前标题段【字体颜色】未设置正确");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点1.2异常" + e.Message);
            }




        

            // rFonts_eastAsia is the East Asian slot of the run fonts, where a Chinese typeface is
            // stored. The ASCII and high-ANSI font slots are not part of this comparison.
            try
            {
                var scorePoint = new ScorePoint("1.3", CheckPrs.CheckParagraphStyleProperties(
                    user_doc: ref user_doc,
                    ref_doc: ref answer_doc,
                    para_key: "样本的选取和统计性描述",
                    para_index: 1,
                    ele_list: new List<string> { "rFonts_eastAsia" },
                    match_mode: Common.MatchMode.Text
                    ));



                scorePoint.setDescription("标题段文字应为楷体");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前标题段{key}未设置正确");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                
                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点1.3异常" + e.Message);
            }
        

            // Bold is compared as the single element b on the title paragraph's properties, the
            // same paragraph used by points 1.1 to 1.3.
            try
            {
                var scorePoint = new ScorePoint("1.4", CheckPrs.CheckParagraphStyleProperties(
                    user_doc: ref user_doc,
                    ref_doc: ref answer_doc,
                    para_key: "样本的选取和统计性描述",
                    para_index: 1,
                    ele_list: new List<string> { "b" },
                    match_mode: Common.MatchMode.Text
                    ));


                scorePoint.setDescription("标题段文字应加粗");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前标题段文字未设置【加粗】");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();


                
                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点1.4异常" + e.Message);
            }
            // jc_val is the paragraph justification. Here the same title lookup yields a
            // paragraph-level property instead of a run-level one.
            try
            {
                var scorePoint = new ScorePoint("1.5", CheckPrs.CheckParagraphStyleProperties(
                    user_doc: ref user_doc,
                    ref_doc: ref answer_doc,
                    para_key: "样本的选取和统计性描述",
                    para_index: 1,
                    ele_list: new List<string> { "jc_val" },
                    match_mode: Common.MatchMode.Text
                    ));

                scorePoint.setDescription("标题段文字应居中");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前标题段文字{key}未设置正确");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                
                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点1.5异常" + e.Message);
            }





            // Four reflection attributes form one 0.5 point: end position, direction, alignment
            // and distance. Together they describe the reflection variant and its offset.
            // Transparency and blur are checked separately in points 1.7 and 1.8, so an error
            // there does not cost this point.
            try
            {
                var scorePoint = new ScorePoint("1.6", CheckPrs.CheckParagraphStyleProperties(
                    user_doc: ref user_doc,
                    ref_doc: ref answer_doc,
                    para_key: "样本的选取和统计性描述",
                    para_index: 1,
                    ele_list: new List<string> { "reflection_endPos", "reflection_dir", "reflection_algn", "reflection_dist" },
                    match_mode: Common.MatchMode.Text
                    ));


                scorePoint.setDescription("标题段文本效果应为“映像/映像变体/全映像，8pt偏移量”");
                

                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前标题段文字的文本效果未设置正确");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                
                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点1.6异常" + e.Message);
            }
        

            // Only the reflection start alpha, stA, is compared. A wrong transparency loses these
            // 0.5 points without touching 1.6 or 1.8.
            try
            {
                var scorePoint = new ScorePoint("1.7", CheckPrs.CheckParagraphStyleProperties(
                    user_doc: ref user_doc,
                    ref_doc: ref answer_doc,
                    para_key: "样本的选取和统计性描述",
                    para_index: 1,
                    ele_list: new List<string> { "reflection_stA" },
                    match_mode: Common.MatchMode.Text
                    ));

                scorePoint.setDescription("标题段文字应透明度80%");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前标题段文字的透明度未设置正确");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                
                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点1.7异常" + e.Message);
            }

            // The reflection blur radius has its own point, read from the same title paragraph as
            // the other reflection attributes.
            try
            {
                var scorePoint = new ScorePoint("1.8", CheckPrs.CheckParagraphStyleProperties(
                    user_doc: ref user_doc,
                    ref_doc: ref answer_doc,
                    para_key: "样本的选取和统计性描述",
                    para_index: 1,
                    ele_list: new List<string> { "reflection_blurRad" },
                    match_mode: Common.MatchMode.Text
                    ));


                scorePoint.setDescription("标题段文字应模糊90磅");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前标题段文字的模糊未设置正确");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点1.8异常" + e.Message);
            }


            // A custom callback replaces a plain property comparison. It is passed along with both
            // documents and fills values from whichever document it receives, using the title's
            // underline value.
            try
            {
                var scorePoint = new ScorePoint("1.9", CheckPrs.CheckCustomProperties(
                    user_doc: ref user_doc,
                    ref_doc: ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                    {
                        foreach (var pro in GetPrs.GetParagraphStyleProperties(
                                ref doc,"样本的选取和统计性描述",1, new List<string> { "u_val" }))
                        {
                            // Matching on the substring wav treats the OOXML underline styles
                            // wave, wavyHeavy and wavyDouble as the same value, wave. For example,
                            // a user's wavyDouble and an answer's wave both produce wave. Any
                            // non-wavy style leaves values empty.
                            if (pro.Value.ToString().Contains("wav"))
                            {
                                values.Add("u_val", "wave");
                            }
                        }
                    },
                    mode: CheckPrs.Mode.EQUAL
                    ));


                scorePoint.setDescription("标题段文字应加波浪式下划线");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前标题段文字的未添加波浪式下划线");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                
                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点1.9异常" + e.Message);
            }




            // Underline colour is its own point, separate from the underline style in 1.9. A
            // correct colour on a non-wavy underline can still earn these 0.5 points.
            try
            {
                var scorePoint = new ScorePoint("1.10", CheckPrs.CheckParagraphStyleProperties(
                    user_doc: ref user_doc,
                    ref_doc: ref answer_doc,
                    para_key: "样本的选取和统计性描述",
                    para_index: 1,
                    ele_list: new List<string> { "u_color" },
                    match_mode: Common.MatchMode.Text
                    ));

                scorePoint.setDescription("标题段文字下划线应为红色（标准色）");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                
                scorePoint.setWrongInfoTemplet("当前标题段文字的下划线颜色未设置正确");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                
                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点1.10异常" + e.Message);
            }


            // spacing_val is the run character spacing, stored in twentieths of a point, where
            // condensing gives a negative number. For instance, condensing by 1.6 pt is stored as
            // -1.6 × 20 = -32.
            try
            {
                var scorePoint = new ScorePoint("1.11", CheckPrs.CheckParagraphStyleProperties(
                    user_doc: ref user_doc,
                    ref_doc: ref answer_doc,
                    para_key: "样本的选取和统计性描述",
                    para_index: 1,
                    ele_list: new List<string> { "spacing_val" },
                    match_mode: Common.MatchMode.Text
                    ));


                scorePoint.setDescription("标题段文字间距应紧缩1.6磅");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前标题段文字的{key}未设置正确");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();
                

                
                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点1.11异常" + e.Message);
            }


            // CheckParagraphsStyleProperties takes a JObject that maps each paragraph's start text
            // to an index, here 1 for all four. The same element list is applied to every listed
            // paragraph within one 0.5 point.
            try
            {
                var scorePoint = new ScorePoint("2.1", CheckPrs.CheckParagraphsStyleProperties(
                    ref user_doc,
                    ref answer_doc,
                    paras: new JObject
                    {
                        {"本文以2012年修订", 1},
                        {"其中，中小板上市的公司超半数", 1},
                        {"全部的154家软件", 1},
                        {"本文选取145家软件", 1}
                    },

                    ele_list: new List<string> { "sz_val" },
                    match_mode: Common.MatchMode.Text
                    ));
                scorePoint.setDescription("正文一至四段字号应为小四");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                // The template puts {key} in front of an ellipsis, matching the start texts used
                // as paragraph keys in the JObject above.
                scorePoint.setWrongInfoTemplet("当前正文段落“{key}……”【字号】设置错误");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                
                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }

            }
            catch (Exception e)
            {
                // Sections 2.1 to 2.5 and the later points from 3.8 on wrap the exception message
                // in an exclamation mark and parentheses. The other points append it directly
                // after the prefix.
                wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
            }



            // The same four start texts are checked for the East Asian font slot only. The Latin
            // font of these paragraphs is not compared.
            try
            {
                var scorePoint = new ScorePoint("2.2", CheckPrs.CheckParagraphsStyleProperties(
                    ref user_doc,
                    ref answer_doc,
                    paras: new JObject
                    {
                        {"本文以2012年修订", 1},
                        {"其中，中小板上市的公司超半数", 1},
                        {"全部的154家软件", 1},
                        {"本文选取145家软件", 1}
                    },
                    ele_list: new List<string> { "rFonts_eastAsia" },
                    match_mode: Common.MatchMode.Text
                    ));

                scorePoint.setDescription("正文一至四段字体应为新宋体");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前正文段落“{key}……”【字体】设置错误");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }

            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
            }


            // Only three start texts are listed for the first-line indent check. The paragraph
            // beginning with 全部的154家软件 is not part of this comparison; point 2.5 instead requires
            // that paragraph to have no ind element at all.
            try
            {
                var scorePoint = new ScorePoint("2.3", CheckPrs.CheckParagraphsStyleProperties(
                    ref user_doc,
                    ref answer_doc,
                    paras: new JObject
                    {
                        {"本文以2012年修订", 1},
                        {"其中，中小板上市的公司超半数", 1},
                        {"本文选取145家软件", 1}
                    },
                    ele_list: new List<string> { "ind_firstLineChars" },
                    match_mode: Common.MatchMode.Text
                    ));
                scorePoint.setDescription("正文一至四段应首行缩进2字符");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前正文段落“{key}……”【首行缩进】设置错误");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }

            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
            }

            // spacing_line is the paragraph line spacing. With the auto line rule it is counted in
            // 240ths of a line, so 1.4 lines is 1.4 × 240 = 336. Only this attribute is listed;
            // the line rule is not compared.
            try
            {
                var scorePoint = new ScorePoint("2.4", CheckPrs.CheckParagraphsStyleProperties(
                    ref user_doc,
                    ref answer_doc,
                    paras: new JObject
                    {
                        {"本文以2012年修订", 1},
                        {"其中，中小板上市的公司超半数", 1},
                        {"全部的154家软件", 1},
                        {"本文选取145家软件", 1}
                    },
                ele_list: new List<string> { "spacing_line" },
                    match_mode: Common.MatchMode.Text
                    ));
                scorePoint.setDescription("正文一至四段应有1.4倍行距");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前正文段落“{key}……”【行距】设置错误");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
            }

            // This callback judges "no indent" by the absence of an ind element, not by comparing
            // indent values.
            try
            {
                var scorePoint = new ScorePoint("2.5", CheckPrs.CheckCustomProperties(
                                ref user_doc,
                                ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // p1 is found with the one-character key 在 and index -1, the
                                    // same lookup that points 2.6 and 2.7 use for the drop-cap
                                    // paragraph. p2 is found by its start text with the default
                                    // index.
                                    var p1 = Common.GetParagraph(ref doc, "在", -1);
                                    var p2 = Common.GetParagraph(ref doc, "全部的154家软件");
                                    // If either lookup returns null, the callback leaves values
                                    // empty, so a missing paragraph does not raise an exception
                                    // here.
                                    if (p2 == null || p1 == null)
                                    {
                                        return;
                                    }
                                    MyParagraph myp2 = new MyParagraph(p2);
                                    MyParagraph myp1 = new MyParagraph(p1);
                                    // Both paragraphs must lack an ind element. If either one has
                                    // ind, values gets no entry.
                                    if (!myp2.HasElement("ind") && !myp1.HasElement("ind"))
                                    {
                                        values.Add("ind", true);
                                    }
                                },
                                mode: CheckPrs.Mode.EQUAL
                                ));


                scorePoint.setDescription("正文第三段缩进应为“无”");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前正文第三段未设置为无缩进");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.5异常!(" + e.Message + ")");
            }
            // framePr_lines and framePr_dropCap are frame attributes of the paragraph found with 在
            // and index -1. One holds the drop style and the other the number of lines the first
            // letter drops.
            try
            {
                var scorePoint = new ScorePoint("2.6", CheckPrs.CheckParagraphStyleProperties(
                                user_doc: ref user_doc,
                                ref_doc: ref answer_doc,
                                para_key: "在",
                                para_index: -1,
                                ele_list: new List<string> { "framePr_lines", "framePr_dropCap" },
                                match_mode: Common.MatchMode.Text
                                ));

                scorePoint.setDescription("正文第三段应首字下沉2行");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前正文第三段未设置首字下沉2行");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.6异常" + e.Message);
            }

            // framePr_hSpace is the frame's horizontal distance from the text, in twentieths of a
            // point. For example, 0.5 cm is 0.5 / 2.54 × 1440 ≈ 283.5. This point weighs 0.3, so
            // section 2 is worth at most 5.3.
            try
            {
                var scorePoint = new ScorePoint("2.7", CheckPrs.CheckParagraphStyleProperties(
                    user_doc: ref user_doc,
                    ref_doc: ref answer_doc, para_key: "在", para_index: -1,
                    ele_list: new List<string> { "framePr_hSpace" },
                    match_mode: Common.MatchMode.Text
                    ));

                scorePoint.setDescription("正文第三段首字下沉应距正文0.5厘米");
                
                scorePoint.setSolution("");
                // 0.3 here, instead of the usual 0.5.
                scorePoint.setTotalScore(0.3);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前未设置首字下沉，或者未距正文0.5厘米");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }

            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.7异常" + e.Message);
            }

            // This callback only reports image_hash when it finds a picture at one of the accepted
            // positions. Otherwise values stays empty.
            try
            {
                var scorePoint = new ScorePoint("2.8", CheckPrs.CheckCustomProperties(
                                ref user_doc,
                                ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // The search starts at the first body paragraph, located by
                                    // its start text. Without that paragraph there is no starting
                                    // point, and the callback returns.
                                    var p1 = Common.GetParagraph(ref doc, "本文以2012年修订");
                                    if (p1 == null)
                                    {
                                        return;
                                    }
                                    // A picture inside the first paragraph itself is accepted only
                                    // when a direct child run containing 图 comes before the run
                                    // that holds the picture. In that case the hash is read. In
                                    // every other case with a picture in this paragraph, the
                                    // callback returns without a value.
                                    var picture = p1.Descendants<Picture>().FirstOrDefault();
                                    if (picture != null)
                                    {
                                        // Elements returns direct children only, so a run nested
                                        // in a hyperlink or a content control is not considered as
                                        // the caption run.
                                        var captionRun = p1.Elements<Run>().Where(r => r.InnerText.Contains("图")).FirstOrDefault();
                                        var pictureRun = picture.Ancestors<Run>().FirstOrDefault();
                                        if (captionRun != null && pictureRun != null && captionRun.IsBefore(pictureRun))
                                        {
                                            Common.GetPictureProperties(ref doc, picture, new List<string> { "image_hash" }, ref values);
                                        }
                                        return;
                                    }
                                    // Otherwise the loop walks forward through sibling paragraphs.
                                    // It stops at the first one that holds a picture or whose text
                                    // contains the third paragraph's start text, so a picture
                                    // anywhere between those two points is found.
                                    while (!p1.Descendants<Picture>().Any() && !p1.InnerText.Contains("全部的154家软件"))
                                    {
                                        p1 = p1.NextSibling<Paragraph>();
                                    }
                                    // If the walk stopped at the text marker rather than at a
                                    // picture, no hash is recorded.
                                    if (p1.Descendants<Picture>().Any())
                                    {
                                        picture = p1.Descendants<Picture>().FirstOrDefault();
                                        if (picture == null)
                                        {
                                            return;
                                        }
                                        // Only image_hash is requested, so the comparison concerns
                                        // which image was inserted, not its size or position.
                                        Common.GetPictureProperties(ref doc, picture, new List<string> { "image_hash" }, ref values);
                                    }
                                },
                                mode: CheckPrs.Mode.EQUAL
                                ));

                scorePoint.setDescription("正文第一段下面应插入图片“分布图.JPG”");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前未在第一段下面插入图片“分布图.JPG”");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.8异常" + e.Message);
            }

            try
            {
                var scorePoint = new ScorePoint("2.9", CheckPrs.CheckCustomProperties(
                    ref user_doc,
                    ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                    {
                     JObject info = new JObject();
                        var body = doc.MainDocumentPart.Document.Body;
                        // Only direct children of the body are scanned. The first top-level
                        // paragraph that contains a Picture is taken, while pictures inside tables
                        // or content controls are skipped.
                        var p1 = body?.Elements<Paragraph>().Where(p => p.Descendants<Picture>().Any()).FirstOrDefault();
                        if (p1 == null)
                        {
                            return;
                        }
                        // An empty filter list is passed, and info collects the paragraph's child
                        // attributes under flattened keys. That is why the keys are matched with
                        // Contains instead of equality.
                        Common.GetChildAttributes(p1, new List<string>(), ref info);
                        foreach (var pro in info)
                        {
                            if (pro.Key.Contains("jc_val"))
                            {
                                // The first key containing jc_val is copied, and the callback then
                                // stops. A picture paragraph without justification leaves values
                                // empty.
                                values.Add("jc_val",pro.Value);
                                return;
                            }
                        }
                    },
                    mode: CheckPrs.Mode.EQUAL
                    ));

                scorePoint.setDescription("图片“分布图.JPG”应居中");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前图片未设置居中");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.9异常" + e.Message);
            }

            try
            {
                var scorePoint = new ScorePoint("2.10", CheckPrs.CheckCustomProperties(
                                ref user_doc,
                                ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                                {
                                    JObject info = new JObject();
                                    var body = doc.MainDocumentPart.Document.Body;
                                    var p1 = body?.Elements<Paragraph>().Where(p => p.Descendants<Picture>().Any()).FirstOrDefault();
                                    if (p1 == null)
                                    {
                                        return;
                                    }
                                    // The artistic effect is looked for under the first Picture of
                                    // the same paragraph that point 2.9 picks: the first top-level
                                    // paragraph with a picture.
                                    MyOpenXmlElement myp = new MyOpenXmlElement(p1.Descendants<Picture>().FirstOrDefault());
                                    if (myp.HasElement("artisticTexturizer"))
                                    {
                                        // The entry depends only on whether a texturizer effect is
                                        // present. Its scaling is checked in point 2.11, so the
                                        // two settings score independently.
                                        values.Add("纹理化", true);
                                    }

                                },
                                mode: CheckPrs.Mode.EQUAL
                                ));

                scorePoint.setDescription("图片“分布图.JPG”艺术效果应为“纹理化”");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前图片艺术效果未设置为“纹理化”");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.10异常" + e.Message);
            }

            try
            {
                var scorePoint = new ScorePoint("2.11", CheckPrs.CheckCustomProperties(
                                ref user_doc,
                                ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                                {
                                    JObject info = new JObject();
                                    var body = doc.MainDocumentPart.Document.Body;
                                    var p1 = body?.Elements<Paragraph>().Where(p => p.Descendants<Picture>().Any()).FirstOrDefault();
                                    if (p1 == null)
                                    {
                                        return;
                                    }
                                    MyOpenXmlElement myp = new MyOpenXmlElement(p1.Descendants<Picture>().FirstOrDefault());
                                    if (myp.HasElement("artisticTexturizer"))
                                    {
                                        // Element with index 1 takes the first artisticTexturizer,
                                        // and its scaling attribute is stored under the same key.
                                        // This point therefore compares the scale value. Without a
                                        // texturizer, the key is never added.
                                        values.Add("纹理化", myp.Element("artisticTexturizer",1).Value("scaling"));
                                    }

                                }
                                , mode: CheckPrs.Mode.EQUAL
                                ));
                scorePoint.setDescription("图片“分布图.JPG”缩放比例应为50");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前图片缩放比例未设置为50");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.11异常" + e.Message);
            }

            // Section properties are read with sectPr_index -1. Page margins are stored in
            // twentieths of a point, so 2.3 cm is about 2.3 / 2.54 × 1440 ≈ 1304.
            try
            {
                var scorePoint = new ScorePoint("3.1", CheckPrs.CheckSectionProperties(
                    user_doc: ref user_doc,
                    ref_doc: ref answer_doc,
                    sectPr_index: -1,
                    ele_list: new List<string> { "pgMar_top" },
                    mode: CheckPrs.Mode.EQUAL
                    ));

                scorePoint.setDescription("页面上页边距应为2.3厘米");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                // Points 3.1 to 3.6 use the show-all-false marking mode. The remaining points use
                // show-first-false.
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                scorePoint.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.1异常" + e.Message);
            }

            // The bottom margin uses the same section lookup as 3.1. 2.3 cm works out to the same
            // value, about 1304.
            try
            {
                var scorePoint = new ScorePoint("3.2", CheckPrs.CheckSectionProperties(
                    user_doc: ref user_doc,
                    ref_doc: ref answer_doc,
                    sectPr_index: -1,
                    ele_list: new List<string> { "pgMar_bottom" },
                    mode: CheckPrs.Mode.EQUAL
                    ));

                scorePoint.setDescription("页面下页边距应为2.3厘米");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                scorePoint.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.2异常" + e.Message);
            }

        
            // The left margin is 3.2 cm, which is about 3.2 / 2.54 × 1440 ≈ 1814.
            try
            {
                var scorePoint = new ScorePoint("3.3", CheckPrs.CheckSectionProperties(
                    user_doc: ref user_doc,
                    ref_doc: ref answer_doc,
                    sectPr_index: -1,
                    ele_list: new List<string> { "pgMar_left" },
                    mode: CheckPrs.Mode.EQUAL
                    ));

                scorePoint.setDescription("页面左页边距应为3.2厘米");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                scorePoint.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.3异常" + e.Message);
            }



            // The right margin is 2.8 cm, which is about 2.8 / 2.54 × 1440 ≈ 1587.
            try
            {
                var scorePoint = new ScorePoint("3.4", CheckPrs.CheckSectionProperties(
                    user_doc: ref user_doc,
                    ref_doc: ref answer_doc,
                    sectPr_index: -1,
                    ele_list: new List<string> { "pgMar_right" },
                    mode: CheckPrs.Mode.EQUAL
                    ));

                scorePoint.setDescription("页面右页边距应为2.8厘米");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                scorePoint.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.4异常" + e.Message);
            }

            try
            {
                var scorePoint = new ScorePoint("3.5", CheckPrs.CheckCustomProperties(
                                    ref user_doc,
                                    ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                                    {
                                        // GetSettings returns a JObject, and the indexer gives
                                        // null when gutterAtTop is absent. The gutter width is
                                        // read only when gutterAtTop is missing. When the document
                                        // has gutterAtTop, values stays empty.
                                        if (GetPrs.GetSettings(
                                                ref doc,
                                                new List<string> { "gutterAtTop" })["gutterAtTop"] == null)
                                        {
                                            // values is replaced by the section lookup result
                                            // rather than added to. Because it is a ref parameter,
                                            // the caller sees the new object. For example, 0.5 cm
                                            // is about 283 twentieths of a point.
                                            values = GetPrs.GetSectionProperties(
                                                ref doc,
                                                -1,
                                                new List<string> { "pgMar_gutter"});
                                        }

                    },
                                     mode: CheckPrs.Mode.EQUAL
                                    ));

                scorePoint.setDescription("装订线应位于靠左0.5厘米处");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                scorePoint.setWrongInfoTemplet("当前{key}未设置位于左侧{refValue}厘米");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.5异常" + e.Message);
            }

            try
            {
                var scorePoint = new ScorePoint("3.6", CheckPrs.CheckCustomProperties(
                    ref user_doc,
                    ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                    {
                        var body = doc.MainDocumentPart.Document.Body;
                        // Only the first page-type break anywhere in the body counts. Breaks whose
                        // Type is null are skipped, and so are breaks of other types.
                        var pageBreak = body?
                         .Descendants<Break>()
                         .Where(b => b.Type != null && b.Type.InnerText == "page")
                         .FirstOrDefault();
                        if (pageBreak == null)
                        {
                            return;
                        }
                        // The paragraph that contains the break is what gets compared with the two
                        // marker paragraphs.
                        var p = pageBreak.Ancestors<Paragraph>().FirstOrDefault();
                        var p1 = Common.GetParagraph(ref doc, "wind数据库以及国泰安数据库");
                        var p2 = Common.GetParagraph(ref doc, "本文选取145家软件");
                        // A break outside any paragraph leaves values empty.
                        if (p == null)
                        {
                            return;
                        }
                        if(p1!=null && p2!=null){
                            // The break must sit in the paragraph with the wind数据库 text, in the
                            // 本文选取145家软件 paragraph, or in a paragraph between them. For example, a
                            // break at the end of the wind paragraph gives p == p1 and passes,
                            // while a break in a paragraph after the 145 paragraph fails the
                            // IsBefore test.
                            if ((p == p1 || p.IsAfter(p1)) && (p == p2 || p.IsBefore(p2)))
                            {
                                values.Add("pageBreak",true);
                            }
                        }
                    },
                    mode: CheckPrs.Mode.EQUAL
                    ));
                scorePoint.setDescription("第一页后应存在一个分页符且第二页内容应正确");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                scorePoint.setWrongInfoTemplet("当前未在段落(本文选取145家软件……)前插入分页符");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.6异常" + e.Message);
            }


            try
            {
                var scorePoint = new ScorePoint("3.7", CheckPrs.CheckCustomProperties(
                                  ref user_doc,
                                  ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                                  {
                                      JObject info = new JObject();
                                      // GetFooter receives index -1 and the footer type default.
                                      // With no such footer, the callback returns with no values.
                                      var Footer = Common.GetFooter(ref doc, -1, "default");
                                      if (Footer == null)
                                      {
                                          return;
                                      }
                                      // Only the first block-level content control in the footer
                                      // is examined. It must come from the Page Numbers (Bottom of
                                      // Page) gallery; any other gallery ends the callback.
                                      var sdtBlock = Footer.Elements<SdtBlock>().FirstOrDefault();
                                      if (sdtBlock != null && sdtBlock.Descendants<DocPartGallery>().Any())
                                      {
                                          if (sdtBlock.Descendants<DocPartGallery>().First().Val?.ToString() != "Page Numbers (Bottom of Page)")
                                          {
                                              return;
                                          }
                                          // An empty filter list collects every attribute in the
                                          // content control into info under flattened keys, which
                                          // are then matched by substring.
                                          Common.GetChildAttributes(sdtBlock, new List<string>(), ref info);
                                          foreach (var pro in info)
                                          {
                                              // Indexer assignment is used instead of Add because
                                              // many flattened keys can contain the same fragment,
                                              // and Add would throw on a repeated name. Any key
                                              // containing rPr_b sets b to true, and any key
                                              // containing jc_val sets jc_val to false.
                                              if(pro.Key.Contains("rPr_b")) values["b"]= true;
                                              if(pro.Key.Contains("jc_val")) values["jc_val"]= false;
                                          }

                                          var innerText = sdtBlock.InnerText;
                                          // Field instructions count toward InnerText, so the PAGE
                                          // and NUMPAGES field codes appear in this text. Only the
                                          // presence of PAGE, a slash and NUMPAGES is tested, not
                                          // their order.
                                          if (innerText.Contains("PAGE") && innerText.Contains("/") && innerText.Contains("NUMPAGES"))
                                          {
                                              values.Add("type", true);
                                          }
                                      }
                                  },
                                  mode: CheckPrs.Mode.EQUAL
                                  ));

                scorePoint.setDescription("页面底端应插入“X/Y型，加粗显示的数字1”页码");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前页面底端未插入“X/Y型，加粗显示的数字1”页码");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.7异常" + e.Message);
            }

            try
            {
                // CheckDocProperties compares document-level properties named in a list, not body
                // content. Points 3.8 to 3.10 each compare one property.
                var scorePoint = new ScorePoint("3.8", CheckPrs.CheckDocProperties(
                    user_doc: ref user_doc,
                    ref_doc: ref answer_doc,
                    properties: new List<string> { "title" },
                    mode: CheckPrs.Mode.EQUAL
                    ));

                scorePoint.setDescription("文档高级属性中标题应为“学位论文”");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前文档属性标题设置错误");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.8异常!(" + e.Message + ")");
            }

            try
            {
                // The subject property is compared on its own, so a wrong title does not cost this
                // point.
                var scorePoint = new ScorePoint("3.9", CheckPrs.CheckDocProperties(
                    user_doc: ref user_doc,
                    ref_doc: ref answer_doc,
                    properties: new List<string> { "subject" },
                    mode: CheckPrs.Mode.EQUAL
                    ));

                scorePoint.setDescription("文档高级属性中主题应为“软件和信息服务业研究”");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前文档属性主题设置错误");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.9异常!(" + e.Message + ")");
            }

            try
            {
                // Keywords come back as one property, so both words are judged together in a
                // single 0.5 point, including whatever separator joins them.
                var scorePoint = new ScorePoint("3.10", CheckPrs.CheckDocProperties(
                    user_doc: ref user_doc,
                    ref_doc: ref answer_doc,
                    properties: new List<string> { "keywords" },
                    mode: CheckPrs.Mode.EQUAL
                    ));

                scorePoint.setDescription("添加两个关键词“软件；信息服务业”");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前文档属性关键字设置错误");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.10异常!(" + e.Message + ")");
            }
            try
            {
                var scorePoint = new ScorePoint("3.11", CheckPrs.CheckCustomProperties(
                                   ref user_doc,
                                   ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                                   {
                                       var body = doc.MainDocumentPart.Document.Body;
                                       // Only the first block-level content control that is a
                                       // direct child of the body is examined as the cover.
                                       var sdtBlock = body?
                                                       .Elements<SdtBlock>()
                                                       .FirstOrDefault();
                                       if (sdtBlock != null && sdtBlock.Descendants<DocPartGallery>().Any())
                                       {
                                           // The control must come from the Cover Pages gallery
                                           // and contain exactly two tables. A cover control with
                                           // one table, or with three, adds no entry.
                                           if (sdtBlock.Descendants<DocPartGallery>().First().Val?.ToString() == "Cover Pages" && sdtBlock.Descendants<Table>().Count() == 2)
                                           {
                                               values.Add("CoverPage", true);
                                           }
                                       }
                                   },
                                   mode: CheckPrs.Mode.EQUAL
                                   ));

                scorePoint.setDescription("应插入“边线型”封面");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前未插入“边线型”封面");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.11异常" + e.Message);
            }


            try
            {
                var scorePoint = new ScorePoint("3.12", CheckPrs.CheckCustomProperties(
                    ref user_doc,
                    ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                    {
                        var body = doc.MainDocumentPart.Document.Body;
                        var sdtBlock = body?
                                        .Elements<SdtBlock>()
                                        .FirstOrDefault();
                        if (sdtBlock != null && sdtBlock.Descendants<DocPartGallery>().Any())
                        {
                            if (sdtBlock.Descendants<DocPartGallery>().First().Val?.ToString() != "Cover Pages")
                            {
                                return;
                            }
                            // Inside the cover control, the nested SdtBlock whose alias val equals
                            // 日期 is taken as the date placeholder. The Elements call here is the
                            // MyOpenXmlElement one.
                            var myCommonFirstPage = new MyOpenXmlElement(sdtBlock).Elements<SdtBlock>().Where(myele => myele.Element("alias", 1).Value("val").Equals("日期")).FirstOrDefault();
                            if (myCommonFirstPage == null)
                            {
                                // No date placeholder in the cover means no entry.
                                return;
                            }
                            // fullDate is the stored date attribute of the date control, not its
                            // displayed text. The display format of the date therefore does not
                            // change what is compared.
                            var fullDate = myCommonFirstPage.Element("date", 1).Value("fullDate");
                            values.Add("date", fullDate);
                        }
                    },
                    mode: CheckPrs.Mode.EQUAL
                    ));

                scorePoint.setDescription("封面日期应为“2020-06-15”");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前封面“日期”占位符内容设置错误");


                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.12异常!(" + e.Message + ")");
            }

            try
            {
                // The page background's colour and theme colour are compared together.
                var scorePoint = new ScorePoint("3.13", CheckPrs.CheckDocumentBackgroundProperties(
                    user_doc: ref user_doc,
                    ref_doc: ref answer_doc,
                    ele_list: new List<string> { "background_color", "background_themeColor" },
                    mode: CheckPrs.Mode.EQUAL
                ))
                {
                    // Properties are set through an object initializer instead of the setter calls
                    // used in the other points, and Solution is not assigned here.
                    Description = "页面颜色应为“水绿色，个性色5，淡色80%”",
                    TotalScore = 0.5,
                    MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                    WrongInfoTemplate = "当前页面颜色设置错误"
                };

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.13异常!(" + e.Message + ")");
            }


            try
            {
                // scanAll true is passed along with tbl_index 1. Row count and column count are
                // compared in one point.
                var scorePoint = new ScorePoint("4.1", CheckPrs.CheckTableProperties(
                    user_doc: ref user_doc,
                    ref_doc: ref answer_doc,
                    tbl_index: 1,
                    ele_list: new List<string> { "row_count", "column_count" },
                    mode: CheckPrs.Mode.EQUAL
                     , scanAll: true
                     ));

                scorePoint.setDescription("最后5行文字应转换为5行7列的表格");
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前未将最后5行文字转换为5行7列的表格");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
            }

            try
            {
                // The range R1C1:R5C7 spans rows 1 to 5 and columns 1 to 7, which is 5 × 7 = 35
                // cells, matching the table shape from point 4.1.
                var scorePoint = new ScorePoint("4.2", CheckPrs.CheckTableCellsParagraphProperties(
                    user_doc: ref user_doc,
                    ref_doc: ref answer_doc,
                    tbl_index: 1,
                    ele_list: new List<string> { "sz_val" },
                    mode: CheckPrs.Mode.EQUAL
                    , cellRefs: new string[] { "R1C1:R5C7" }
                    ));

                scorePoint.setDescription("表格文字应为小五");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                // Here {key} stands for a cell, so messages point at the individual cells that
                // differ.
                scorePoint.setWrongInfoTemplet("当前第{key}单元格文字字号设置错误");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
            }
            try
            {
                // The same 35-cell range as point 4.2, this time for the East Asian font slot.
                var scorePoint = new ScorePoint("4.3", CheckPrs.CheckTableCellsParagraphProperties(
                    user_doc: ref user_doc,
                    ref_doc: ref answer_doc,
                    tbl_index: 1,
                    ele_list: new List<string> { "rFonts_eastAsia" },
                    mode: CheckPrs.Mode.EQUAL
                    , cellRefs: new string[] { "R1C1:R5C7" }
                    ));
                scorePoint.setDescription("表格文字应为方正姚体");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前第{key}单元格文字字体设置错误");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
            }
            try
            {
                // Each column width is a separate 0.2 point. Points 4.4 to 4.9 cover columns 2 to
                // 7, which adds up to 1.2 for the six columns; column 1 is not checked.
                var scorePoint = new ScorePoint("4.4", CheckPrs.CheckTableColumnWidth(
                    user_doc: ref user_doc,
                    ref_doc: ref answer_doc,
                    tbl_index: 1,
                    columns: new List<int>{2}
                    ));
                scorePoint.setDescription("表格第2列宽应为1.5厘米");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.2);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前第2列列宽设置错误");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
            }
            try
            {
                // Column 3 is checked on its own, so one wrong width costs only 0.2.
                var scorePoint = new ScorePoint("4.5", CheckPrs.CheckTableColumnWidth(
                    user_doc: ref user_doc,
                    ref_doc: ref answer_doc,
                    tbl_index: 1,
                    columns: new List<int> { 3 }
                    ));

                scorePoint.setDescription("表格第3列宽应为1.5厘米");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.2);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前第3列列宽设置错误");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.5异常!(" + e.Message + ")");
            }
            try
            {
                // Column 4 is a separate 0.2 point.
                var scorePoint = new ScorePoint("4.6", CheckPrs.CheckTableColumnWidth(
                    user_doc: ref user_doc,
                    ref_doc: ref answer_doc,
                    tbl_index: 1,
                    columns: new List<int> { 4 }
                    ));
                scorePoint.setDescription("表格第4列宽应为1.5厘米");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.2);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前第4列列宽设置错误");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.6异常!(" + e.Message + ")");
            }
            try
            {
                // Column 5 is a separate 0.2 point.
                var scorePoint = new ScorePoint("4.7", CheckPrs.CheckTableColumnWidth(
                    user_doc: ref user_doc,
                    ref_doc: ref answer_doc,
                    tbl_index: 1,
                    columns: new List<int> { 5 }
                    ));

                scorePoint.setDescription("表格第5列宽应为1.5厘米");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.2);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前第5列列宽设置错误");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.7异常!(" + e.Message + ")");
            }
            try
            {
                // Column 6 is a separate 0.2 point.
                var scorePoint = new ScorePoint("4.8", CheckPrs.CheckTableColumnWidth(
                    user_doc: ref user_doc,
                    ref_doc: ref answer_doc,
                    tbl_index: 1,
                    columns: new List<int> { 6 }
                    ));

                scorePoint.setDescription("表格第6列宽应为1.5厘米");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.2);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前第6列列宽设置错误");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.8异常!(" + e.Message + ")");
            }
            try
            {
                // Column 7, the last of the six width points. Section 4 is worth at most 4.7.
                var scorePoint = new ScorePoint("4.9", CheckPrs.CheckTableColumnWidth(
                    user_doc: ref user_doc,
                    ref_doc: ref answer_doc,
                    tbl_index: 1,
                    columns: new List<int> { 7 }
                    ));
                scorePoint.setDescription("表格第7列宽应为1.5厘米");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.2);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前第7列列宽设置错误");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.9异常!(" + e.Message + ")");
            }
            try
            {
                var scorePoint = new ScorePoint("4.10", CheckPrs.CheckCustomProperties(
                    ref user_doc,
                    ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                    {
                        // Both the table justification and the floating-table horizontal position
                        // are requested from table 1, with a trailing true.
                        var temp = GetPrs.GetTableProperties(
                                ref doc, 1,
                                new List<string> { "jc_val", "tblpPr_tblpXSpec" }, true);

                        if (temp["jc_val"] != null)
                        {
                            // Indexer assignment is used here because the same key may be written
                            // twice.
                            values["jc_val"] = temp["jc_val"];
                        }
                        if (temp["tblpPr_tblpXSpec"] != null)
                        {
                            // A floating table's horizontal placement, tblpXSpec, is stored under
                            // the same jc_val key. When both values exist, tblpXSpec wins because
                            // it is written second.
                            values["jc_val"] = temp["tblpPr_tblpXSpec"];
                        }
                    },
                    mode: CheckPrs.Mode.EQUAL
                    ));
                scorePoint.setDescription("表格应居中");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前表格未设置为居中");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.10异常!(" + e.Message + ")");
            }
            try
            {
                // The range R1C2:R5C7 leaves out column 1, which gives 5 × 6 = 30 cells whose
                // paragraph justification is compared.
                var scorePoint = new ScorePoint("4.11", CheckPrs.CheckTableCellsParagraphProperties(
                                    user_doc: ref user_doc,
                                    ref_doc: ref answer_doc,
                                    tbl_index: 1,
                                    ele_list: new List<string> { "jc_val" },
                                    mode: CheckPrs.Mode.EQUAL
                                    , cellRefs: new string[] { "R1C2:R5C7" }
                                    ));

                scorePoint.setDescription("除第一列外，表格中的所有单元格内容应居中");
                
                scorePoint.setSolution("");

                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前表格第{key}单元格内容未设置为水平居中");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();


                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.11异常!(" + e.Message + ")");
            }
            try
            {
                // The table title is found by its text with index -1, which is the same lookup
                // form as the drop-cap paragraph, rather than index 1.
                var scorePoint = new ScorePoint("4.12", CheckPrs.CheckParagraphStyleProperties(
                                    user_doc: ref user_doc,
                                    ref_doc: ref answer_doc,
                                    para_key: "输入数据的统计性描述",
                                    para_index:-1,
                                    ele_list: new List<string> { "sz_val" },
                                    match_mode: Common.MatchMode.Text
                                    ));
                scorePoint.setDescription("表标题（“表3.2输入数据的统计性描述”）应为小四");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前表标题（“表3.2输入数据的统计性描述”）字号设置错误");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.12异常!(" + e.Message + ")");
            }
            try
            {
                // The same title lookup as point 4.12, comparing the East Asian font slot.
                var scorePoint = new ScorePoint("4.13", CheckPrs.CheckParagraphStyleProperties(
                                    user_doc: ref user_doc,
                                    ref_doc: ref answer_doc,
                                    para_key: "输入数据的统计性描述",
                                    para_index: -1,
                                    ele_list: new List<string> { "rFonts_eastAsia" },
                                    match_mode: Common.MatchMode.Text
                                    ));

                scorePoint.setDescription("表标题应为黑体");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前表标题（“表3.2输入数据的统计性描述”）字体设置错误");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.13异常!(" + e.Message + ")");
            }


            try
            {
                // Shading is compared through fill, theme fill and theme fill shade for the 7
                // cells of row 1.
                var scorePoint = new ScorePoint("5.1", CheckPrs.CheckTableCellsProperties(
                   user_doc: ref user_doc,
                   ref_doc: ref answer_doc,
                   tbl_index: 1,
                   ele_list: new List<string> { "shd_fill", "shd_themeFill", "shd_themeFillShade" },
                   mode: CheckPrs.Mode.EQUAL
                   , cellRefs: new string[] { "R1C1:R1C7" }
                   ));
                scorePoint.setDescription("表格的第一行应添加“茶色，背景2，深色25%”底纹");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前表格第{key}单元格底纹未设置正确");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
            }
            try
            {
                // The range R1C1:R5C1 covers the 5 cells of column 1. Cell R1C1 is also in point
                // 5.1's range, so a wrong shade there costs both points.
                var scorePoint = new ScorePoint("5.2", CheckPrs.CheckTableCellsProperties(
                    user_doc: ref user_doc,
                    ref_doc: ref answer_doc,
                    tbl_index: 1,
                    ele_list: new List<string> { "shd_fill", "shd_themeFill", "shd_themeFillShade" },
                    mode: CheckPrs.Mode.EQUAL
                    , cellRefs: new string[] { "R1C1:R5C1" }
                    ));

                scorePoint.setDescription("表格的第一列应添加“茶色，背景2，深色25%”底纹");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前表格第{key}单元格底纹未设置正确");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点5.2异常!(" + e.Message + ")");
            }
            try
            {
                // The range R2C2:R5C7 covers the other 4 × 6 = 24 cells, the ones outside both the
                // first row and the first column.
                var scorePoint = new ScorePoint("5.3", CheckPrs.CheckTableCellsProperties(
                    user_doc: ref user_doc,
                    ref_doc: ref answer_doc,
                    tbl_index: 1,
                    ele_list: new List<string> { "shd_fill", "shd_themeFill", "shd_themeFillShade" },
                    mode: CheckPrs.Mode.EQUAL
                    , cellRefs: new string[] { "R2C2:R5C7" }
                    ));
                scorePoint.setDescription("其余单元格应添加“白色，背景1，深色15%”底纹");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前表格第{key}单元格底纹未设置正确");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点5.3异常!(" + e.Message + ")");
            }

            try
            {
                var scorePoint = new ScorePoint("5.4", CheckPrs.CheckCustomProperties(
                    ref user_doc,
                    ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // Table 1 and the source-note paragraph are looked up
                                    // independently. If either is missing, values stays empty.
                                    var table = Common.GetTable(ref doc,1);
                                    var p = Common.GetParagraph(ref doc, "数据来源：国泰安数据库，Eviews6.0软件计算");
                                    if (table != null && p != null)
                                    {
                                        // IsAfter compares document order, so the note passes
                                        // anywhere after the table, not only directly below it.
                                        if (p.IsAfter(table))
                                        {
                                            values.Add("para", true);
                                        }
                                    }
                                },
                                mode: CheckPrs.Mode.EQUAL
                                ));

                scorePoint.setDescription("表格后应插入文字：“数据来源：国泰安数据库，Eviews6.0软件计算”");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前表格后未插入文字：“数据来源：国泰安数据库，Eviews6.0软件计算”");



                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点5.4异常!(" + e.Message + ")");
            }
            try
            {
                // The note paragraph is found by its full text with index 1, the same paragraph
                // that point 5.4 places after the table.
                var scorePoint = new ScorePoint("5.5", CheckPrs.CheckParagraphStyleProperties(
                    user_doc: ref user_doc,
                    ref_doc: ref answer_doc,
                    para_key: "数据来源：国泰安数据库，Eviews6.0软件计算",
                    para_index: 1,
                    ele_list: new List<string> { "sz_val" },
                    match_mode: Common.MatchMode.Text
                    ));

                scorePoint.setDescription("表格后插入的文字字体应为小五");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前{key}设置错误");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点5.5异常!(" + e.Message + ")");
            }
            try
            {
                // Justification of the same note paragraph is compared.
                var scorePoint = new ScorePoint("5.6", CheckPrs.CheckParagraphStyleProperties(
                    user_doc: ref user_doc,
                    ref_doc: ref answer_doc,
                    para_key: "数据来源：国泰安数据库，Eviews6.0软件计算", para_index: 1,
                    ele_list: new List<string> { "jc_val" },
                    match_mode: Common.MatchMode.Text
                    ));
                scorePoint.setDescription("表格后插入的文字段落对齐方式应为“左对齐”");
                
                scorePoint.setSolution("");
                scorePoint.setTotalScore(0.5);
                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                scorePoint.setWrongInfoTemplet("当前{key}设置错误");

                data.Add(scorePoint.getResult());
                totalScore += scorePoint.getUserScore();

                foreach (string s in scorePoint.getWrongInfo())
                {
                    wrongInfo.Add(s);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点5.6异常!(" + e.Message + ")");
            }

            // The documents are closed in the reverse order of opening, before the result is
            // built. Section 5 adds 3.0, which brings the total maximum to 25.
            Common.Close(ref answer_doc);
            Common.Close(ref user_doc);
            return GetResult();
        }

        /// <summary>
        /// Empty arrays are left out, so a run with no problems has no WrongInfo key and a
        /// successful open has no OpenDocErrors key, while Count, Score and Style are always added.
        /// Because result is a field and JObject.Add throws when a name already exists, calling
        /// this a second time on the same instance throws.
        /// </summary>
        JObject GetResult()
        {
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
            // Count is the number of point results that reached data, at most 54. A point that
            // threw before data.Add lowers Count without leaving a gap in data.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            result.Add("Style", "Table");

            return result;
        }


        /// <summary>
        /// These accumulators are shared by every point in Check and read once by GetResult. data
        /// holds one result per completed point, and wrongInfo holds both mismatch messages and
        /// exception lines.
        /// </summary>
        JObject result = new JObject();
        JArray data = new JArray();
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();
    }
}
