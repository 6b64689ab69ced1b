/*
 * Grades a Word document against an answer document on converting footnotes to endnotes and on
 * three endnote settings. Check opens the user document, then the answer document, and runs four
 * scoring points through CheckPrs, each wrapped in a ScorePoint worth 25. Each point adds its
 * result to data, its score to totalScore and its messages to wrongInfo. The answer document is
 * closed before the user document. The collected arrays and totals are then packed into one JSON
 * object. The fields start empty and Check only adds to them.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;

namespace Word.Questions
{
    class question_149103
    {
        /// <summary>
        /// Running sum of getUserScore over the scoring points that finish without an exception, so
        /// four points at 25 each give at most 100.
        /// </summary>
        double totalScore = 0;
        JObject result = new JObject();
        JArray data = new JArray();
        /// <summary>
        /// Passed by ref to Common.Open, which receives the open failures for either document;
        /// emitted as OpenDocErrors when non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();

        /// <summary>
        /// Both file names are "Word.docx"; each is paired with a different path argument (user or
        /// answer) in Common.Open.
        /// </summary>
        const string user_file_1 = "Word.docx";
        const string answer_file_1 = "Word.docx";

        /// <summary>
        /// Assigned through ref by Common.Open and released through ref by Common.Close.
        /// </summary>
        WordprocessingDocument user_doc_1 = null;
        WordprocessingDocument answer_doc_1 = null;


        /// <returns>返回"available"，可用</returns>
        public string Availability()
        {
            return "available";
        }


        /// <summary>
        /// 该方法是函数入口，调用评分类库函数，进行评分
        /// </summary>
        /// <returns>返回打分json对象</returns>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            //打开用户文档
            if (Common.Open(user_file_path, user_file_1, ref user_doc_1, ref openDocErrors, false))
            {
                //打开答案对应文档
                if (Common.Open(answer_file_path, answer_file_1, ref answer_doc_1, ref openDocErrors, false))
                {
                    // Each scoring point has its own try, so an exception in one point still lets
                    // the later points run and score.
                    try
                    {
                        // Endnotes of the two documents are compared in EQUAL mode.
                        ScorePoint score_1_1 = new ScorePoint("1.1", CheckPrs.CheckEndnotes(ref user_doc_1, ref answer_doc_1, CheckPrs.Mode.EQUAL));
                        score_1_1.Description = "Word.docx中，应将脚注全部转换成尾注";
                        score_1_1.TotalScore = 25;
                        // The point passes only if every checked property is true; otherwise the
                        // message for the first false property is shown.
                        score_1_1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        score_1_1.WrongInfoTemplate = "Word.docx中，未将脚注全部转换成尾注";

                        data.Add(score_1_1.getResult());
                        // Added only after data.Add succeeds, so a throw earlier in this block
                        // leaves totalScore unchanged.
                        totalScore += score_1_1.getUserScore();
                        foreach (string tempstr in score_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(tempstr);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed point is reported only here, with message and stack trace; it
                        // contributes no entry to data and no score.
                        wrongInfo.Add("评分点1.1异常(" + ex.Message + ex.StackTrace + ")");
                    }

                    try
                    {
                        // Only the endnote position property "pos_val" is compared between the
                        // user and answer documents.
                        ScorePoint score_1_2 = new ScorePoint("1.2", CheckPrs.CheckEndnoteProperties(ref user_doc_1, ref answer_doc_1, new System.Collections.Generic.List<string>() { "pos_val" }, CheckPrs.Mode.EQUAL));
                        score_1_2.Description = "Word.docx中，尾注应位于每节的末尾";
                        score_1_2.TotalScore = 25;
                        score_1_2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        score_1_2.WrongInfoTemplate = "Word.docx中，未将脚注转换成尾注，或者尾注不是位于每节的末尾";

                        data.Add(score_1_2.getResult());
                        totalScore += score_1_2.getUserScore();
                        foreach (string tempstr in score_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(tempstr);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2异常(" + ex.Message + ex.StackTrace + ")");
                    }

                    try
                    {
                        // Only "numRestart_val" is compared here, the numbering-restart setting
                        // described below.
                        ScorePoint score_1_3 = new ScorePoint("1.3", CheckPrs.CheckEndnoteProperties(ref user_doc_1, ref answer_doc_1, new System.Collections.Generic.List<string>() { "numRestart_val" }, CheckPrs.Mode.EQUAL));
                        score_1_3.Description = "Word.docx中，尾注的编号应设置为“每节重新编号”";
                        score_1_3.TotalScore = 25;
                        score_1_3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        score_1_3.WrongInfoTemplate = "Word.docx中，未将脚注转换成尾注，或者尾注的编号未设置为“每节重新编号”";

                        data.Add(score_1_3.getResult());
                        totalScore += score_1_3.getUserScore();
                        foreach (string tempstr in score_1_3.getWrongInfo())
                        {
                            wrongInfo.Add(tempstr);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3异常(" + ex.Message + ex.StackTrace + ")");
                    }

                    try
                    {
                        // Only "numFmt_val" is compared here, the number-format setting described
                        // below.
                        ScorePoint score_1_4 = new ScorePoint("1.4", CheckPrs.CheckEndnoteProperties(ref user_doc_1, ref answer_doc_1, new System.Collections.Generic.List<string>() { "numFmt_val" }, CheckPrs.Mode.EQUAL));
                        score_1_4.Description = "Word.docx中，尾注的编号格式应设置为“1，2，3，...”";
                        score_1_4.TotalScore = 25;
                        score_1_4.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        score_1_4.WrongInfoTemplate = "Word.docx中，未将脚注转换成尾注，或者尾注的编号格式未设置为“1，2，3，...”";

                        data.Add(score_1_4.getResult());
                        totalScore += score_1_4.getUserScore();
                        foreach (string tempstr in score_1_4.getWrongInfo())
                        {
                            wrongInfo.Add(tempstr);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.4异常(" + ex.Message + ex.StackTrace + ")");
                    }

                    // Reached only if the answer document opened; if it failed, just the user
                    // document is closed below.
                    Common.Close(ref answer_doc_1);
                }

                Common.Close(ref user_doc_1);
            }

            // The "data" key is omitted when no point produced a result, yet "Count" is still
            // written as 0.
            if (data.HasValues)
                result.Add("data", data);
            if (openDocErrors.Any())
                result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                result.Add("WrongInfo", wrongInfo);
            // Counts entries in data, not scoring points attempted: if point 1.2 throws, Count is
            // 3 and Score at most 75.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            result.Add("Style", "Table");

            return result;
        }
    }
}
