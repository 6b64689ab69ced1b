/*
 * Grades an exercise in which an index must be inserted after the body text. Check opens the
 * user's document and the reference answer read-only, runs three score points against them and
 * returns a JSON summary. Each score point is built from a CheckPrs call and given a description,
 * a full score and a wrong-info template. Its result, user score and wrong-info lines are then
 * appended to the shared data, totalScore and wrongInfo fields. The answer document is closed
 * before the user document, and the summary is built after that.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace Word.Questions
{
    class question_154594
    {
        /// <summary>
        /// Accumulators filled by Check: data gets one result object per score point that reaches
        /// data.Add, openDocErrors receives what Common.Open reports, and wrongInfo collects
        /// messages. They start empty with the instance, and Check only appends to them.
        /// </summary>
        private JObject result = new JObject();
        private JArray data = new JArray();
        private JArray openDocErrors = new JArray();
        private JArray wrongInfo = new JArray();
        private double totalScore;
        /// <summary>
        /// Both constants are handed to Common.Open along with the real file paths; the grading
        /// itself works only on the opened documents.
        /// </summary>
        private const String user_file = "WPS文字.docx";
        private const String answer_file = "WPS文字.docx";
        private WordprocessingDocument user_doc;
        private WordprocessingDocument answer_doc;
        public string Availability()
        {
            return "available";
        }
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The answer document is opened only if the user document opened. A failure in either
            // skips all three score points, so data stays empty and the summary reports Count 0
            // and Score 0, plus whatever Common.Open wrote into openDocErrors.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false)) //以只读方式打开用户文档成功
            {
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false)) //以只读方式打开参考答案文档成功
                {
                    //加分点1.1：正文之后（尾注之前）应插入索引（20分）
                    try
                    {
                        // The delegate is handed to CheckPrs.CheckCustomProperties together with
                        // both documents and Mode.EQUAL. For the document it receives, it sets
                        // values["result"] to true when any one of three page-break tests passes,
                        // and otherwise leaves result unset.
                        var scorePoint1_1 = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            Paragraph para_index_title = Common.GetParagraph(ref doc, "画家与作品名称索引", 1, Common.MatchMode.Text);
                            Paragraph para_index = Common.GetParagraph(ref doc, "INDEX", 1, Common.MatchMode.Text);
                            // The title must come before the paragraph found by the INDEX text
                            // match; if either is missing or the order is reversed, no result key
                            // is written.
                            if (para_index_title != null && para_index != null && para_index_title.IsBefore(para_index))
                            {
                                // First test: the title paragraph itself holds a page break, and
                                // that break precedes the first run whose text starts with 画, so
                                // the title text begins on the new page.
                                if (para_index_title.Descendants<Break>().Any() && para_index_title.Descendants<Break>().First().Type != null && para_index_title.Descendants<Break>().First().Type.Value == BreakValues.Page)
                                {
                                    Break br = para_index_title.Descendants<Break>().First();
                                    Run run = para_index_title.Elements<Run>().Where(r => r.InnerText.StartsWith("画")).FirstOrDefault();
                                    if (run != null && br.IsBefore(run))
                                    {
                                        values["result"] = true;
                                    }
                                }
                                // The other two tests look at the element directly before the
                                // title: a page-type Break, or a SectionProperties element. The
                                // three tests are independent, and each only ever sets true, never
                                // false.
                                if (para_index_title.PreviousElementExactly<Break>() != null && para_index_title.PreviousElementExactly<Break>().Type != null && para_index_title.PreviousElementExactly<Break>().Type.Value == BreakValues.Page)
                                {
                                    values["result"] = true;
                                }
                                if (para_index_title.PreviousElementExactly<SectionProperties>() != null)
                                {
                                    values["result"] = true;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint1_1.setDescription("“WPS文字.docx”文档的正文之后（尾注之前）应插入索引且索引应开始于一个新的页面");
                        scorePoint1_1.setSolution("");
                        scorePoint1_1.setTotalScore(20);
                        scorePoint1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_1.setWrongInfoTemplet("当前正文之后（尾注之前）未插入索引，或索引未开始于一个新的页面");
                        data.Add(scorePoint1_1.getResult());
                        totalScore = totalScore + scorePoint1_1.getUserScore();
                        foreach (var str in scorePoint1_1.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception ends only this score point: a message naming 1.1 with the
                        // exception text is added, the point contributes nothing further to data
                        // or totalScore, and the next point still runs.
                        wrongInfo.Add(String.Format("评分点1.1异常!({0})", ex.Message));
                    }
                    //加分点1.2：索引应包含标题“画家与作品名称索引”（20分）
                    try
                    {
                        // The title is passed as an anchored regex, so a paragraph with extra text
                        // before or after 画家与作品名称索引 does not match.
                        var scorePoint1_2 = new ScorePoint("1.2", CheckPrs.CheckParagraphExists(ref user_doc, ref answer_doc, "^画家与作品名称索引$", 1, Common.MatchMode.Regex));
                        scorePoint1_2.setDescription("“WPS文字.docx”文档中插入的索引标题应为“画家与作品名称索引”");
                        scorePoint1_2.setSolution("");
                        scorePoint1_2.setTotalScore(20);
                        scorePoint1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_2.setWrongInfoTemplet("当前未插入索引标题“画家与作品名称索引”");
                        data.Add(scorePoint1_2.getResult());
                        totalScore = totalScore + scorePoint1_2.getUserScore();
                        foreach (var str in scorePoint1_2.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add(String.Format("评分点1.2异常!({0})", ex.Message));
                    }
                    //加分点1.3：索引应与参考答案下索引一致（60分）
                    try
                    {
                        // Unlike 1.1, this delegate writes an explicit false when the field text
                        // passes but the entries are wrong, which lets the template check below
                        // tell a wrong index apart from a missing one.
                        var scorePoint1_3 = new ScorePoint("1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            Paragraph para_index = Common.GetParagraph(ref doc, "INDEX", 1, Common.MatchMode.Text);
                            if (para_index != null)
                            {
                                // The INDEX paragraph text must not contain a backslash followed
                                // by r, and must contain "P" and "2" with their quotes; if any of
                                // these fails, no result key is written.
                                if (!para_index.InnerText.Contains("\\r")
                                    && para_index.InnerText.Contains("\"P\"")
                                    && para_index.InnerText.Contains("\"2\""))
                                {
                                    // The generated index is checked by its group headings: the
                                    // exact heading 画家 must precede an entry starting with 布鲁内斯基,
                                    // and the exact heading 作品 must precede an entry starting with
                                    // 阿尔诺菲尼夫妇肖像.
                                    Paragraph para_hua = Common.GetParagraph(ref doc, "^画家$", 1, Common.MatchMode.Regex);
                                    Paragraph para_bu = Common.GetParagraph(ref doc, "^布鲁内斯基", 1, Common.MatchMode.Regex);
                                    Paragraph para_zuo = Common.GetParagraph(ref doc, "^作品$", 1, Common.MatchMode.Regex);
                                    Paragraph para_a = Common.GetParagraph(ref doc, "^阿尔诺菲尼夫妇肖像", 1, Common.MatchMode.Regex);

                                    if (para_hua != null && para_bu != null && para_hua.IsBefore(para_bu)
                                       && para_zuo != null && para_a != null && para_zuo.IsBefore(para_a))
                                    {
                                        // The early return keeps the false below from being added
                                        // to the same values object.
                                        values.Add("result", true);
                                        return;
                                    }
                                    values.Add("result", false);
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint1_3.setDescription("“WPS文字.docx”文档中插入的索引应与参考答案一致");
                        scorePoint1_3.setSolution("");
                        scorePoint1_3.setTotalScore(60);
                        scorePoint1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_3.setWrongInfoTemplet("当前未插入索引");
                        JObject userData1_3 = scorePoint1_3.getUserData();
                        // A bool false prints as "False", so the message switches to the mismatch
                        // wording only when the user data holds an explicit false; empty user data
                        // keeps the 未插入索引 wording.
                        if (userData1_3.HasValues && userData1_3["result"].ToString() == "False")
                        {
                            scorePoint1_3.setWrongInfoTemplet("当前插入的索引与参考答案不一致");
                        }
                        data.Add(scorePoint1_3.getResult());
                        totalScore = totalScore + scorePoint1_3.getUserScore();
                        foreach (var str in scorePoint1_3.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add(String.Format("评分点1.3异常!({0})", ex.Message));
                    }
                    // Closed inside the user-document branch because answer_doc is only opened
                    // there; user_doc is closed next whether or not the answer opened.
                    Common.Close(ref answer_doc);
                }
                Common.Close(ref user_doc);
            }
            // data, OpenDocErrors and WrongInfo appear only when non-empty, while Count, Score and
            // Style are always added. The full scores set above add up to 100 (20 + 20 + 60).
            // Count is the number of score points that reached data.Add, for example 2 if one
            // point threw before that call.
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
