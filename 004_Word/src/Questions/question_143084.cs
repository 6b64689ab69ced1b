/*
 * Grades one word-processing exercise: it opens the submitted document and an answer document,
 * runs 37 score points against them, and returns a JSON summary. Each point sits in its own try
 * block and follows the same sequence: build a ScorePoint from a CheckPrs result, set its texts,
 * weight and marking mode, then add its JSON to data, its user score to totalScore and its
 * messages to wrongInfo. A point that throws only adds a message, so later points still run. After
 * the last point the answer document is closed, then the user document, and the accumulators are
 * packed into result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using Wp = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using Newtonsoft.Json.Linq;
using Word.Utils;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Text.RegularExpressions;

namespace Word.Questions
{
    /// <summary>
    /// Grading state lives in instance fields that Check fills but never resets, so a second Check
    /// on the same instance starts from the totals, arrays and result keys left by the first.
    /// </summary>
    class question_143084
    {
        /// <summary>
        /// Running sum of getUserScore() over every score point that finished without throwing; a
        /// point that throws adds nothing. It is written to result under "Score" at the end of
        /// Check. The weights given to the 37 points add up to 30.
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// The user and answer documents use the same file name and differ only in the directory
        /// path passed to Common.Open. source_file appears only in the text of the 1.1 description.
        /// </summary>
        const string user_file = "WPS文字.docx";
        const string source_file = "WPS文字素材.docx";
        const string answer_file = "WPS文字.docx";
        /// <summary>
        /// user_doc and answer_doc stay open for every score point and are passed by ref to the
        /// CheckPrs calls and to Common.Close, so any of those calls can replace the reference the
        /// next point sees.
        /// </summary>
        WordprocessingDocument user_doc, source_doc, answer_doc;

        /// <summary>
        /// Final JSON object. Keys are added to it only in the block at the end of Check, after
        /// both documents are closed.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// One entry per score point that completed without an exception. Its length becomes
        /// result["Count"], so a point that throws lowers that count by one.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Passed by ref to both Common.Open calls, which may add entries to it. It goes into
        /// result only when it has at least one item.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Gathers the strings each completed point returns from getWrongInfo, plus one message for
        /// each point that threw, in the order the points run.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// Returns a fixed status string and reads no documents or fields.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Returns the same result object in every case. When the user document cannot be opened no
        /// point runs, so on a first call result holds Count 0 and Score 0 plus any OpenDocErrors
        /// entries.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The whole grading block depends on the user document opening. If Common.Open returns
            // false, control goes straight to building result, and user_doc is not closed because
            // it was never opened here.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {
                    // The answer document is opened only after the user document has opened. If it
                    // fails, no point is scored and only the user document is closed below.
                    if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                    {
                        try
                        {
                            // Point 1.1 passes the user path and file name to
                            // CheckPrs.CheckFileExists and carries a weight of 0.3. Every later
                            // point repeats this sequence: construct, set the description,
                            // solution, weight, marking mode and wrong-info template, then read
                            // getResult, getUserScore and getWrongInfo.
                            var sp1_1 = new ScorePoint("1.1", CheckPrs.CheckFileExists(user_file_path, user_file));
                            sp1_1.setDescription("应将”" + source_file + "“另存为“" + user_file + "”");
                            sp1_1.setSolution("");
                            sp1_1.setTotalScore(0.3);
                            sp1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            sp1_1.setWrongInfoTemplet("当前未存在“" + user_file + "”");
                            // The point's JSON, score and messages go to the three shared
                            // accumulators. This step repeats unchanged after every point.
                            data.Add(sp1_1.getResult());
                            totalScore += sp1_1.getUserScore();
                            foreach (string item in sp1_1.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            // Catching here keeps one failing point from stopping the others.
                            // Nothing is added to data or totalScore for this point; only this
                            // message, which names the point, reaches wrongInfo.
                            wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                        }

                        try
                        {
                            // Point 2.1 hands the two line-numbering keys, section argument 1 and
                            // Mode.EQUAL to CheckSectionProperties. This point uses an object
                            // initializer for Description, TotalScore, MarkingMode and
                            // WrongInfoTemplate in place of the setter calls.
                            var sp2_1 = new ScorePoint("2.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "lnNumType_countBy", "lnNumType_restart" }, CheckPrs.Mode.EQUAL))
                            {
                                Description = "“" + user_file + "”中，应取消文档中的行号显示",
                                TotalScore = 0.5,
                                MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                                WrongInfoTemplate = "当前未取消文档中的行号显示"
                            };
                            data.Add(sp2_1.getResult());
                            totalScore += sp2_1.getUserScore();
                            foreach (string item in sp2_1.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                        }

                        try
                        {
                            // The check is C# source text that refers to doc, values and
                            // MyPageLayout, and each key holds a bool, not a size. Width passes
                            // within 0.35 of 21.05 and height within 0.3 of 29.8. For example, a
                            // width of 21.0 is 0.05 away and passes, 21.5 is 0.45 away and fails,
                            // and a height of 29.7 is 0.1 away and passes.
                            string expression = "MyPageLayout page = new MyPageLayout(Common.GetSectionProperties(ref doc, -1));" +
                                                                "values[\"pgSz_w\"] = Math.Abs(page.PageWidth-21.05) <= 0.35;" +
                                                                "values[\"pgSz_h\"] = Math.Abs(page.PageHeight-29.8) <= 0.3;";

                            // Both documents, an empty using prefix, the expression, a null
                            // argument and Mode.EQUAL go to CheckOpenXmlElementProperties. The
                            // expression needs no extra using line because it uses no aliases.
                            var sp2_2 = new ScorePoint("2.2", CheckPrs.CheckOpenXmlElementProperties(user_doc, answer_doc, "", expression, null, CheckPrs.Mode.EQUAL));
                            sp2_2.setDescription("“" + user_file + "”中，纸张大小应设置为A4");
                            sp2_2.setSolution("");
                            sp2_2.setTotalScore(0.5);
                            sp2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            sp2_2.setWrongInfoTemplet("当前页面纸张大小未设置为“A4”");
                            data.Add(sp2_2.getResult());
                            totalScore += sp2_2.getUserScore();
                            foreach (string item in sp2_2.getWrongInfo())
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
                            // Top and bottom margins are checked together with section argument 1.
                            // The marking mode named SHOW_ALL_FALSE_PROPERTIES is paired with a
                            // template that carries {key} and {userValue} placeholders, unlike the
                            // fixed templates of the single-message points.
                            var sp2_3 = new ScorePoint("2.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "pgMar_top", "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
                            sp2_3.setDescription("“" + user_file + "”中，上、下页边距均应设置为2.7厘米");
                            sp2_3.setSolution("");
                            sp2_3.setTotalScore(0.5);
                            sp2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                            sp2_3.setWrongInfoTemplet("当前{key}为{userValue}cm");
                            data.Add(sp2_3.getResult());
                            totalScore += sp2_3.getUserScore();

                            foreach (string item in sp2_3.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                        }

                        try
                        {
                            // Same shape as 2.3 but with the right and left margin keys. The list
                            // order, right then left, is the order in which the keys are passed.
                            var sp2_4 = new ScorePoint("2.4", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "pgMar_right", "pgMar_left" }, CheckPrs.Mode.EQUAL));
                            sp2_4.setDescription("“" + user_file + "”中，左、右页边距均应设置为2.8厘米");
                            sp2_4.setSolution("");
                            sp2_4.setTotalScore(0.5);
                            sp2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                            sp2_4.setWrongInfoTemplet("当前{key}为{userValue}cm");
                            data.Add(sp2_4.getResult());
                            totalScore += sp2_4.getUserScore();
                            foreach (string item in sp2_4.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                        }

                        try
                        {
                            // Same shape as 2.3, using the header and footer distance keys with
                            // the same section argument, mode and placeholder template.
                            var sp2_5 = new ScorePoint("2.5", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "pgMar_header", "pgMar_footer" }, CheckPrs.Mode.EQUAL));
                            sp2_5.setDescription("“" + user_file + "”中，页眉和页脚距离边界均应为1.6厘米");
                            sp2_5.setSolution("");
                            sp2_5.setTotalScore(0.5);
                            sp2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                            sp2_5.setWrongInfoTemplet("当前{key}为{userValue}cm");
                            data.Add(sp2_5.getResult());
                            totalScore += sp2_5.getUserScore();

                            foreach (string item in sp2_5.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.5异常!(" + e.Message + ")");
                        }

                        try
                        {
                            // Each key is a regular expression (MatchMode.Regex below) paired with
                            // 1. "[^密]" requires one further character after the phrase that is
                            // not 密, so a paragraph that ends exactly at the phrase fails that
                            // pattern. "[^P]perspicio" requires some character other than P just
                            // before the word, and the trailing $ anchors the last pattern to the
                            // end of the text. Keys must stay distinct, because the initializer
                            // calls JObject.Add, which throws on a repeated name and would send
                            // the point to its catch block.
                            var checkqueue3_1 = new JObject()
                            {
                                {"鲜为人知的秘密[^密]", 1},
                                {"Johannes Vermeer", 1},
                                {"David Hockney", 1},
                                {"1比维米尔", 1},
                                {"2比维米尔", 1},
                                {"Michelangelo Merisi da Caravaggio", 1},
                                {"[^P]perspicio", 1},
                                {"通常只有2张A4纸大小", 1},
                                {"亨利8世宫廷", 1},
                                {"二本放在书架上的图书完全具有不同的焦点$", 1},
                            };
                            // Revisions are graded only by whether these ten texts are present,
                            // with a weight of 1.5. No revision markup is read here, so the same
                            // text reached by manual edits would count the same way.
                            var sp3_1 = new ScorePoint("3.1", CheckPrs.CheckParagraphsExists(ref user_doc, ref answer_doc, checkqueue3_1, Common.MatchMode.Regex))
                            {
                                Description = "“" + user_file + "”中，应接受审阅者文晓雨对文档的所有修订，拒绝审阅者李东阳对文档的所有修订",
                                TotalScore = 1.5,
                                MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                                WrongInfoTemplate = "当前未接受审阅者文晓雨对文档的所有修订，或未拒绝审阅者李东阳对文档的所有修订"
                            };
                            data.Add(sp3_1.getResult());
                            totalScore += sp3_1.getUserScore();
                            foreach (string item in sp3_1.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                        }
                        try
                        {
                            // Only the creator core property is listed, so no other summary field
                            // affects this point.
                            var sp4_1 = new ScorePoint("4.1", CheckPrs.CheckDocProperties(ref user_doc, ref answer_doc, new List<string>() { "creator" }, CheckPrs.Mode.EQUAL))
                            {
                                Description = "“" + user_file + "”中，应为文档添加摘要属性，作者为“林凤生”",
                                TotalScore = 0.9,
                                MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                                WrongInfoTemplate = "当前文档的作者未设置为“林凤生”"
                            };
                            data.Add(sp4_1.getResult());
                            totalScore += sp4_1.getUserScore();
                            foreach (string item in sp4_1.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                        }

                        try
                        {
                            // The property name 机密 is the only selector passed, together with
                            // Mode.EQUAL. Whatever type and value comparison happens is inside
                            // CheckCustomDocumentProperty.
                            var sp4_2 = new ScorePoint("4.2", CheckPrs.CheckCustomDocumentProperty(ref user_doc, ref answer_doc, "机密", CheckPrs.Mode.EQUAL))
                            {
                                Description = "“" + user_file + "”中，应为文档添加自定义属性，名称为“机密”，类型为“是或否”，取值为“否”",
                                TotalScore = 0.9,
                                MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                                WrongInfoTemplate = "当前自定义属性“机密”的取值设置错误"
                            };
                            data.Add(sp4_2.getResult());
                            totalScore += sp4_2.getUserScore();
                            foreach (string item in sp4_2.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                        }

                        try
                        {
                            // Same call as 4.2 but keyed on the custom property name 分类, with the
                            // same weight and marking mode.
                            var sp4_3 = new ScorePoint("4.3", CheckPrs.CheckCustomDocumentProperty(ref user_doc, ref answer_doc, "分类", CheckPrs.Mode.EQUAL))
                            {
                                Description = "“" + user_file + "”中，应为文档添加自定义属性，名称为“分类”，类型为“文本”，取值为“艺术史”",
                                TotalScore = 0.9,
                                MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                                WrongInfoTemplate = "当前自定义属性“分类”的取值设置错误"
                            };
                            data.Add(sp4_3.getResult());
                            totalScore += sp4_3.getUserScore();
                            foreach (string item in sp4_3.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
                        }

                        try
                        {
                            // The two bool arguments, false then true, are the only inputs to
                            // CheckBlankCount besides the documents. No mode argument is passed
                            // here, unlike most other checks.
                            var sp5_1 = new ScorePoint("5.1", CheckPrs.CheckBlankCount(ref user_doc, ref answer_doc, false, true))
                            {
                                Description = "“" + user_file + "”中，应删除文档中的所有全角空格",
                                TotalScore = 1,
                                MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                                WrongInfoTemplate = "当前未删除文档中的所有全角空格"
                            };
                            data.Add(sp5_1.getResult());
                            totalScore += sp5_1.getUserScore();
                            foreach (string item in sp5_1.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                        }

                        try
                        {
                            // CheckBlankLineCounts receives the literal 2 and Mode.EQUAL along
                            // with both documents. The point is weighted 1.
                            var sp5_2 = new ScorePoint("5.2", CheckPrs.CheckBlankLineCounts(ref user_doc, ref answer_doc, 2, CheckPrs.Mode.EQUAL))
                            {
                                Description = "“" + user_file + "”中，应删除文档中的所有空行",
                                TotalScore = 1,
                                MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                                WrongInfoTemplate = "当前未删除文档中的所有空行"
                            };
                            data.Add(sp5_2.getResult());
                            totalScore += sp5_2.getUserScore();
                            foreach (string item in sp5_2.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.2异常!(" + e.Message + ")");
                        }

                        try
                        {
                            // Walks every wp:docPr under the body in document order and stops at
                            // the first one that either has a Hidden attribute, recording
                            // docPr_hidden, or has a name containing "图片 9", recording docPr_name.
                            // Hidden is tested first, so a docPr with both records only the hidden
                            // flag. At most one key is added, which keeps values.Add from meeting
                            // a duplicate. When neither case occurs, values stays empty.
                            string expression = "IEnumerable<Wp.DocProperties> docPropertiesCollecttion = doc.MainDocumentPart.Document.Body.Descendants<Wp.DocProperties>();" +
                                                "foreach (var dP in docPropertiesCollecttion)" +
                                                 "{" +
                                                    "if (dP.Hidden != null)" +
                                                    "{" +
                                                        "values.Add(\"docPr_hidden\", dP.Hidden.ToString());" +
                                                        "break;" +
                                                     "}" +
                                                    "else if (dP.Name != null && dP.Name.ToString().Contains(\"图片 9\"))" +
                                                    "{" +
                                                        "values.Add(\"docPr_name\", dP.Name.ToString());" +
                                                        "break;" +
                                                    "}" +
                                                 "} ";

                            // The using line gives the expression text the Wp alias it refers to,
                            // because that text is passed separately from this file's own using
                            // directives.
                            var sp5_3 = new ScorePoint("5.3", CheckPrs.CheckOpenXmlElementProperties(user_doc, answer_doc,
                                "using Wp = DocumentFormat.OpenXml.Drawing.Wordprocessing;", expression, null, CheckPrs.Mode.EQUAL));
                            sp5_3.setDescription("“" + user_file + "”中，应检查文档并删除不可见内容");
                            // The solution text for this point and several later points is the
                            // fixed string 同上。 rather than an empty string.
                            sp5_3.setSolution("同上。");
                            sp5_3.setTotalScore(1);
                            sp5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            sp5_3.setWrongInfoTemplet("当前未删除文档中的不可见内容");
                            data.Add(sp5_3.getResult());
                            totalScore += sp5_3.getUserScore();
                            foreach (string item in sp5_3.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.3异常!(" + e.Message + ")");
                        }

                        try
                        {
                            // Thirty-eight text fragments from body paragraphs, matched as plain
                            // text (MatchMode.Text) and each paired with 1. Fragments such as
                            // 和法里科的工作 sit partway into a sentence, so matching is by contained
                            // text rather than by the paragraph's start. As in 3.1, every key must
                            // be unique or the initializer throws.
                            var checkqueue5_4 = new JObject()
                            {
                                {"众所周知，西方写实绘画开始于", 1},
                                {"透视规律的发现对写实绘画起到了至关重要的作用", 1},
                                {"图1是丢勒", 1},
                                {"2001年，英国牛津大学出版社出版了英国公开大学", 1},
                                {"作画相当缓慢，一生只创作了34～38幅作品", 1},
                                {"图3是他的作品", 1},
                                {"斯特德曼教授的研究手段当然要现代化得多", 1},
                                {"为了说明这一点，笔者对“暗箱”作些解释", 1},
                                {"斯特德曼作为建筑学教授还注意到维米尔", 1},
                                {"他认为维米尔", 1},
                                {"本世纪初英国画家大卫·霍克尼", 1},
                                {"于是，霍克尼", 1},
                                {"在他36岁时的力作油画", 1},
                                {"画的左边站着法国君主弗朗索瓦一世派往", 1},
                                {"请读者留意，在两人之间可见一片呈对角线状的东西", 1},
                                {"显然这样变形的颅骨是非常难画的", 1},
                                {"正是这一个极少出现在绘画中的变形图像", 1},
                                {"早了半个世纪的意大利画家卡拉瓦乔", 1},
                                {"当你匆匆见到图5这幅画的时候", 1},
                                {"图6说的是一个圣经里的故事", 1},
                                {"这位老兄从来不画素描", 1},
                                {"画家是在暗室里画画，还使用玻璃片等工具。", 1},
                                {"事实上，画家使用了光学器件作画", 1},
                                {"2003年，霍克尼", 1},
                                {"首先引起二人关注的是文艺复兴时期的作品", 1},
                                {"因为当时的凸透镜尺寸比较小", 1},
                                {"一般认为，威尼斯画派比较讲究色彩的运用", 1},
                                {"有了法里科的指点", 1},
                                {"和法里科的工作引起了科学史和美术史专家的广泛兴趣", 1},
                                {"为了体验使用光学器具绘画的感受", 1},
                                {"科学史研究告诉我们，由金属制成的凸面镜、凹面镜", 1},
                                {"例如1592年，来到罗马的卡拉瓦乔", 1},
                                {"因为他的亲戚兼邻居就是显微镜的发明人列文虎克", 1},
                                {"使用了光学器具作画在一般人的眼里是似乎在“作弊”", 1},
                                {"事实上，画家在创作的过程中借用了某些器具是一件很普遍", 1},
                                {"事实上，每一种光学器具的诞生都会被画家拿来用", 1},
                                {"他以角度略微不同的各种照片拼贴成一张新的图片", 1},
                                {"事实上对绘画作品的评价来说，创意始终是第一位的", 1},
                            };
                            // Only ind_firstLineChars is requested for each located paragraph,
                            // compared with Mode.EQUAL, so other indent attributes on those
                            // paragraphs play no part in this point.
                            var sp5_4 = new ScorePoint("5.4", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, checkqueue5_4,
                                new List<string>() { "ind_firstLineChars" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                            sp5_4.setDescription("“" + user_file + "”中，在不更改“正文”样式的前提下，所有正文段落应设置首行缩进2字符");
                            sp5_4.setSolution("同上。");
                            sp5_4.setTotalScore(0.5);
                            sp5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            sp5_4.setWrongInfoTemplet("当前并非所有正文段落都设置了首行缩进2字符。");
                            data.Add(sp5_4.getResult());
                            totalScore += sp5_4.getUserScore();
                            foreach (string item in sp5_4.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.4异常!(" + e.Message + ")");
                        }

                        try
                        {
                            // Takes the first Drawing in the body whose first wp:docPr name
                            // contains 矩形; later matches are ignored because of the break. From
                            // that drawing's first a:graphicData, Common.GetChildAttributes reads
                            // three fill-related paths into values by ref. When no such drawing
                            // exists, or it has no graphicData, values stays empty.
                            string expression = "IEnumerable<Drawing> drawings = doc.MainDocumentPart.Document.Body.Descendants<Drawing>(); " +
                                                "Drawing theDrawing = null;" +
                                                "foreach (var drawing in drawings)" +
                                                "{ if (drawing.Descendants<Wp.DocProperties>().Any())" +
                                                "{ " +
                                                    "Wp.DocProperties docProperties = drawing.Descendants<Wp.DocProperties>().First();" +
                                                    "if (docProperties.Name != null && docProperties.Name.ToString().Contains(\"矩形\")) " +
                                                    "{ theDrawing = drawing; break; }" +
                                                "}} " +
                                                "if (theDrawing != null && theDrawing.Descendants<A.GraphicData>().Any()) " +
                                                 "{ Common.GetChildAttributes(theDrawing.Descendants<A.GraphicData>().First(), " +
                                                 "new List<string> { \"wsp_spPr_solidFill_schemeClr_val\", \"wsp_spPr_solidFill_schemeClr_lumMod_val\", " +
                                                                    "\"wsp_spPr_solidFill_schemeClr_lumOff_val\" }, ref values);}";

                            // Both aliases are supplied because the expression text uses
                            // A.GraphicData and Wp.DocProperties.
                            var sp6_1 = new ScorePoint("6.1", CheckPrs.CheckOpenXmlElementProperties(user_doc, answer_doc,
                                "using A = DocumentFormat.OpenXml.Drawing;using Wp = DocumentFormat.OpenXml.Drawing.Wordprocessing;", expression, null, CheckPrs.Mode.EQUAL));
                            sp6_1.setDescription("“" + user_file + "”中，应为文档插入“封面示例.png”所示封面页");
                            sp6_1.setSolution("");
                            sp6_1.setTotalScore(0.8);
                            sp6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            sp6_1.setWrongInfoTemplet("当前未插入“封面示例.png”所示的封面");
                            data.Add(sp6_1.getResult());
                            totalScore += sp6_1.getUserScore();
                            foreach (string item in sp6_1.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.1异常!(" + e.Message + ")");
                        }

                        try
                        {
                            // Searches Drawing elements under the whole Document, not only Body,
                            // for the first whose InnerText contains the title phrase, and records
                            // the trimmed InnerText of that drawing's first a:graphic under
                            // "text". Because the match is by Contains, a drawing with extra
                            // characters is still found, and those characters then appear in the
                            // recorded text. For example, a drawing reading "鲜为人知的秘密abc" is found
                            // and "text" becomes that whole string.
                            string expression = "Drawing drawing = doc.MainDocumentPart.Document.Descendants<Drawing>()" +
                                                ".Where(d => d.InnerText.ToString().Contains(\"鲜为人知的秘密\")).FirstOrDefault();" +
                                                "if (drawing != null && drawing.Descendants<A.Graphic>().Any()) values.Add(\"text\", drawing.Descendants<A.Graphic>().First().InnerText.Trim()); ";

                            var sp6_2 = new ScorePoint("6.2", CheckPrs.CheckOpenXmlElementProperties(user_doc, answer_doc,
                                "using A = DocumentFormat.OpenXml.Drawing;", expression, null, CheckPrs.Mode.EQUAL));
                            sp6_2.setDescription("“" + user_file + "”中，封面页中标题占位符中的内容应为“鲜为人知的秘密”");
                            sp6_2.setSolution("");
                            sp6_2.setTotalScore(0.6);
                            sp6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            sp6_2.setWrongInfoTemplet("当前封面的标题内容未设置为“鲜为人知的秘密”");
                            data.Add(sp6_2.getResult());
                            totalScore += sp6_2.getUserScore();
                            foreach (string item in sp6_2.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.2异常!(" + e.Message + ")");
                        }

                        try
                        {
                            // Same lookup as 6.2, keyed on the subtitle phrase 光学器材如何助力. The
                            // description abbreviates the full expected text with dots, but the
                            // lookup is only this fragment.
                            string expression = "Drawing drawing = doc.MainDocumentPart.Document.Descendants<Drawing>()" +
                                                ".Where(d => d.InnerText.ToString().Contains(\"光学器材如何助力\")).FirstOrDefault();" +
                                                "if (drawing != null && drawing.Descendants<A.Graphic>().Any()) values.Add(\"text\", drawing.Descendants<A.Graphic>().First().InnerText.Trim()); ";

                            var sp6_3 = new ScorePoint("6.3", CheckPrs.CheckOpenXmlElementProperties(user_doc, answer_doc,
                                "using A = DocumentFormat.OpenXml.Drawing;", expression, null, CheckPrs.Mode.EQUAL));
                            sp6_3.setDescription("“" + user_file + "”中，封面页中副标题占位符中的内容应为“光学器材······西方写实绘画”");
                            sp6_3.setSolution("");
                            sp6_3.setTotalScore(0.6);
                            sp6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            sp6_3.setWrongInfoTemplet("当前封面的副标题内容未设置为“光学器材如何助力西方写实绘画”");
                            data.Add(sp6_3.getResult());
                            totalScore += sp6_3.getUserScore();
                            foreach (string item in sp6_3.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.3异常!(" + e.Message + ")");
                        }

                        try
                        {
                            // Same lookup as 6.2 for the abstract, keyed on 借助光学器材作画的. Only the
                            // first drawing containing that fragment is read.
                            string expression = "Drawing drawing = doc.MainDocumentPart.Document.Descendants<Drawing>()" +
                                                ".Where(d => d.InnerText.ToString().Contains(\"借助光学器材作画的\")).FirstOrDefault();" +
                                                "if (drawing != null && drawing.Descendants<A.Graphic>().Any()) values.Add(\"text\", drawing.Descendants<A.Graphic>().First().InnerText.Trim());";

                            var sp6_4 = new ScorePoint("6.4", CheckPrs.CheckOpenXmlElementProperties(user_doc, answer_doc,
                                "using A = DocumentFormat.OpenXml.Drawing;", expression, null, CheckPrs.Mode.EQUAL));
                            sp6_4.setDescription("“" + user_file + "”中，封面页中摘要占位符中的内容应为“借助光学......西方绘画史”");
                            sp6_4.setSolution("");
                            sp6_4.setTotalScore(0.6);
                            sp6_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            sp6_4.setWrongInfoTemplet("当前封面的摘要内容未设置正确");
                            data.Add(sp6_4.getResult());
                            totalScore += sp6_4.getUserScore();
                            foreach (string item in sp6_4.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.4异常!(" + e.Message + ")");
                        }

                        try
                        {
                            // The lambda records into values what it finds in whichever document
                            // it is given. CheckCustomProperties receives both documents, the
                            // lambda and Mode.EQUAL.
                            var sp6_5 = new ScorePoint("6.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Despite its name, this list holds wrappers for every Drawing
                                // element, not paragraphs.
                                List<MyOpenXmlElement> paragraphs = MyOpenXmlElement.GetAll<Drawing>(ref doc);
                                // Count is the number of drawings whose first docPr name contains
                                // 文本框. For example, drawings named 文本框 2, 文本框 5 and 图片 1 give
                                // Count 2, so leftover text boxes on the cover change the number.
                                values.Add("Count", paragraphs.Where(myele => myele.Element("docPr", 1).Value("name").Contains("文本框")).Count());
                            }, CheckPrs.Mode.EQUAL));
                            sp6_5.setDescription("“" + user_file + "”中，参照”封面示例.png“图片，封面页中多余的字符应删除");
                            sp6_5.setSolution("");
                            sp6_5.setTotalScore(0.6);
                            sp6_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            sp6_5.setWrongInfoTemplet("当前未删除封面页中多余的字符");
                            data.Add(sp6_5.getResult());
                            totalScore += sp6_5.getUserScore();
                            foreach (string item in sp6_5.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.5异常!(" + e.Message + ")");
                        }

                        try
                        {
                            // Reads the East Asian font and size of the style named "heading 1",
                            // with the flag true and Mode.EQUAL. Because the mode is
                            // SHOW_ALL_FALSE_PROPERTIES, the {key} template can yield a message
                            // for each key that differs.
                            var sp7_1 = new ScorePoint("7.1", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string>() { "rFonts_eastAsia", "sz_val" },
                                true, CheckPrs.Mode.EQUAL));
                            sp7_1.setDescription("“" + user_file + "”中，”标题1“样式的字体应设置为”黑体“，字号为”三号“");
                            sp7_1.setSolution("同上。");
                            sp7_1.setTotalScore(0.5);
                            sp7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                            sp7_1.setWrongInfoTemplet("当前样式“标题1”的{key}未设置为正确");
                            data.Add(sp7_1.getResult());
                            totalScore += sp7_1.getUserScore();
                            foreach (string item in sp7_1.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.1异常!(" + e.Message + ")");
                        }

                        try
                        {
                            // The same style lookup as 7.1, reduced to the single alignment key
                            // jc_val.
                            var sp7_2 = new ScorePoint("7.2", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1",
                                new List<string>() { "jc_val" }, true, CheckPrs.Mode.EQUAL));
                            sp7_2.setDescription("“" + user_file + "”中，”标题1“样式的对齐方式应设置为”居中对齐“");
                            sp7_2.setSolution("同上。");
                            sp7_2.setTotalScore(0.5);
                            sp7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            sp7_2.setWrongInfoTemplet("当前样式“标题1”的{key}未设置为正确");
                            data.Add(sp7_2.getResult());
                            totalScore += sp7_2.getUserScore();
                            foreach (string item in sp7_2.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
                        }

                        try
                        {
                            // The same style lookup, checking only color_val. The expected colour
                            // is whatever the answer document holds; no colour value is written
                            // here.
                            var sp7_3 = new ScorePoint("7.3", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string>() { "color_val" },
                                true, CheckPrs.Mode.EQUAL));
                            sp7_3.setDescription("“" + user_file + "”中，”标题1“样式文本颜色应为蓝色");
                            sp7_3.setSolution("同上。");
                            sp7_3.setTotalScore(0.5);
                            sp7_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            sp7_3.setWrongInfoTemplet("当前样式“标题1”的{key}未设置为正确");
                            data.Add(sp7_3.getResult());
                            totalScore += sp7_3.getUserScore();
                            foreach (string item in sp7_3.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.3异常!(" + e.Message + ")");
                        }

                        try
                        {
                            // The key is a path through paragraph properties to the bottom border
                            // colour of the "heading 1" style. Other border sides are not checked.
                            var sp7_4 = new ScorePoint("7.4", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string>() { "pPr_pBdr_bottom_color" },
                                true, CheckPrs.Mode.EQUAL));
                            sp7_4.setDescription("“" + user_file + "”中，“标题1”样式文本下方的边框线颜色应为蓝色");
                            sp7_4.setSolution("同上。");
                            sp7_4.setTotalScore(0.5);
                            sp7_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            sp7_4.setWrongInfoTemplet("当前样式“标题1”的文本下方的边框线颜色未设置为“蓝色”");
                            data.Add(sp7_4.getResult());
                            totalScore += sp7_4.getUserScore();
                            foreach (string item in sp7_4.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.4异常!(" + e.Message + ")");
                        }

                        try
                        {
                            // Checks only the keepNext flag of "heading 1", so direct paragraph
                            // formatting on the headings is not part of this point.
                            var sp7_5 = new ScorePoint("7.5", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string>() { "keepNext" },
                            true, CheckPrs.Mode.EQUAL));
                            sp7_5.setDescription("“" + user_file + "”中，”标题1“样式应设置与下段同页");
                            sp7_5.setSolution("同上。");
                            sp7_5.setTotalScore(0.5);
                            sp7_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            sp7_5.setWrongInfoTemplet("当前样式“标题1”未设置{key}");
                            data.Add(sp7_5.getResult());
                            totalScore += sp7_5.getUserScore();
                            foreach (string item in sp7_5.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.5异常!(" + e.Message + ")");
                        }

                        try
                        {
                            // Six fragments that locate the heading paragraphs by text. For each
                            // one, name_val, the paragraph's style name, is compared, so a
                            // paragraph carrying heading formatting without the style fails.
                            var checkqueue7_6 = new JObject()
                            {
                                {"透视法催生", 1},
                                {"破解", 1},
                                {"的新发现", 1},
                                {"法里科论题", 1},
                                {"画家的光学", 1},
                                {"画作的艺术", 1}
                            };
                            // MatchMode.Text is used here, so the fragments are literal text, not
                            // regular expressions as in 3.1.
                            var sp7_6 = new ScorePoint("7.6", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, checkqueue7_6,
                                new List<string>() { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                            sp7_6.setDescription("“" + user_file + "”中，应为字体颜色为红色的6个段落应用“标题1”样式");
                            sp7_6.setSolution("同上。");
                            sp7_6.setTotalScore(0.8);
                            sp7_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            sp7_6.setWrongInfoTemplet("当前段落{key}的样式设置错误");
                            data.Add(sp7_6.getResult());
                            totalScore += sp7_6.getUserScore();
                            foreach (string item in sp7_6.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.6异常!(" + e.Message + ")");
                        }

                        try
                        {
                            var sp8_1 = new ScorePoint("8.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values)
                               =>
                            {
                                // Keeps drawings whose Name contains 图片 in document order.
                                // Drawings with other names, such as the cover shapes, are
                                // excluded before counting.
                                IEnumerable<MyDrawing> drawings = MyDrawing.GetAll(ref doc).Where(d => d.Name.Contains("图片"));
                                // Numbering starts at 1, so the keys written are "1" up to at most
                                // "10".
                                int count = 1;
                                foreach (var drawing in drawings)
                                {
                                    // Only drawings with noChangeAspect set to "1" are counted,
                                    // and their Width is stored under the running number. A
                                    // drawing without the lock is skipped without using a number,
                                    // so if the third 图片 drawing lacks it, the fourth one is
                                    // stored as "3".
                                    if (drawing.Element("graphicFrameLocks", 1).Value("noChangeAspect") == "1")
                                    {
                                        values[count.ToString()] = drawing.Width;
                                        // The break happens after the tenth stored width, so at
                                        // most ten keys exist. count is not incremented past 10.
                                        if (count == 10) break;
                                        count++;
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL))
                            {
                                Description = "“" + user_file + "”中，图1到图10的图片应保持纵横比不变，宽度均调整为10厘米",
                                TotalScore = 1.5,
                                MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                                WrongInfoTemplate = "当前第{key}张图片未保持纵横比不变,调整宽度为10厘米"
                            };
                            data.Add(sp8_1.getResult());
                            totalScore += sp8_1.getUserScore();
                            foreach (string item in sp8_1.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点8.1异常!(" + e.Message + ")");
                        }

                        try
                        {
                            var sp8_2 = new ScorePoint("8.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values)
                               =>
                            {
                                // Same filter as 8.1, but here the number advances for every
                                // drawing that has an enclosing paragraph, whatever its aspect
                                // lock.
                                IEnumerable<MyDrawing> drawings = MyDrawing.GetAll(ref doc).Where(d => d.Name.Contains("图片"));
                                int count = 0;
                                foreach (var drawing in drawings)
                                {
                                    // Takes the nearest enclosing Paragraph. A drawing with none,
                                    // for example one not inside a paragraph, adds no key and does
                                    // not advance count.
                                    Paragraph para = drawing.OpenXmlElement.Ancestors<Paragraph>().FirstOrDefault();
                                    if (para != null)
                                    {
                                        count++;
                                        // Each stored value is a JObject of jc_val and keepNext
                                        // read from the drawing's paragraph, keyed "1", "2" and so
                                        // on. Two drawings in one paragraph give that paragraph's
                                        // properties twice under different keys.
                                        values[count.ToString()] = Common.GetParagraphStyleProperties(para, new List<string>() { "jc_val", "keepNext" });
                                    }
                                    // The stop test runs after the null check, so the loop ends as
                                    // soon as the tenth paragraph has been recorded.
                                    if (count == 10) break;
                                }
                            }, CheckPrs.Mode.EQUAL))
                            {
                                Description = "“" + user_file + "”中，图1到图10的图片应设置为居中对齐且与下段同页",
                                TotalScore = 1.5,
                                MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                                WrongInfoTemplate = "当前图{key}未设置居中对齐且与下段同页"
                            };
                            data.Add(sp8_2.getResult());
                            totalScore += sp8_2.getUserScore();
                            foreach (string item in sp8_2.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点8.2异常!(" + e.Message + ")");
                        }

                        try
                        {
                            var checkqueue8_3 = new JObject()
                            {
                                {"著作《透视学》中的木刻插图", 1},
                                {"这个取景器", 1},
                                {"作品《绣花女工", 1},
                                {"作品《大使", 1},
                                {"名画《天使", 1},
                                {"名画《哀马墟的晚餐", 1},
                                {"的《夫妻像", 1},
                                {"画中的白色线条", 1},
                                {"中二本放在", 1},
                                {"借助光学器具来确定", 1},
                            };
                            var sp8_3 = new ScorePoint("8.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, checkqueue8_3,
                                new List<string>() { "name_val", "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                            sp8_3.Description = "“" + user_file + "”中，应为所有图片下方的绿色文本应用题注样式，并居中对齐";
                            sp8_3.TotalScore = 1;
                            sp8_3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                            sp8_3.WrongInfoTemplate = "当前图片下方的绿色文本“{key}”未应用“题注”样式，并居中对齐";
                            data.Add(sp8_3.getResult());
                            totalScore += sp8_3.getUserScore();
                            foreach (string item in sp8_3.getWrongInfo())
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
                            var sp9_1 = new ScorePoint("9.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values)
                                =>
                            {
                                // Nothing is recorded when the document has no endnotes part or no
                                // endnotes root, so values stays empty.
                                if (doc.MainDocumentPart.EndnotesPart != null && doc.MainDocumentPart.EndnotesPart.Endnotes != null)
                                {
                                    foreach (Endnote item in doc.MainDocumentPart.EndnotesPart.Endnotes.Elements<Endnote>())
                                    {
                                        // Endnotes whose whole text is empty or a single space are
                                        // skipped, which excludes separator-style entries with no
                                        // text.
                                        if (item.InnerText != "" && item.InnerText != " ")
                                        {
                                            // Keeps runs that have text, have no run style and
                                            // contain w:t elements, which drops styled runs such
                                            // as the reference mark. Their text is joined in order
                                            // to give the note body.
                                            IEnumerable<Run> runs = item.Descendants<Run>().Where(r => r.InnerText.Length > 0 && !r.Descendants<RunStyle>().Any() && r.Elements<Text>().Any());
                                            string runtext = "";
                                            foreach (var r in runs)
                                            {
                                                runtext += r.InnerText;
                                            }
                                            // Every literal "[]" pair is removed from the text
                                            // before it becomes a key with value true. The indexer
                                            // is used, so two endnotes with identical text share
                                            // one key instead of throwing.
                                            values[runtext.Replace("[]", "")] = true;
                                        }
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL))
                            {
                                Description = "“" + user_file + "”中，文档中所有脚注应转换为尾注",
                                TotalScore = 1,
                                MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                                WrongInfoTemplate = "当前尾注“{key}”设置错误"
                            };
                            data.Add(sp9_1.getResult());
                            totalScore += sp9_1.getUserScore();
                            foreach (string item in sp9_1.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点9.1异常!(" + e.Message + ")");
                        }

                        try
                        {
                            var sp9_2 = new ScorePoint("9.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values)
                                =>
                            {
                                int count = 1;
                                // Visits every body run that holds an endnote reference, in
                                // document order. count numbers only the runs that get recorded.
                                foreach (Run r in doc.MainDocumentPart.Document.Body.Descendants<Run>().Where(r => r.Elements<EndnoteReference>().Any()))
                                {
                                    // Runs without a run style are skipped entirely, as are runs
                                    // whose style id does not resolve to a style. Such runs leave
                                    // no key.
                                    if (r.RunProperties != null && r.RunProperties.RunStyle != null)
                                    {
                                        string styleId = r.RunProperties.RunStyle.Val?.ToString();
                                        var style = Common.GetStyleById(ref doc, styleId);
                                        if (style != null)
                                        {
                                            JObject result = new JObject();
                                            // The style's vertAlign_val is read first, with the
                                            // flag true, into a fresh JObject that shadows the
                                            // class field result inside this lambda.
                                            Common.GetStyleProperties(ref doc, style, new List<string>() { "vertAlign_val" }, ref result, true);
                                            // A VerticalTextAlignment set directly on the run
                                            // overrides the style value. For example, a style
                                            // without superscript combined with direct superscript
                                            // records the direct value.
                                            if (r.RunProperties.Elements<VerticalTextAlignment>().FirstOrDefault() != null)
                                            {
                                                result["vertAlign_val"] = r.RunProperties.VerticalTextAlignment?.Val?.ToString();
                                            }
                                            values.Add((count).ToString(), result);
                                            count++;
                                        }
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL))
                            {
                                Description = "“" + user_file + "”中，尾注编号应在正文中使用上标样式",
                                TotalScore = 1,
                                MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                                WrongInfoTemplate = "当前未将所有尾注编号使用上标样式"
                            };
                            data.Add(sp9_2.getResult());
                            totalScore += sp9_2.getUserScore();
                            foreach (string item in sp9_2.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
                        }

                        try
                        {
                            var sp9_3 = new ScorePoint("9.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values)
                               =>
                            {
                                int count = 1;
                                // values is replaced, through its ref parameter, by the endnote
                                // number format read with section argument -1. Whatever the caller
                                // passed in is discarded.
                                values = GetPrs.GetSectionProperties(ref doc, -1, new List<string>() { "endnotePr_numFmt_val" });
                                if (doc.MainDocumentPart.EndnotesPart != null && doc.MainDocumentPart.EndnotesPart.Endnotes != null)
                                {
                                    foreach (Endnote item in doc.MainDocumentPart.EndnotesPart.Endnotes.Elements<Endnote>())
                                    {
                                        if (item.InnerText != "" && item.InnerText != " ")
                                        {
                                            // Unlike 9.1, this keeps only styled runs, so the text
                                            // gathered is that of the endnote's reference-mark
                                            // runs, concatenated.
                                            IEnumerable<Run> runs = item.Descendants<Run>().Where(r => r.InnerText.Length > 0 && r.Descendants<RunStyle>().Any());
                                            string runtext = "";
                                            foreach (var r in runs)
                                            {
                                                runtext += r.InnerText;
                                            }
                                            // Keys "1", "2" and so on follow the order of the
                                            // non-empty endnotes. They cannot collide with
                                            // endnotePr_numFmt_val, so Add does not throw on them.
                                            values.Add(count.ToString(), runtext);
                                            count++;
                                        }
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                            sp9_3.setDescription("“" + user_file + "”中，尾注编号格式应添加“[ ]”，如“[1]、[2]、[3]...”");
                            sp9_3.setSolution("");
                            sp9_3.setTotalScore(1);
                            sp9_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            sp9_3.setWrongInfoTemplet("当前尾注编号格式设置错误");
                            data.Add(sp9_3.getResult());
                            totalScore += sp9_3.getUserScore();
                            foreach (string item in sp9_3.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点9.3异常" + e.Message);
                        }

                        try
                        {
                            var sp9_4 = new ScorePoint("9.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values)
                               =>
                            {
                                if (doc.MainDocumentPart.EndnotesPart != null && doc.MainDocumentPart.EndnotesPart.Endnotes != null)
                                {
                                    // "尾注分隔符" is set to true only when the endnotes part exists
                                    // and no endnote contains a SeparatorMark. When the part is
                                    // missing, nothing is recorded, the same as when a separator
                                    // is present.
                                    if (doc.MainDocumentPart.EndnotesPart.Endnotes.Elements<Endnote>().Where(e => e.Descendants<SeparatorMark>().Any()).FirstOrDefault() == null)
                                    {
                                        values.Add("尾注分隔符", true);
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL))
                            {
                                Description = "“" + user_file + "”中，应取消尾注分隔符（横线）",
                                TotalScore = 1,
                                MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                                WrongInfoTemplate = "当前未取消尾注分隔符"
                            };
                            data.Add(sp9_4.getResult());
                            totalScore += sp9_4.getUserScore();
                            foreach (string item in sp9_4.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点9.4异常!(" + e.Message + ")");
                        }

                        try
                        {
                            var sp10_1 = new ScorePoint("10.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values)
                                =>
                            {
                                // Finds the index title paragraph by its text; the argument 1 is
                                // passed unchanged. When no paragraph is found, values stays
                                // empty.
                                Paragraph para = Common.GetParagraph(ref doc, "画家与作品名称索引", 1, Common.MatchMode.Text);
                                if (para != null)
                                {
                                    // First way to pass: the paragraph's first Break is a page
                                    // break placed before the first run whose text starts with 画.
                                    if (para.Descendants<Break>().Any() && para.Descendants<Break>().First().Type == BreakValues.Page)
                                    {
                                        Break breakk = para.Descendants<Break>().First();
                                        Run runInPara = para.Elements<Run>().Where(r => r.InnerText.StartsWith("画")).FirstOrDefault();
                                        if (runInPara != null)
                                        {
                                            if (breakk.IsBefore(runInPara))
                                            {
                                                values["result"] = true;
                                            }
                                        }
                                    }
                                    // Second way to pass: the element given by
                                    // PreviousElementExactly<Break>() is a page break.
                                    if (para.PreviousElementExactly<Break>() != null && para.PreviousElementExactly<Break>().Type == BreakValues.Page)
                                    {
                                        values["result"] = true;
                                    }
                                    // Third way to pass:
                                    // PreviousElementExactly<SectionProperties>() returns an
                                    // element, taken as the title starting a new section. Any one
                                    // of the three sets "result" to true; none of them ever writes
                                    // false.
                                    if (para.PreviousElementExactly<SectionProperties>() != null)
                                    {
                                        values["result"] = true;
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                            sp10_1.setDescription("“" + user_file + "”中，应在正文之后（尾注之前）插入索引，且索引开始于一个新的页面");
                            sp10_1.setSolution("");
                            sp10_1.setTotalScore(1);
                            sp10_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            sp10_1.setWrongInfoTemplet("当前正文之后（尾注之前）未插入索引，或索引未开始于一个新的页面");
                            data.Add(sp10_1.getResult());
                            totalScore += sp10_1.getUserScore();
                            foreach (string item in sp10_1.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点10.1.1异常!(" + e.Message + ")");
                        }

                        try
                        {
                            var sp10_2 = new ScorePoint("10.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values)
                                =>
                            {
                                // Only direct child paragraphs of the body are searched. Text
                                // inside tables or text boxes is not considered.
                                IEnumerable<Paragraph> paras = doc.MainDocumentPart.Document.Body.Elements<Paragraph>();
                                Paragraph preeditPara = paras.Where(p => p.InnerText.Contains("事实上对绘画作品的评价来说，创意始终是第一位的")).FirstOrDefault();
                                Paragraph afterwordPara = paras.Where(p => p.InnerText.Contains("画家与作品名称索引")).FirstOrDefault();
                                // The title text is recorded only when the closing body paragraph
                                // comes before the title paragraph. An index placed earlier in the
                                // document leaves values empty.
                                if (preeditPara != null && afterwordPara != null && preeditPara.IsBefore(afterwordPara))
                                {
                                    values.Add("text", (afterwordPara.InnerText));
                                }
                            }, CheckPrs.Mode.EQUAL))
                            {
                                Description = "“" + user_file + "”中，索引的标题应为“画家与作品名称索引”",
                                TotalScore = 1,
                                MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                                WrongInfoTemplate = "当前索引标题设置错误"
                            };
                            data.Add(sp10_2.getResult());
                            totalScore += sp10_2.getUserScore();
                            foreach (string item in sp10_2.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点10.2.1异常!(" + e.Message + ")");
                        }

                        try
                        {
                            var sp10_3 = new ScorePoint("10.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values)
                               =>
                            {

                                // Recording starts at the paragraph whose entire text is exactly
                                // 画家. Because isMatched is set before the recording step, that
                                // heading itself is stored as entry "1".
                                bool isMatched = false;
                                int i = 1;
                                foreach (var p in doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Length > 0))
                                {
                                    if (p.InnerText == "画家")
                                    {
                                        isMatched = true;
                                    }
                                    // Paragraphs containing INDEX, the field's instruction text,
                                    // are skipped and do not advance the numbering.
                                    if (p.InnerText.Contains("INDEX")) continue;
                                    else
                                    {
                                        if (isMatched)
                                        {
                                            // Stores the text before the first ASCII comma. For
                                            // example, "X, 5" gives "X", and a line with no comma
                                            // is stored whole. A full-width comma is not a split
                                            // point.
                                            values.Add(i.ToString(), p.InnerText.Split(',').First());
                                            i++;
                                            // The scan stops right after recording the entry that
                                            // contains 绣花女工. If that text never appears, every
                                            // later non-empty paragraph is recorded.
                                            if (p.InnerText.Contains("绣花女工")) break;
                                        }
                                    }
                                }

                            }, CheckPrs.Mode.EQUAL));
                            sp10_3.setDescription("“" + user_file + "”中，索引条目应按照图片“索引参考.png”中的画家名称和作品名称进行分类");
                            sp10_3.setSolution("");
                            sp10_3.setTotalScore(1);
                            sp10_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            sp10_3.setWrongInfoTemplet("当前索引条目未按文档“画家与作品.docx”中的画家名称和作品名称进行分类");
                            data.Add(sp10_3.getResult());
                            totalScore += sp10_3.getUserScore();
                            foreach (string item in sp10_3.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点10.3.1异常" + e.Message);
                        }

                        try
                        {
                            var sp10_4 = new ScorePoint("10.4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values)
                               =>
                            {
                                // "result" is always written, true or false, so both documents
                                // yield a comparable key even when no INDEX paragraph is found.
                                Paragraph para = Common.GetParagraph(ref doc, "INDEX", 1, Common.MatchMode.Text);
                                // Tests the paragraph text for \y, an uppercase P, \c and a quoted
                                // "2", and the absence of uppercase L, M and F and of " · ".
                                // String.Contains is ordinal and case-sensitive, so a lowercase
                                // switch letter does not trip the L, M or F exclusions.
                                values["result"] = para != null && para.InnerText.Contains(@"\y") && para.InnerText.Contains("P") && para.InnerText.Contains(@"\c") && para.InnerText.Contains("\"2\"")
                                    && !para.InnerText.Contains("L") && !para.InnerText.Contains("M") && !para.InnerText.Contains("F") && !para.InnerText.Contains(" · ");
                            }, CheckPrs.Mode.EQUAL))
                            {
                                Description = "“" + user_file + "”中，索引类型应为“缩进式”，分为两栏，且按照拼音排序",
                                TotalScore = 1,
                                MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                                WrongInfoTemplate = "当前索引样式设置错误"
                            };
                            data.Add(sp10_4.getResult());
                            totalScore += sp10_4.getUserScore();
                            foreach (string item in sp10_4.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点10.4.1异常!(" + e.Message + ")");
                        }

                        try
                        {
                            var sp11_1 = new ScorePoint("11.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values)
                                =>
                            {
                                // values is replaced by the horizontal position of a shape in the
                                // default footer of the section that holds the first body text;
                                // the argument 1 is passed unchanged.
                                values = GetPrs.GetFooterProperties(ref doc, "众所周知，西方写实绘画开始于文艺复兴时期", 1, "default", new List<string> { "shape_mso-position-horizontal" });
                                // A start value of "0" in the section holding the second text is
                                // recorded as "1", so both forms of starting page 2 at 1 give the
                                // same value.
                                JObject secValues = GetPrs.GetSectionProperties(ref doc, "借助光学器材作画的绝非维米尔一人", 1, new List<string>() { "pgNumType_start" }, Common.MatchMode.Text);
                                if (secValues["pgNumType_start"] != null && secValues["pgNumType_start"].ToString() == "0")
                                {
                                    values["pgNumType_start"] = "1";
                                }
                                else
                                {
                                    // Otherwise the start value is taken from the first text's
                                    // section. It is recorded only when present, so a missing
                                    // value leaves the key out.
                                    secValues = GetPrs.GetSectionProperties(ref doc, "众所周知，西方写实绘画开始于文艺复兴时期", 1, new List<string>() { "pgNumType_start" }, Common.MatchMode.Text);
                                    if (secValues["pgNumType_start"] != null)
                                    {
                                        values["pgNumType_start"] = secValues["pgNumType_start"].ToString();
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                            sp11_1.setDescription("“" + user_file + "”中，应在文档页脚右侧插入页码，且首页不显示，第2页从1开始显示");
                            sp11_1.setSolution("");
                            sp11_1.setTotalScore(1);
                            sp11_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            sp11_1.setWrongInfoTemplet("当前文档未插入页码，或者页码未设置第2页从1开始显示");
                            data.Add(sp11_1.getResult());
                            totalScore += sp11_1.getUserScore();
                            foreach (string item in sp11_1.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点11.1异常!(" + e.Message + ")");
                        }

                        // The answer document is closed inside the user document's block, after
                        // the last point and before the user document, and only on the path where
                        // it was opened.
                        Common.Close(ref answer_doc);
                    }
                    Common.Close(ref user_doc);
            }

            // "data" is added only when at least one point completed, and the error arrays only
            // when non-empty. Count, Score and Style are always added, with Count equal to the
            // number of completed points.
            if (data.HasValues)
                result.Add("data", data);
            if (openDocErrors.Any())
                result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                result.Add("WrongInfo", wrongInfo);
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            return result;
        }

    }
}
