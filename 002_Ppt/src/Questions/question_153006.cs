/*
 * Grades two PowerPoint decks, PPT1.pptx and PPT2.pptx. Each deck is opened from the user folder
 * and, only if that works, again from the answer folder, and the pair is then passed to the
 * statically imported CheckPrs comparisons. Each score point is built from one Check* result,
 * labelled and weighted through ScorePoint setters, and its result, score and messages are added
 * to the shared data, totalScore and wrongInfo fields. Every point has its own try block, so a
 * failing check records a message and the later points still run. At the end these fields are
 * gathered into one JObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Presentation;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using static Ppt.CheckPrs;

namespace Ppt.Questions
{
    class question_153006
    {
        /// <summary>
        /// Running sum of getUserScore over every point that completes; the five setTotalScore
        /// weights of 20 add up to 100. It is never reset, so each instance is meant for one Check
        /// call.
        /// </summary>
        double totalScore = 0;
        /// <summary>
        /// The user and answer decks have the same file name; only the folder passed to
        /// Common.OpenDoc differs.
        /// </summary>
        const string user_file1 = "PPT1.pptx";
        const string answer_file1 = "PPT1.pptx";
        PresentationDocument user_doc1 = null;
        PresentationDocument answer_doc1 = null;
        const string user_file2 = "PPT2.pptx";
        const string answer_file2 = "PPT2.pptx";
        PresentationDocument user_doc2 = null;
        PresentationDocument answer_doc2 = null;
        public string Availability()
        {
            return "available";
        }

        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // OpenDoc reports problems as strings and sets user_doc1 through ref, so the null test
            // below, not the error list, decides whether grading goes on.
            foreach (string openDocError in Common.OpenDoc(user_file_path, user_file1, ref user_doc1))
            {
                openDocErrors.Add(openDocError);
            }
            if (user_doc1 != null)
            {
                // The answer deck is opened only after the user deck has opened. A missing answer
                // deck skips this deck's points, but the user deck is still closed below.
                foreach (string openDocError in Common.OpenDoc(answer_file_path, answer_file1, ref answer_doc1))
                {
                    openDocErrors.Add(openDocError);
                }
                if (answer_doc1 != null)
                {
                    try
                    {
                         // Slides 1 to 7 are passed as the range, which covers the whole deck in
                         // the description.
                         ScorePoint scorePoint = new ScorePoint("1.1", CheckTransition(ref user_doc1, ref answer_doc1, 1, 7));
                        scorePoint.setDescription("PPT1.pptx中，应为演示文稿中的所有幻灯片应用一种恰当的切换效果");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(20);
                        scorePoint.setWrongInfoTemplet("当前并非所有幻灯片都设置了一种恰当的切换效果");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The "switchValues" entry of the user data is read as one character per
                        // slide, and '-' marks a slide with no suitable transition.
                        List<char> values = scorePoint.getUserData()["switchValues"].ToString().ToList();
                        // The index is 1-based so it can go straight into the message, and
                        // values[i - 1] reads the matching character. For a string whose third
                        // character is '-', the template becomes the slide-3 message and the loop
                        // stops. That makes only the first bad slide get reported, in place of the
                        // generic template.
                        for (int i = 1; i <= values.Count; i++)
                        {
                            if (values[i - 1] == '-')
                            {
                                scorePoint.setWrongInfoTemplet("当前第" + i + "张幻灯片未设置一种恰当的切换效果");
                                break;
                            }
                        }
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string description in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(description);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Slides 1 to 6 are checked as a range. The {key} placeholder in the
                        // template below is left for ScorePoint to fill.
                        ScorePoint scorePoint =new ScorePoint("1.2" ,CheckAutoSwitchTime(ref user_doc1, ref answer_doc1, 1, 6));
                        scorePoint.setDescription("PPT1.pptx中，应为演示文稿中第1～6张幻灯片设置自动换片，时间为10秒钟");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(20);
                        scorePoint.setWrongInfoTemplet("当前第{key}张幻灯片的自动换片时间未设置为10秒");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string description in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(description);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                         // A range of 7 to 7 checks one slide, so the template names slide 7
                         // directly and has no {key}.
                         ScorePoint scorePoint =new ScorePoint("1.3" ,CheckAutoSwitchTime(ref user_doc1, ref answer_doc1, 7, 7));
                        scorePoint.setDescription("PPT1.pptx中，应为演示文稿中第7张幻灯片设置自动换片，时间为50秒钟");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(20);
                        scorePoint.setWrongInfoTemplet("当前第7张幻灯片的自动换片时间未设置为50秒");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string description in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(description);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }
                    // Each document is closed and set to null so the instance does not keep a
                    // reference to a closed document. The answer deck is closed before the user
                    // deck, in the reverse order of opening.
                    answer_doc1.Close();
                    answer_doc1 = null;
                }
                user_doc1.Close();
                user_doc1 = null;
            }
            foreach (string openDocError in Common.OpenDoc(user_file_path, user_file2, ref user_doc2))
            {
                openDocErrors.Add(openDocError);
            }
            if (user_doc2 != null)
            {
                foreach (string openDocError in Common.OpenDoc(answer_file_path, answer_file2, ref answer_doc2))
                {
                    openDocErrors.Add(openDocError);
                }
                if (answer_doc2 != null)
                {
                    try
                    {
                         // The range 1 to 10 stands for "all slides" in the description.
                         ScorePoint scorePoint =new ScorePoint ("2.1" ,CheckAutoSwitchTime(ref user_doc2, ref answer_doc2, 1, 10));
                        scorePoint.setDescription("PPT2.pptx中，应为演示文稿所有幻灯片设置自动换片，时间为10秒钟");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(20);
                        scorePoint.setWrongInfoTemplet("当前第{key}张幻灯片的自动换片时间未设置为10秒");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string description in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(description);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // The list of slides leaves out slide 1, as the description does. The
                        // expected values come from the answer deck, so each listed slide must match
                        // whatever transition that deck gives it. The "_dir" entries compare each
                        // slide's transition direction in addition to its type.
                        ScorePoint scorePoint =new  ScorePoint("2.2" ,CheckTransitionProperties(ref user_doc2, ref answer_doc2, new List<int>() { 2, 3, 4, 5, 6, 7, 8, 9, 10 }, new List<string>() { "2", "3", "4", "5", "6", "7", "8", "9", "10", "2_dir", "3_dir", "4_dir", "5_dir", "6_dir", "7_dir", "8_dir", "9_dir", "10_dir" }));
                        scorePoint.setDescription("PPT2.pptx中，应为演示文稿除第1张幻灯片外，所有幻灯片设置切换方式为自右侧“推进”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(20);
                        scorePoint.setWrongInfoTemplet("当前除第1张幻灯片外的其它幻灯片的切换方式未设置为自右侧“推进”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string description in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(description);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }
                    answer_doc2.Close();
                    answer_doc2 = null;
                }
                user_doc2.Close();
                user_doc2 = null;
            }
            // "data" is left out when no point produced a result, for example when neither deck
            // could be opened. "Score", "Count" and "Style" are always present, with Score 0 and
            // Count 0 in that case.
            if (data.HasValues)
            {
                results.Add("data", data);
            }
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // JObject.Add throws on a key that already exists, which is one more reason each
            // instance handles only one Check call.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            results.Add("Style", "Table");
            return results;
        }
        /// <summary>
        /// These fields are declared after Check, but their initializers run at construction, so
        /// they already exist when Check first uses them.
        /// </summary>
        JArray data = new JArray();
        private JArray openDocErrors = new JArray();
        private JArray wrongInfo = new JArray();
        JObject results = new JObject();
    }
}
