/*
 * Grades one presentation by comparing slide transitions and auto-advance timing for slides 3 to
 * 11 against an answer file, and returns a JSON result. Check opens the user document, opens the
 * answer document only if that worked, runs four score points, then closes both. Two of the points
 * pass inline delegates to CheckPrs.CheckOpenXmlElementProperties, and each delegate turns one
 * document into a JObject keyed by slide number. Every point adds a row to data, its score to
 * totalScore and its messages to wrongInfo. After that, open errors are merged in and the result
 * object is assembled.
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
    /// Results build up in the fields during Check and are never cleared, so each instance serves
    /// one Check call; a second call would try to add "Score" to results again.
    /// </summary>
    class question_154627
    {
        JObject results = new JObject();
        JArray data = new JArray();
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Starts at zero; four score points of 25 each give a full-mark total of 100.
        /// </summary>
        double totalScore = 0 * 4;

        /// <summary>
        /// Both names are the same; only the folder passed to Common.OpenDoc decides which copy is
        /// opened.
        /// </summary>
        const string user_file = "WPS演示.pptx";
        const string answer_file = "WPS演示.pptx";

        PresentationDocument user_doc, answer_doc;

        public string Availability()
        {
            {
                return "available";
            }
        }

        /// <summary>
        /// All four score points run only if both documents opened. source_file_path is not read.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            foreach (string err in Common.OpenDoc(user_file_path, user_file, ref user_doc))
                openDocErrors.Add(err);
            if (user_doc != null)
            {
                foreach (string err in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                    openDocErrors.Add(err);
                if (answer_doc != null)
                {
                    try
                    {
                        // Runs once per document. For slides 3 through 11 it takes the first
                        // Transition descendant, and if that transition has children, it looks up
                        // the local name of the first child in the effect list. Matching slides
                        // are added as slide number → true, while missing slides and other effects
                        // are left out. For example, a "zoom" child on slide 5 adds "5": true, and
                        // a child with any other name adds nothing.
                        GetPrs.GetPropertiesDelegate fun = delegate (ref PresentationDocument doc)
                        {
                            JObject o = new JObject();
                            List<string> effects = new List<string>() { "wedge", "zoom", "circle", "diamond", "plus" };
                            for (int i = 3; i <= 11; i++)
                            {
                                Slide slide = Common.GetSlide(ref doc, i);
                                if (slide != null)
                                {
                                    Transition t = slide.Descendants<Transition>().FirstOrDefault();
                                    if (t != null && t.HasChildren)
                                    {
                                        String eff = t.FirstChild.LocalName;
                                        if (effects.Contains(eff))
                                        {
                                            o.Add(i.ToString(), true);
                                        }
                                    }
                                }
                            }
                            return o;
                        };
                        // The comparison gets the same delegate for both documents, so user and
                        // answer are reduced to the same shape before the Equal comparison.
                        ScorePoint sp = new ScorePoint("1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, fun, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPS演示.pptx中，第3~11张幻灯片的幻灯片切换效果应设置为“形状”");
                        sp.setSolution("");
                        sp.setTotalScore(1 * 25);
                        sp.setWrongInfoTemplet("当前第3~11张幻灯片的切换效果未设置为“形状”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // If the user side produced no entries, the message switches to the "not
                        // modified" variant.
                        if (!sp.getUserData().HasValues)
                            sp.setWrongInfoTemplet("当前第3~11张幻灯片的幻灯片的切换效果未修改");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string s in sp.getWrongInfo())
                            wrongInfo.Add(s);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The property list names each slide number, with a "_dir" suffix for
                        // slides 3 to 8 and an "_sp" suffix for slides 9 to 11; it is passed as
                        // given.
                        ScorePoint sp = new ScorePoint("1.2", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int> { 3, 4, 5, 6, 7, 8, 9, 10, 11 }, new List<string> { "3", "4", "5", "6", "7", "8", "9", "10", "11", "3_dir", "4_dir", "5_dir", "6_dir", "7_dir", "8_dir", "9_sp", "10_sp", "11_sp" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPS演示.pptx中，第3~11张幻灯片的幻灯片切换的效果选项应设置为“圆形”");
                        sp.setSolution("");
                        sp.setTotalScore(1 * 25);
                        sp.setWrongInfoTemplet("当前第3~11张幻灯片的幻灯片切换的效果选项未修改");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Any non-empty user value switches to the "not all set" message; if all
                        // values are empty or there are none, "not modified" stays.
                        foreach (KeyValuePair<string, JToken> a in sp.getUserData())
                        {
                            if (a.Value.ToString().Length > 0)
                            {
                                sp.setWrongInfoTemplet("当前第3~11张幻灯片的幻灯片的切换效果选项未全部设置为“圆形”");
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

                    try
                    {
                        // Records each slide's transition Duration attribute as a string under its
                        // slide number; slides without a transition or without a Duration are
                        // omitted.
                        GetPrs.GetPropertiesDelegate fun = delegate (ref PresentationDocument doc)
                        {
                            JObject o = new JObject();
                            for (int i = 3; i <= 11; i++)
                            {
                                Slide slide = Common.GetSlide(ref doc, i);
                                if (slide != null)
                                {
                                    Transition t = slide.Descendants<Transition>().FirstOrDefault();
                                    if (t != null && t.Duration != null)
                                    {
                                        o.Add(i.ToString(), t.Duration.ToString());
                                    }
                                }
                            }
                            return o;
                        };
                        ScorePoint sp = new ScorePoint("1.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, fun, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPS演示.pptx中，第3~11张幻灯片的幻灯片切换速度应设置为“1S”（01.00）");
                        sp.setSolution("");
                        sp.setTotalScore(1 * 25);
                        sp.setWrongInfoTemplet("当前第3~11张幻灯片的幻灯片切换速度未修改");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Compares each recorded duration as text against "500". The first
                        // mismatch switches to the "not all set" message and stops the scan.
                        foreach (KeyValuePair<string, JToken> a in sp.getUserData())
                        {
                            if (a.Value.ToString() != "500")
                            {
                                sp.setWrongInfoTemplet("当前第3~11张幻灯片的幻灯片切换速度未全部设置为“1S”（01.00）");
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
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Same auto-advance comparison as elsewhere, applied to slides 3 to 11.
                        // Any user value other than "0" switches the message, as in the loop
                        // below.
                        ScorePoint sp = new ScorePoint("1.4", CheckPrs.CheckAutoSwitchTime(ref user_doc, ref answer_doc, 3, 11, 0, CheckPrs.CheckMode.Equal));
                        sp.setSolution("");
                        sp.setDescription("WPS演示.pptx中，第3~11张幻灯片中的每一页幻灯片的自动换片时间应设置为“10S”（00:10）");
                        sp.setTotalScore(1 * 25);
                        sp.setWrongInfoTemplet("当前第3~11张幻灯片中的每一页幻灯片的自动换片时间未修改");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        foreach (KeyValuePair<string, JToken> a in sp.getUserData())
                        {
                            if (a.Value.ToString() != "0")
                            {
                                sp.setWrongInfoTemplet("当前第3~11张幻灯片中的每一页幻灯片的自动换片时间未全部设置为“10S”（00:10）");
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
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }

                    // The answer document is closed before the user document, and only in the
                    // branch where it was opened.
                    answer_doc.Close();
                    answer_doc = null;
                }
                user_doc.Close();
                user_doc = null;
            }

            // "data" is included only if at least one score point produced a row.
            if (data.HasValues)
            {
                results.Add("data", data);
            }
            // Open errors are added after all score-point messages, so they come last in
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

            // Score and Count are written on every call; Count reflects only score points that
            // completed without an exception.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            results.Add("Style", "Table");

            return results;
        }

    }
}
