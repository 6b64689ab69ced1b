/*
 * Grades a Word task by opening the submitted document and the answer document, running two
 * 50-point checks and returning a JSON summary. Each check holds regex patterns for paragraphs,
 * and a delegate, passed to CheckCustomProperties along with both documents, records for each
 * pattern whether a matching paragraph exists with no inserted-run revision left in it. The
 * ScorePoint built from that outcome supplies a result entry, a score and wrong-info messages,
 * which Check gathers into the shared data, totalScore and wrongInfo fields. The answer document
 * is opened only after the user document opens, and both are closed before the summary is built.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
namespace Word.Questions
{
    class question_149444
    {
        /// <summary>
        /// These accumulators are filled during Check and never cleared, so one instance serves one
        /// Check call; a second call would Add keys such as Count to result again, which
        /// JObject.Add rejects.
        /// </summary>
        private JObject result = new JObject();
        private JArray data = new JArray();
        private JArray openDocErrors = new JArray();
        private JArray wrongInfo = new JArray();

        /// <summary>
        /// This is the sum of getUserScore over the checks that finished without an exception.
        /// </summary>
        private double totalScore = 0.0;
        private const string user_file = "Word.docx";
        private const string source_file = "Word.docx";
        private const string answer_file = "Word.docx";
        private WordprocessingDocument user_doc = null;
        private WordprocessingDocument source_doc = null;
        private WordprocessingDocument answer_doc = null;

        public string Availability()
        {
            return "available";
        }

        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // OpenDoc returns its error list and sets user_doc through ref; the errors are kept
            // even when the document fails to open, and a null user_doc skips all grading.
            foreach (var error in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(error);
            }

            if (user_doc != null)
            {
                foreach (var error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(error);
                }

                // Grading needs both documents; if the answer file fails to open, user_doc is
                // still closed below and only the open errors are reported.
                if (answer_doc != null)
                {



                    // Each score point sits in its own try, so an exception there becomes a
                    // wrong-info message and the next point still runs; a failed point adds
                    // nothing to data or totalScore.
                    try
                    {
                        // The keys are regular expressions rather than literal text, matched with
                        // Common.MatchMode.Regex; each value 1 is parsed back to an int and handed
                        // to GetParagraph.
                        JObject paras = new JObject
                        {
                            {"鲜为人知的秘密[^密]",1},
                           {"Johannes Vermeer",1},
                           {"David Hockney",1},
                           {"1比维米尔",1},
                           {"2比维米尔",1},
                           {"Michelangelo Merisi da Caravaggio",1}
                        };

                        ScorePoint scorePoint = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            foreach (var item in paras)
                            {
                                // A pattern counts as true only if its paragraph is found and has
                                // no InsertedRun descendant, meaning no pending insertion revision
                                // remains inside it; a missing paragraph counts as false.
                                var para = Common.GetParagraph(ref doc, item.Key.ToString(), int.Parse(item.Value.ToString()), Common.MatchMode.Regex);
                                if (para != null)
                                {
                                    if (para.Descendants<InsertedRun>().Any()==false)
                                    {
                                        values.Add(item.Key, true);
                                    }
                                    else
                                    {
                                        values.Add(item.Key, false);
                                    }
                                    
                                }
                                else
                                {
                                    values.Add(item.Key, false);
                                }
                            }

                        }, CheckPrs.Mode.EQUAL)
                        )
                        {
                            Description = "Word.docx中，应接受审阅者王小林对文档的所有修订",
                            TotalScore = 50.0,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前未接受审阅者王小林对文档的所有修订"
                        };
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }





                    try
                    {
                        // The regex detail matters here: "[^P]perspicio" needs one character other
                        // than P right before perspicio, so text starting with perspicio does not
                        // match, and the trailing $ in the last key anchors that phrase to the end
                        // of the matched text.
                        JObject paras = new JObject
                        {
                            {"[^P]perspicio",1},
                            {"通常只有2张A4纸大小",1},
                            {"亨利8世宫廷",1},
                            {"二本放在书架上的图书完全具有不同的焦点$",1}
                        };

                        ScorePoint scorePoint = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            foreach (var item in paras)
                            {
                                // This is the same test as in 1.1: a paragraph that is found and
                                // free of InsertedRun elements gives true.
                                var para = Common.GetParagraph(ref doc, item.Key.ToString(), int.Parse(item.Value.ToString()), Common.MatchMode.Regex);
                                if (para != null)
                                {
                                    if (para.Descendants<InsertedRun>().Any()==false)
                                    {
                                        values.Add(item.Key, true);
                                    }
                                    else
                                    {
                                        values.Add(item.Key, false);
                                    }

                                }
                                else
                                {
                                    values.Add(item.Key, false);
                                }
                            }

                        }, CheckPrs.Mode.EQUAL)
                        )
                        {
                            Description = "Word.docx中，应拒绝审阅者赵建国对文档的所有修订",
                            TotalScore = 50.0,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前未拒绝审阅者赵建国对文档的所有修订"
                        };
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }


                    // answer_doc is closed and nulled before user_doc, and this close is reached
                    // only on the path where answer_doc opened.
                    answer_doc.Close();
                    answer_doc = null;
                }
                user_doc.Close();
                user_doc = null;
            }

            // The data, OpenDocErrors and WrongInfo keys appear only when non-empty, while Count,
            // Score and Style are always present; Count is the number of score points that
            // produced a result, from 0 to 2.
            if (data.HasValues)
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

            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            return result;
        }
    }
}
