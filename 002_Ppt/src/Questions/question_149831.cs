/*
 * Grades a submitted presentation against an answer presentation on nine score points worth 100 in
 * total: three on section layout, three on themes and three on slide transitions. Check opens both
 * documents and runs each point in its own try/catch, so a failing point only adds a message and
 * the later points still run. It then sums the user scores, closes both documents and packs
 * everything into one JObject. The theme and transition points give CheckPrs a delegate to one of
 * the private helpers below, which reduces a document to a small JObject of derived properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using P = DocumentFormat.OpenXml.Presentation;
using Newtonsoft.Json.Linq;

namespace Ppt.Questions
{
    class question_149831
    {
        /// <summary>
        /// Output object that Check fills and returns; it only gains keys at the end of Check.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// One getResult entry per score point that finished without an exception, so its Count can
        /// be below nine.
        /// </summary>
        private JArray data = new JArray();
        private JArray openDocErrors = new JArray();
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over the points that completed; the points' totals add up to
        /// 11.5+11.5+11+6×11 = 100.
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// Both constants hold the same file name and are passed to Common.OpenDoc together with
        /// the caller's path.
        /// </summary>
        private const string user_file = "PPT.pptx";
        private const string answer_file = "PPT.pptx";
        /// <summary>
        /// Set by reference inside Common.OpenDoc and cleared again once Check has finished with
        /// it.
        /// </summary>
        private PresentationDocument user_doc;
        private PresentationDocument answer_doc;

        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// The source path is accepted but not read here. The answer document is opened only if the
        /// user document opened, and the nine points run only if both opened.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Every error Common.OpenDoc yields is collected. The document is used only if the ref
            // came back non-null.
            foreach(var OpenDocError in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(OpenDocError);
            }

            if (user_doc != null)
            {
                foreach (var OpenDocError in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(OpenDocError);
                }

                if (answer_doc != null)
                {
                    try
                    {
                        // The section points pass a one-item list naming the section, 1, 2 or 3,
                        // matching the slide ranges in the descriptions.
                        ScorePoint scorePoint = new ScorePoint("1.1",
                            CheckPrs.CheckSectionSetting(
                                ref user_doc,
                                ref answer_doc,
                                new List<int> { 1 },
                                null,
                                CheckPrs.CheckMode.Equal
                                )
                            );
                        scorePoint.setDescription("PPT.pptx中，应将1～4张幻灯片设置为单独的一节，且节名为“档案管理概述”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(11.5);
                        scorePoint.setWrongInfoTemplet("第1节的名称未设置为“档案管理概述”，并且只包含第1-第4张幻灯片。");
                        // Scoring is set per point after construction, before getResult and
                        // getUserScore are read.
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch(Exception ex)
                    {
                        // The message keeps the point number so a failing point is still reported
                        // although it adds nothing to data or to the score.
                        wrongInfo.Add("评分点1.1异常!("+ex.Message+")");
                    }

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("1.2",
                            CheckPrs.CheckSectionSetting(
                                ref user_doc,
                                ref answer_doc,
                                new List<int> { 2 },
                                null,
                                CheckPrs.CheckMode.Equal
                                )
                            );
                        scorePoint.setDescription("PPT.pptx中，应将5～8张幻灯片设置为单独的一节，且节名为“归档和整理”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(11.5);
                        scorePoint.setWrongInfoTemplet("第2节的名称未设置为“归档和整理”，并且只包含第5-第8张幻灯片。");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("1.3",
                            CheckPrs.CheckSectionSetting(
                                ref user_doc,
                                ref answer_doc,
                                new List<int> { 3 },
                                null,
                                CheckPrs.CheckMode.Equal
                                )
                            );
                        scorePoint.setDescription("PPT.pptx中，应将9～13张幻灯片设置为单独的一节，且节名为“档案保管和销毁”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(11);
                        scorePoint.setWrongInfoTemplet("第3节的名称未设置为“档案保管和销毁”，并且只包含第9-第13张幻灯片。");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + ex.Message + ")");
                    }

                    {
                        // The same lambda runs on the user and the answer document, so both get
                        // ids under identical rules for slides 1 to 4.
                        var myDel = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) => GetThemeIds(ref doc, new List<int> { 1, 2, 3, 4 }));
                        try
                        {
                            ScorePoint scorePoint = new ScorePoint("1.4",
                                CheckPrs.CheckOpenXmlElementProperties(
                                    ref user_doc,
                                    ref answer_doc,
                                    myDel,
                                    null,
                                    CheckPrs.CheckMode.Equal
                                )
                            );
                            scorePoint.setDescription("PPT.pptx中，应为第一节设置一种恰当的主题，且不同于第二、三节");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(11);
                            scorePoint.setWrongInfoTemplet("第1节的幻灯片未应用一种主题。");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                        }
                        catch(Exception ex)
                        {
                            wrongInfo.Add("评分点1.4异常!(" + ex.Message + ")");
                        }
                    }

                    {
                        // The lambda passes 4 as prev_count, so the themes of slides 1–4 are the
                        // ones section two, slides 5–8, must avoid.
                        var myDel = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) => GetThemeSameDifferCnt(ref doc, 4, new List<int> { 5, 6, 7, 8 }));
                        try
                        {
                            ScorePoint scorePoint = new ScorePoint("1.5",
                                CheckPrs.CheckOpenXmlElementProperties(
                                    ref user_doc,
                                    ref answer_doc,
                                    myDel,
                                    null,
                                    CheckPrs.CheckMode.Equal
                                )
                            );
                            scorePoint.setDescription("PPT.pptx中，应为第二节设置一种恰当的主题，且不同于第一、三节");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(11);
                            scorePoint.setWrongInfoTemplet("第2节的幻灯片未应用一种不同的主题。");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.5异常!(" + ex.Message + ")");
                        }
                    }

                    {
                        // The prev_count of 8 makes slides 1–8, sections one and two, the themes
                        // that section three, slides 9–13, must avoid.
                        var myDel = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) => GetThemeSameDifferCnt(ref doc, 8, new List<int> { 9, 10, 11, 12, 13 }));
                        try
                        {
                            ScorePoint scorePoint = new ScorePoint("1.6",
                                CheckPrs.CheckOpenXmlElementProperties(
                                    ref user_doc,
                                    ref answer_doc,
                                    myDel,
                                    null,
                                    CheckPrs.CheckMode.Equal
                                )
                            );
                            scorePoint.setDescription("PPT.pptx中，应为第三节设置一种恰当的主题，且不同于第一、二节");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(11);
                            scorePoint.setWrongInfoTemplet("第3节的幻灯片未应用一种不同的主题。");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.6异常!(" + ex.Message + ")");
                        }
                    }

                    {
                        // Only the transition element's local name counts here. Two pushes with
                        // different directions get the same id, unlike in points 1.8 and 1.9.
                        var myDel = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) => GetSlideTransitionIds(ref doc, new List<int> { 1, 2, 3, 4 }));
                        try
                        {
                            ScorePoint scorePoint = new ScorePoint("1.7",
                                CheckPrs.CheckOpenXmlElementProperties(
                                    ref user_doc,
                                    ref answer_doc,
                                    myDel,
                                    null,
                                    CheckPrs.CheckMode.Equal
                                )
                            );
                            scorePoint.setDescription("PPT.pptx中，应为第一节设置一种恰当的切换效果，且不同于第二、三节");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(11);
                            scorePoint.setWrongInfoTemplet("第1节的幻灯片未正确应用一种切换方式。");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.7异常!(" + ex.Message + ")");
                        }
                    }

                    {
                        // The false for with_none leaves "none" off the list of transitions
                        // section two must avoid.
                        var myDel = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) => GetSlideTransition(ref doc, 4, new List<int> { 5, 6, 7, 8 }, false));
                        try
                        {
                            ScorePoint scorePoint = new ScorePoint("1.8",
                                CheckPrs.CheckOpenXmlElementProperties(
                                    ref user_doc,
                                    ref answer_doc,
                                    myDel,
                                    null,
                                    CheckPrs.CheckMode.Equal
                                )
                            );
                            scorePoint.setDescription("PPT.pptx中，应为第二节设置一种恰当的切换效果，且不同于第一、三节");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(11);
                            scorePoint.setWrongInfoTemplet("第2节的幻灯片未应用一种不同切换方式。");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.8异常!(" + ex.Message + ")");
                        }
                    }

                    {
                        // Unlike point 1.8, with_none is true here, so a signature that is exactly
                        // "none" also counts as not different for section three.
                        var myDel = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) => GetSlideTransition(ref doc, 8, new List<int> { 9, 10, 11, 12, 13 }, true));
                        try
                        {
                            ScorePoint scorePoint = new ScorePoint("1.9",
                                CheckPrs.CheckOpenXmlElementProperties(
                                    ref user_doc,
                                    ref answer_doc,
                                    myDel,
                                    null,
                                    CheckPrs.CheckMode.Equal
                                )
                            );
                            scorePoint.setDescription("PPT.pptx中，应为第三节设置一种恰当的切换效果，且不同于第一、二节");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(11);
                            scorePoint.setWrongInfoTemplet("第3节的幻灯片未应用一种不同切换方式。");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.9异常!(" + ex.Message + ")");
                        }
                    }

                    // The answer document is closed inside its own null check. The user document
                    // is closed after it, whether or not the answer document opened.
                    answer_doc.Close();
                    answer_doc = null;
                }

                user_doc.Close();
                user_doc = null;
            }

            // The optional keys are added only when they have content. Score, Count and Style are
            // always present, with Score 0 and Count 0 if a document failed to open.
            if (data.HasValues) results.Add("data", data);
            if (openDocErrors.Any()) results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) results.Add("WrongInfo", wrongInfo);
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            results.Add("Style", "Table");

            return results;
        }

        /// <summary>
        /// Turns each slide's theme name into a small number in order of first appearance, with
        /// index 0 kept for the default "Office 主题". Example: themes Ion, Ion, Facet, Office 主题
        /// give 1, 1, 2, 0. The ids depend only on the pattern, not the names, so two documents
        /// with different theme names but the same grouping produce the same object.
        /// </summary>
        private JObject GetThemeIds(ref PresentationDocument doc, List<int> slide_indexs)
        {
            JObject theme_id = new JObject();
            List<string> theme_names = new List<string>();
            theme_names.Add("Office 主题");
            // Keys and values are taken as GetPrs.GetThemeOfSlide returns them; each value is
            // turned into a string for matching.
            foreach (KeyValuePair<string, JToken> x in GetPrs.GetThemeOfSlide(ref doc, slide_indexs))
            {
                foreach (string theme_name in theme_names)
                {
                    // The match is by substring, so a value such as "Ion Boardroom" takes the id
                    // of an earlier "Ion". The first listed name that matches wins.
                    if (x.Value.ToString().Contains(theme_name))
                    {
                        theme_id.Add(x.Key, theme_names.IndexOf(theme_name));
                        break;
                    }
                }
                // No known name matched, so the full value becomes a new name whose index is the
                // next free id.
                if (theme_id[x.Key] == null)
                {
                    theme_names.Add(x.Value.ToString());
                    theme_id.Add(x.Key, theme_names.IndexOf(x.Value.ToString()));
                }
            }
            return theme_id;
        }

        /// <summary>
        /// Reports whether the slides in slide_indexs share one theme and whether that theme avoids
        /// every theme used on slides 1..prev_count. Example: slides 1–4 use Ion and slides 5–8 all
        /// use Facet, giving same true, differ true, cnt 4. If slide 7 used Ion instead, same and
        /// differ would both be false.
        /// </summary>
        private JObject GetThemeSameDifferCnt(ref PresentationDocument doc, int prev_count, List<int> slide_indexs)
        {
            JObject results = new JObject();

            List<string> theme_names = new List<string>();
            // The default theme is seeded first, so a section on the default theme is never
            // reported as different.
            theme_names.Add("Office 主题");
            for (int i = 1; i <= prev_count; i++)
            {
                SlidePart slide_part = Common.GetSlidePart(ref doc, i);
                // Slides without a part or layout part are skipped and add no name to the list.
                if (slide_part != null && slide_part.SlideLayoutPart != null)
                {
                    string name = slide_part.SlideLayoutPart.SlideMasterPart.ThemePart.Theme.Name.ToString();
                    // Names containing the default name are already covered by the seed.
                    // Duplicates are skipped so the list stays distinct.
                    if (!name.Contains("Office 主题") && !theme_names.Contains(name))
                    {
                        theme_names.Add(name);
                    }
                }
            }

            JObject themes = GetPrs.GetThemeOfSlide(ref doc, slide_indexs);

            bool first = true;
            bool same = true;
            bool differ = true;
            string first_theme = "";
            foreach (KeyValuePair<string, JToken> x in themes)
            {
                // The first slide's theme is the reference. Any later slide with a different exact
                // string clears same.
                if (first)
                {
                    first_theme = x.Value.ToString();
                    first = false;
                }
                else if (x.Value.ToString() != first_theme)
                {
                    same = false;
                }

                // differ is cleared when the slide's theme contains any earlier name, using the
                // same substring rule as GetThemeIds.
                foreach (string name in theme_names)
                {
                    if (x.Value.ToString().Contains(name))
                    {
                        differ = false;
                    }
                }
            }

            // With no themes returned, the loop never runs, so same and differ both stay true and
            // theme_cnt is 0.
            results.Add("theme_same", same);
            results.Add("theme_differ", differ);
            results.Add("theme_cnt", themes.Count);

            return results;
        }

        /// <summary>
        /// Maps each slide number, as a string key, to an id for the local name of the first child
        /// of its first transition element, numbered in order of first appearance. Example: fade,
        /// fade, push, then a slide without a transition gives {"1":0,"2":0,"3":1}. Slides with no
        /// transition, or an empty one, get no key at all.
        /// </summary>
        private JObject GetSlideTransitionIds(ref PresentationDocument doc, List<int> slide_indexs)
        {
            JObject results = new JObject();

            List<string> trans_names = new List<string>();
            foreach (int i in slide_indexs)
            {
                P.Slide slide = Common.GetSlide(ref doc, i);
                if (slide != null)
                {
                    var trans = slide.Descendants<P.Transition>();
                    if (trans.Any())
                    {
                        var trans_first = trans.First();
                        // An empty transition element is treated like having no transition.
                        if (trans_first.HasChildren)
                        {
                            string name = trans_first.FirstChild.LocalName;
                            if (!trans_names.Contains(name))
                            {
                                trans_names.Add(name);
                            }
                            results.Add(i.ToString(), trans_names.IndexOf(name));
                        }
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Compares the transitions of slide_indexs with those of slides 1..prev_count, using a
        /// signature of the first child's local name followed by each attribute's name and value.
        /// Only that child's attributes are included, so speed or duration set on the transition
        /// element itself is ignored. Example: slides 1–4 use a plain fade, giving signature
        /// "fade", and slides 5–8 use push with dir="u", giving "pushdiru". The result is same
        /// true, differ true, cnt 4.
        /// </summary>
        private JObject GetSlideTransition(ref PresentationDocument doc, int prev_count, List<int> slide_indexs, bool with_none)
        {
            JObject results = new JObject();

            List<string> trans_names = new List<string>();
            // The literal "none" is seeded so that, in this mode, a slide whose signature is
            // exactly "none" counts as not different.
            if (with_none) trans_names.Add("none");
            for (int i = 1; i <= prev_count; i++)
            {
                P.Slide slide = Common.GetSlide(ref doc, i);
                if (slide != null)
                {
                    var trans = slide.Descendants<P.Transition>();
                    if (trans.Any())
                    {
                        var trans_first = trans.First();
                        if (trans_first.HasChildren)
                        {
                            string name = trans_first.FirstChild.LocalName;
                            // Attributes are added in the order GetAttributes returns them, so the
                            // same settings written in a different order give a different
                            // signature.
                            foreach (OpenXmlAttribute attr in trans_first.FirstChild.GetAttributes())
                            {
                                name += attr.LocalName;
                                if (attr.Value != null) name += attr.Value.ToString();
                            }
                            if (!trans_names.Contains(name))
                            {
                                trans_names.Add(name);
                            }
                        }
                    }
                }
            }

            // cnt counts slides in the section with a non-empty transition. Slides without one are
            // left out of both cnt and the signature list.
            int cnt = 0;
            List<string> trans_names_2 = new List<string>();
            foreach (int i in slide_indexs)
            {
                P.Slide slide = Common.GetSlide(ref doc, i);
                if (slide != null)
                {
                    var trans = slide.Descendants<P.Transition>();
                    if (trans.Any())
                    {
                        var trans_first = trans.First();
                        if (trans_first.HasChildren)
                        {
                            cnt++;
                            string name = trans_first.FirstChild.LocalName;
                            foreach (OpenXmlAttribute attr in trans_first.FirstChild.GetAttributes())
                            {
                                name += attr.LocalName;
                                if (attr.Value != null) name += attr.Value.ToString();
                            }
                            if (!trans_names_2.Contains(name))
                            {
                                trans_names_2.Add(name);
                            }

                        }
                    }
                }
            }

            bool same = true;
            bool differ = true;
            // same is true only when all the signatures collected are identical. differ is cleared
            // when any of them matches an earlier one exactly; there is no substring test here,
            // unlike the theme helpers.
            if (trans_names_2.Any())
            {
                string trans_name = trans_names_2.First();
                foreach (string name in trans_names_2)
                {
                    if (name != trans_name)
                    {
                        same = false;
                    }

                    foreach (string x in trans_names)
                    {
                        if (x == name)
                        {
                            differ = false;
                        }
                    }
                }
            }
            else
            {
                // A section with no transitions fails both tests, unlike GetThemeSameDifferCnt,
                // where an empty section leaves both true.
                same = false;
                differ = false;
            }

            results.Add("transition_differ", differ);
            results.Add("transition_same", same);
            results.Add("transition_cnt", cnt);

            return results;
        }
    }
}
