/*
 * Grades a Word document by opening the user's file and the answer file and checking nine score
 * points about heading and reference-list numbering. It returns a JSON summary. For each score
 * point, the code passes CheckPrs.CheckParagraphsStyleProperties a set of paragraph texts and the
 * numbering properties to compare. It then wraps the outcome in a ScorePoint with its points and
 * messages, and may swap the wrong-info template after looking at the per-paragraph user data.
 * Results, wrong-info strings and the running score collect in instance fields, and the end of
 * Check folds them into one JObject. Each score point runs in its own try block, so one failure
 * records a message and the rest still run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using Word.Questions;
using System.ComponentModel.Design;
using DocumentFormat.OpenXml.Vml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Math;
using System.Drawing.Imaging;
using DW = DocumentFormat.OpenXml.Wordprocessing;
using V = DocumentFormat.OpenXml.Vml;
using Newtonsoft.Json;

namespace Word.Questions
{
    /// <summary>
    /// Carries all grading state in instance fields, so one instance collects the results of the
    /// Check call it serves.
    /// </summary>
    class question_154580
    {
        /// <summary>
        /// The JObject that Check fills at the end and returns.
        /// </summary>
        private JObject result = new JObject();
        /// <summary>
        /// One entry per score point, appended from ScorePoint.getResult in the order the checks
        /// run.
        /// </summary>
        private JArray data = new JArray();

        /// <summary>
        /// Passed by ref to each Common.Open call so that call can record why a document could not
        /// be opened.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Wrong-info strings copied from each score point, plus one exception message for each
        /// score point that throws.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// These names are handed to Common.Open together with the matching path argument.
        /// </summary>
        private const string user_file = "WPS文字.docx";
        private const string source_file = "WPS文字.docx";
        private const string answer_file = "WPS文字.docx";

        /// <summary>
        /// Set by Common.Open through ref and released by Common.Close through ref.
        /// </summary>
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument user_doc;
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument source_doc;
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument answer_doc;

        /// <summary>
        /// Running sum of ScorePoint.getUserScore over the score points that finish without
        /// throwing; their TotalScore values add up to 10+10+10+15+10+10+15+10+10 = 100.
        /// </summary>
        double totalScore = 0;
        /// <summary>
        /// Returns a fixed status string that does not depend on any state.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// Opens the user document, then the answer document, and runs the score points only when
        /// both open; source_file_path is accepted as a parameter but is not opened here.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // If the user document fails to open, every score point is skipped and the result
            // carries only the open errors, Count 0 and Score 0.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {
                // The answer document is needed because each CheckPrs call compares the user
                // document against it.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    // Each score point has its own try/catch so an exception in one check does not
                    // stop the later ones.
                    try
                    {
                        // Keys are the texts of the paragraphs to check, here the level-1
                        // headings; the calls pass Common.MatchMode.Text and the value 1 for every
                        // key.
                        JObject user_data = new JObject();
                        user_data.Add("绪论", 1);
                        user_data.Add("材料性能表征", 1);
                        user_data.Add("烧蚀行为的数学模型", 1);
                        user_data.Add("烧蚀和热响应的数值仿真", 1);
                        // Compares the four listed numbering properties of the matched paragraphs
                        // in the user document with the answer document under CheckPrs.Mode.EQUAL,
                        // and wraps the outcome in a ScorePoint with id 1.1.1.
                        var score_point = new ScorePoint("1.1.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, user_data, new List<string> { "start_val", "numFmt_val", "lvlText_val", "pStyle_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        score_point.Description = "WPS文字.docx中，“标题1”样式的编号为“第1章，第2章，…，第n章”";
                        score_point.TotalScore = 10;
                        // This marking mode is used by every score point in this method.
                        score_point.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        score_point.WrongInfoTemplate = "当前“标题1”样式的编号未设置为“第1章，第2章，…，第n章”";
                        // Looks at each paragraph's user data before the result is read; the first
                        // entry that matches the values below switches the template, and the loop
                        // stops there.
                        foreach (var d in score_point.getUserData())
                        {
                            JObject pair = d.Value.ToObject<JObject>();
                            // When a paragraph still carries exactly these four values and has no
                            // suff_val, the message becomes the "not modified" text instead of the
                            // general template; any other combination keeps the general template.
                            if (pair["start_val"] != null && pair["start_val"].ToString() == "1"
                            && pair["numFmt_val"] != null && pair["numFmt_val"].ToString() == "chineseCounting"
                            && pair["pStyle_val"] != null && pair["pStyle_val"].ToString() == "2"
                            && pair["lvlText_val"] != null && pair["lvlText_val"].ToString() == "&#31532;1&#31456;"
                            && pair["suff_val"] == null)
                            {
                                score_point.setWrongInfoTemplet("当前“标题1”样式的编号未修改");
                                break;
                            }
                        }
                        // The result is read only after the template may have been replaced, so
                        // the replacement comes before this call.
                        data.Add(score_point.getResult());
                        // getUserScore is added to the total even when some properties fail, so
                        // the earned points decide the outcome.
                        totalScore += score_point.getUserScore();
                        foreach (var s in score_point.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }

                    }
                    catch (Exception e)
                    {
                        // The score point id goes into the message so the failing check can be
                        // identified; the score for this point is simply not added.
                        wrongInfo.Add("评分点1.1.1异常" + e.Message);
                    }
                    try
                    {
                        JObject user_data = new JObject();

                        user_data.Add("课题背景及研究的目的和意义", 1);
                        user_data.Add("CBC-PA复合材料的属性参数", 1);
                        user_data.Add("体积烧蚀的控制方程", 1);
                        user_data.Add("CBC-PA复合材料的算例分析", 1);
                        // Same pattern as 1.1.1, applied to the level-2 heading texts.
                        var score_point = new ScorePoint("1.1.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, user_data, new List<string> { "start_val", "numFmt_val", "lvlText_val", "pStyle_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        score_point.Description = "WPS文字.docx中，“标题2”样式的编号为“1.1，1.2，…，n.2”";
                        score_point.TotalScore = 10;
                        score_point.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        score_point.WrongInfoTemplate = "当前“标题2”样式的编号未设置为“1.1，1.2，…，n.2”";
                        foreach (var d in score_point.getUserData())
                        {
                            JObject pair = d.Value.ToObject<JObject>();
                            // The "not modified" case for level 2 expects decimal format,
                            // pStyle_val "3", level text "1.%2." and no suff_val.
                            if (pair["start_val"] != null && pair["start_val"].ToString() == "1"
                            && pair["numFmt_val"] != null && pair["numFmt_val"].ToString() == "decimal"
                            && pair["pStyle_val"] != null && pair["pStyle_val"].ToString() == "3"
                            && pair["lvlText_val"] != null && pair["lvlText_val"].ToString() == "1.%2."
                            && pair["suff_val"] == null)
                            {
                                score_point.setWrongInfoTemplet("当前“标题2”样式的编号未修改");
                                break;
                            }
                        }
                        data.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (var s in score_point.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.1.2异常" + e.Message);
                    }
                    try
                    {
                        JObject user_data = new JObject();

                        user_data.Add("材料参数插值模型", 1);
                        user_data.Add("热分解动力学模型", 1);
                        // Same pattern again, applied to the two level-3 heading texts.
                        var score_point = new ScorePoint("1.1.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, user_data, new List<string> { "start_val", "numFmt_val", "lvlText_val", "pStyle_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        score_point.Description = "WPS文字.docx中，“标题3”样式的编号为“1.1.1，1.1.2，…n.1.1，n.1.2”";
                        score_point.TotalScore = 10;
                        score_point.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        score_point.WrongInfoTemplate = "当前“标题3”样式的编号未设置为“1.1.1，1.1.2，…n.1.1，n.1.2”";
                        foreach (var d in score_point.getUserData())
                        {
                            JObject pair = d.Value.ToObject<JObject>();
                            // The "not modified" case for level 3 expects pStyle_val "4" and level
                            // text "1.%2.%3." with decimal format and no suff_val.
                            if (pair["start_val"] != null && pair["start_val"].ToString() == "1"
                            && pair["numFmt_val"] != null && pair["numFmt_val"].ToString() == "decimal"
                            && pair["pStyle_val"] != null && pair["pStyle_val"].ToString() == "4"
                            && pair["lvlText_val"] != null && pair["lvlText_val"].ToString() == "1.%2.%3."
                            && pair["suff_val"] == null)
                            {
                                score_point.setWrongInfoTemplet("当前“标题3”样式的编号未修改");
                                break;
                            }
                        }
                        data.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (var s in score_point.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.1.3异常" + e.Message);
                    }
                    try
                    {
                        JObject user_data = new JObject();

                        user_data.Add("绪论", 1);
                        user_data.Add("材料性能表征", 1);
                        user_data.Add("烧蚀行为的数学模型", 1);
                        user_data.Add("烧蚀和热响应的数值仿真", 1);
                        user_data.Add("课题背景及研究的目的和意义", 1);
                        user_data.Add("CBC-PA复合材料的属性参数", 1);
                        user_data.Add("体积烧蚀的控制方程", 1);
                        user_data.Add("CBC-PA复合材料的算例分析", 1);
                        user_data.Add("材料参数插值模型", 1);
                        user_data.Add("热分解动力学模型", 1);
                        // Checks only suff_val across all ten heading texts from the three levels,
                        // so one heading with a wrong separator affects the whole 15-point item.
                        var score_point = new ScorePoint("1.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, user_data, new List<string> { "suff_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        score_point.Description = "WPS文字.docx中，各级编号后应以空格与标题文本隔开";
                        score_point.TotalScore = 15;
                        score_point.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        score_point.WrongInfoTemplate = "当前“标题1”、“标题2”、“标题3”样式的“编号之后”未修改";
                        // If any paragraph's user data is non-empty, the more specific message
                        // replaces the default; when every entry is empty, the default "not
                        // modified" template stays.
                        foreach (var d in score_point.getUserData())
                        {
                            if (d.Value.ToObject<JObject>().HasValues)
                            {
                                score_point.setWrongInfoTemplet("“标题1”、“标题2”或“标题3”样式的编号未设置以空格与标题文本隔开");
                                break;
                            }
                        }
                        data.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (var s in score_point.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常" + e.Message);
                    }
                    try
                    {
                        JObject user_data = new JObject();

                        user_data.Add("课题背景及研究的目的和意义", 1);
                        user_data.Add("CBC-PA复合材料的属性参数", 1);
                        user_data.Add("体积烧蚀的控制方程", 1);
                        user_data.Add("CBC-PA复合材料的算例分析", 1);
                        // Checks only lvlRestart_val on the level-2 headings; there is no template
                        // override here, so the default message is used whenever the check fails.
                        var score_point = new ScorePoint("1.3.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, user_data, new List<string> { "lvlRestart_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        score_point.Description = "WPS文字.docx中，节标题应在章标题之后重新编号";
                        score_point.TotalScore = 10;
                        score_point.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        score_point.WrongInfoTemplate = "当前节标题未在章标题之后重新编号";
                        // Points are added after the result is stored, following the same order as
                        // the other score points.
                        data.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (var s in score_point.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3.1异常" + e.Message);
                    }
                    try
                    {
                        JObject user_data = new JObject();

                        user_data.Add("材料参数插值模型", 1);
                        user_data.Add("热分解动力学模型", 1);
                        // Same lvlRestart_val check as 1.3.1, applied to the two level-3 headings.
                        var score_point = new ScorePoint("1.3.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, user_data, new List<string> { "lvlRestart_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        score_point.Description = "WPS文字.docx中，条标题应在节标题之后重新编号";
                        score_point.TotalScore = 10;
                        score_point.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        score_point.WrongInfoTemplate = "当前条标题未在节标题之后重新编号";
                        data.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (var s in score_point.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3.2异常" + e.Message);
                    }
                    try
                    {
                        JObject user_data = new JObject();

                        user_data.Add("作者甲，作者乙，作者丙，等", 1);
                        user_data.Add("作者丁，作者戊，作者己，等", 1);
                        user_data.Add("作者庚，作者辛，作者壬，等", 1);
                        user_data.Add("作者癸，作者子，作者丑，等", 1);
                        user_data.Add("作者寅，作者卯，作者辰，等", 1);
                        // Unlike the other checks, this one passes CheckPrs.Mode.HASVALUES for the
                        // reference-list entries, which are keyed by their author text, rather
                        // than EQUAL.
                        var score_point = new ScorePoint("2.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, user_data, new List<string> { "start_val", "numFmt_val", "lvlText_val", "suff_val" }, Common.MatchMode.Text, CheckPrs.Mode.HASVALUES));
                        score_point.Description = "WPS文字.docx中，参考文献列表应用自定义的自动编号代替原先的手动编号";
                        score_point.TotalScore = 15;
                        score_point.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        score_point.WrongInfoTemplate = "当前参考文献列表未应用自定义的自动编号代替原先的手动编号";
                        data.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (var s in score_point.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常" + e.Message);
                    }
                    try
                    {
                        JObject user_data = new JObject();

                        user_data.Add("作者甲，作者乙，作者丙，等", 1);
                        user_data.Add("作者丁，作者戊，作者己，等", 1);
                        user_data.Add("作者庚，作者辛，作者壬，等", 1);
                        user_data.Add("作者癸，作者子，作者丑，等", 1);
                        user_data.Add("作者寅，作者卯，作者辰，等", 1);
                        // Compares only lvlText_val on the same five reference entries, under
                        // EQUAL against the answer document.
                        var score_point = new ScorePoint("2.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, user_data, new List<string> { "lvlText_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        score_point.Description = "WPS文字.docx中，编号应用半角阿拉伯数字置于一对半角方括号“[ ]”中（如“[1]、[2]......”）";
                        score_point.TotalScore = 10;
                        score_point.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        score_point.WrongInfoTemplate = "当前参考文献列表的编号格式未修改";
                        // A non-empty user-data entry for any reference entry switches the
                        // template to the "not set correctly" message, and the loop stops at the
                        // first such entry.
                        foreach (var d in score_point.getUserData())
                        {
                            if (d.Value.ToObject<JObject>().HasValues)
                            {
                                score_point.setWrongInfoTemplet("当前参考文献列表的自动编号格式未设置正确");
                                break;
                            }
                        }
                        data.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (var s in score_point.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常" + e.Message);
                    }
                    try
                    {
                        JObject user_data = new JObject();

                        user_data.Add("作者甲，作者乙，作者丙，等", 1);
                        user_data.Add("作者丁，作者戊，作者己，等", 1);
                        user_data.Add("作者庚，作者辛，作者壬，等", 1);
                        user_data.Add("作者癸，作者子，作者丑，等", 1);
                        user_data.Add("作者寅，作者卯，作者辰，等", 1);
                        // Compares lvlJc_val and ind_firstLine on the reference entries; both must
                        // match for the points under this marking mode.
                        var score_point = new ScorePoint("2.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, user_data, new List<string> { "lvlJc_val", "ind_firstLine" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        score_point.Description = "WPS文字.docx中，编号位置应设为顶格左对齐（对齐位置为0厘米）";
                        score_point.TotalScore = 10;
                        score_point.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        score_point.WrongInfoTemplate = "当前参考文献列表的编号位置未修改";
                        // Uses the same override rule as 2.2: any non-empty entry selects the "not
                        // set correctly" wording.
                        foreach (var d in score_point.getUserData())
                        {
                            if (d.Value.ToObject<JObject>().HasValues)
                            {
                                score_point.setWrongInfoTemplet("当前参考文献列表的编号位置未设置正确");
                                break;
                            }
                        }
                        data.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (var s in score_point.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常" + e.Message);
                    }
                    // The answer document is closed inside the branch that opened it, before the
                    // user document is closed.
                    Common.Close(ref answer_doc);
                }
                // Runs whether or not the answer document opened, so the user document is released
                // in both cases.
                Common.Close(ref user_doc);
            }
            // The data, OpenDocErrors and WrongInfo keys are added only when their arrays are
            // non-empty.
            if (data.Any())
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
            // Count and Score are always present; for example, nine completed score points with
            // every property correct give Count 9 and Score 100.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            // A fixed value that is added to every result, including results where a document
            // failed to open.
            result.Add("Style", "Table");
            return result;
        }
    }
}
