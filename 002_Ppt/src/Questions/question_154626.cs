/*
 * Grades two presentations found under the user path against same-named files under the answer
 * path and returns the outcome as a JSON object. Check handles each file in turn: it opens the
 * user copy, opens the answer copy only if that worked, runs that file's score points, then closes
 * both documents. Each score point wraps a CheckPrs comparison, gets a description, a maximum
 * score and a wrong-info message, and then adds a row to data, its user score to totalScore and
 * its messages to wrongInfo. After both files, open errors are appended to wrongInfo and the
 * result object is filled with data, WrongInfo, Score, Count and Style.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Packaging;

namespace Ppt.Questions
{
    /// <summary>
    /// The fields below collect results during Check and are never cleared. An instance therefore
    /// serves one Check call: a second call would add "Score" to results again, and JObject.Add
    /// rejects a duplicate property name.
    /// </summary>
    class question_154626
    {
        /// <summary>
        /// Final JSON returned by Check; it is only filled at the end of Check, after every score
        /// point has run.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One result row per score point that finished without an exception; its length becomes
        /// "Count".
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Messages from Common.OpenDoc for all four documents; they are merged into wrongInfo only
        /// at the end, so they come after all score-point messages.
        /// </summary>
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Starts at zero and only grows by each score point's user score. With full marks the sum
        /// is 15 + 10 for the first file plus 3 × (15 + 10) for the second, which gives 100.
        /// </summary>
        double totalScore = 0 * 7;

        /// <summary>
        /// The user and answer files share a name; they are told apart only by the folder path
        /// passed to Common.OpenDoc.
        /// </summary>
        const string user_file1 = "WPS演示1.pptx";
        const string answer_file1 = "WPS演示1.pptx";
        const string user_file2 = "WPS演示2.pptx";
        const string answer_file2 = "WPS演示2.pptx";

        /// <summary>
        /// Set by Common.OpenDoc through ref, and reset to null after Close so that no closed
        /// document stays reachable from the instance.
        /// </summary>
        PresentationDocument user_doc1, answer_doc1, user_doc2, answer_doc2;

        /// <summary>
        /// Returns the same constant on every call and does not depend on any state.
        /// </summary>
        public string Availability()
        {
            {
                return "available";
            }
        }

        /// <summary>
        /// Checks for the first file run only if both of its documents opened, and the same holds
        /// for the second file. The two files are independent, so a failure to open the first still
        /// lets the second be graded. source_file_path is not read.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // OpenDoc reports problems as strings and hands back the document through ref. Grading
            // goes on only if the user document is non-null after the call.
            foreach (string err in Common.OpenDoc(user_file_path, user_file1, ref user_doc1))
                openDocErrors.Add(err);
            if (user_doc1 != null)
            {
                foreach (string err in Common.OpenDoc(answer_file_path, answer_file1, ref answer_doc1))
                    openDocErrors.Add(err);
                if (answer_doc1 != null)
                {
                    try
                    {
                        // Play mode is compared with Equal mode. The wrong-info message is set
                        // first and may then be replaced once the user data is known.
                        ScorePoint sp = new ScorePoint("1.1", CheckPrs.CheckPlayMode(ref user_doc1, ref answer_doc1, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPS演示1.pptx中，幻灯片的“放映类型”应设置为“展台自动放映”");
                        sp.setSolution("");
                        sp.setTotalScore(1 * 15);
                        sp.setWrongInfoTemplet("当前幻灯片的“放映类型”未设置为“展台自动放映”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // An empty user-data object replaces the message with the "not modified"
                        // variant. The later getWrongInfo call then reports that variant.
                        if (!sp.getUserData().HasValues)
                            sp.setWrongInfoTemplet("当前幻灯片的“放映类型”未修改");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string s in sp.getWrongInfo())
                            wrongInfo.Add(s);
                    }
                    catch (Exception e)
                    {
                        // A failing score point adds no row and no score. It leaves only a message
                        // made of its id and the exception text, and the remaining points still
                        // run.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint sp = new ScorePoint("1.2", CheckPrs.CheckAutoSwitchTime(ref user_doc1, ref answer_doc1, 1, 7, 0, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPS演示1.pptx中，每张幻灯片的自动放映时间应设置为“10秒”");
                        sp.setSolution("");
                        sp.setTotalScore(1 * 10);
                        sp.setWrongInfoTemplet("当前每张幻灯片的自动放映时间未修改");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The default message says "not modified". If any user-data value differs
                        // from the string "0", it is switched to the "not set to 10 seconds"
                        // message. When every value is "0", or there are no values at all, the
                        // default stays.
                        foreach (KeyValuePair<string, JToken> a in sp.getUserData())
                        {
                              if (a.Value.ToString() != "0")
                            {
                                sp.setWrongInfoTemplet("当前每张幻灯片的自动放映时间未设置为“10秒”");
                                break;
                            }
                        }

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string s in sp.getWrongInfo())
                            wrongInfo.Add(s);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }
                    // The answer document is closed inside the branch that opened it, and the user
                    // document is closed after it. Each Close runs only for a document that was
                    // actually opened.
                    answer_doc1.Close();
                    answer_doc1 = null;
                }
                user_doc1.Close();
                user_doc1 = null;
            }

            foreach (string err in Common.OpenDoc(user_file_path, user_file2, ref user_doc2))
                openDocErrors.Add(err);
            if (user_doc2 != null)
            {
                foreach (string err in Common.OpenDoc(answer_file_path, answer_file2, ref answer_doc2))
                    openDocErrors.Add(err);
                if (answer_doc2 != null)
                {
                    try
                    {
                        // Each custom show is checked twice under the same name. Has mode gives a
                        // 15-point check for the show's existence, and Equal mode gives a 10-point
                        // check for its contents, as the descriptions state.
                        ScorePoint sp = new ScorePoint("2.1", CheckPrs.CheckCustomShow(ref user_doc2, ref answer_doc2, "Part1设立起源", CheckPrs.CheckMode.Has));
                        sp.setDescription("WPS演示2.pptx中，应新建一个自定义放映方案，名称为“Part1设立起源”");
                        sp.setSolution("");
                        sp.setTotalScore(1 * 15);
                        sp.setWrongInfoTemplet("当前未新建一个自定义放映方案，名称为“Part1设立起源”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string s in sp.getWrongInfo())
                            wrongInfo.Add(s);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Runs even if 2.1 failed, so a missing show can lose points here as well
                        // as in 2.1.
                        ScorePoint sp = new ScorePoint("2.2", CheckPrs.CheckCustomShow(ref user_doc2, ref answer_doc2, "Part1设立起源", CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPS演示2.pptx中，“Part1设立起源”自定义放映方案，应包含第3、4、5张幻灯片");
                        sp.setSolution("");
                        sp.setTotalScore(1 * 10);
                        sp.setWrongInfoTemplet("当前“Part1设立起源”自定义放映方案，未包含第3、4、5张幻灯片");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string s in sp.getWrongInfo())
                            wrongInfo.Add(s);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint sp = new ScorePoint("2.3", CheckPrs.CheckCustomShow(ref user_doc2, ref answer_doc2, "Part2历年主题", CheckPrs.CheckMode.Has));
                        sp.setDescription("WPS演示2.pptx中，应新建一个自定义放映方案，名称为“Part2历年主题”");
                        sp.setSolution("");
                        sp.setTotalScore(1 * 15);
                        sp.setWrongInfoTemplet("当前未新建一个自定义放映方案，名称为“Part2历年主题”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string s in sp.getWrongInfo())
                            wrongInfo.Add(s);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint sp = new ScorePoint("2.4", CheckPrs.CheckCustomShow(ref user_doc2, ref answer_doc2, "Part2历年主题", CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPS演示2.pptx中，“Part2历年主题”自定义放映方案，应包含第6、7张幻灯片");
                        sp.setSolution("");
                        sp.setTotalScore(1 * 10);
                        sp.setWrongInfoTemplet("当前“Part2历年主题”自定义放映方案，未包含第6、7张幻灯片");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string s in sp.getWrongInfo())
                            wrongInfo.Add(s);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint sp = new ScorePoint("2.5", CheckPrs.CheckCustomShow(ref user_doc2, ref answer_doc2, "Part3环保知识", CheckPrs.CheckMode.Has));
                        sp.setDescription("WPS演示2.pptx中，应新建一个自定义放映方案，名称为“Part3环保知识”");
                        sp.setSolution("");
                        sp.setTotalScore(1 * 15);
                        sp.setWrongInfoTemplet("当前未新建一个自定义放映方案，名称为“Part3环保知识”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string s in sp.getWrongInfo())
                            wrongInfo.Add(s);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint sp = new ScorePoint("2.6", CheckPrs.CheckCustomShow(ref user_doc2, ref answer_doc2, "Part3环保知识", CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPS演示2.pptx中，“Part3环保知识”自定义放映方案，应包含第8、9张幻灯片");
                        sp.setSolution("");
                        sp.setTotalScore(1 * 10);
                        sp.setWrongInfoTemplet("当前“Part3环保知识”自定义放映方案，未包含第8、9张幻灯片");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string s in sp.getWrongInfo())
                            wrongInfo.Add(s);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6异常!(" + e.Message + ")");
                    }

                    // Closes the second pair in the same order as the first: answer first, then
                    // user.
                    answer_doc2.Close();
                    answer_doc2 = null;
                }
                user_doc2.Close();
                user_doc2 = null;
            }

            // "data" is left out entirely when no score point produced a row, for example when
            // neither user file could be opened.
            if (data.HasValues)
            {
                results.Add("data", data);
            }
            // Open errors are copied in after the score-point messages, so they appear last in
            // "WrongInfo".
            if (openDocErrors.Any())
            {
                foreach (JToken err in openDocErrors)
                {
                    wrongInfo.Add(err);
                }

            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }

            // Score and Count are always present, even when nothing was graded; Count is the
            // number of rows in data and not the number of score points attempted.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            results.Add("Style", "Table");

            return results;
        }

    }
}
