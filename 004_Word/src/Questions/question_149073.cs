/*
 * Grades two Word exercises, Word1.docx and Word2.docx, by comparing each user copy with an answer
 * copy and returning a JSON summary. Check is the only entry point. For each question it opens the
 * user document, then the answer document, and runs each scoring point inside its own try block.
 * It then closes the answer document before the user document. Each scoring point is a delegate
 * handed to CheckPrs.CheckCustomProperties that writes boolean flags into a JObject; the resulting
 * ScorePoint adds its entry, score and messages to the shared fields data, totalScore and
 * wrongInfo, which are copied into result at the end.
 */
namespace Word.Questions
{
    using DocumentFormat.OpenXml;
    using DocumentFormat.OpenXml.Packaging;
    using DocumentFormat.OpenXml.Wordprocessing;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// The accumulator fields are never cleared, so a second Check call on one instance adds onto
    /// the first call's arrays and score.
    /// </summary>
    class question_149073
    {
        #region Property

        // Response result, contains all informations about check
        private JObject result = new JObject();

        // Record data of the mark point
        private JArray data = new JArray();

        // Record errors when openning document
        private JArray openDocErrors = new JArray();

        // Record explanation of the mark point
        private JArray wrongInfo = new JArray();

        // Record total score
        private double totalScore;

        // Constant string
        private const string user_file_1 = "Word1.docx";
        /// <summary>
        /// The user and answer files of a question share one name; only the path argument passed
        /// with it to Common.Open differs between the two opens.
        /// </summary>
        private const string answer_file_1 = "Word1.docx";
        private const string user_file_2 = "Word2.docx";
        private const string answer_file_2 = "Word2.docx";
        #endregion

        /// <summary>
        /// These handles are fields because Common.Open, CheckPrs.CheckCustomProperties and
        /// Common.Close all take them by ref. Each starts as null.
        /// </summary>
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument user_doc_1;
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument answer_doc_1;
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument user_doc_2;
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument answer_doc_2;

        /// <summary>
        /// Returns a fixed status string without touching any file or path.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Grades question 1, then question 2. A question whose user or answer document fails to
        /// open adds nothing to data, wrongInfo or the score; openDocErrors is passed by ref to
        /// every Open call so that Open can record the failure.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            #region Question 1
            // The answer document is opened only after the user document opens, and the nesting
            // pairs each successful Open with the Close at the end of its block.
            if (Common.Open(user_file_path, user_file_1, ref user_doc_1, ref openDocErrors, false))
            {
                if(Common.Open(answer_file_path, answer_file_1, ref answer_doc_1, ref openDocErrors, false))
                {
                    // Each point has its own try block, so an exception in one point does not stop
                    // later points or skip the Close calls.
                    try
                    {
                        /*
                         * 评分点1.1
                         */
                        ScorePoint pointUJA1 = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Starts from the paragraph that Common.GetParagraph matches by the
                            // text "目录". InnerText includes field instruction text, so a paragraph
                            // holding a TOC field contains the string TOC, and the point passes at
                            // once.
                            Paragraph paragraph = Common.GetParagraph(ref doc, "目录", 1, Common.MatchMode.Text);
                            if (paragraph!=null&&paragraph.InnerText.Contains("TOC"))
                            {
                                values["result"] = true;
                                return;
                            }

                            // Otherwise the code walks forward through sibling paragraphs until
                            // one contains TOC. A paragraph containing "本" stops the walk, and
                            // running past the last sibling leaves paragraph null. Example: "目录",
                            // then an empty paragraph, then a TOC paragraph gives true. If "本"
                            // comes first, the result is false unless that same paragraph also
                            // holds TOC.
                            while (paragraph!=null&&!paragraph.InnerText.Contains("TOC"))
                            {
                                paragraph = paragraph.NextSibling<Paragraph>();
                                if (paragraph!=null&&paragraph.InnerText.Contains("本"))
                                {
                                    break;
                                }
                            }
                            values["result"] = (paragraph!=null&&paragraph.InnerText.Contains("TOC"));
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file_1 + "中，封面页与正文之间应插入目录",
                            TotalScore = 10,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = user_file_1 + "中，封面页与正文之间未插入目录"
                        };
                        // The score is summed into totalScore, and each message is copied one by
                        // one into the shared wrongInfo array.
                        data.Add(pointUJA1.getResult());
                        totalScore += pointUJA1.getUserScore();
                        foreach (String info in pointUJA1.getWrongInfo())
                        {
                            wrongInfo.Add(info);                      
                        }
                    }
                    catch (Exception e)
                    {
                        // The message names the point. A point that throws while it is being built
                        // adds nothing to data or totalScore.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        /*
                         * 评分点1.2
                         */
                        ScorePoint pointUJA2 = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, delegate(ref WordprocessingDocument doc, ref JObject values){
                            // Uses the same search as 1.1 but tests for "1-3", the level range
                            // that a TOC field switch such as \o "1-3" carries.
                            Paragraph paragraph = Common.GetParagraph(ref doc, "目录", 1, Common.MatchMode.Text);
                            if (paragraph!=null&&paragraph.InnerText.Contains("1-3"))
                            {
                                values["result"] = true;
                                return;
                            }

                            // The walk stops at the first paragraph with TOC or "本", and only that
                            // paragraph is tested for "1-3". A TOC field built with another level
                            // range therefore fails.
                            while (paragraph!=null&&!paragraph.InnerText.Contains("TOC"))
                            {
                                paragraph = paragraph.NextSibling<Paragraph>();
                                if (paragraph!=null&&paragraph.InnerText.Contains("本"))
                                {
                                    break;
                                }
                            }
                            values["result"] = (paragraph!=null&&paragraph.InnerText.Contains("1-3"));
                        }, CheckPrs.Mode.EQUAL)) {
                            Description = user_file_1 + "中，插入的目录应包含样式为“标题 1”、“标题 2”、“标题 3”的标题",
                            TotalScore = 10,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = user_file_1 + "中，封面和正文之间未插入目录，或者插入的目录未包含样式为“标题 1”、“标题 2”、“标题 3”的标题"
                        };
                        data.Add(pointUJA2.getResult());
                        totalScore += pointUJA2.getUserScore();
                        foreach (String info in pointUJA2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch(Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        /*
                         * 评分点1.3
                         */
                        ScorePoint pointUJA3 = new ScorePoint("1.3", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Unlike 1.1 and 1.2, the start paragraph gets no separate early test.
                            // The loop runs only while the paragraph lacks TOC, so a "目录"
                            // paragraph that already holds TOC stays the start.
                            Paragraph paragraph = Common.GetParagraph(ref doc, "目录", 1, Common.MatchMode.Text);
                            while (paragraph!=null&&!paragraph.InnerText.Contains("TOC"))
                            {
                                paragraph = paragraph.NextSibling<Paragraph>();
                                if (paragraph!=null&&paragraph.InnerText.Contains("本"))
                                {
                                    break;
                                }
                            }
                            // The search covers the paragraph where the walk stopped and the
                            // sibling after it. The ?. operator leaves paragraph2 null when the
                            // walk ended on null.
                            Paragraph paragraph2 = paragraph?.NextSibling<Paragraph>();
                            if(((paragraph!=null&&paragraph.InnerText.Contains("题注"))||(paragraph2!=null&&paragraph2.InnerText.Contains("题注"))))
                            {
                                // A flag is written only when its text is found, so a missing "题注"
                                // or PAGEREF leaves its key absent rather than false.
                                values["题注"] = true;
                            }
                            if(((paragraph!=null&&paragraph.InnerText.Contains("PAGEREF"))||(paragraph2!=null&&paragraph2.InnerText.Contains("PAGEREF"))))
                            {
                                values["PAGEREF"] = true;
                            }
                        }, CheckPrs.Mode.EQUAL)) {
                            Description = user_file_1 + "中，插入的目录应包含表格题注、图表题注及对应页码",
                            TotalScore = 10,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = user_file_1 + "中，封面和正文之间未插入目录，或者插入的目录未包含表格题注、图表题注及对应页码"
                        };
                        data.Add(pointUJA3.getResult());
                        totalScore += pointUJA3.getUserScore();
                        foreach (String info in pointUJA3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch(Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        /*
                         * 评分点1.4
                         */
                        ScorePoint pointUJA4 = new ScorePoint("1.4", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, delegate (ref WordprocessingDocument doc, ref JObject values) {
                            // Looks directly for the first paragraph matched by "TOC" and requires
                            // "题注,3" in it, the form a TOC field's \t switch uses to place the
                            // style named 题注 at level 3.
                            Paragraph paragraph = Common.GetParagraph(ref doc, "TOC", 1, Common.MatchMode.Text);
                            values["result"] = (paragraph!=null&&paragraph.InnerText.Contains("题注,3"));
                        }, CheckPrs.Mode.EQUAL)) {
                            Description = user_file_1 + "中，插入目录的表格题注和图表题注与“标题 3”应处于同一级别显示（目录级别为“3”）",
                            TotalScore = 10,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = user_file_1 + "中，封面和正文之间未插入目录，或者目录中的表格题注和图表题注与“标题 3”未在同一级别显示（目录级别为“3”）"
                        };
                        data.Add(pointUJA4.getResult());
                        totalScore += pointUJA4.getUserScore();
                        foreach (String info in pointUJA4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }
                    // Closes in the reverse of the open order: answer first, then user.
                    Common.Close(ref answer_doc_1);
                }
                Common.Close(ref user_doc_1);
            }



            #endregion

            #region Question 2
            if (Common.Open(user_file_path, user_file_2, ref user_doc_2, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, answer_file_2, ref answer_doc_2, ref openDocErrors, false))
                {
                    try
                    {
                        /*
                         * 评分点2.1
                         */
                        ScorePoint pointUJA1 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Descendants collects paragraphs at any depth, including those inside
                            // tables, in document order.
                            IEnumerable<Paragraph> body = doc.MainDocumentPart.Document.Body.Descendants<Paragraph>();
                            Paragraph paragraph = null;
                            // The count guard makes ElementAt(3) valid. Indexes 1 to 3 are the
                            // second to fourth paragraphs, so index 0 is never tested. Example:
                            // with 10 paragraphs, TOC at index 2 gives true, while TOC at index 0
                            // or 4 gives false. A body of three or fewer paragraphs gives false
                            // without any search.
                            if (body.Count() > 3)
                            {
                                for (int i = 1; i <= 3; i++)
                                {
                                    Paragraph currentPara = body.ElementAt(i);
                                    if (currentPara.InnerText.Contains("TOC"))
                                    {
                                        paragraph = currentPara;
                                        break;
                                    }
                                }
                            }
                            values["result"] = paragraph!=null;
                        }, CheckPrs.Mode.EQUAL)) {
                            // This point is worth 30 and is the only one using the
                            // SHOW_ALL_FALSE_PROPERTIES marking mode.
                            Description = user_file_2 + "中，标题“病毒的前生和今世”下方应插入一个正文内容目录",
                            TotalScore = 30,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = user_file_2 + "中，标题“病毒的前生和今世”下方未插入一个正文内容目录"
                        };
                        data.Add(pointUJA1.getResult());
                        totalScore += pointUJA1.getUserScore();
                        foreach (String info in pointUJA1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch(Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        /*
                         * 评分点2.2
                         */
                        ScorePoint pointUJA2 = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            IEnumerable<Paragraph> body = doc.MainDocumentPart.Document.Body.Descendants<Paragraph>();
                            Paragraph paragraph = null;
                            // The window widens to indexes 1 to 27, and the paragraph must contain
                            // both TOC and "图", as a table of figures built on the caption label 图
                            // would. With 28 paragraphs it checks the second through the 28th.
                            // With 27 or fewer the result is false.
                            if (body.Count() > 27)
                            {
                                for (int i = 1; i <= 27; i++)
                                {
                                    Paragraph currentPara = body.ElementAt(i);
                                    if (currentPara.InnerText.Contains("TOC") && currentPara.InnerText.Contains("图"))
                                    {
                                        paragraph = currentPara;
                                        break;
                                    }
                                }
                            }
                            values["result"] = paragraph!=null;
                        }, CheckPrs.Mode.EQUAL)) {
                            Description = user_file_2 + "中，标题“病毒的前生和今世”下方应插入一个图表目录",
                            TotalScore = 30,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = user_file_2 + "中，标题“病毒的前生和今世”下方未插入一个图表目录"
                        };
                        data.Add(pointUJA2.getResult());
                        totalScore += pointUJA2.getUserScore();
                        foreach (String info in pointUJA2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch(Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }
                    // As in question 1, the answer document is closed before the user document.
                    Common.Close(ref answer_doc_2);
                }
                Common.Close(ref user_doc_2);
            }



            #endregion

            /*
             * Check whether the required element in results are included and has values, skip if not
             * Important!!! 
             */
            if (((JContainer)data).HasValues)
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

            // Count, Score and Style are always present, so a run where no document opened still
            // returns Count 0 and Score 0. The six TotalScore values sum to 100: four 10s and two
            // 30s.
            result.Add("Count", ((JContainer)data).Count);
            result.Add("Score", totalScore);
            result.Add("Style", "Table");


            return result;
        }
        
    }
}
