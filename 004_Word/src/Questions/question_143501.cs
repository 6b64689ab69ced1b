/*
 * Grades a submitted Word document against an answer document for one formatting exercise. The
 * exercise covers heading styles and multilevel numbering, body spacing, blank lines, title
 * effects, captions, contents tables, citations, footnotes, lists, index, page numbers, watermark
 * and field updates. Check opens the user file, then the answer file, and only with both open runs
 * 52 score points in order, each in its own try/catch. Each point wraps a CheckPrs result in a
 * ScorePoint, sometimes using a lambda that copies properties of whichever document it is handed
 * into a JObject. The points feed the shared fields data, totalScore and wrongInfo, which are
 * packed into the returned JObject.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using Word.Utils;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using Ac = DocumentFormat.OpenXml.Office2013.Word;
using DocProperties = DocumentFormat.OpenXml.Drawing.Wordprocessing.DocProperties;
using Math=System.Math;

namespace Word.Questions
{
    /// <summary>
    /// Each instance holds its own result arrays and running score, and Check fills them without
    /// clearing them first. So an instance supports one Check call: a second call would start from
    /// the earlier data and score, and result.Add for a key already present throws in Json.NET.
    /// </summary>
    class question_143501
    {
        /// <summary>
        /// Returns a fixed string without looking at any file or field, so it can be called before
        /// or without Check.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Filled only at the end of Check, after both documents are closed. The keys data,
        /// OpenDocErrors and WrongInfo appear only when their arrays are non-empty, while Count,
        /// Score and Style are added on every call that gets that far.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// Receives one entry per score point whose try block reached data.Add. A point whose check
        /// throws first adds nothing here, so the final Count counts completed points rather than
        /// the 52 attempted.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Handed by ref to both Common.Open calls; whatever it holds after them is reported under
        /// OpenDocErrors when non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects the messages of every ScorePoint in run order, plus one text for each score
        /// point that threw, built from the point label and the exception message.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// Running sum of getUserScore over completed points. The setTotalScore values across all
        /// 52 points add up to 30, and a point that throws adds nothing.
        /// </summary>
        private double totalScore;

        /// <summary>
        /// The user and answer names are handed to Common.Open together with the matching path
        /// argument.
        /// </summary>
        private const string user_file = "Word.docx";
        private const string source_file = "Word.docx";
        private const string answer_file = "Word.docx";

        /// <summary>
        /// Set by Common.Open through ref and read by every check. answer_doc is closed inside the
        /// block that opened it and user_doc right after, so no check may be placed after those
        /// Close calls.
        /// </summary>
        WordprocessingDocument user_doc;
        WordprocessingDocument source_doc;
        WordprocessingDocument answer_doc;

        /// <summary>
        /// Returns a JObject summary in every case that reaches the end. If either file fails to
        /// open, no score point runs and the result holds Count 0 and Score 0, plus any open
        /// errors.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The answer document is opened only after the user document opens, so an unreadable
            // submission never touches the answer file. The final argument is true here and false
            // in the answer call.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, true))
            {
                // All 52 score points sit inside this block, so each one needs both documents
                // open. They run in the written order, and the lambdas below only read the
                // documents.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {

                    // Every score point follows one shape: build a ScorePoint from a check result,
                    // then set its description, solution, maximum, marking mode and wrong-info
                    // template, then read getResult, getUserScore and getWrongInfo. The setters
                    // all run before those reads, so keep new setters ahead of them. Point 2.1.1
                    // hands both documents by ref to CheckParagraphsWithSpecifiedStyle with the
                    // style name heading 1.
                    try
                    {
                        //样式
                        //2.1.1Word.docx中，应将所有红色文本设置为“标题1”样式
                        ScorePoint sp = new ScorePoint("2.1.1", CheckPrs.CheckParagraphsWithSpecifiedStyle(ref user_doc, ref answer_doc, "heading 1"));
                        sp.setDescription("Word.docx中，应将所有红色文本设置为“标题1”样式");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“{key}”样式设置错误");
                        // getResult is added before getUserScore is read. If getResult throws,
                        // nothing reaches data; if a later read throws, the data entry stays but
                        // the score does not.
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        // Messages are copied one at a time into the shared wrongInfo array, so
                        // they keep the order in which the points run.
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        // Joins the point label and e.Message with no separator between them. The
                        // point adds nothing further to data or totalScore, and the next point
                        // still runs.
                        wrongInfo.Add("评分点2.1.1异常" + e.Message);
                    }


                    try
                    {
                        //2.1.2应将“标题1”样式的“段前”、“段后”间距分别设置为“6磅”
                        ScorePoint sp = new ScorePoint("2.1.2", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "spacing_before", "spacing_after" }));
                        sp.setDescription("Word.docx中，应将“标题1”样式的“段前”、“段后”间距分别设置为“6磅”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前“标题1”样式的{key}设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1.2异常" + e.Message);
                    }

                    // Line spacing is compared as the pair spacing_line and spacing_lineRule.
                    // Unlike the single-key points, the template text here has no {key}
                    // placeholder.
                    try
                    {
                        //2.1.3应将“标题1”样式的“行距”设置为“单倍行距”
                        ScorePoint sp = new ScorePoint("2.1.3", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "spacing_line", "spacing_lineRule" }));
                        sp.setDescription("Word.docx中，应将“标题1”样式的“行距”设置为“单倍行距”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“标题1”样式的【行距】设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1.3异常" + e.Message);
                    }

                    // Font size is read through sz_val alone. A further style property check is
                    // this block with another key list, label and message.
                    try
                    {
                        //2.1.4应将“标题1”样式的“字号”设置为“三号”
                        ScorePoint sp = new ScorePoint("2.1.4", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "sz_val" }));
                        sp.setDescription("Word.docx中，应将“标题1”样式的“字号”设置为“三号”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“标题1”样式的{key}设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1.4异常" + e.Message);
                    }

                    // Only rFonts_eastAsia is compared, so other font slots on the style play no
                    // part in this point.
                    try
                    {
                        //2.1.5应将“标题1”样式的“字体”设置为“黑体”
                        ScorePoint sp = new ScorePoint("2.1.5", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "rFonts_eastAsia" }));
                        sp.setDescription("Word.docx中，应将“标题1”样式的“字体”设置为“黑体”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“标题1”样式的{key}设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1.5异常" + e.Message);
                    }


                    // The heading 2 points repeat 2.1.1 to 2.1.5 with the style name changed, each
                    // with the same 0.5 maximum.
                    try
                    {
                        //2.2.1Word.docx中，应将所有蓝色文本设置为“标题2”样式
                        ScorePoint sp = new ScorePoint("2.2.1", CheckPrs.CheckParagraphsWithSpecifiedStyle(ref user_doc, ref answer_doc, "heading 2"));
                        sp.setDescription("Word.docx中，应将所有蓝色文本设置为“标题2”样式");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“{key}”样式设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.1异常" + e.Message);
                    }

                    try
                    {
                        //2.2.2应将“标题2”样式的段前段后间距分别设置为“6磅”
                        ScorePoint sp = new ScorePoint("2.2.2", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "spacing_before", "spacing_after" }));
                        sp.setDescription("Word.docx中，应将“标题2”样式的段前段后间距分别设置为“6磅”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前“标题2”样式的{key}设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.2异常" + e.Message);
                    }

                    try
                    {
                        //2.2.3应将“标题2”样式的“行距”设置为“单倍行距”
                        ScorePoint sp = new ScorePoint("2.2.3", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "spacing_line", "spacing_lineRule" }));
                        sp.setDescription("Word.docx中，应将“标题2”样式的“行距”设置为“单倍行距”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“标题2”样式的【行距】设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.3异常" + e.Message);
                    }

                    try
                    {
                        //2.2.4应将“标题2”样式的“字号”设置为“四号”
                        ScorePoint sp = new ScorePoint("2.2.4", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "sz_val" }));
                        sp.setDescription("Word.docx中，应将“标题2”样式的“字号”设置为“四号”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“标题2”样式的{key}设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.4异常" + e.Message);
                    }


                    try
                    {
                        //2.2.5应将“标题2”样式的“字体”设置为“黑体”
                        ScorePoint sp = new ScorePoint("2.2.5", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "rFonts_eastAsia" }));
                        sp.setDescription("Word.docx中，应将“标题2”样式的“字体”设置为“黑体”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“标题2”样式的{key}设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.5异常" + e.Message);
                    }


                    // Here the style is looked up by the name 3级, not a heading name, and only
                    // outlineLvl_val is compared.
                    try
                    {
                        //2.3.1Word.docx中，应将名称为“3级”的样式的“大纲级别”设置为“3级”
                        ScorePoint sp = new ScorePoint("2.3.1", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "3级", new List<string> { "outlineLvl_val" }));
                        sp.setDescription("Word.docx中，应将名称为“3级”的样式的“大纲级别”设置为“3级”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前样式“3级”大纲级别设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.1异常" + e.Message);
                    }

                    //自动多级编号
                    try
                    {
                        //2.4.1应为“标题1”样式添加编号格式为“1.,2.,3.…”的自动多级编号
                        ScorePoint sp = new ScorePoint("2.4.1", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "numFmt_val", "lvlText_val" }, false, CheckPrs.Mode.EQUAL));
                        // Point 2.4.1 passes false and CheckPrs.Mode.EQUAL after the key list,
                        // unlike the earlier style checks. numFmt_val and lvlText_val are compared
                        // together, and this point is worth 1 rather than 0.5.
                        sp.setDescription("Word.docx中，应为“标题1”样式添加编号格式为“1.,2.,3.…”的自动多级编号");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前样式“标题1”多级编号设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4.1异常" + e.Message);
                    }

                    // Points 2.4.2, 2.4.5 and 2.4.8 share one lambda body that differs only in the
                    // style name. It copies lvlJc_val unchanged and folds the numbering indents
                    // into a single jcPos figure, so either indent form can be compared. The
                    // template is a JObject with one message per key, lvlJc_val and jcPos.
                    try
                    {
                        //2.4.2“标题1”样式添加的自动多级编号应“左对齐”，并应将“对齐位置”设置为“0厘米”
                        ScorePoint sp = new ScorePoint("2.4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // All three start at 0, so a missing numbering_ind_left leaves
                                // lvlIndent at 0 in the sums below.
                                double indentDistance = 0;
                                double lvlIndent = 0;
                                double space = 0;
                                // This local result hides the class field of the same name only
                                // inside the lambda; the field itself is not touched.
                                JObject result = GetPrs.GetStyleProperties(ref doc, "heading 1", new List<string> { "lvlJc_val", "numbering_ind_firstLine", "numbering_ind_left", "numbering_ind_hanging" });
                                // If the style has no lvlJc_val, the key is simply not written,
                                // and its absence is what the comparison sees.
                                if (result["lvlJc_val"] != null)
                                {
                                    values["lvlJc_val"] = result["lvlJc_val"];
                                }
                                if (result["numbering_ind_left"] != null)
                                {
                                    // The left indent is taken as stored and rounded to two
                                    // decimals, with no unit conversion.
                                    lvlIndent = Math.Round(double.Parse(result["numbering_ind_left"].ToString()), 2);
                                }
                                // jcPos is written only when exactly one of firstLine and hanging
                                // is present; with both or neither, jcPos is left out. Example:
                                // left absent and firstLine 0 give jcPos 0 + 0 = 0.
                                if (result["numbering_ind_firstLine"] != null && result["numbering_ind_hanging"] == null)
                                {
                                    indentDistance = Math.Round(double.Parse(result["numbering_ind_firstLine"].ToString()), 2);
                                    // values.Add is used rather than the indexer, and jcPos is
                                    // written at most once in this lambda.
                                    values.Add("jcPos", (lvlIndent + indentDistance));
                                }
                                else if (result["numbering_ind_hanging"] != null && result["numbering_ind_firstLine"] == null)
                                {
                                    // The hanging value is divided by 567 before rounding and is
                                    // then subtracted from the left indent. Example: left absent
                                    // and hanging 567 give space 1.00 and jcPos 0 - 1 = -1;
                                    // hanging 0 gives jcPos 0.
                                    space = Math.Round(double.Parse(result["numbering_ind_hanging"].ToString()) / 567, 2);
                                   values.Add("jcPos", (lvlIndent - space));
                                }
                            }
                        , CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，“标题1”样式添加的自动多级编号应“左对齐”，并应将“对齐位置”设置为“0厘米”");
                        sp.setSolution("同上。");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        JObject wrongInfoTemplet = new JObject { { "lvlJc_val", "当前样式“标题1”编号的【对齐方式】未设置正确" }, { "jcPos", "当前样式“标题1”编号的【对齐位置】未设置正确" } };
                        sp.setWrongInfoTemplet(wrongInfoTemplet);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4.2异常!(" + e.Message + ")");
                    }

                    // Points 2.4.3, 2.4.6 and 2.4.9 compare only suff_val, with the same false and
                    // EQUAL arguments as the numbering format points.
                    try
                    {
                        //2.4.3“标题1”样式添加的自动多级编号应将“编号之后”设置为“空格”
                        ScorePoint sp = new ScorePoint("2.4.3", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "suff_val" }, false, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，“标题1”样式添加的自动多级编号应将“编号之后”设置为“空格”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前样式“标题1”自动编号“编号之后”设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4.3异常" + e.Message);
                    }

                    

                    // Repeats 2.4.1 for heading 2, but this point is worth 0.5 instead of 1.
                    try
                    {
                        //2.4.4应为“标题2”样式添加编号格式为“1.1,1.2,1.3…”的自动多级编号
                        ScorePoint sp = new ScorePoint("2.4.4", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "numFmt_val", "lvlText_val" }, false, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，应为“标题2”样式添加编号格式为“1.1,1.2,1.3…”的自动多级编号");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前样式“标题2”多级编号设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4.4异常" + e.Message);
                    }

                    try
                    {
                        //2.4.5“标题2”样式添加的自动多级编号应“左对齐”，并应将“对齐位置”设置为“0厘米”
                        ScorePoint sp = new ScorePoint("2.4.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Same jcPos derivation as in 2.4.2, applied to heading 2.
                                double indentDistance = 0;
                                double lvlIndent = 0;
                                double space = 0;
                                JObject result = GetPrs.GetStyleProperties(ref doc, "heading 2", new List<string> { "lvlJc_val", "numbering_ind_firstLine", "numbering_ind_left", "numbering_ind_hanging" });
                                if (result["lvlJc_val"] != null)
                                {
                                    values["lvlJc_val"] = result["lvlJc_val"];
                                }
                                if (result["numbering_ind_left"] != null)
                                {
                                    lvlIndent = Math.Round(double.Parse(result["numbering_ind_left"].ToString()), 2);
                                }
                                if (result["numbering_ind_firstLine"] != null && result["numbering_ind_hanging"] == null)
                                {
                                    indentDistance = Math.Round(double.Parse(result["numbering_ind_firstLine"].ToString()), 2);
                                    values.Add("jcPos", (lvlIndent + indentDistance));
                                }
                                else if (result["numbering_ind_hanging"] != null && result["numbering_ind_firstLine"] == null)
                                {
                                    // Example: numbering_ind_left 0 and hanging 0 give space 0 and
                                    // jcPos 0 - 0 = 0.
                                    space = Math.Round(double.Parse(result["numbering_ind_hanging"].ToString()) / 567, 2);
                                   values.Add("jcPos", (lvlIndent - space));
                                }
                            }, CheckPrs.Mode.EQUAL));

                        sp.setDescription("Word.docx中，“标题2”样式添加的自动多级编号应“左对齐”，并应将“对齐位置”设置为“0厘米”");
                        sp.setSolution("同上。");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        var wrongInfoTemplet = new JObject { { "lvlJc_val", "当前样式“标题2”编号的【对齐方式】未设置正确" }, { "jcPos", "当前样式“标题2”编号的【对齐位置】未设置正确" } };

                        sp.setWrongInfoTemplet(wrongInfoTemplet);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4.5异常!(" + e.Message + ")");
                    }

                    // Same suff_val check as 2.4.3, applied to heading 2.
                    try
                    {
                        //2.4.6“标题2”样式添加的自动多级编号应将“编号之后”设置为“空格”
                        ScorePoint sp = new ScorePoint("2.4.6", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "suff_val" }, false, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，“标题2”样式添加的自动多级编号应将“编号之后”设置为“空格”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前样式“标题2”自动编号“编号之后”设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4.6异常" + e.Message);
                    }

                    // Points 2.4.7 to 2.4.9 apply the numbering checks to the style named 3级, the
                    // same style that 2.3.1 reads.
                    try
                    {
                        //2.4.7应为“3级”样式添加编号格式为“1.1.1,1.1.2,1.1.3…”的自动多级编号
                        ScorePoint sp = new ScorePoint("2.4.7", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "3级", new List<string> { "numFmt_val", "lvlText_val" }, false, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，应为“3级”样式添加编号格式为“1.1.1,1.1.2,1.1.3…”的自动多级编号");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前样式“3级”多级编号设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4.7异常" + e.Message);
                    }

                    try
                    {
                        //2.4.8“3级”样式添加的自动多级编号应“左对齐”，并应将“对齐位置”设置为“0厘米”
                        ScorePoint sp = new ScorePoint("2.4.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Same jcPos derivation again, this time for the style named 3级.
                                double indentDistance = 0;
                                double lvlIndent = 0;
                                double space = 0;
                                JObject result = GetPrs.GetStyleProperties(ref doc, "3级", new List<string> { "lvlJc_val", "numbering_ind_firstLine", "numbering_ind_left", "numbering_ind_hanging" });
                                if (result["lvlJc_val"] != null)
                                {
                                    values["lvlJc_val"] = result["lvlJc_val"];
                                }
                                if (result["numbering_ind_left"] != null)
                                {
                                    lvlIndent = Math.Round(double.Parse(result["numbering_ind_left"].ToString()), 2);
                                }
                                if (result["numbering_ind_firstLine"] != null && result["numbering_ind_hanging"] == null)
                                {
                                    indentDistance = Math.Round(double.Parse(result["numbering_ind_firstLine"].ToString()), 2);
                                    values.Add("jcPos", (lvlIndent + indentDistance));
                                }
                                else if (result["numbering_ind_hanging"] != null && result["numbering_ind_firstLine"] == null)
                                {
                                    space = Math.Round(double.Parse(result["numbering_ind_hanging"].ToString()) / 567, 2);
                                   values.Add("jcPos", (lvlIndent - space));
                                }
                            }, CheckPrs.Mode.EQUAL));

                        sp.setDescription("Word.docx中，“3级”样式添加的自动多级编号应“左对齐”，并应将“对齐位置”设置为“0厘米”");
                        sp.setSolution("同上。");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        var wrongInfoTemplet = new JObject { { "lvlJc_val", "当前样式“3级”编号的【对齐方式】未设置正确" }, { "jcPos", "当前样式“3级”编号的【对齐位置】未设置正确" } };

                        sp.setWrongInfoTemplet(wrongInfoTemplet);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4.8异常!(" + e.Message + ")");
                    }

                    // Same suff_val check as 2.4.3, applied to the style named 3级.
                    try
                    {
                        //2.4.9“3级”样式添加的自动多级编号应将“编号之后”设置为“空格”
                        ScorePoint sp = new ScorePoint("2.4.9", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "3级", new List<string> { "suff_val" }, false, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，“3级”样式添加的自动多级编号应将“编号之后”设置为“空格”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前样式“3级”自动编号“编号之后”设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4.9异常" + e.Message);
                    }

                    //2.5.1正文段落段前段后间距均应设置为“0.5行”
                    try
                    {
                        //2.5.1Word.docx中，应将所有的正文段落内容的“段前”、“段后”间距分别设置为“0.5行”
                        ScorePoint sp = new ScorePoint("2.5.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, "Normal", new List<string> { "spacing_beforeLines", "spacing_afterLines" }, new List<string> { "目录", "图表目录", "参考文献", "索引" }));
                        // Point 2.5.1 works on Normal-style paragraphs and passes
                        // CheckParagraphsStyleProperties a second list of four names. It compares
                        // spacing_beforeLines and spacing_afterLines, not the spacing_before and
                        // spacing_after keys used for the headings.
                        sp.setDescription("Word.docx中，应将所有的正文段落内容的“段前”、“段后”间距分别设置为“0.5行”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前正文段落“{key}”段前段后间距设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5.1异常" + e.Message);
                    }

                    // Uses the same Normal style and four-name list as 2.5.1; only
                    // ind_firstLineChars is compared.
                    try
                    {
                        //2.5.2Word.docx中，应将所有的正文段落内容的“首行缩进”设置为“2字符”
                        ScorePoint sp = new ScorePoint("2.5.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, "Normal", new List<string> { "ind_firstLineChars" }, new List<string> { "目录", "图表目录", "参考文献", "索引" }));
                        sp.setDescription("Word.docx中，应将所有的正文段落内容的“首行缩进”设置为“2字符”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前正文段落“{key}”“首行缩进”设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5.2异常" + e.Message);
                    }


                    //3.空行
                    try
                    {
                        //3.1Word.docx中，应删除文档正文内容中的所有空行
                        ScorePoint sp = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // Only direct children of the body are scanned, so paragraphs
                                    // inside tables or block content controls are not counted.
                                    IEnumerable<Paragraph> paras = doc.MainDocumentPart.Document.Body.Elements<Paragraph>();
                                    // i counts the empty paragraphs met before the stop marker and
                                    // becomes the single count value. With no empty paragraphs it
                                    // stays 0.
                                    int i = 0;
                                    foreach (Paragraph p in paras)
                                    {
                                        // The scan ends at the first body paragraph whose text
                                        // contains 参考文献, so nothing from that point on is counted.
                                        if (p != null && p.InnerText.Contains("参考文献"))
                                        {
                                            break;
                                        }
                                        else if (p.Descendants<Run>().Count() == 0 && p.Descendants<SectionProperties>().Count() == 0)
                                        {
                                            // A paragraph counts as empty when it holds no Run at
                                            // any depth and no SectionProperties, so a paragraph
                                            // carrying only a section break is not counted.
                                            // Example: body [title, empty, text, empty with
                                            // sectPr, 参考文献 heading, empty] gives 1.
                                            i++;
                                        }

                                    }
                                    // The key is written even when i is 0, so the lambda yields
                                    // count for any document it is handed.
                                    values["count"] = i;
                                }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，应删除文档正文内容中的所有空行");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未删除文档正文内容中的空行");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常" + e.Message);
                    }

                    //4.文本效果
                    try
                    {
                        //4.1
                        ScorePoint sp = new ScorePoint("4.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "病毒的前生和今世", 1, new List<string> { "textOutline_w" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        // Points 4.1 and 4.2 find the title paragraph by text with index 1 under
                        // MatchMode.Text. Each compares one text-effect key: textOutline_w here
                        // and shadow_dist in 4.2.
                        sp.setDescription("Word.docx中，标题内容“病毒的前生和今世”的文本效果，应将“轮廓”粗细设置为“0.75磅”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“轮廓”粗细设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常" + e.Message);
                    }

                    // Uses the same text, index and mode as 4.1; only shadow_dist is compared.
                    try
                    {
                        //4.2Word.docx中，标题内容“病毒的前生和今世”的文本效果，应将阴影的“距离”设置为“2磅”
                        ScorePoint sp = new ScorePoint("4.2", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "病毒的前生和今世", 1, new List<string> { "shadow_dist" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，标题内容“病毒的前生和今世”的文本效果，应将阴影的“距离”设置为“2磅”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前阴影的“距离”设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常" + e.Message);
                    }

                    // Only the presence of the block control matters here. The key is written as
                    // true or not at all, so a document without the block simply lacks it.
                    try
                    {
                        //4.3Word.docx中，应将标题内容“病毒的前生和今世”转换为“格式文本内容控件”
                        ScorePoint sp = new ScorePoint("4.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Elements reads only SdtBlock children of the body, so a content
                                // control inside a paragraph or a table does not match. The first
                                // block whose text contains the title is taken.
                                if (doc.MainDocumentPart.Document.Body.Elements<SdtBlock>().Where(s => s.InnerText.Contains("病毒的前生和今世")).FirstOrDefault() != null)
                                {
                                    values.Add("SdtBlock", true);
                                }
                            }
                            , CheckPrs.Mode.EQUAL));

                        sp.setDescription("Word.docx中，应将标题内容“病毒的前生和今世”转换为“格式文本内容控件”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前未将“病毒的前生和今世”转换为“格式文本内容控件");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常" + e.Message);
                    }

                    // Worth 0.5; the lambda writes the single key 锁定选项 or nothing.
                    try
                    {
                        //4.4Word.docx中，应将标题内容“病毒的前生和今世”的“内容控件属性”设置为“无法删除内容控件”
                        ScorePoint sp = new ScorePoint("4.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Same lookup as in 4.3; when no such block exists, the lock key
                                // stays unwritten.
                                SdtBlock sdtBlock = doc.MainDocumentPart.Document.Body.Elements<SdtBlock>().Where(s => s.InnerText.Contains("病毒的前生和今世")).FirstOrDefault();
                                if (sdtBlock != null)
                                {
                                    // The value is read from the lock element of the block through
                                    // MyOpenXmlElement, using Element with lock and 1 and then
                                    // Value with val.
                                    values["锁定选项"] = new MyOpenXmlElement(sdtBlock).Element("lock", 1).Value("val");
                                }
                            }
                            , CheckPrs.Mode.EQUAL));

                        sp.setDescription("Word.docx中，应将标题内容“病毒的前生和今世”的“内容控件属性”设置为“无法删除内容控件”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前未设置为“无法删除内容控件”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常" + e.Message);
                    }



                    //5.题注
                    try
                    {
                        //5.1应将文档中所有图片下方的题注标签修改为“图”
                        JObject paras = new JObject { { "通过计算机重建的一个轮状病毒的图像", -1 }, { "扫描电子显微镜下观察到的从淋巴细胞中出芽的HIV-1病毒", -1 }, { "典型真核细胞的结构图", -1 }, { "典型病毒的生命周期（从左至右）", -1 }, { "十个诺如病毒颗粒", -1 }, { "被轻斑驳病毒感染的辣椒", -1 }, { "噬菌体的典型结构", -1 }, { "两个轮状病毒颗粒，右边那个被抗体包裹", -1 }, { "此图显示了组成分子“骨架”的核苷和磷原子的位置", -1 }, { "鸟嘌呤的类似物阿昔洛韦", -1 } };
                        // Each of the ten caption texts maps to -1 and is passed on under
                        // MatchMode.Text. all_field_codes is compared for each caption, and the
                        // template has a {key} slot, since the keys here are caption texts.
                        ScorePoint sp = new ScorePoint("5.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "all_field_codes" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，应将文档中所有图片下方的题注标签修改为“图”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前题注“{key}”设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常" + e.Message);
                    }


                    // Point 5.2 numbers the pictures itself, 1, 2, 3 in document order, and
                    // records each one's paragraph justification under that number, which the
                    // template shows through {key}.
                    try
                    {
                        //5.2应将文档中所有“图片”的“对齐方式”设置为“居中”
                        ScorePoint sp = new ScorePoint("5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // Numbering starts at 1 to match the wording of the template.
                                    int i = 1;
                                    // A Drawing qualifies when its first DocProperties name
                                    // contains 图片. Descendants reaches pictures at any depth under
                                    // the body, including inside tables.
                                    var images = doc.MainDocumentPart.Document.Body?.Descendants<Drawing>().Where(d => d.Descendants<DocProperties>().Any() && d.Descendants<DocProperties>().FirstOrDefault().Name.Value.Contains("图片"));
                                    foreach (Drawing d in images)
                                    {
                                        // The justification comes from the nearest enclosing
                                        // paragraph, taken from the first Ancestors result.
                                        Paragraph para = d.Ancestors<Paragraph>().FirstOrDefault();
                                        if (para != null && para.ParagraphProperties != null)
                                        {
                                            // Only paragraphs that have properties get a number,
                                            // so a picture in a paragraph without pPr is skipped
                                            // and later pictures shift down by one. A paragraph
                                            // with properties but no jc stores null rather than
                                            // leaving the key out.
                                            values.Add(i.ToString(), para.ParagraphProperties.Justification?.Val?.ToString());
                                            // i advances only after a successful Add, which keeps
                                            // the keys contiguous from 1.
                                            i++;
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，应将文档中所有“图片”的“对齐方式”设置为“居中”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前第{key}张图片对齐方式设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常" + e.Message);
                    }



                    // Uses the same ten caption texts as 5.1, now comparing jc_val for each
                    // caption paragraph.
                    try
                    {
                        //5.3
                        JObject paras = new JObject { { "通过计算机重建的一个轮状病毒的图像", -1 }, { "扫描电子显微镜下观察到的从淋巴细胞中出芽的HIV-1病毒", -1 }, { "典型真核细胞的结构图", -1 }, { "典型病毒的生命周期（从左至右）", -1 }, { "十个诺如病毒颗粒", -1 }, { "被轻斑驳病毒感染的辣椒", -1 }, { "噬菌体的典型结构", -1 }, { "两个轮状病毒颗粒，右边那个被抗体包裹", -1 }, { "此图显示了组成分子“骨架”的核苷和磷原子的位置", -1 }, { "鸟嘌呤的类似物阿昔洛韦", -1 } };
                        // The maximum, mode and {key} template match 5.1, so each message names
                        // the caption text.
                        ScorePoint sp = new ScorePoint("5.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，应将文档中所有“题注”的“对齐方式”设置为“居中”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前题注“{key}”对齐方式设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常" + e.Message);
                    }

                    //6.目录
                    try
                    {
                        //6.1应在文档标题“病毒的前生和今世”下方插入正文内容目录
                        ScorePoint sp = new ScorePoint("6.1", CheckPrs.CheckParagraphExists(ref user_doc, ref answer_doc, "TOC", 1));
                        // Asks CheckParagraphExists for a paragraph matched by TOC with index 1;
                        // this point is worth 1.
                        sp.setDescription("Word.docx中，应在文档标题“病毒的前生和今世”下方插入正文内容目录");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未插入正文目录");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常" + e.Message);
                    }

                    // Worth 1; both patterns travel in one JObject, each with the value 1.
                    try
                    {
                        //6.2应在文档标题“病毒的前生和今世”下方插入“图表目录”
                        JObject paras = new JObject { { "TOC.*图", 1 },{ "TOC.*图表", 1 }};
                        // Both keys are regular expressions under MatchMode.Regex. Any text that
                        // matches TOC.*图表 also matches TOC.*图, so the second pattern is the
                        // stricter one.
                        ScorePoint sp = new ScorePoint("6.2", CheckPrs.CheckParagraphsExists(ref user_doc, ref answer_doc,paras ,Common.MatchMode.Regex));
                        sp.setDescription("Word.docx中，应在文档标题“病毒的前生和今世”下方插入“图表目录”");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未插入图表目录");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常" + e.Message);
                    }


                    // Point 6.3 uses two signals that the title and contents sit on their own
                    // pages. The first is a rendered page break between the first picture and the
                    // contents above it; the second, tried only if the first fails, is separate
                    // sections for the two texts in paras. Either signal sets 目录 to true;
                    // otherwise the key stays unwritten.
                    try
                    {
                        //6.3
                        JObject paras = new JObject { { "病毒的前生和今世", 1 },{ "病毒的起源至今不明", 1 }};
                        ScorePoint sp = new ScorePoint("6.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // The starting point is the first Drawing whose first
                                    // DocProperties name contains 图片. Without such a picture,
                                    // nothing is written at all.
                                    Drawing image = doc.MainDocumentPart.Document.Body?.Descendants<Drawing>().Where(d => d.Descendants<DocProperties>().Any() && d.Descendants<DocProperties>().FirstOrDefault().Name.Value.Contains("图片")).FirstOrDefault();
                                    if (image != null)
                                    {
                                        Paragraph para = image.Ancestors<Paragraph>().FirstOrDefault();
                                        // The walk climbs from the picture's paragraph through
                                        // preceding sibling paragraphs. It stops at the first
                                        // paragraph with a direct Hyperlink child, or at the top
                                        // of the container.
                                        while (para != null && !para.Elements<Hyperlink>().Any())
                                        {
                                            // A LastRenderedPageBreak anywhere in a paragraph met
                                            // before a hyperlink paragraph counts as a page
                                            // boundary, and the picture's own paragraph is tested
                                            // first. Example: picture paragraph, two text
                                            // paragraphs above it, then one holding a rendered
                                            // break: 目录 becomes true on the fourth test.
                                            if (!para.Descendants<LastRenderedPageBreak>().Any())
                                            {
                                                para = para.PreviousSibling<Paragraph>();
                                            }
                                            else
                                            {
                                                values["目录"] = true;
                                                break;
                                            }
                                        }
                                        // The section test runs only when the page-break walk set
                                        // nothing.
                                        if (values["目录"] == null)
                                        {
                                            // type_val is read for the section containing
                                            // 病毒的起源至今不明, and the same JObject later carries the
                                            // extra result flag.
                                            JObject sectionProperties = GetPrs.GetSectionProperties(ref doc, "病毒的起源至今不明", 1, new List<string> { "type_val" });
                                            List<SectionProperties> sections = new List<SectionProperties>();
                                            // Iterates the two texts in the outer paras JObject,
                                            // parsing each token value with int.Parse.
                                            foreach (KeyValuePair<string, JToken> t in paras)
                                            {
                                                SectionProperties section = Common.GetSectionProperties(ref doc, t.Key, int.Parse(t.Value.ToString()));
                                                if (section != null)
                                                {
                                                    // A repeat means the lookup returned a
                                                    // SectionProperties element already in the list for
                                                    // an earlier text, so both texts share one section
                                                    // and result is set to false.
                                                    if (sections.Contains(section))
                                                    {
                                                        sectionProperties["result"] = false;
                                                    }
                                                    sections.Add(section);
                                                }
                                            }
                                            // Both conditions must hold: type_val is absent for
                                            // that section and no section is shared. Example: the
                                            // two texts in different sections with no type value
                                            // gives 目录 true, while a non-null type_val leaves the
                                            // key out.
                                            if (sectionProperties["type_val"] == null && sectionProperties["result"] == null)
                                            {
                                                values["目录"] = true;
                                            }
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，文档标题和目录应位于单独的页面");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前文档标题和目录未处于单独的页面");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.3异常" + e.Message);
                    }

                    

                    //7.引文源
                    try
                    {
                        //7.1Word.docx中，应为引文源中的书目“陈阅增主编;普通生物学;高等教育出版社;2001;7-04-014584-7;2001”添加内容为“ISBN:7-04-014584-7”的“标准代号”
                        ScorePoint sp = new ScorePoint("7.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Only the first custom XML part of the main document part is
                                // read; if there is none, nothing is written.
                                var customXmlPart = doc.MainDocumentPart.CustomXmlParts?.FirstOrDefault();
                                if (customXmlPart != null)
                                {
                                    bool flag = false;
                                    // The stream is read forward once, and the using block
                                    // disposes the reader whether the loop ends or the return
                                    // below exits.
                                    using (XmlTextReader reader = new XmlTextReader(customXmlPart.GetStream()))
                                    {
                                        // With XmlResolver set to null, the reader does not fetch
                                        // external resources that the part refers to.
                                        reader.XmlResolver = null;
                                        while (reader.Read())
                                        {
                                            // Names are tested with Contains, so a namespace
                                            // prefix on Title does not matter. Because of &&,
                                            // ReadString runs only when the name test passes, and
                                            // it moves the reader past the element's text.
                                            if (reader.Name.Contains("Title")&&reader.ReadString().Contains("陈阅增普通生物学"))
                                            {
                                                // flag is never cleared, so once the book-title
                                                // literal has been seen, the first StandardNumber
                                                // element after it in document order is taken.
                                                flag = true;
                                            }
                                            // StandardNumber is matched by Contains as well, so a
                                            // prefixed element name is found the same way.
                                            if (flag&&reader.Name.Contains("StandardNumber"))
                                            {
                                                // The standard number text is stored under 代号 and
                                                // the lambda returns at once, so at most one value
                                                // is added.
                                                values.Add("代号",reader.ReadString());
                                                return;
                                            }
                                        }
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));

                        sp.setDescription("Word.docx中，应为引文源中的书目“陈阅增普通生物学”添加内容为“ISBN:7-04-014584-7”的“标准代号”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前引文源中的书目“陈阅增普通生物学”未正确添加“标准代号”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1异常" + e.Message);
                    }

                    // Worth 1; the lambda writes a single result boolean or nothing.
                    try
                    {
                        //7.2Word.docx中，应在“参考文献”下方插入书目
                        ScorePoint sp = new ScorePoint("7.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // The paragraph comes from a Common helper called with 参考文献, -1,
                                // the element name p, 1 and Direction.Down. The as cast leaves p
                                // null when the result is not a Paragraph, and then no key is
                                // written.
                                Paragraph p = Common.GetElementStartWithParagraph(ref doc, "参考文献", -1, "p", 1, Common.Direction.Down) as Paragraph;
                                if (p != null)
                                {
                                    // The result is one boolean that needs both literals,
                                    // BIBLIOGRAPHY and 2052, in the paragraph's InnerText.
                                    // InnerText also takes in field code text.
                                    values["result"] = p.InnerText.Contains("BIBLIOGRAPHY") && p.InnerText.Contains("2052");
                                }
                            }
                            , CheckPrs.Mode.EQUAL
                            ));

                        sp.setDescription("Word.docx中，应在“参考文献”下方插入书目");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未在参考文献下方正确插入书目");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3异常" + e.Message);
                    }

                    // Point 7.3 only checks that a paragraph holding the full formatted
                    // bibliography line exists, matched with index 1. The exact layout of that
                    // literal is what ties the check to the required bibliography style.
                    try
                    {
                        //7.3
                        ScorePoint sp = new ScorePoint("7.3", CheckPrs.CheckParagraphExists(ref user_doc, ref answer_doc, "Topley and Wilson's Microbiology and Microbial Infections. 第9版. 1998. 卷 1. ISBN ：0-340-66316-2.", 1));
                        sp.setDescription("Word.docx中，“参考文献”下方插入的书目的“样式”应设置为“GB7714”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前书目样式设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.4异常" + e.Message);
                    }

                    //8.脚注
                    try
                    {
                        //8.1
                        ScorePoint sp = new ScorePoint("8.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Assigning to values replaces the JObject that was passed in, and
                                // the ref parameter makes the new object visible to the caller.
                                // footnotePr_numFmt_val is read for the section containing the
                                // given text, and footnoteCount is then added to that new object.
                                values = GetPrs.GetSectionProperties(ref doc, "1884年法国微生物学家", 1, new List<string> { "footnotePr_numFmt_val" });
                                // Body runs whose entire text is exactly [ are counted here, and
                                // footnote runs whose entire text is exactly ] are counted below.
                                IEnumerable<Run> footnoteFirst = doc.MainDocumentPart.Document.Body?.Descendants<Run>().Where(p => p.InnerText == "[");
                                IEnumerable<Run> footnoteLast = doc.MainDocumentPart.FootnotesPart.Footnotes?.Descendants<Run>().Where(f => f.InnerText == "]");

                                // Both counts must equal 24 for footnoteCount to be true. Example:
                                // 24 and 23 give false, and the key is written either way.
                                if (footnoteFirst.Count() == 24 && footnoteLast.Count() == 24)
                                {
                                    values["footnoteCount"] = true;
                                }
                                else
                                {
                                    values["footnoteCount"] = false;
                                }
                            }, CheckPrs.Mode.EQUAL));

                        sp.setDescription("Word.docx中，应将所有脚注的格式修改为“[1],[2],[3]…”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前脚注格式设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1异常" + e.Message);
                    }

                    // Point 8.2 numbers the footnotes that have text as 1, 2, 3 and stores, under
                    // each number, a nested JObject with jc_val from that footnote's first
                    // non-empty paragraph.
                    try
                    {
                        //8.2
                        ScorePoint sp = new ScorePoint("8.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // Numbering starts at 1 and advances only when a paragraph is
                                    // found, so the keys stay contiguous.
                                    int i = 1;
                                    // Footnotes whose InnerText is empty, such as the separator
                                    // entries, are filtered out before numbering.
                                    var footnotes = doc.MainDocumentPart.FootnotesPart?.Footnotes?.Elements<Footnote>().Where(f => f.InnerText.Length > 0);
                                    foreach (Footnote footnote in footnotes)
                                    {
                                        JObject tempJobject = new JObject();
                                        // A footnote with text but no non-empty direct paragraph
                                        // is skipped and does not use up a number.
                                        Paragraph para = footnote.Elements<Paragraph>().Where(p => p.InnerText.Length > 0).FirstOrDefault();
                                        if (para != null)
                                        {
                                            // Common.GetParagraphStyleProperties writes into
                                            // tempJobject by ref. A new tempJobject for each
                                            // footnote keeps the numbers separate.
                                            Common.GetParagraphStyleProperties(ref doc, para, new List<string> { "jc_val" }, ref tempJobject);
                                            values.Add(i.ToString(), tempJobject);
                                            i++;
                                        }
                                    }
                                }
                            , CheckPrs.Mode.EQUAL));

                        sp.setDescription("Word.docx中，应将所有脚注内容“左对齐”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未将所有脚注内容左对齐");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.2异常" + e.Message);
                    }

                    //9.项目符号列表
                    try
                    {
                        //9.1
                        JObject paras = new JObject { { "退化假说", 1 }, { "细胞起源假说", 1 }, { "共同进化学说", 1 } };
                        // Points 9.1 and 9.2 find the three list paragraphs by text with index 1.
                        // 9.1 compares suff_val, and the template's {key} slot fits these texts.
                        ScorePoint sp = new ScorePoint("9.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "suff_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                        sp.setDescription("Word.docx中，“起源”下方的项目符号列表中，项目符号和正文之间的分隔符应设置为“空格”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“{key}”项目符号和正文之间的分隔符设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.1异常" + e.Message);
                    }

                    try
                    {
                        //9.2
                        JObject paras = new JObject { { "退化假说", 1 }, { "细胞起源假说", 1 }, { "共同进化学说", 1 } };
                        // The hanging indent is compared only in character units, through
                        // ind_hangingChars.
                        ScorePoint sp = new ScorePoint("9.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "ind_hangingChars" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，应将“起源”下方的项目符号列表中的三个段落的格式设置为“悬挂缩进”“1字符”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“{key}”“悬挂缩进”设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2异常" + e.Message);
                    }

                    //10.项目符号和编号
                    try
                    {
                        //10.1
                        ScorePoint sp = new ScorePoint("10.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // The paragraph is fetched by its opening text with index 1; when
                                // it is missing, no text key is written.
                                Paragraph para = Common.GetParagraph(ref doc, "上图呈现了细胞的各种亚细胞组分", 1);
                                if (para != null)
                                {
                                    // The whole paragraph text after TrimAll is the compared
                                    // value. So the point passes only when that full text equals
                                    // the answer's, and any other change to the paragraph's
                                    // wording also makes it fail.
                                    values.Add("text", para.InnerText.TrimAll());
                                }
                            }
                            , CheckPrs.Mode.EQUAL));

                        sp.setDescription("Word.docx中，在标题“蛋白质合成”下方，将以“上图呈现了”开头的段落中的数字编号“1.,2.,3.…”替换为“(1),(2),(3)…”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前以“上图呈现了”开头的段落中的数字编号未正确替换");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.1异常" + e.Message);
                    }

                    //11.索引
                    try
                    {
                        //11.1.1
                        ScorePoint sp = new ScorePoint("11.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // The search starts from the paragraph matched by DNA with index
                                // -1 and walks backward through preceding sibling paragraphs,
                                // testing the start paragraph first.
                                Paragraph para = Common.GetParagraph(ref doc, "DNA", -1);
                                while (para != null)
                                {
                                    // Meeting a paragraph that contains 参考文献 first ends the search
                                    // with no key written, so an INDEX field above that heading
                                    // does not count.
                                    if (para.InnerText.Contains("参考文献"))
                                    {
                                        break;
                                    }
                                    // INDEX in InnerText, which includes field code text, sets
                                    // result to true and returns. Example: start at P9, P8 is
                                    // plain text, P7 holds the INDEX field: result is true after
                                    // three tests.
                                    if (para.InnerText.Contains("INDEX"))
                                    {
                                        values["result"] = true;
                                        return;
                                    }
                                    para = para.PreviousSibling<Paragraph>();
                                }
                            }
                            , CheckPrs.Mode.EQUAL));

                        sp.setDescription("Word.docx中，结尾的标题“索引”下方，应使用“索引条目.docx”中的索引条目为文档插入索引");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未正确插入索引");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.1.1异常" + e.Message);
                    }

                    try
                    {
                        //11.2.1
                        ScorePoint sp = new ScorePoint("11.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // values is replaced by the field codes of the paragraph matched
                                // by 脱氧核糖核酸 with index 1.
                                values = GetPrs.GetParagraphAllFieldCodes(ref doc, "脱氧核糖核酸", 1);
                                // The verbatim string keeps \t as a backslash followed by t, which
                                // is field switch text and not a tab. When the codes contain this
                                // XE entry anywhere, the value is cut down to exactly that entry,
                                // so other field codes in the paragraph do not count. Otherwise
                                // the full code text stays.
                                if (values["field_codes"] != null && values["field_codes"].ToString().Contains(@"{XE脱氧核糖核酸\t请参阅DNA}"))
                                {
                                    values["field_codes"] = @"{XE脱氧核糖核酸\t请参阅DNA}";
                                }
                            }
                            , CheckPrs.Mode.EQUAL));

                        sp.setDescription("Word.docx中，应将“脱氧核糖核酸”标记为索引项目，且在索引中显示为“请参阅 DNA”");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前索引条目“脱氧核糖核酸”设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.2.1异常" + e.Message);
                    }

                    try
                    {
                        //11.3.1
                        ScorePoint sp = new ScorePoint("11.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // The paragraph containing 噬菌体 is found with index -1, and
                                // GetParagraphRunText supplies its run text.
                                Paragraph p = Common.GetParagraph(ref doc, "噬菌体", -1);
                                if (p != null)
                                {
                                    // True when any digit follows the term anywhere later in the
                                    // run text. Example: 噬菌体, 15-18 matches, while 噬菌体 with no
                                    // page numbers gives false.
                                    values["噬菌体"] = Regex.IsMatch(Common.GetParagraphRunText(p), @"噬菌体.*[0-9]");
                                }
                            }
                            , CheckPrs.Mode.EQUAL));

                        sp.setDescription("Word.docx中，应将“噬菌体”标记为索引条目，且在索引中显示为从“6.2 噬菌体”到文档正文结尾“在海洋哺乳动物中流行。”的页码数");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前索引条目“噬菌体”的页码数未设置正确");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.3.1异常" + e.Message);
                    }


                    try
                    {
                        //11.4.1
                        JObject paras = new JObject { { "海洋哺乳动物也会受病毒感染", 1 }, { "参考文献", -1 }, { "索引", -1 } };
                        // Three texts are handed to CheckIsParagraphsInDifferentSection with
                        // MatchMode.Text: 海洋哺乳动物也会受病毒感染 with 1, and 参考文献 and 索引 with -1.
                        ScorePoint sp = new ScorePoint("11.4.1", CheckPrs.CheckIsParagraphsInDifferentSection(ref user_doc, ref answer_doc, paras, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，参考文献和索引应放置在一个独立页面中");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未将文档的参考文献和索引放置在一个独立页面中");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.4.1异常" + e.Message);
                    }

                    //12.页码
                    try
                    {
                        //12.1
                        ScorePoint sp = new ScorePoint("12.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Two facts are folded into values. One is whether the default
                                // footer of the section found through the given text and -1 holds
                                // a {PAGE} field; the other is whether page numbering starts at 1.
                                JObject footerValues = new JObject();
                                footerValues = GetPrs.GetFooterProperties(ref doc, "病毒在生态学中的角色", -1, "default", new List<string> { "all_field_codes" });
                                // all_field_codes is set to true only when the code text contains
                                // {PAGE}; otherwise the key is left out.
                                if (footerValues["all_field_codes"] != null && footerValues["all_field_codes"].ToString().Contains("{PAGE}"))
                                {
                                    values["all_field_codes"] = true;
                                }

                                // footerValues is reused here for the section properties of the
                                // same text and index.
                                footerValues = GetPrs.GetSectionProperties(ref doc, "病毒在生态学中的角色", -1, new List<string> { "pgNumType_start" });
                                // An explicit start of 1 and a missing start both give
                                // pgNumType_start 1. Any other start, such as 3, writes nothing,
                                // so the key is absent from the comparison.
                                if (footerValues["pgNumType_start"] != null && footerValues["pgNumType_start"].ToString() == "1")
                                {
                                    values["pgNumType_start"] = "1";
                                }
                                else if (footerValues["pgNumType_start"] == null)
                                {
                                    //若未设置，则这部分节属性默认值为1
                                    values["pgNumType_start"] = "1";
                                }
                            }
                            , CheckPrs.Mode.EQUAL));

                        sp.setDescription("Word.docx中，应在页面底部插入页码，页码从1开始");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未在页面底部插入页码,或页码未从1开始");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点12.1异常" + e.Message);
                    }

                    try
                    {
                        //12.2
                        ScorePoint sp = new ScorePoint("12.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // values is replaced by the shape_id read from the default footer,
                                // through the overload that takes no search text.
                                values = GetPrs.GetFooterProperties(ref doc, -1, "default", new List<string> { "shape_id" });
                                if (values["shape_id"] != null)
                                {
                                    // Any shape id containing 星形 or 二十四角 is turned into the single
                                    // string 星形: 二十四角, so 星形: 五角 counts the same as the 24-point
                                    // star. Other ids are compared as read.
                                    if (values["shape_id"].ToString().Contains("星形") || values["shape_id"].ToString().Contains("二十四角"))//24角星
                                    {
                                        values["shape_id"] = "星形: 二十四角";
                                    }
                                }
                            }
                            , CheckPrs.Mode.EQUAL));

                        sp.setDescription("Word.docx中，应将页码样式设置为“星型”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前页码样式设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点12.2异常" + e.Message);
                    }

                    try
                    {
                        //12.3
                        ScorePoint sp = new ScorePoint("12.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // The TOC paragraph is the anchor; without it, all_field_codes is
                                // set to false.
                                Paragraph para = Common.GetParagraph(ref doc, "TOC", 1);
                                if (para != null)
                                {
                                    // values is replaced by the field codes of the first-page
                                    // footer for the section found through TOC with index 1.
                                    values = GetPrs.GetFooterProperties(ref doc, "TOC", 1, "first", new List<string> { "all_field_codes" });
                                    // Missing or empty code text becomes true, meaning no field on
                                    // that footer. Any remaining code text, such as {PAGE}, stays
                                    // a string and so differs from true.
                                    if (values["all_field_codes"] == null || values["all_field_codes"].ToString() == "")
                                    {
                                        values["all_field_codes"] = true;
                                    }
                                }
                                else
                                {
                                    values["all_field_codes"] = false;
                                }
                            }
                            , CheckPrs.Mode.EQUAL));

                        sp.setDescription("Word.docx中，标题和目录所在页面应不显示页码");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("文档标题和目录所在页面不应显示页码");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点12.3异常" + e.Message);
                    }

                    //13.文字水印
                    try
                    {
                        //13.1
                        ScorePoint sp = new ScorePoint("13.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // The watermark is read from the header that governs the pages
                                // before the first body paragraph with a drawing, found through
                                // the nearest section break above it.
                                SectionProperties sectionProperties = null;
                                Header header = null;
                                // Elements limits the search to direct body paragraphs, so a
                                // drawing inside a table is never the starting point.
                                Paragraph para = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.Descendants<Drawing>().Any()).FirstOrDefault();
                                // Starting one paragraph up keeps a section break on the picture's
                                // own paragraph out of the search.
                                para = para?.PreviousSibling<Paragraph>();
                                while (para != null)
                                {
                                    // A paragraph-level SectionProperties closes its section at
                                    // that paragraph, so the first one found walking upward
                                    // belongs to the section before the picture.
                                    if (para.Descendants<SectionProperties>().Any())
                                    {
                                        sectionProperties = para.Descendants<SectionProperties>().First();
                                        break;
                                    }
                                    para = para.PreviousSibling<Paragraph>();
                                }

                                if (sectionProperties != null)
                                {
                                    // With TitlePage present the first-page header is used;
                                    // without it, the default header.
                                    if (sectionProperties.Elements<TitlePage>().Any())
                                    {
                                        header = Common.GetHeader(sectionProperties, Common.HeaderFooterType.FirstHeader);
                                    }
                                    else
                                    {
                                        header = Common.GetHeader(sectionProperties, Common.HeaderFooterType.DefaultHeader);
                                    }
                                }
                                else
                                {
                                    // With no break above the picture, the first SectionProperties
                                    // in the body in document order is used. Its first-page header
                                    // is requested whether or not TitlePage is set.
                                    sectionProperties = doc.MainDocumentPart.Document.Body.Descendants<SectionProperties>().FirstOrDefault();
                                    if (sectionProperties != null)
                                    {
                                        header = Common.GetHeader(sectionProperties, Common.HeaderFooterType.FirstHeader);
                                    }
                                }

                                if (header != null)
                                {
                                    // Only the first VML shape in the header and that shape's
                                    // first TextPath are read. The key is absent if any step finds
                                    // nothing.
                                    if (header.Descendants<DocumentFormat.OpenXml.Vml.Shape>().Any())
                                    {
                                        DocumentFormat.OpenXml.Vml.Shape shape = header.Descendants<DocumentFormat.OpenXml.Vml.Shape>().FirstOrDefault();
                                        if (shape.Elements<DocumentFormat.OpenXml.Vml.TextPath>().Any())
                                        {
                                            DocumentFormat.OpenXml.Vml.TextPath textpath = shape.Elements<DocumentFormat.OpenXml.Vml.TextPath>().FirstOrDefault();
                                            // The TextPath string attribute holds the watermark
                                            // text and is stored under textpath_string.
                                            if (textpath.String != null)
                                            {
                                                values.Add("textpath_string", textpath.String.ToString());
                                            }
                                        }
                                    }
                                }
                            }
                            , CheckPrs.Mode.EQUAL));

                        sp.setDescription("Word.docx中，仅在标题和目录所在页面显示文字水印“草稿”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前文字水印设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点13.1异常" + e.Message);
                    }

                    //14.自动更新
                    try
                    {
                        //14.1
                        Dictionary<string, int> paras = new Dictionary<string, int> { { "发现", 1 }, { "生命周期", 1 } };
                        // For each heading text, the paragraph found with index 1 must show the
                        // text directly followed by a digit. This is how the point checks that
                        // contents entries carry page numbers.
                        ScorePoint sp = new ScorePoint("14.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                foreach (KeyValuePair<string, int> t in paras)
                                {
                                    Paragraph p = Common.GetParagraph(ref doc, t.Key, t.Value);
                                    if (p != null)
                                    {
                                        // The key goes into the pattern unescaped, so keys must
                                        // not contain regular expression metacharacters. Example:
                                        // 发现 with run text 发现12 gives true; a character between
                                        // the two, such as a tab, gives false if
                                        // GetParagraphRunText keeps it.
                                        values[t.Key] = Regex.IsMatch(Common.GetParagraphRunText(p), t.Key + "[0-9]");
                                    }
                                }
                            }
                            , CheckPrs.Mode.EQUAL));

                        sp.setDescription("Word.docx中，应更新目录");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未更新目录");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点14.1异常!(" + e.Message + ")");
                    }

                    // Same test as 14.1, applied to the first and last caption texts, so the
                    // figure-table entries must show a digit right after the caption text.
                    try
                    {
                        //14.2
                        Dictionary<string, int> paras = new Dictionary<string, int> { { "通过计算机重建的一个轮状病毒的图像", 1 }, { "鸟嘌呤的类似物阿昔洛韦", 1 } };
                        ScorePoint sp = new ScorePoint("14.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                foreach (KeyValuePair<string, int> t in paras)
                                {
                                    Paragraph para = Common.GetParagraph(ref doc, t.Key, t.Value);
                                    if (para != null)
                                    {
                                        // As in 14.1, the key is written only when a paragraph is
                                        // found, so a missing entry leaves its key absent.
                                        values[t.Key] = Regex.IsMatch(Common.GetParagraphRunText(para), t.Key + "[0-9]");
                                    }
                                }
                            }
                            , CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，应更新图表目录");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未更新图表目录");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点14.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        //14.3
                        ScorePoint sp = new ScorePoint("14.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Only direct body paragraphs with text are scanned, in document
                                // order.
                                IEnumerable<Paragraph> paras = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Length > 0);
                                bool flag = false;

                                foreach (Paragraph para in paras)
                                {
                                    // flag is set at the first paragraph whose text contains INDEX
                                    // and is never cleared, so that paragraph and every later one
                                    // are treated as index content.
                                    if (para.InnerText.Contains("INDEX"))
                                    {
                                        flag = true;
                                    }
                                    // Paragraphs containing 索引 are skipped, which keeps the
                                    // heading out of the keys.
                                    if (flag && !para.InnerText.Contains("索引"))
                                    {
                                        string paraText = "";
                                        // Only direct child runs that hold Text elements
                                        // contribute, so field code runs and runs nested in
                                        // hyperlinks are left out.
                                        IEnumerable<Run> fieldChars = para.Elements<Run>().Where(r => r.InnerText.Length > 0 && r.Elements<Text>().Any());
                                        foreach (Run run in fieldChars)
                                        {
                                            paraText += run.InnerText.ToString();
                                        }
                                        if (paraText != "")
                                        {
                                            // The key is the text before the first comma, with the
                                            // value true. Example: an entry reading 病毒, 3, 7 gives
                                            // the key 病毒. Two entries with the same text before
                                            // the comma make Add throw, and the catch then records
                                            // the point as failed.
                                            values.Add(paraText.Split(',').First(), true);
                                        }
                                    }
                                }
                            }
                            , CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word.docx”中，应更新索引");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未更新索引");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var message in sp.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点14.3异常" + e.Message);
                    }

                    // Closed once every point has run; it was opened only inside the user-document
                    // block.
                    Common.Close(ref answer_doc);
                }

                // user_doc is closed after answer_doc, and only the JSON fields are used from here
                // on.
                Common.Close(ref user_doc);
            }
            // Empty arrays are left out of the result rather than added empty.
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
            // Count is the number of entries in data, meaning points that reached data.Add, not
            // the 52 defined.
            result.Add("Count", data.Count);
            // Score is the raw sum of user scores, against a setTotalScore total of 30 across all
            // points.
            result.Add("Score", totalScore);
            // Style is a fixed Table marker added to every result.
            result.Add("Style", "Table");
            return result;
        }
    }
}
