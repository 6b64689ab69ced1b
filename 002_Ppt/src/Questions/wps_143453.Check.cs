/*
 * Scores a submitted WPP.pptx against an answer copy and returns a JObject report. The report
 * comes from a fixed run of 117 scoring points, labelled 2.1 through 12.15. Check opens the user
 * file, and opens the answer file only if that worked. For each point it builds a ScorePoint from
 * a CheckPrs comparison of the two documents, sets its description, maximum, wrong-info template
 * and marking mode, and adds the outcome to the shared data array, totalScore and wrongInfo. Some
 * points call a dedicated CheckPrs method with slide numbers and property keys written inline.
 * Others pass CheckPrs.CheckOpenXmlElementProperties a getter delegate taken from this class, from
 * a ChartSlideChecks instance or from a QuestionChecks instance. Each point has its own try/catch,
 * so a failure turns into a message and the later points still run; afterwards both documents are
 * closed and the report keys are added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Office2013.PowerPoint;
using DocumentFormat.OpenXml.Packaging;
using System.IO.Compression;
using DocumentFormat.OpenXml.Office2010.PowerPoint;
using Newtonsoft.Json;
using Drawing = DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Presentation;
using Newtonsoft.Json.Linq;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using CP = DocumentFormat.OpenXml.Office2013.PowerPoint;

namespace Ppt.Questions
{
    partial class wps_143453
    {
        /// <summary>
        /// Returns the shared results object. It gets data only when at least one point added a
        /// result, and OpenDocErrors and WrongInfo only when those lists are non-empty. Score,
        /// Count and Style are always added. If the user file does not open, no point runs, and the
        /// report is Score 0, Count 0 and Style "Table" plus the open messages. This method only
        /// adds to data, wrongInfo, openDocErrors, totalScore and results and never clears them, so
        /// the report covers everything gathered on this instance.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Common.OpenDoc receives the path, the name WPP.pptx and user_doc by ref. It returns
            // a sequence of messages and leaves the opened document, or null, in the field. Each
            // message is kept for the report.
            foreach (var item in Common.OpenDoc(user_file_path, "WPP.pptx", ref user_doc))
            {
                // Messages from both opens go into this one list and are reported together under
                // OpenDocErrors, with nothing marking which file produced them.
                openDocErrors.Add(item);
            }
            // A null user_doc means the open failed. The answer file is then never opened, no
            // scoring point runs, and control goes straight to building the report.
            if (user_doc != null)
            {
                // The answer file is opened the same way and under the same name. Its messages are
                // appended after any messages from the user open.
                foreach (var item in Common.OpenDoc(answer_file_path, "WPP.pptx", ref answer_doc))
                {
                    openDocErrors.Add(item);
                }
                // When only the answer document fails to open, the user document is still closed
                // below. The report then carries the open messages and Score 0.
                if (answer_doc != null)
                {
                    // Points 2.1 to 2.10 check the footer placeholder of slides 1 to 10 in turn,
                    // each worth 0.15. With 2.11 this gives section 2 a maximum of 1.65. All the
                    // maxima set in this method add up to exactly 20.00 across the 117 points, so
                    // changing any setTotalScore value changes that total.
                    try
                    {
                        // The list {1} selects slide 1, and the compared key 1_sp carries the same
                        // number. In every CheckShapePropertiesInSlide call here the key prefix
                        // equals the number in the list, so edit both together. Both documents are
                        // passed by ref, so the checker may replace either reference, and later
                        // points and the final Close use whatever it leaves.
                        ScorePoint sp = new ScorePoint("2.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                            new List<int> { 1 }, "", "ftr",
                            new List<string> { "页脚" }, 1, new List<string> { "1_sp" }));
                        // Description, solution and template are display text carried into the
                        // result. setSolution receives an empty string at every point in this
                        // method.
                        sp.setDescription("WPP.pptx中，第1张幻灯片页脚处应存在“前瞻产业研究院”字样");
                        sp.setSolution("");
                        // 0.15 is this point's maximum. What reaches totalScore below is
                        // getUserScore, which is read only after all the setters have run.
                        sp.setTotalScore(0.15);
                        // This wording is only a fallback. When the user data holds a 1_sp entry,
                        // the block below replaces it with a message that quotes the footer
                        // actually found.
                        sp.setWrongInfoTemplet("当前第1张幻灯片的页脚内容不是“前瞻产业研究院”");
                        // getUserData returns a JObject. Its string indexer returns null for a
                        // missing property instead of throwing, and the null test below relies on
                        // that.
                        JObject udata = sp.getUserData();
                        // With no 1_sp value the fallback template stays in force, so the message
                        // does not quote any footer text.
                        if (udata["1_sp"] != null)
                        {
                            // JValue.ToString turns a boolean false into "False", and a string
                            // "False" prints the same way, so both show as an empty footer. For
                            // example, a value "ABC" produces 当前第1张幻灯片的页脚内容为“ABC”, while false
                            // produces 当前第1张幻灯片的页脚内容为“”.
                            string a = udata["1_sp"].ToString() == "False" ? "" : udata["1_sp"].ToString();
                            // The user text is concatenated straight into the message, so this
                            // template needs no {userValue} substitution and shows the text
                            // exactly as recorded.
                            sp.setWrongInfoTemplet("当前第1张幻灯片的页脚内容为“" + a + "”");
                        }
                        // In 2.1 the mode is set after the template override; from 2.2 on it is
                        // set before it. In both orders every setter runs before getResult. All
                        // 117 points in this method use this same marking mode.
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Results are appended in the order the try blocks run. Entries in data
                        // therefore follow this method's sequence, not slide order; section 12,
                        // which is about slide 2 and the sections, comes last.
                        data.Add(sp.getResult());
                        // Score is a running sum of getUserScore taken at this moment. It is never
                        // recomputed from the entries in data.
                        totalScore += sp.getUserScore();
                        // Each wrong-info string is copied into the shared list one by one. A
                        // point with no wrong info adds nothing.
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        // The catch keeps a failure inside its own point: it records the point
                        // label with exception.Message, and the next point still runs. Whatever
                        // the point already added stays. Because data.Add runs before totalScore
                        // +=, an exception inside getUserScore leaves a result in data whose score
                        // was never counted.
                        wrongInfo.Add("评分点2.1异常!(" + exception.Message + ")");
                    }

                    // Point 2.2 runs the same footer comparison on slide 2 with key 2_sp. Only the
                    // slide number, the key and the message text differ from 2.1.
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                            new List<int> { 2 }, "", "ftr",
                            new List<string> { "页脚" }, 1, new List<string> { "2_sp" }));
                        sp.setDescription("WPP.pptx中，第2张幻灯片页脚处应存在“前瞻产业研究院”字样");
                        sp.setSolution("");
                        sp.setTotalScore(0.15);
                        // Unlike 2.1's fixed wording, this fallback keeps a {userValue}
                        // placeholder. It only takes effect when 2_sp is missing, because the
                        // block below otherwise overwrites it.
                        sp.setWrongInfoTemplet("当前第2张幻灯片的页脚内容为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Here the user data is read after the marking mode has been set. The
                        // override still happens before getResult.
                        JObject udata = sp.getUserData();
                        if (udata["2_sp"] != null)
                        {
                            // Same false-to-empty rule as 2.1. A footer recorded as false shows as
                            // 为“”, and any other value is quoted as its string form.
                            string a = udata["2_sp"].ToString() == "False" ? "" : udata["2_sp"].ToString();
                            sp.setWrongInfoTemplet("当前第2张幻灯片的页脚内容为“" + a + "”");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        // The label 评分点2.2 in the message must match the ScorePoint id above, so
                        // that a failure can be traced to its point. A point that fails this way
                        // adds no result.
                        wrongInfo.Add("评分点2.2异常!(" + exception.Message + ")");
                    }

                    // Point 2.3 covers slide 3 with key 3_sp. Up to 2.10, only the slide number,
                    // the key and the wording change from one point to the next.
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                            new List<int> { 3 }, "", "ftr",
                            new List<string> { "页脚" }, 1, new List<string> { "3_sp" }));
                        sp.setDescription("WPP.pptx中，第3张幻灯片页脚处应存在“前瞻产业研究院”字样");
                        sp.setSolution("");
                        sp.setTotalScore(0.15);
                        sp.setWrongInfoTemplet("当前第3张幻灯片的页脚内容为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject udata = sp.getUserData();
                        // The key read here is the same string as the one in the key list above.
                        // Keep the two in step when editing either one.
                        if (udata["3_sp"] != null)
                        {
                            // A value of false, or the string False, becomes an empty quote. Every
                            // other value, including an empty string, is quoted unchanged.
                            string a = udata["3_sp"].ToString() == "False" ? "" : udata["3_sp"].ToString();
                            sp.setWrongInfoTemplet("当前第3张幻灯片的页脚内容为“" + a + "”");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + exception.Message + ")");
                    }

                    // Point 2.4 covers slide 4 with key 4_sp and a 0.15 maximum.
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.4", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                            new List<int> { 4 }, "", "ftr",
                            new List<string> { "页脚" }, 1, new List<string> { "4_sp" }));
                        sp.setDescription("WPP.pptx中，第4张幻灯片页脚处应存在“前瞻产业研究院”字样");
                        sp.setSolution("");
                        sp.setTotalScore(0.15);
                        sp.setWrongInfoTemplet("当前第4张幻灯片的页脚内容为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject udata = sp.getUserData();
                        if (udata["4_sp"] != null)
                        {
                            // Example: a footer recorded as false on slide 4 yields
                            // 当前第4张幻灯片的页脚内容为“”.
                            string a = udata["4_sp"].ToString() == "False" ? "" : udata["4_sp"].ToString();
                            sp.setWrongInfoTemplet("当前第4张幻灯片的页脚内容为“" + a + "”");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + exception.Message + ")");
                    }

                    // Point 2.5 covers slide 5 with key 5_sp.
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.5", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                            new List<int> { 5 }, "", "ftr",
                            new List<string> { "页脚" }, 1, new List<string> { "5_sp" }));
                        sp.setDescription("WPP.pptx中，第5张幻灯片页脚处应存在“前瞻产业研究院”字样");
                        sp.setSolution("");
                        sp.setTotalScore(0.15);
                        sp.setWrongInfoTemplet("当前第5张幻灯片的页脚内容为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject udata = sp.getUserData();
                        if (udata["5_sp"] != null)
                        {
                            // When 5_sp is present, this replaces the {userValue} template set a
                            // few lines up, so that placeholder is never shown for this point.
                            string a = udata["5_sp"].ToString() == "False" ? "" : udata["5_sp"].ToString();
                            sp.setWrongInfoTemplet("当前第5张幻灯片的页脚内容为“" + a + "”");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点2.5异常!(" + exception.Message + ")");
                    }

                    // Point 2.6 covers slide 6 with key 6_sp.
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.6", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                            new List<int> { 6 }, "", "ftr",
                            new List<string> { "页脚" }, 1, new List<string> { "6_sp" }));
                        sp.setDescription("WPP.pptx中，第6张幻灯片页脚处应存在“前瞻产业研究院”字样");
                        sp.setSolution("");
                        sp.setTotalScore(0.15);
                        sp.setWrongInfoTemplet("当前第6张幻灯片的页脚内容为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject udata = sp.getUserData();
                        if (udata["6_sp"] != null)
                        {
                            // Only a string form of exactly False is blanked. Any other recorded
                            // text, such as a partial footer, appears verbatim inside the quotes.
                            string a = udata["6_sp"].ToString() == "False" ? "" : udata["6_sp"].ToString();
                            sp.setWrongInfoTemplet("当前第6张幻灯片的页脚内容为“" + a + "”");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点2.6异常!(" + exception.Message + ")");
                    }

                    // Point 2.7 covers slide 7 with key 7_sp.
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.7", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                            new List<int> { 7 }, "", "ftr",
                            new List<string> { "页脚" }, 1, new List<string> { "7_sp" }));
                        sp.setDescription("WPP.pptx中，第7张幻灯片页脚处应存在“前瞻产业研究院”字样");
                        sp.setSolution("");
                        sp.setTotalScore(0.15);
                        sp.setWrongInfoTemplet("当前第7张幻灯片的页脚内容为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject udata = sp.getUserData();
                        if (udata["7_sp"] != null)
                        {
                            string a = udata["7_sp"].ToString() == "False" ? "" : udata["7_sp"].ToString();
                            sp.setWrongInfoTemplet("当前第7张幻灯片的页脚内容为“" + a + "”");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点2.7异常!(" + exception.Message + ")");
                    }

                    // Point 2.8 covers slide 8 with key 8_sp.
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.8", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                            new List<int> { 8 }, "", "ftr",
                            new List<string> { "页脚" }, 1, new List<string> { "8_sp" }));
                        sp.setDescription("WPP.pptx中，第8张幻灯片页脚处应存在“前瞻产业研究院”字样");
                        sp.setSolution("");
                        sp.setTotalScore(0.15);
                        sp.setWrongInfoTemplet("当前第8张幻灯片的页脚内容为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject udata = sp.getUserData();
                        if (udata["8_sp"] != null)
                        {
                            string a = udata["8_sp"].ToString() == "False" ? "" : udata["8_sp"].ToString();
                            sp.setWrongInfoTemplet("当前第8张幻灯片的页脚内容为“" + a + "”");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点2.8异常!(" + exception.Message + ")");
                    }

                    // Point 2.9 covers slide 9 with key 9_sp.
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.9", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                            new List<int> { 9 }, "", "ftr",
                            new List<string> { "页脚" }, 1, new List<string> { "9_sp" }));
                        sp.setDescription("WPP.pptx中，第9张幻灯片页脚处应存在“前瞻产业研究院”字样");
                        sp.setSolution("");
                        sp.setTotalScore(0.15);
                        sp.setWrongInfoTemplet("当前第9张幻灯片的页脚内容为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject udata = sp.getUserData();
                        if (udata["9_sp"] != null)
                        {
                            string a = udata["9_sp"].ToString() == "False" ? "" : udata["9_sp"].ToString();
                            sp.setWrongInfoTemplet("当前第9张幻灯片的页脚内容为“" + a + "”");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点2.9异常!(" + exception.Message + ")");
                    }

                    // Point 2.10 is the last footer point. It covers slide 10 with key 10_sp; the
                    // prefix now has two digits but still equals the list value.
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.10", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                            new List<int> { 10 }, "", "ftr",
                            new List<string> { "页脚" }, 1, new List<string> { "10_sp" }));
                        sp.setDescription("WPP.pptx中，第10张幻灯片页脚处应存在“前瞻产业研究院”字样");
                        sp.setSolution("");
                        sp.setTotalScore(0.15);
                        sp.setWrongInfoTemplet("当前第10张幻灯片的页脚内容为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject udata = sp.getUserData();
                        if (udata["10_sp"] != null)
                        {
                            // Same conversion as the other footer points, applied to slide 10's
                            // recorded value.
                            string a = udata["10_sp"].ToString() == "False" ? "" : udata["10_sp"].ToString();
                            sp.setWrongInfoTemplet("当前第10张幻灯片的页脚内容为“" + a + "”");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点2.10异常!(" + exception.Message + ")");
                    }

                    // Point 2.11 is the last 0.15 point and the only CheckColorScheme call. It
                    // reads slide 1 and compares the single key 1_clrScheme_name. Whether
                    // plan.potx was applied, as the description asks, is therefore judged by that
                    // one key.
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.11", CheckPrs.CheckColorScheme(ref user_doc, ref answer_doc,
                            new List<int> { 1 }, new List<string> { "1_clrScheme_name" }));
                        sp.setDescription("WPP.pptx中，应为演示文稿应用考生文件夹下的“plan.potx”模板");
                        sp.setSolution("");
                        sp.setTotalScore(0.15);
                        // Fixed wording with no placeholder. Unlike the footer points, it has no
                        // user-data override.
                        sp.setWrongInfoTemplet("当前演示文稿未应用“plan.potx”模板");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点2.11异常!(" + exception.Message + ")");
                    }

                    // Section 3 (points 3.1 to 3.11) works on slide 1. Point 3.1 is worth 0.16 and
                    // the other ten 0.17 each, 1.86 in all.
                    try
                    {
                        // CheckSlideLayout receives the slide list {1} and false. Unlike 4.1, it
                        // passes no CheckMode, so that parameter keeps the method's default.
                        ScorePoint sp = new ScorePoint("3.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc,
                            new List<int> { 1 }, false));
                        sp.setDescription("WPP.pptx中，第1张幻灯片版式应修改为“标题幻灯片”");
                        sp.setSolution("");
                        sp.setTotalScore(0.16);
                        // {userValue} sits where the message names the layout found on the user's
                        // slide 1. This method never replaces it, unlike the footer points.
                        sp.setWrongInfoTemplet("当前第1张幻灯片的版式为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + exception.Message + ")");
                    }

                    // Point 3.2 compares the whole 1_sp entry of slide 1's ctrTitle shape, named
                    // 标题. Points 3.4 and 3.5 later read finer keys of the same shape.
                    try
                    {
                        ScorePoint sp = new ScorePoint("3.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                            new List<int> { 1 }, "", "ctrTitle",
                            new List<string> { "标题" }, 1, new List<string> { "1_sp" }));
                        sp.setDescription("WPP.pptx中，第1张幻灯片主标题应修改为“中国电子商务行业发展现状及趋势分析”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        // No user-data override follows, so the {userValue} template set here is
                        // the one the point keeps.
                        sp.setWrongInfoTemplet("当前第1张幻灯片的标题内容为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + exception.Message + ")");
                    }
                    // Point 3.3 is the subtitle counterpart of 3.2: type subTitle, name 副标题, same
                    // key 1_sp.
                    try
                    {
                        ScorePoint sp = new ScorePoint("3.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                            new List<int> { 1 }, "", "subTitle",
                            new List<string> { "副标题" }, 1, new List<string> { "1_sp" }));
                        sp.setDescription("WPP.pptx中，第1张幻灯片副标题应修改为“前瞻产业研究院”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前第1张幻灯片的副标题内容为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + exception.Message + ")");
                    }
                    // Point 3.4 checks the font and size of the title's first run.
                    try
                    {
                        // The key pair 1_sp_txBody_p0_r0_rPr_ea_typeface and
                        // 1_sp_txBody_p0_r0_rPr_sz is the same pair 3.6 uses. Only the placeholder
                        // type and name differ between the two calls.
                        ScorePoint sp = new ScorePoint("3.4", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                            new List<int> { 1 }, "", "ctrTitle",
                            new List<string> { "标题" }, 1, new List<string> { "1_sp_txBody_p0_r0_rPr_ea_typeface", "1_sp_txBody_p0_r0_rPr_sz" }));
                        sp.setDescription("WPP.pptx中，第1张幻灯片主标题字体应修改为“隶书”，字号为“32磅”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        // Both keys feed one fixed message, so the text names both font and size
                        // whichever of the two failed.
                        sp.setWrongInfoTemplet("当前第1张幻灯片的主标题未设置字体为隶书、字号为32磅");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + exception.Message + ")");
                    }
                    // Point 3.5 compares seven keys of the same title run: three scheme-colour
                    // keys and four outer-shadow keys. Together they count as one point worth
                    // 0.17.
                    try
                    {
                        ScorePoint sp = new ScorePoint("3.5", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                            new List<int> { 1 }, "", "ctrTitle",
                            new List<string> { "标题" }, 1, new List<string> { "1_sp_txBody_p0_r0_rPr_solidFill_schemeClr_val", "1_sp_txBody_p0_r0_rPr_solidFill_schemeClr_lumMod_val",
                                "1_sp_txBody_p0_r0_rPr_solidFill_schemeClr_lumOff_val","1_sp_txBody_p0_r0_rPr_effectLst_outerShdw_dist","1_sp_txBody_p0_r0_rPr_effectLst_outerShdw_dir",
                                "1_sp_txBody_p0_r0_rPr_effectLst_outerShdw_algn","1_sp_txBody_p0_r0_rPr_effectLst_outerShdw_schemeClr_val"}));
                        sp.setDescription("WPP.pptx中，第1张幻灯片主标题预设样式应修改为“填充-黑色，文本1，轮廓-背景1，清晰阴影-着色5”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        // The message quotes the whole required preset style, because the seven
                        // keys are not reported separately here.
                        sp.setWrongInfoTemplet("当前第1张幻灯片的标题样式未设置为“填充-黑色，文本1，轮廓-背景1，清晰阴影-着色5”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点3.5异常!(" + exception.Message + ")");
                    }
                    // Point 3.6 checks the subtitle's font and size with the same key pair as 3.4.
                    try
                    {
                        ScorePoint sp = new ScorePoint("3.6", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                            new List<int> { 1 }, "", "subTitle",
                            new List<string> { "副标题" }, 1, new List<string> { "1_sp_txBody_p0_r0_rPr_ea_typeface", "1_sp_txBody_p0_r0_rPr_sz" }));
                        sp.setDescription("WPP.pptx中，第1张幻灯片副标题字体应修改为“黑体”，字号为“20磅”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前第1张幻灯片的副标题未设置字体为黑体、字号为20磅");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点3.6异常!(" + exception.Message + ")");
                    }
                    // Point 3.7 reuses the first two colour keys of 3.5, schemeClr val and lumMod
                    // val but not lumOff, on the subtitle instead of the title.
                    try
                    {
                        ScorePoint sp = new ScorePoint("3.7", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                            new List<int> { 1 }, "", "subTitle",
                            new List<string> { "副标题" }, 1, new List<string> { "1_sp_txBody_p0_r0_rPr_solidFill_schemeClr_val", "1_sp_txBody_p0_r0_rPr_solidFill_schemeClr_lumMod_val" }));
                        sp.setDescription("WPP.pptx中，第1张幻灯片副标题字体颜色应修改为“海洋绿，着色2，深色25%”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前第1张幻灯片的副标题样式未设置为“海洋绿，着色2，深色25%”。");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点3.7异常!(" + exception.Message + ")");
                    }
                    // From here on, checks that CheckPrs cannot express get their comparison from
                    // a named getter in this class's other files. The slide and the properties that
                    // are compared live inside that getter, not in this file.
                    ChartSlideChecks chartSlideChecks = new ChartSlideChecks();
                    // Both helper objects are created once, before the first delegate point, and
                    // reused afterwards. Each later delegate binds one of their instance methods,
                    // so any state an instance keeps is shared by every point that uses it.
                    QuestionChecks qcx = new QuestionChecks();
                    // This delegate, like GetProperties1 through GetProperties8, binds a method of
                    // this class. GetProperties9 through GetProperties36 bind chartSlideChecks,
                    // and GetProperties37 through GetProperties41 bind qcx. Each delegate variable
                    // is assigned just before the one point that uses it.
                    GetPrs.GetPropertiesDelegate GetProperties = CheckSlide1TitleAnimation;
                    try
                    {
                        // The call passes only the two documents and the getter, and leaves
                        // further parameters at their defaults. Points 6.13, 7.4 and 8.4 set those
                        // parameters explicitly.
                        ScorePoint sp = new ScorePoint("3.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties));
                        sp.setDescription("WPP.pptx中，第1张幻灯片主标题动画应修改为“进入-十字形扩展”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前第1张幻灯片的主标题未设置动画“进入-十字形扩展”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点3.8异常!(" + exception.Message + ")");
                    }
                    // Points 3.9 to 3.11 use CheckShapeAnimationsInSlideR. The first integer is
                    // the slide, 1 here, and the List<int> {1} matches the 1_ prefix on every
                    // animation key in these calls.
                    try
                    {
                        // 3.9 compares the transition, filter and duration keys on the ctrTitle
                        // shape. Point 4.10 passes the same three keys for the body text of slide
                        // 3.
                        ScorePoint sp = new ScorePoint("3.9", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 1            , "", "ctrTitle",
                            new List<string> { "标题" }, 1, 1
                            , new List<int> { 1 }, new List<string> { "1_animEffect_transition", "1_animEffect_filter", "1_set_cBhvr_cTn_dur" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPP.pptx中，第1张幻灯片主标题动画方向应修改为“外”速度为“快速”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前第1张幻灯片主标题动画方向未设置为“外”，或者速度未设置为“快速”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点3.9异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 3.10 reads the subtitle's animation and compares the second tav value of
                        // anim0 and of anim1.
                        ScorePoint sp = new ScorePoint("3.10", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 1            , "", "subTitle",
                            new List<string> { "副标题" }, 1, 1
                            , new List<int> { 1 }, new List<string> { "1_anim0_tavLst_tav1_val_strVal_val", "1_anim1_tavLst_tav1_val_strVal_val" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPP.pptx中，第1张幻灯片副标题动画应修改为“进入”下的“飞入”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前第1张幻灯片的副标题未设置动画“进入-飞入”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点3.10异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 3.11 compares everything 3.10 does, plus both first tav values and
                        // 1_cTn_nodeType. Every key of 3.10 is therefore compared again here and
                        // scored a second time.
                        ScorePoint sp = new ScorePoint("3.11", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 1            , "", "subTitle",
                            new List<string> { "副标题" }, 1, 1
                            , new List<int> { 1 }, new List<string> { "1_anim0_tavLst_tav0_val_strVal_val", "1_anim0_tavLst_tav1_val_strVal_val", "1_anim1_tavLst_tav0_val_strVal_val", "1_anim1_tavLst_tav1_val_strVal_val", "1_cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPP.pptx中，第1张幻灯片副标题动画方向应修改为“自左下部”开始为“之后”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前第1张幻灯片副标题动画方向未设置为“自左下部”，或者开始未设置为“之后”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点3.11异常!(" + exception.Message + ")");
                    }
                    // Section 4 (4.1 to 4.11) concerns slide 3: ten points at 0.17 and 4.8 at 0.2,
                    // 1.90 in all.
                    try
                    {
                        // Same layout check as 3.1 but for slide 3, here with CheckMode.Equal
                        // passed explicitly.
                        ScorePoint sp = new ScorePoint("4.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc,
                            new List<int> { 3 }, false, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPP.pptx中，第3张幻灯片版式应修改为“两栏内容”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前第3张幻灯片的版式为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + exception.Message + ")");
                    }

                    try
                    {
                        // 4.2 compares the whole 3_sp entry of slide 3's title placeholder. The
                        // expected title is also the link text checked in 12.3.
                        ScorePoint sp = new ScorePoint("4.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                            new List<int> { 3 }, "", "title",
                            new List<string> { "标题" }, 1, new List<string> { "3_sp" }));
                        sp.setDescription("WPP.pptx中，第3张幻灯片的标题应修改为“电子商务概述”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前第3张幻灯片的标题为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + exception.Message + ")");
                    }
                    // Points 4.3 to 4.7 look at slide 3's picture with identical numeric arguments
                    // 4064000, 0, 12192000, 6858000; only the key list changes. Keep the five
                    // calls in step when editing those values.
                    try
                    {
                        // 4.3 compares the single key image_hash.
                        ScorePoint sp = new ScorePoint("4.3", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc,
                            3, 4064000, 0, 12192000, 6858000, new List<string> { "image_hash" }));
                        sp.setDescription("WPP.pptx中，第3张幻灯片的右侧应存在“tupian2.jpg”图片");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前右侧占位符未插入图片“tupian2.jpg”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 4.4 compares the two extent keys, cx and cy, as one point, so a correct
                        // width with a wrong height still fails the whole point.
                        ScorePoint sp = new ScorePoint("4.4", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc,
                            3, 4064000, 0, 12192000, 6858000, new List<string> { "pic_spPr_xfrm_ext_cx", "pic_spPr_xfrm_ext_cy" }));
                        sp.setDescription("WPP.pptx中，第3张幻灯片中的图片高度应修改为“6.5cm”,宽度为“10.2cm”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前图片的大小未设置高度为6.5厘米、宽度为10.2厘米");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 4.5 compares only the x offset key. The relative-to wording in the
                        // description does not appear among the call's arguments.
                        ScorePoint sp = new ScorePoint("4.5", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc,
                            3, 4064000, 0, 12192000, 6858000, new List<string> { "pic_spPr_xfrm_off_x" }));
                        sp.setDescription("WPP.pptx中，第3张幻灯片中的图片在幻灯片的水平位置应为“19.5cm”，相对于“左上角”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前图片的水平位置未设置相对于“左上角”为“19.5cm”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 4.6 compares only the y offset key, with the same numeric arguments as
                        // 4.3.
                        ScorePoint sp = new ScorePoint("4.6", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc,
                            3, 4064000, 0, 12192000, 6858000, new List<string> { "pic_spPr_xfrm_off_y" }));
                        sp.setDescription("WPP.pptx中，第3张幻灯片中的图片在幻灯片的垂直位置应为“-2cm”，相对于“居中”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前图片的垂直位置未设置相对于“居中”为“-2cm”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点4.6异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 4.7 compares the outline width and two scheme-colour keys of the picture
                        // outline.
                        ScorePoint sp = new ScorePoint("4.7", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc,
                            3, 4064000, 0, 12192000, 6858000, new List<string> { "pic_spPr_ln_w", "pic_spPr_ln_solidFill_schemeClr_val", "pic_spPr_ln_solidFill_schemeClr_lumMod_val" }));
                        sp.setDescription("WPP.pptx中，第3张幻灯片中的图片轮廓应修改为“4.5磅”，颜色为“海洋绿，着色2，深色25%”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前图片轮廓未设置为“4.5磅”、或者颜色未设置为“海洋绿，着色2，深色25%”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点4.7异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 4.8 uses CheckPictureAnimationsInSlideR with 4000000, 1000000, 12552000,
                        // 7218000. These are not the values used in 4.3 to 4.7, so editing one set
                        // does not affect the other. The keys cover rotation amount, rotated
                        // attribute, node type and start delay, all prefixed 1_ to match List<int>
                        // {1}. Maximum 0.2.
                        ScorePoint sp = new ScorePoint("4.8", CheckPrs.CheckPictureAnimationsInSlideR(ref user_doc, ref answer_doc, 3            , 4000000, 1000000, 12552000, 7218000, 1            , 1            , new List<int> { 1 }, new List<string> { "1_animRot_by", "1_animRot_cBhvr_attrNameLst_attrName", "1_cTn_nodeType", "1_stCondLst_cond_delay" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPP.pptx中，第3张幻灯片中的图片动画应修改为“强调-陀螺旋”，数量为“逆时针”“半旋转”，开始方式为“之后”，延迟为“1秒”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前图片的动画效果未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点4.8异常!(" + exception.Message + ")");
                    }

                    try
                    {
                        // 4.9 compares the whole 3_sp entry of the body-type shape named 内容 on
                        // slide 3.
                        ScorePoint sp = new ScorePoint("4.9", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                            new List<int> { 3 }, "", "body",
                            new List<string> { "内容" }, 1, new List<string> { "3_sp" }));
                        sp.setDescription("WPP.pptx中，第3张幻灯片的左侧应存在“SC.docx”中的相应文本");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前左侧占位符的内容未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点4.9异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 4.10 passes an empty placeholder type together with the name list {内容},
                        // whereas 3.9 passes ctrTitle for the same three animation keys.
                        ScorePoint sp = new ScorePoint("4.10", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 3            , "", ""
                            , new List<string> { "内容" }, 1, 1
                            , new List<int> { 1 }, new List<string> { "1_animEffect_transition", "1_animEffect_filter", "1_set_cBhvr_cTn_dur" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPP.pptx中，第3张幻灯片中的文本应添加动画为“进入-棋盘”方向为“下”，速度为“快速”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前文本的动画效果或速度未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点4.10异常!(" + exception.Message + ")");
                    }
                    // Point 4.11 gets its comparison of slide 3's animation order from a getter of
                    // this class.
                    GetPrs.GetPropertiesDelegate GetProperties1 = CheckSlide3Animations;
                    try
                    {
                        ScorePoint sp = new ScorePoint("4.11", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties1));
                        sp.setDescription("WPP.pptx中，第3张幻灯片中动画顺序应修改为“先文本后图片”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前第3张幻灯片中动画顺序未修改为“先文本后图片”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点4.11异常!(" + exception.Message + ")");
                    }
                    // Section 5 (5.1 to 5.4) covers slide 4: three points at 0.17 and 5.3 at 0.2,
                    // 0.71 in all. In 5.1 one getter covers both layout and title, so the two
                    // count as a single point.
                    GetPrs.GetPropertiesDelegate GetProperties2 = CheckSlide4LayoutAndTitle;
                    try
                    {
                        ScorePoint sp = new ScorePoint("5.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties2));
                        sp.setDescription("WPP.pptx中，第4张幻灯片的版式应修改为“仅标题”，且标题为“我国电子商务行业发展历程”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前幻灯片的版式或标题未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 5.2 is the only CheckSmartArtLayoutPart call. It takes slide 4, then 0,
                        // 0, 12192000, 6858000, then 1 and CheckMode.Equal, with no key list.
                        ScorePoint sp = new ScorePoint("5.2", CheckPrs.CheckSmartArtLayoutPart(ref user_doc, ref answer_doc,
                            4            , 0, 0, 12192000, 6858000, 1            , CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPP.pptx中，第4张幻灯片中应存在“步骤上移”的流程图智能图形");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前不存在“步骤上移”的流程图智能图形");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + exception.Message + ")");
                    }
                    // 5.3 and 5.4 both read slide 4's SmartArt through separate getters of this
                    // class. Point 5.3 is worth 0.2.
                    GetPrs.GetPropertiesDelegate GetProperties3 = CheckSlide4SmartArtTexts;
                    try
                    {
                        ScorePoint sp = new ScorePoint("5.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties3));
                        sp.setDescription("WPP.pptx中，第4张幻灯片智能图形中的文本应为““SC.docx”中的相应文本");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前第4张幻灯片中的智能图形的内容未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + exception.Message + ")");
                    }
                    // 5.4's getter is also a method of this class. Its description asks only for
                    // suitable edits, so the getter alone defines what passes.
                    GetPrs.GetPropertiesDelegate GetProperties4 = CheckSlide4SmartArtParagraphs;
                    try
                    {
                        ScorePoint sp = new ScorePoint("5.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties4));
                        sp.setDescription("WPP.pptx中，应对第4张幻灯片智能图形中的文本进行适当的修改");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前第4张幻灯片智能图形中的文本格式与题目要求不一致");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点5.4异常!(" + exception.Message + ")");
                    }
                    // Section 6 (6.1 to 6.16) covers slide 5's table and chart: fourteen points at
                    // 0.17 plus 6.6 and 6.16 at 0.2, 2.78 in all. 6.1 judges layout and title
                    // through one getter.
                    GetPrs.GetPropertiesDelegate GetProperties5 = CheckSlide5LayoutAndTitle;
                    try
                    {
                        ScorePoint sp = new ScorePoint("6.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties5));
                        sp.setDescription("WPP.pptx中，第5张幻灯片版式应修改为“两栏内容”，且标题为“2013-2019中国电子商务交易规模”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前幻灯片的版式或标题未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + exception.Message + ")");
                    }

                    try
                    {
                        // 6.2 compares only the row-count and column-count keys of the table. The
                        // description asks for 8 rows and 3 columns.
                        ScorePoint sp = new ScorePoint("6.2", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc,
                            5             , "", 0, 0, 12192000, 6858000, 1            , new List<string> { "tbl_tr_cnt", "tbl_gridCol_cnt" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPP.pptx中，第5张幻灯片的左侧应存在一个8行3列的表格");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前第5张幻灯片未插入一个8行3列的表格");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + exception.Message + ")");
                    }

                    try
                    {
                        // 6.3 compares table cells through keys of the form row_column followed by
                        // tc. Its arguments 8 and 3 equal the row and column counts in the
                        // description.
                        ScorePoint sp = new ScorePoint("6.3", CheckPrs.CheckTableCellProperties(ref user_doc, ref answer_doc,
                            5             , 1, 1, 1, 8
                            , 3, new List<string> { "1_1tc", "1_2tc", "1_3tc", "2_1tc", "2_2tc", "3_1tc", "3_2tc", "3_3tc", "4_1tc", "4_2tc", "4_3tc", "5_1tc", "5_2tc", "5_3tc", "6_1tc", "6_2tc", "6_3tc", "7_1tc", "7_2tc", "7_3tc", "8_1tc", "8_2tc", "8_3tc" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPP.pptx中，第5张幻灯片表格中的内容应为“SC.docx”中的对应文本");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        // {key} is left in the template. The loop below then rewrites the
                        // wrong-info text this point produces.
                        sp.setWrongInfoTemplet("当前表格{key}的内容未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        // wrongarr gathers the rewritten messages so the ScorePoint can be handed
                        // the same text that goes into wrongInfo.
                        JArray wrongarr = new JArray();
                        foreach (string item in sp.getWrongInfo())
                        {
                            // Replace runs over the whole message: every underscore becomes 行 and
                            // every tc becomes 列. For example, a message naming 3_2tc ends up
                            // naming 3行2列. The template's Chinese text contains neither pattern,
                            // so only the key changes.
                            string a = item.Replace("_", "行").Replace("tc", "列");
                            wrongarr.Add(a);
                            wrongInfo.Add(a);
                        }
                        // This runs after data.Add(sp.getResult()) and getUserScore, so it is the
                        // last call on this ScorePoint.
                        sp.setWrongInfo(wrongarr);
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + exception.Message + ")");
                    }
                    // 6.4's getter, a method of this class, decides whether slide 5's table
                    // carries a style.
                    GetPrs.GetPropertiesDelegate GetProperties6 = CheckSlide5TableStyle;
                    try
                    {
                        ScorePoint sp = new ScorePoint("6.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties6));
                        sp.setDescription("WPP.pptx中，应为第5张幻灯片的表格应用一种样式");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前表格未设置一种样式");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点6.4异常!(" + exception.Message + ")");
                    }
                    // 6.5's getter, a method of this class, judges whether slide 5 has a
                    // combination chart built from the table.
                    GetPrs.GetPropertiesDelegate GetProperties7 = CheckSlide5ChartData;
                    try
                    {
                        ScorePoint sp = new ScorePoint("6.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties7));
                        sp.setDescription("WPP.pptx中，第5张幻灯片右侧应存在一个以左侧表格为数据源的组合图表");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前第5张幻灯片的右侧未插入一个以左侧表格为数据源的组合图表");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点6.5异常!(" + exception.Message + ")");
                    }
                    // 6.6 is worth 0.2 and uses the last getter bound to this class. It covers the
                    // axes and the column and line chart types named in the description.
                    GetPrs.GetPropertiesDelegate GetProperties8 = CheckSlide5ChartSeries;
                    try
                    {
                        ScorePoint sp = new ScorePoint("6.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties8));
                        sp.setDescription("WPP.pptx中，第5张幻灯片右侧的图表横坐标应为“年份”，主纵坐标为“交易规模（万亿元）”且为“簇状柱形图”，次纵坐标为“增长率（%）”且为“折线图”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前图表的类型及横纵坐标未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点6.6异常!(" + exception.Message + ")");
                    }
                    // From 6.7 on, the getters come from the single chartSlideChecks instance
                    // created before 3.8. 6.7 covers the category axis font size.
                    GetPrs.GetPropertiesDelegate GetProperties9 = chartSlideChecks.CheckSlide5CategoryAxisFontSize;
                    try
                    {
                        ScorePoint sp = new ScorePoint("6.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties9));
                        sp.setDescription("WPP.pptx中，第5张幻灯片图表横坐标的字号应修改为“9磅”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前图表的横坐标的文本字号未设置为9磅");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点6.7异常!(" + exception.Message + ")");
                    }
                    // 6.8 covers the number format of the secondary value axis, which the
                    // description wants as a percentage with 0 decimals.
                    GetPrs.GetPropertiesDelegate GetProperties10 = chartSlideChecks.CheckSlide5RightValueAxisNumberFormat;
                    try
                    {
                        ScorePoint sp = new ScorePoint("6.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties10));
                        sp.setDescription("WPP.pptx中，第5张幻灯片图表的次纵坐标的数字类别应修改为“百分比”，小数位数为“0”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前图表的次纵坐标的数字类别未设置为“百分比”，或者小数位数未设置为“0”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点6.8异常!(" + exception.Message + ")");
                    }
                    // 6.9 covers whether the line series shows data labels and where they sit.
                    GetPrs.GetPropertiesDelegate GetProperties11 = chartSlideChecks.CheckSlide5LineLabelPosition;
                    try
                    {
                        ScorePoint sp = new ScorePoint("6.9", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties11));
                        sp.setDescription("WPP.pptx中，第5张幻灯片图表的折线图应显示数据标签且位于“上方”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前图表中的折线图未显示数据标签，或者标签的位置未位于“上方”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点6.9异常!(" + exception.Message + ")");
                    }
                    // 6.10 covers the number format of the line series' labels, described as a
                    // percentage with 1 decimal.
                    GetPrs.GetPropertiesDelegate GetProperties12 = chartSlideChecks.CheckSlide5LineLabelNumberFormat;
                    try
                    {
                        ScorePoint sp = new ScorePoint("6.10", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties12));
                        sp.setDescription("WPP.pptx中，第5张幻灯片图表的折线图的数字类别为“百分比”，小数位数为“1”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前图表“增长率（%）”系列的数据标签的数字类别未设置为“百分比”，小数位数为“1”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点6.10异常!(" + exception.Message + ")");
                    }
                    // 6.11 covers the position of the column series' data labels.
                    GetPrs.GetPropertiesDelegate GetProperties13 = chartSlideChecks.CheckSlide5BarLabelPosition;
                    try
                    {
                        ScorePoint sp = new ScorePoint("6.11", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties13));
                        sp.setDescription("WPP.pptx中，第5张幻灯片图表的簇状柱形图显示数据标签且位于“居中”位置");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前图表“交易规模（万亿元）”系列的数据标签未处于“居中”位置");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点6.11异常!(" + exception.Message + ")");
                    }
                    // 6.12 covers the column labels' number format, described as a number with 2
                    // decimals.
                    GetPrs.GetPropertiesDelegate GetProperties14 = chartSlideChecks.CheckSlide5BarLabelTwoDecimals;
                    try
                    {
                        ScorePoint sp = new ScorePoint("6.12", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties14));
                        sp.setDescription("WPP.pptx中，第5张幻灯片图表的簇状柱形图数字类别为“数字”，小数位数为“2”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前图表“交易规模（万亿元）”系列的数据标签的数字类别未设置为“数字”，小数位数为“2”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点6.12异常!(" + exception.Message + ")");
                    }
                    GetPrs.GetPropertiesDelegate GetProperties15 = chartSlideChecks.CheckSlide5ChartStyle;
                    try
                    {
                        // Unlike the other delegate points, this one passes null and
                        // CheckPrs.CheckMode.Has explicitly; its description asks only that some
                        // chart style be present. Points 7.4 and 8.4 do the same for slides 6 and
                        // 7.
                        ScorePoint sp = new ScorePoint("6.13", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties15, null, CheckPrs.CheckMode.Has));
                        sp.setDescription("WPP.pptx中，应为第5张幻灯片图表应用一种图表样式");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前图表未设置一种样式");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点6.13异常!(" + exception.Message + ")");
                    }
                    // 6.14 covers two requirements through one getter, the removed chart title and
                    // a legend at the top, and scores them as one point.
                    GetPrs.GetPropertiesDelegate GetProperties16 = chartSlideChecks.CheckSlide5TitleDeletedAndLegend;
                    try
                    {
                        ScorePoint sp = new ScorePoint("6.14", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties16));
                        sp.setDescription("WPP.pptx中，第5张幻灯片的图表不显示标题，且显示图例，位置为“上部”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前图表的标题未删除，或者图例未显示在“上部”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点6.14异常!(" + exception.Message + ")");
                    }
                    // 6.15 checks the chart's entrance effect through a getter. 6.16 then checks
                    // direction, speed, start and delay through a call with fixed keys.
                    GetPrs.GetPropertiesDelegate GetProperties17 = chartSlideChecks.CheckSlide5ChartAnimation;
                    try
                    {
                        ScorePoint sp = new ScorePoint("6.15", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties17));
                        sp.setDescription("WPP.pptx中，应为第5张幻灯片图表添加“进入-盒状”的动画");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前图表未添加“进入-盒状”动画");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点6.15异常!(" + exception.Message + ")");
                    }

                    try
                    {
                        // 6.16 uses CheckChartAnimationsInSlide, not the R variant that 7.9 and
                        // 8.12 use. It passes slide 5 with -360000, -360000, 12552000, 7218000;
                        // 12552000 and 7218000 are each 360000 larger than 12192000 and 6858000.
                        // The keys are filter, duration, node type and delay, all prefixed 1_.
                        // Maximum 0.2.
                        ScorePoint sp = new ScorePoint("6.16", CheckPrs.CheckChartAnimationsInSlide(ref user_doc, ref answer_doc, 5            , -360000, -360000, 12552000, 7218000
                            , 1            , 1            , new List<int> { 1 }, new List<string> { "1_animEffect_filter", "1_cTn_nodeType", "1_set_cBhvr_cTn_dur", "1_stCondLst_cond_delay" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPP.pptx中，第5张幻灯片图表动画的方向为“外”，速度为“慢速”，开始为“之后”，且延迟“2秒”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前图表动画的方向、速度、开始或者延迟未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点6.16异常!(" + exception.Message + ")");
                    }

                    try
                    {
                        // Section 7 (7.1 to 7.14) covers slide 6: thirteen points at 0.17 and 7.9
                        // at 0.2, 2.41 in all. 7.1 compares the whole 6_sp title entry.
                        ScorePoint sp = new ScorePoint("7.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                            new List<int> { 6 }, "", "title",
                            new List<string> { "标题" }, 1, new List<string> { "6_sp" }));
                        sp.setDescription("WPP.pptx中，第6张幻灯片标题应修改为“我国电商的主要销售地区为东部地区”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前标题为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + exception.Message + ")");
                    }

                    try
                    {
                        // 7.2 compares the body shape named 内容 on slide 6 as a whole 6_sp entry.
                        ScorePoint sp = new ScorePoint("7.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                            new List<int> { 6 }, "", "body",
                            new List<string> { "内容" }, 1, new List<string> { "6_sp" }));
                        sp.setDescription("WPP.pptx中，第6张幻灯片中的文本内容应修改为“SC.docx”中相应的文本内容");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前幻灯片的主体内容未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + exception.Message + ")");
                    }
                    // 7.3 to 7.8 judge slide 6's pie chart through chartSlideChecks getters. 7.3
                    // covers its existence and data.
                    GetPrs.GetPropertiesDelegate GetProperties18 = chartSlideChecks.CheckSlide6PieData;
                    try
                    {
                        ScorePoint sp = new ScorePoint("7.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties18));
                        sp.setDescription("WPP.pptx中，第6张幻灯片中应存在一个饼图，饼图的数据来源为第6张幻灯片中的文本内容");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前幻灯片未插入一个饼图，或者饼图的数据不正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点7.3异常!(" + exception.Message + ")");
                    }
                    GetPrs.GetPropertiesDelegate GetProperties19 = chartSlideChecks.CheckSlide6ChartStyle;
                    try
                    {
                        // Same Has mode and null argument as 6.13, here for slide 6's chart style.
                        ScorePoint sp = new ScorePoint("7.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties19, null, CheckPrs.CheckMode.Has));
                        sp.setDescription("WPP.pptx中，应为第6张幻灯片中饼图应用一种图表样式");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前饼图未设置一种样式");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点7.4异常!(" + exception.Message + ")");
                    }
                    GetPrs.GetPropertiesDelegate GetProperties20 = chartSlideChecks.CheckSlide6TitleDeletedAndLegend;
                    try
                    {
                        // 7.5 scores two requirements, the hidden title and a top legend, as one
                        // point.
                        ScorePoint sp = new ScorePoint("7.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties20));
                        sp.setDescription("WPP.pptx中，第6张幻灯片中饼图应修改为“不显示标题”，显示图例且位置为“上部”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前饼图未设置“不显示标题”，或者图例未显示在图表的“上部”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点7.5异常!(" + exception.Message + ")");
                    }
                    GetPrs.GetPropertiesDelegate GetProperties21 = chartSlideChecks.CheckSlide6PieLabelPosition;
                    try
                    {
                        // 7.6 covers the pie's data-label position.
                        ScorePoint sp = new ScorePoint("7.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties21));
                        sp.setDescription("WPP.pptx中，第6张幻灯片中饼图应修改为“显示数据标签”，位置为“数据标签内”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前饼图的数据标签的位置未设置为“数据标签内”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点7.6异常!(" + exception.Message + ")");
                    }
                    GetPrs.GetPropertiesDelegate GetProperties22 = chartSlideChecks.CheckSlide6PieLabelNumberFormat;
                    try
                    {
                        // 7.7 covers the pie labels' number format, a percentage with 0 decimals.
                        ScorePoint sp = new ScorePoint("7.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties22));
                        sp.setDescription("WPP.pptx中，第6张幻灯片中饼图的数字类别应修改为“百分比”，小数位数为“0”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前饼图的数据标签的数字类别未设置为“百分比”、或者小数位数未设置为“0”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点7.7异常!(" + exception.Message + ")");
                    }
                    GetPrs.GetPropertiesDelegate GetProperties23 = chartSlideChecks.CheckSlide6ChartAnimation;
                    try
                    {
                        // 7.8 covers the pie's entrance effect. 7.9 follows with its direction,
                        // speed, start and delay.
                        ScorePoint sp = new ScorePoint("7.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties23));
                        sp.setDescription("WPP.pptx中，第6张幻灯片中饼图的动画应修改为“进入-劈裂”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前饼图未设置“进入-劈裂”动画效果");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点7.8异常!(" + exception.Message + ")");
                    }

                    try
                    {
                        // 7.9 uses the R variant for slide 6 with the same four numeric arguments
                        // as 6.16, five keys, and a 0.2 maximum.
                        ScorePoint sp = new ScorePoint("7.9", CheckPrs.CheckChartAnimationsInSlideR(ref user_doc, ref answer_doc, 6            , -360000, -360000, 12552000, 7218000
                            , 1            , 1            , new List<int> { 1 }, new List<string> { "1_cTn_nodeType", "1_animEffect_transition", "1_animEffect_filter", "1_set_cBhvr_cTn_dur", "1_stCondLst_cond_delay" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPP.pptx中，第6张幻灯片中饼图的动画方向应修改为“中央向左右展开”，速度为“中速”，开始为“之后”，延迟为“0.5秒”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前饼图动画的方向、速度、开始、延迟等未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点7.9异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 7.10 and 7.11 both read the animation of slide 6's title with key prefix
                        // 1_. 7.10 compares animClr's fill, attribute name and target scheme
                        // colour.
                        ScorePoint sp = new ScorePoint("7.10", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 6            , "", "title"
                            , new List<string> { "标题" }, 1, 1
                            , new List<int> { 1 }, new List<string> { "1_animClr_cBhvr_cTn_fill", "1_animClr_cBhvr_attrNameLst_attrName", "1_animClr_to_schemeClr_val" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPP.pptx中，第6张幻灯片中标题的动画应修改为“强调-更改字体颜色”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前标题未设置“强调-更改字体颜色”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点7.10异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 7.11 compares animClr's duration and direction plus cTn_autoRev. Point
                        // 8.9 checks the same kind of setting on slide 7 but reads durations from
                        // set0 and set1 instead of animClr.
                        ScorePoint sp = new ScorePoint("7.11", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 6            , "", "title"
                            , new List<string> { "标题" }, 1, 1
                            , new List<int> { 1 }, new List<string> { "1_animClr_cBhvr_cTn_dur", "1_animClr_dir", "1_cTn_autoRev" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPP.pptx中，第6张幻灯片中标题的动画速度应修改为“快速”，效果样式为“自动翻转”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前标题动画的速度、效果样式未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点7.11异常!(" + exception.Message + ")");
                    }
                    // 7.12's getter covers the entrance effect of slide 6's content text. 7.13
                    // then checks its direction with fixed keys.
                    GetPrs.GetPropertiesDelegate GetProperties24 = chartSlideChecks.CheckSlide6ContentAnimation;
                    try
                    {
                        ScorePoint sp = new ScorePoint("7.12", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties24));
                        sp.setDescription("WPP.pptx中，第6张幻灯片中内容文本的动画应修改为“进入-擦除”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前内容文本未设置“进入-擦除”的动画效果");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点7.12异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // Like 4.10, 7.13 passes an empty type with the name 内容. Its seven keys
                        // mix an unnumbered anim key with anim0 and anim1 variants.
                        ScorePoint sp = new ScorePoint("7.13", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 6            , "", ""
                            , new List<string> { "内容" }, 1, 1
                            , new List<int> { 1 }, new List<string> { "1_animEffect_transition", "1_animEffect_filter", "1_anim_tavLst_tav0_val_strVal_val", "1_anim0_tavLst_tav0_val_strVal_val", "1_anim0_tavLst_tav1_val_strVal_val", "1_anim1_tavLst_tav0_val_strVal_val", "1_anim1_tavLst_tav1_val_strVal_val" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPP.pptx中，第6张幻灯片中内容文本的动画方向应修改为“自顶部”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前内容文本的动画方向未设置为“自顶部”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点7.13异常!(" + exception.Message + ")");
                    }
                    // 7.14's getter judges the order title, content, chart for slide 6, all under
                    // one 0.17 point.
                    GetPrs.GetPropertiesDelegate GetProperties25 = chartSlideChecks.CheckSlide6AnimationOrder;
                    try
                    {
                        ScorePoint sp = new ScorePoint("7.14", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties25));
                        sp.setDescription("WPP.pptx中，第6张幻灯片中所有动画顺序应修改为先标题，后内容文本，最后是图表");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前动画顺序未设置为“标题、内容、图表”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点7.14异常!(" + exception.Message + ")");
                    }

                    try
                    {
                        // Section 8 (8.1 to 8.12) covers slide 7: eleven points at 0.17 and 8.3 at
                        // 0.2, 2.07 in all. 8.1 compares the whole 7_sp title entry.
                        ScorePoint sp = new ScorePoint("8.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                            new List<int> { 7 }, "", "title",
                            new List<string> { "标题" }, 1, new List<string> { "7_sp" }));
                        sp.setDescription("WPP.pptx中，第7张幻灯片标题应修改为“我国商品类电商交易占比超7成”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前标题内容为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点8.1异常!(" + exception.Message + ")");
                    }

                    try
                    {
                        // 8.2 compares slide 7's body shape named 内容 as a whole.
                        ScorePoint sp = new ScorePoint("8.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                            new List<int> { 7 }, "", "body",
                            new List<string> { "内容" }, 1, new List<string> { "7_sp" }));
                        sp.setDescription("WPP.pptx中，第7张幻灯片中的文本内容应修改为“SC.docx”中相应的文本内容");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前幻灯片的主体内容未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点8.2异常!(" + exception.Message + ")");
                    }
                    GetPrs.GetPropertiesDelegate GetProperties26 = chartSlideChecks.CheckSlide7ChartDataAndAreaChart;
                    try
                    {
                        // 8.3, worth 0.2, judges through one getter both that an area chart exists
                        // and that its data come from the three categories named in the
                        // description.
                        ScorePoint sp = new ScorePoint("8.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties26));
                        sp.setDescription("WPP.pptx中，第7张幻灯片中应存在一个面积图图表，图表的数据来源为第7张幻灯片文本内容中的”商品类，服务类，合约类“三类商品的交易额");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前未插入一个面积图，或者图表的数据未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点8.3异常!(" + exception.Message + ")");
                    }
                    GetPrs.GetPropertiesDelegate GetProperties27 = chartSlideChecks.CheckSlide7ChartStyle;
                    try
                    {
                        // The Has mode again, this time for slide 7's chart style.
                        ScorePoint sp = new ScorePoint("8.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties27, null, CheckPrs.CheckMode.Has));
                        sp.setDescription("WPP.pptx中，应为第7张幻灯片中的图表应用一种图表样式");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前面积图未设置一个样式");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点8.4异常!(" + exception.Message + ")");
                    }
                    GetPrs.GetPropertiesDelegate GetProperties28 = chartSlideChecks.CheckSlide7TitleAndLegend;
                    try
                    {
                        // 8.5 combines a specific chart title and a hidden legend into one point.
                        ScorePoint sp = new ScorePoint("8.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties28));
                        sp.setDescription("WPP.pptx中，第7张幻灯片中图表标题应修改为“电子商务市场细分行业结构”，且“不显示图例”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前面积图的标题未设置正确、或者图例未设置为“无”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点8.5异常!(" + exception.Message + ")");
                    }
                    GetPrs.GetPropertiesDelegate GetProperties29 = chartSlideChecks.CheckSlide7AreaLabelCategoryName;
                    try
                    {
                        // 8.6 covers whether the data labels include the category name.
                        ScorePoint sp = new ScorePoint("8.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties29));
                        sp.setDescription("WPP.pptx中，第7张幻灯片中图表应修改为“显示数据标签”，且包括“类别名称”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前图表未“显示数据标签”，或者数据标签未包括“类别名称”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点8.6异常!(" + exception.Message + ")");
                    }
                    GetPrs.GetPropertiesDelegate GetProperties30 = chartSlideChecks.CheckSlide7AreaLabelNumberFormat;
                    try
                    {
                        // 8.7 covers the area labels' number format, described as general.
                        ScorePoint sp = new ScorePoint("8.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties30));
                        sp.setDescription("WPP.pptx中，第7张幻灯片中图表的数字类别应修改为“常规”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前面积图的数据标签的数字类别未设置为“常规”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点8.7异常!(" + exception.Message + ")");
                    }

                    try
                    {
                        // 8.8 compares the fill-colour emphasis on slide 7's title through six
                        // keys: animClr's attribute name and colour, plus the attribute name and
                        // value of set0 and set1.
                        ScorePoint sp = new ScorePoint("8.8", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 7            , "", "title"
                            , new List<string> { "标题" }, 1, 1
                            , new List<int> { 1 }, new List<string> { "1_animClr_cBhvr_attrNameLst_attrName", "1_animClr_to_schemeClr_val", "1_set0_cBhvr_attrNameLst_attrName", "1_set0_to_strVal_val", "1_set1_cBhvr_attrNameLst_attrName", "1_set1_to_strVal_val" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPP.pptx中，第7张幻灯片中标题的动画应修改为“强调-更改填充颜色”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前标题未设置“强调-更改填充颜色”动画效果");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点8.8异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 8.9 compares set0 and set1 durations, animClr direction and cTn_autoRev
                        // for the same title animation.
                        ScorePoint sp = new ScorePoint("8.9", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 7            , "", "title"
                            , new List<string> { "标题" }, 1, 1
                            , new List<int> { 1 }, new List<string> { "1_set0_cBhvr_cTn_dur", "1_set1_cBhvr_cTn_dur", "1_animClr_dir", "1_cTn_autoRev" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPP.pptx中，第7张幻灯片中标题的动画速度应修改为“快速”，效果样式为“自动翻转”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前标题的动画速度未设置为“快速”，或者效果样式未设置“自动翻转”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点8.9异常!(" + exception.Message + ")");
                    }
                    GetPrs.GetPropertiesDelegate GetProperties31 = chartSlideChecks.CheckSlide7ContentAnimation;
                    try
                    {
                        // 8.10's getter covers the entrance effect of slide 7's content text.
                        ScorePoint sp = new ScorePoint("8.10", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties31));
                        sp.setDescription("WPP.pptx中，第7张幻灯片中内容文本的动画应修改为“进入-阶梯状”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前内容文本未设置“进入-阶梯状”动画效果");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点8.10异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 8.11 compares filter, duration, node type and delay of that content-text
                        // animation.
                        ScorePoint sp = new ScorePoint("8.11", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 7            , "", ""
                            , new List<string> { "内容" }, 1, 1
                            , new List<int> { 1 }, new List<string> { "1_animEffect_filter", "1_set_cBhvr_cTn_dur", "1_cTn_nodeType", "1_stCondLst_cond_delay" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPP.pptx中，第7张幻灯片中内容文本的动画方向应修改为“右上”，速度为“中速”，开始为“之后”，延迟“0.5秒”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前内容文本的动画方向、速度、开始、延迟等未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点8.11异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 8.12 uses CheckChartAnimationsInSlideR for slide 7 with the same numeric
                        // arguments as 6.16 and 7.9, comparing only the transition and filter
                        // keys.
                        ScorePoint sp = new ScorePoint("8.12", CheckPrs.CheckChartAnimationsInSlideR(ref user_doc, ref answer_doc, 7            , -360000, -360000, 12552000, 7218000
                           , 1            , 1            , new List<int> { 1 }, new List<string> { "1_animEffect_transition", "1_animEffect_filter" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPP.pptx中，第7张幻灯片中图表的动画应修改为”进入-擦除“，方向为“自左侧”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前图表未设置“进入-擦除”、方向为“自左侧”的动画效果");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点8.12异常!(" + exception.Message + ")");
                    }
                    GetPrs.GetPropertiesDelegate GetProperties32 = chartSlideChecks.CheckSlide8LayoutAndTitle;
                    try
                    {
                        // Section 9 (9.1 to 9.12) covers slide 8: eleven points at 0.17 and 9.11
                        // at 0.2, 2.07 in all. 9.1 judges layout and title through one getter.
                        ScorePoint sp = new ScorePoint("9.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties32));
                        sp.setDescription("WPP.pptx中，第8张幻灯片版式应修改为“图片与标题”，且标题应修改为“预计2024年我国电商市场规模超55万亿元”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前幻灯片的版式和标题未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点9.1异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 9.2 to 9.6 look at slide 8's picture with 0, 0, 6096000, 6858000;
                        // 6096000 is half of the 12192000 passed for slide 3's picture. 9.2
                        // compares image_hash alone.
                        ScorePoint sp = new ScorePoint("9.2", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc,
                            8, 0, 0, 6096000, 6858000, new List<string> { "image_hash" }));
                        sp.setDescription("WPP.pptx中，第8张幻灯片中的左侧应存在“tupian1.png”图片");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前幻灯片左侧未插入图片“tupian1.jpg”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 9.3 pairs the width extent with the picLocks noChangeAspect flag. Unlike
                        // 4.4, it does not compare cy.
                        ScorePoint sp = new ScorePoint("9.3", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc,
                            8, 0, 0, 6096000, 6858000, new List<string> { "pic_spPr_xfrm_ext_cx", "pic_nvPicPr_cNvPicPr_picLocks_noChangeAspect" }));
                        sp.setDescription("WPP.pptx中，第8张幻灯片中图片应修改为“锁定纵横比”，且宽度为“13.5cm”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前图片未“锁定纵横比”，或者宽度未设置为13.5厘米");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点9.3异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 9.4 compares the x offset only, with the same four numeric arguments as
                        // 9.2.
                        ScorePoint sp = new ScorePoint("9.4", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc,
                            8, 0, 0, 6096000, 6858000, new List<string> { "pic_spPr_xfrm_off_x" }));
                        sp.setDescription("WPP.pptx中，第8张幻灯片中的图片在幻灯片的水平位置应为“2cm”，相对于“左上角”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前图片未设置水平位置相对于“左上角”为“2厘米”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点9.4异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 9.5 compares the y offset only.
                        ScorePoint sp = new ScorePoint("9.5", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc,
                            8, 0, 0, 6096000, 6858000, new List<string> { "pic_spPr_xfrm_off_y" }));
                        sp.setDescription("WPP.pptx中，第8张幻灯片中的图片在幻灯片的垂直位置应为“6cm”，相对于“左上角”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前图片的垂直位置未设置相对于“左上角”为“6厘米”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点9.5异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 9.6 compares four glow keys: radius, scheme colour, satMod and alpha.
                        ScorePoint sp = new ScorePoint("9.6", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc,
                            8, 0, 0, 6096000, 6858000, new List<string> { "pic_spPr_effectLst_glow_rad", "pic_spPr_effectLst_glow_schemeClr_val", "pic_spPr_effectLst_glow_schemeClr_satMod_val", "pic_spPr_effectLst_glow_schemeClr_alpha_val" }));
                        sp.setDescription("WPP.pptx中，第8张幻灯片中的图片效果应修改为“发光-发光变体-巧克力黄，18pt发光，着色4”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前图片未设置“发光-发光变体-巧克力黄，18pt发光，着色4”效果");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点9.6异常!(" + exception.Message + ")");
                    }
                    GetPrs.GetPropertiesDelegate GetProperties33 = chartSlideChecks.CheckSlide8PictureAnimation;
                    try
                    {
                        // 9.7's getter covers the picture's entrance effect. 9.8 then checks its
                        // settings with fixed keys.
                        ScorePoint sp = new ScorePoint("9.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties33));
                        sp.setDescription("WPP.pptx中，第8张幻灯片中的图片应添加动画为“进入-擦除”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前图片未设置“进入-擦除”动画效果");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点9.7异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 9.8 uses CheckPictureAnimationsInSlide, not the R variant used by 4.8,
                        // with List<int> {3}. Every key here therefore starts with 3_ rather than
                        // 1_.
                        ScorePoint sp = new ScorePoint("9.8", CheckPrs.CheckPictureAnimationsInSlide(ref user_doc, ref answer_doc, 8            , -360000, -360000, 12552000, 7218000
                           , 1            , 1            , new List<int> { 3 }, new List<string> { "3_animEffect_filter", "3_set_cBhvr_cTn_dur", "3_cTn_nodeType", "3_stCondLst_cond_delay", "3_anim_tavLst_tav0_val_strVal_val" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPP.pptx中，第8张幻灯片中图片的动画方向应修改为”自左侧“，速度为“中速”，开始为“之后”，延迟为“1秒”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前图片的方向、速度、开始、延迟未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点9.8异常!(" + exception.Message + ")");
                    }

                    try
                    {
                        // 9.9 names the body shape 文本 rather than 内容, and compares the whole 8_sp
                        // entry.
                        ScorePoint sp = new ScorePoint("9.9", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                            new List<int> { 8 }, "", "body",
                            new List<string> { "文本" }, 1, new List<string> { "8_sp" }));
                        sp.setDescription("WPP.pptx中，第8张幻灯片的右侧内容应修改为“SC.docx”中相应的文本内容");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前幻灯片的右侧内容未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点9.9异常!(" + exception.Message + ")");
                    }
                    GetPrs.GetPropertiesDelegate GetProperties34 = chartSlideChecks.CheckSlide8TextAnimation;
                    try
                    {
                        // 9.10's getter covers the entrance effect of slide 8's text.
                        ScorePoint sp = new ScorePoint("9.10", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties34));
                        sp.setDescription("WPP.pptx中，第8张幻灯片中内容文本的动画应修改为“进入-切入”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前幻灯片的右侧文本未设置“进入-切入”动画效果");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点9.10异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 9.11 is the only CheckShapeAnimationsInSlide call. Its second argument
                        // is 近年来 where other shape calls pass "", its name list is null, and
                        // List<int> {2} makes every key start with 2_. It compares node type,
                        // paragraph range start and end, and the first tav value. Maximum 0.2.
                        ScorePoint sp = new ScorePoint("9.11", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 8            , "近年来", ""
                            , null, 1, 1
                            , new List<int> { 2 }, new List<string> { "2_cTn_nodeType", "2_set_cBhvr_tgtEl_spTgt_txEl_pRg_st", "2_set_cBhvr_tgtEl_spTgt_txEl_pRg_end", "2_anim_tavLst_tav0_val_strVal_val" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPP.pptx中，第8张幻灯片中内容文本的动画方向应修改为“自右侧”，文本动画修改为“所有段落同时”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前右侧文本的动画方向未设置为“自右侧”，或者文本动画未设置为“所有段落同时”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点9.11异常!(" + exception.Message + ")");
                    }
                    GetPrs.GetPropertiesDelegate GetProperties35 = chartSlideChecks.CheckSlide8AnimationOrder;
                    try
                    {
                        // 9.12's getter judges the order text, then picture, on slide 8.
                        ScorePoint sp = new ScorePoint("9.12", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties35));
                        sp.setDescription("WPP.pptx中，第8张幻灯片中所有动画顺序应修改为先文本，后图片");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前动画顺序未设置为先文本，后图片");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点9.12异常!(" + exception.Message + ")");
                    }

                    try
                    {
                        // Section 10 (10.1 to 10.5) covers slide 9 with five points at 0.17, 0.85
                        // in all. 10.1 compares the whole 9_sp title entry.
                        ScorePoint sp = new ScorePoint("10.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                            new List<int> { 9 }, "", "title",
                            new List<string> { "标题" }, 1, new List<string> { "9_sp" }));
                        sp.setDescription("WPP.pptx中，第9张幻灯片标题应修改为“中国电子商务行业市场规模预测”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前标题为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点10.1异常!(" + exception.Message + ")");
                    }
                    GetPrs.GetPropertiesDelegate GetProperties36 = chartSlideChecks.CheckSlide9BarGrouping;
                    try
                    {
                        // 10.2 uses the last chartSlideChecks getter and covers whether a
                        // clustered column chart exists on slide 9.
                        ScorePoint sp = new ScorePoint("10.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties36));
                        sp.setDescription("WPP.pptx中，第9张幻灯片中应存在“簇状柱形图”的图表");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前未插入一个簇状柱形图");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点10.2异常!(" + exception.Message + ")");
                    }
                    GetPrs.GetPropertiesDelegate GetProperties37 = qcx.wps_143453_pptx_chart_title;
                    try
                    {
                        // From 10.3 through 12.1 the getters are methods of the single qcx
                        // instance. 10.3 covers chart data and title together.
                        ScorePoint sp = new ScorePoint("10.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties37));
                        sp.setDescription("WPP.pptx中，第9张幻灯片中的图表数据与标题应参考题目给的图片");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前图表的数据或标题未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点10.3异常!(" + exception.Message + ")");
                    }
                    GetPrs.GetPropertiesDelegate GetProperties38 = qcx.wps_143453_pptx_chart_data_label;
                    try
                    {
                        // 10.4 covers whether slide 9's chart shows data labels.
                        ScorePoint sp = new ScorePoint("10.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties38));
                        sp.setDescription("WPP.pptx中，第9张幻灯片中的图表应显示数据标签");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前图表未显示数据标签");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点10.4异常!(" + exception.Message + ")");
                    }
                    GetPrs.GetPropertiesDelegate GetProperties39 = qcx.wps_143453_pptx_chart_axis;
                    try
                    {
                        // 10.5 combines hidden gridlines and no legend into one point.
                        ScorePoint sp = new ScorePoint("10.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties39));
                        sp.setDescription("WPP.pptx中，第9张幻灯片中的图表应不显示网格线，且不显示图例");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前图表未设置不显示网格线，或者图例未设置为“无”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点10.5异常!(" + exception.Message + ")");
                    }
                    GetPrs.GetPropertiesDelegate GetProperties40 = qcx.wps_143453_pptx_page_banner_title;
                    try
                    {
                        // Section 11 (11.1 to 11.6) covers slide 10 with maxima 0.17, 0.2, 0.16,
                        // 0.2, 0.17 and 0.2, 1.10 in all. 11.1 judges layout and title through one
                        // getter.
                        ScorePoint sp = new ScorePoint("11.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties40));
                        sp.setDescription("WPP.pptx中，第10张幻灯片版式应修改为“末尾幻灯片”，且标题应修改为“谢谢观看”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前幻灯片的版式或标题未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点11.1异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 11.2 to 11.4 read the spPr of slide 10's title through keys prefixed
                        // 10_sp_spPr, matching List<int> {10}. 11.2 compares the line width and
                        // three scheme-colour keys.
                        ScorePoint sp = new ScorePoint("11.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                            new List<int> { 10 }, "", "title",
                            new List<string> { "标题" }, 1, new List<string> { "10_sp_spPr_ln_w", "10_sp_spPr_ln_solidFill_schemeClr_val", "10_sp_spPr_ln_solidFill_schemeClr_lumMod_val", "10_sp_spPr_ln_solidFill_schemeClr_lumOff_val" }));
                        sp.setDescription("WPP.pptx中，第10张幻灯片标题文本框轮廓应修改为“3磅”，颜色为“巧克力黄，着色1，浅色40%”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前标题边框轮廓未设置为“3磅”、“巧克力黄，着色1，浅色40%”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点11.2异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 11.3, worth 0.16, compares the pattern preset alone.
                        ScorePoint sp = new ScorePoint("11.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                            new List<int> { 10 }, "", "title",
                            new List<string> { "标题" }, 1, new List<string> { "10_sp_spPr_pattFill_prst" }));
                        sp.setDescription("WPP.pptx中，第10张幻灯片的标题文本框填充为图案下的“小纸屑”");
                        sp.setSolution("");
                        sp.setTotalScore(0.16);
                        sp.setWrongInfoTemplet("当前标题占位符未设置图案填充“小纸屑”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点11.3异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 11.4 puts eleven keys into one 0.2 point: four glow keys and seven
                        // outer-shadow keys.
                        ScorePoint sp = new ScorePoint("11.4", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                            new List<int> { 10 }, "", "title",
                            new List<string> { "标题" }, 1, new List<string> { "10_sp_spPr_effectLst_glow_rad", "10_sp_spPr_effectLst_glow_schemeClr_val", "10_sp_spPr_effectLst_glow_schemeClr_satMod_val", "10_sp_spPr_effectLst_glow_schemeClr_alpha_val", "10_sp_spPr_effectLst_outerShdw_blurRad", "10_sp_spPr_effectLst_outerShdw_dist", "10_sp_spPr_effectLst_outerShdw_dir", "10_sp_spPr_effectLst_outerShdw_sx", "10_sp_spPr_effectLst_outerShdw_sy", "10_sp_spPr_effectLst_outerShdw_prstClr_val", "10_sp_spPr_effectLst_outerShdw_prstClr_alpha_val" }));
                        sp.setDescription("WPP.pptx中，第10张幻灯片的标题文本框形状效果应修改阴影为“阴影-透视-靠下”，“发光-发光变体-巧克力黄，8pt发光，着色3”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前标题占位符的阴影效果未设置为“阴影-透视-靠下”“发光-发光变体-巧克力黄，8pt发光，着色3”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点11.4异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 11.5 compares anim0 and anim1 first tav values and the set element's
                        // target value for the title's exit effect.
                        ScorePoint sp = new ScorePoint("11.5", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 10            , "", "title"
                            , new List<string> { "标题" }, 1, 1
                            , new List<int> { 1 }, new List<string> { "1_anim0_tavLst_tav0_val_strVal_val", "1_anim1_tavLst_tav0_val_strVal_val", "1_set_to_strVal_val" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPP.pptx中，第10张幻灯片的标题动画应为“退出-缓慢移出”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前标题的动画未设置为“退出-缓慢移出”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点11.5异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 11.6 compares the direction tav values, two durations, node type, delay
                        // and 1_cTn_repeatCount: seven keys for 0.2.
                        ScorePoint sp = new ScorePoint("11.6", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 10            , "", "title"
                            , new List<string> { "标题" }, 1, 1
                            , new List<int> { 1 }, new List<string> { "1_anim1_tavLst_tav0_val_strVal_val", "1_anim1_tavLst_tav1_val_strVal_val", "1_anim0_cBhvr_cTn_dur", "1_anim1_cBhvr_cTn_dur", "1_cTn_nodeType", "1_stCondLst_cond_delay", "1_cTn_repeatCount" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPP.pptx中，第10张幻灯片的标题的动画方向应修改为“到顶部”，速度为“慢速”，开始为“之后”，延迟为“1.5秒”，重复为“3”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前标题的动画方向、速度、开始、延迟、重复等未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点11.6异常!(" + exception.Message + ")");
                    }
                    GetPrs.GetPropertiesDelegate GetProperties41 = qcx.wps_143453_pptx_page_banner_title1;
                    try
                    {
                        // Section 12 runs last even though it concerns slide 2 and the sections,
                        // so its results sit at the end of data. 12.1, worth 0.16, uses the last
                        // qcx getter. The section totals 2.60.
                        ScorePoint sp = new ScorePoint("12.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties41));
                        sp.setDescription("WPP.pptx中，第2张幻灯片版式应修改为“标题和内容”，且标题应修改为“目录”");
                        sp.setSolution("");
                        sp.setTotalScore(0.16);
                        sp.setWrongInfoTemplet("当前幻灯片的版式或标题未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点12.1异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 12.2, worth 0.2, compares the whole 2_sp body entry of slide 2. Its
                        // description expects the titles of slides 3 to 9 there.
                        ScorePoint sp = new ScorePoint("12.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                            new List<int> { 2 }, "", "body",
                            new List<string> { "内容" }, 1, new List<string> { "2_sp" }));
                        sp.setDescription("WPP.pptx中，第2张幻灯片的内容应修改为“第3张….第9张”幻灯片的标题");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前幻灯片的主体内容未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点12.2异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 12.3 to 12.9 are seven CheckHyperlink calls on slide 2. Each passes its
                        // link text twice: once as the text argument and once as its only key. No
                        // target slide appears in the call; only the description names one. Six of
                        // these texts are the titles required by 4.2, 5.1, 7.1, 8.1, 9.1 and 10.1,
                        // so changing one of those titles means changing the matching text here.
                        ScorePoint sp = new ScorePoint("12.3", CheckPrs.CheckHyperlink(ref user_doc, ref answer_doc, 2            , "电子商务概述", "", null, 1, "", new List<string> { "电子商务概述" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPP.pptx中，第2张幻灯片的“电子商务概述”应添加超链接至本文档的第3张幻灯片");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前文本“电子商务概述”的超链接未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点12.3异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 12.4 checks the link text matching 5.1's title, which the description
                        // ties to slide 4.
                        ScorePoint sp = new ScorePoint("12.4", CheckPrs.CheckHyperlink(ref user_doc, ref answer_doc, 2            , "我国电子商务行业发展历程", "", null, 1, "", new List<string> { "我国电子商务行业发展历程" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPP.pptx中，第2张幻灯片的“我国电子…历程”应添加超链接至本文档的第4张幻灯片");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前文本“我国电子商务行业发展历程”的超链接未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点12.4异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 12.5 checks the link text for slide 5's topic, passed in full both
                        // times.
                        ScorePoint sp = new ScorePoint("12.5", CheckPrs.CheckHyperlink(ref user_doc, ref answer_doc, 2            , "2013-2019年中国电子商务交易规模", "", null, 1, "", new List<string> { "2013-2019年中国电子商务交易规模" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPP.pptx中，第2张幻灯片的“2013-2…交易规模”应添加超链接至本文档的第5张幻灯片");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前文本“2013-2019年中国电子商务交易规模”的超链接未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点12.5异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 12.6 checks the link text matching 7.1's title.
                        ScorePoint sp = new ScorePoint("12.6", CheckPrs.CheckHyperlink(ref user_doc, ref answer_doc, 2            , "我国电商的主要销售地区为东部地区", "", null, 1, "", new List<string> { "我国电商的主要销售地区为东部地区" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPP.pptx中，第2张幻灯片的“我国电商…东部地区”应添加超链接至本文档的第6张幻灯片");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前文本“我国电商的主要销售地区为东部地区”的超链接未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点12.6异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 12.7 checks the link text matching 8.1's title.
                        ScorePoint sp = new ScorePoint("12.7", CheckPrs.CheckHyperlink(ref user_doc, ref answer_doc, 2            , "我国商品类电商交易占比超7成", "", null, 1, "", new List<string> { "我国商品类电商交易占比超7成" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPP.pptx中，第2张幻灯片的“我国商品…超7成”应添加超链接至本文档的第7张幻灯片");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前文本“我国商品类电商交易占比超7成”的超链接未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点12.7异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 12.8 checks the link text matching 9.1's title.
                        ScorePoint sp = new ScorePoint("12.8", CheckPrs.CheckHyperlink(ref user_doc, ref answer_doc, 2            , "预计2024年我国电商市场规模超55万亿元", "", null, 1, "", new List<string> { "预计2024年我国电商市场规模超55万亿元" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPP.pptx中，第2张幻灯片的“预计2024…万亿元”应添加超链接至本文档的第8张幻灯片");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前文本“预计2024年我国电商市场规模超55万亿元”的超链接未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点12.8异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 12.9, the last hyperlink point, checks the link text matching 10.1's
                        // title.
                        ScorePoint sp = new ScorePoint("12.9", CheckPrs.CheckHyperlink(ref user_doc, ref answer_doc, 2            , "中国电子商务行业市场规模预测", "", null, 1, "", new List<string> { "中国电子商务行业市场规模预测" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPP.pptx中，第2张幻灯片的“中国电子…预测”应添加超链接至本文档的第9张幻灯片");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前文本“中国电子商务行业市场规模预测”的超链接未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点12.9异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 12.10 to 12.14 call CheckSectionSetting with a one-element list and
                        // null. The descriptions pair {1} with slides 1 and 2 and {3} with slides
                        // 4 to 7, so the number follows section order rather than slide numbers.
                        ScorePoint sp = new ScorePoint("12.10", CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc,
                            new List<int> { 1 }, null));
                        sp.setDescription("WPP.pptx中，第1张、第2张幻灯片应为一个节，且节名称为“开始”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前第1、2张幻灯片未分为一节，并且名称为“开始”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点12.10异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 12.11 covers the second section, which its description places on slide
                        // 3.
                        ScorePoint sp = new ScorePoint("12.11", CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc,
                            new List<int> { 2 }, null));
                        sp.setDescription("WPP.pptx中，第3张幻灯片应为一个节，且节名称为“概述”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前第3张幻灯片未分为一节，且节名称为“概述”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点12.11异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 12.12 covers the third section, described as slides 4 to 7.
                        ScorePoint sp = new ScorePoint("12.12", CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc,
                            new List<int> { 3 }, null));
                        sp.setDescription("WPP.pptx中，第4张、第5张、第6张、第7张幻灯片应为一个节，且节名称为“发展现状”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前第4、5、6、7张幻灯片未分为一节，且节名称为“发展现状”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点12.12异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 12.13 covers the fourth section, described as slides 8 and 9.
                        ScorePoint sp = new ScorePoint("12.13", CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc,
                            new List<int> { 4 }, null));
                        sp.setDescription("WPP.pptx中，第8张、第9张幻灯片应为一个节，且节名称为“发展趋势”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前第8、9张幻灯片未分为一节，且节名称为“发展趋势”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点12.13异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 12.14 covers the fifth section, described as slide 10 alone.
                        ScorePoint sp = new ScorePoint("12.14", CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc,
                            new List<int> { 5 }, null));
                        sp.setDescription("WPP.pptx中，第10张幻灯片应为一个节，且节名称为“结尾”");
                        sp.setSolution("");
                        sp.setTotalScore(0.17);
                        sp.setWrongInfoTemplet("当前第10张幻灯片未分为一节，且节名称为“结尾”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点12.14异常!(" + exception.Message + ")");
                    }
                    try
                    {
                        // 12.15 is the only CheckTransition call. It receives 1, 10 and
                        // CheckMode.Equal, and is worth 0.2.
                        ScorePoint sp = new ScorePoint("12.15", CheckPrs.CheckTransition(ref user_doc, ref answer_doc
                            , 1            , 10            , CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPP.pptx中，不同的节应修改为不同的切换方式");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前不同节未应用不同的切换方式");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception exception)
                    {
                        wrongInfo.Add("评分点12.15异常!(" + exception.Message + ")");
                    }


                    // Closing waits until every point has finished, because they all share the one
                    // open answer document. The close sits outside every try block, so it runs
                    // whether or not any point failed.
                    answer_doc.Close();
                    // Nulling the field means later code sees no document rather than a closed
                    // one.
                    answer_doc = null;
                }
                // The user document is closed on both paths, whether or not the answer document
                // opened.
                user_doc.Close();
                user_doc = null;
            }
            // HasValues is false for an empty JArray. A run in which no point reached data.Add
            // therefore omits the data key instead of reporting an empty array.
            if (data.HasValues)
            {
                results.Add("data", data);
            }
            // The key appears only when an open produced at least one message.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            // wrongInfo also holds the messages from caught exceptions. The key is absent only
            // when no point reported wrong info and none threw.
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Score is always written. It is the sum of getUserScore over the points that reached
            // that line; the maxima set above add up to 20.00.
            results.Add("Score", totalScore);
            // Count is the number of results in data, not the number of points attempted. Of the
            // 117 points, any that threw before data.Add is left out, so two such failures give
            // 115.
            results.Add("Count", data.Count);
            results.Add("Style", "Table");
            // The same results object is returned. JObject.Add throws when a property name already
            // exists, so none of these keys may be present when Check starts.
            return results;
        }
    }
}
