/*
 * Grades one Word formatting exercise by comparing the user's document with an answer document,
 * and for one point with a source document. Check opens the user file and then the answer file,
 * runs 64 score points in a fixed order, and builds one JObject as the result. Each point makes a
 * property comparison with a CheckPrs helper. That is either a ready-made check or a
 * CheckCustomProperties callback that reads and normalises values from whichever document it is
 * handed. The point wraps the comparison in a ScorePoint with an id, description, maximum score,
 * marking mode and wrong-info template, then feeds the shared data, totalScore and wrongInfo
 * fields. The source document is opened only around score point 10.1 and closed right after it.
 * The answer and user documents are closed once every point has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Shape = DocumentFormat.OpenXml.Vml.Shape;
using DW = DocumentFormat.OpenXml.Wordprocessing;

using Newtonsoft.Json.Linq;

namespace Word.Questions
{
    /// <summary>
    /// Holds mutable result state that is never reset, so each instance supports one Check call. A
    /// second call would keep the first call's points and score, and JObject.Add would throw
    /// ArgumentException when it adds Count or Score to result again.
    /// </summary>
    class question_141409
    {
        /// <summary>
        /// Output object, filled only at the end of Check. It gets data, OpenDocErrors and
        /// WrongInfo only when each is non-empty, and it always gets Count, Score and Style.
        /// </summary>
        private JObject result = new JObject();
        /// <summary>
        /// Gets one entry for each score point that completes without an exception, in execution
        /// order. Its Count becomes the reported Count, so a point whose check throws is missing
        /// here rather than recorded with zero.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Passed by ref to every Common.Open call, so problems opening the user, answer or source
        /// document land in one array. That array is emitted as OpenDocErrors only when it is
        /// non-empty.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Flat list that gets two kinds of text: the feedback messages each ScorePoint produces,
        /// and an exception message for any point whose try block failed. Each exception entry
        /// carries its score point id, so the broken check can be identified.
        /// </summary>
        private JArray wrongInfo = new JArray();

        /// <summary>
        /// Running sum of getUserScore over completed points. The maximum scores set in this file
        /// add up to 30 across 64 points; for example 7.1 to 7.18 give 18 × 0.3 = 5.4. A point that
        /// throws, or 10.1 when the source document cannot be opened, adds nothing.
        /// </summary>
        private double totalScore = 0;

        // 两个评分依赖文件
        private const string user_file = "Word.docx";
        /// <summary>
        /// Name given to Common.Open with the caller's source path. Only score point 10.1 reads the
        /// document opened from it.
        /// </summary>
        private const string source_file = "Word素材.docx";
        /// <summary>
        /// Same name as user_file. The two opens differ only by the path argument passed alongside
        /// each name and by the extra true argument on the user open.
        /// </summary>
        private const string answer_file = "Word.docx";
        /// <summary>
        /// Each is non-null only between its Common.Open and Common.Close calls in Check. The
        /// CheckPrs, GetPrs and Common helpers receive them by ref.
        /// </summary>
        private WordprocessingDocument user_doc, source_doc, answer_doc;


        /// <summary>
        /// Returns a constant. It does not touch the documents or any field, so it can be called
        /// before or after Check.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Nesting sets the preconditions. No score point runs unless both the user and the answer
        /// document opened; otherwise result holds only OpenDocErrors if present, Count 0, Score 0
        /// and Style. Each point sits in its own try/catch, so an exception costs only that point.
        /// Later points still run, and the documents are still closed afterwards because none of
        /// these exceptions escapes.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // 尝试打开用户文件，如果失败，直接终止答案，并报错
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, true))
            {
                // 尝试打开答案文件
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors))
                {
                    // 2.1
                    #region scorePoint2.1
                    try
                    {
                        // Compares only the title document property, in EQUAL mode. The expected
                        // title is whatever the answer document holds; the string in the
                        // description is shown to the user, not used in the comparison.
                        JObject prs = CheckPrs.CheckDocProperties(ref user_doc, ref answer_doc, new List<string>(new string[]{"title"}), CheckPrs.Mode.EQUAL);
                        // Every score point follows this order: build the comparison, create the
                        // ScorePoint from it, call all setters, then read getResult, getUserScore
                        // and getWrongInfo. The id string is what identifies the point in the
                        // output.
                        ScorePoint scorePoint = new ScorePoint("2.1", prs);
                        scorePoint.setDescription("“Word.docx”中，文档的标题属性应设置为“语义网格的研究现状与展望”");
                        // Every score point in this file passes an empty solution string.
                        scorePoint.setSolution("");
                        // Worth 0.5 here. The per-point maximums vary between 0.3 and 1, and
                        // together they total 30.
                        scorePoint.setTotalScore(0.5);
                        // The single-property points mostly use this first-false-property mode.
                        // Points whose templates name several keys usually use the
                        // all-false-properties variant instead.
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // {userValue} is a placeholder for the value read from the user's
                        // document, so the message can quote the title the user actually set.
                        scorePoint.setWrongInfoTemplet("当前文档标题属性设置错误，当前为“{userValue}”");
                        // Each completed point adds exactly one entry to data, so the position of
                        // an entry follows the order of the blocks in this method.
                        data.Add(scorePoint.getResult());
                        // The earned score is added even when it is zero, which keeps totalScore
                        // the sum over every completed point.
                        totalScore += scorePoint.getUserScore();
                        // Messages are copied one at a time so wrongInfo stays a flat array of
                        // strings and not an array of arrays.
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        // Only the exception message is kept, prefixed with the point id. Nothing
                        // is added to data or totalScore for this point, and execution continues
                        // with 3.1.
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 3.1
                    #region scorePoint3.1
                    try
                    {
                        // A custom callback is used so letter paper is accepted in either
                        // orientation, which a plain EQUAL comparison of width and height could
                        // not do. The callback only writes a pgSz key, and that key is what gets
                        // compared.
                        JObject prs = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Reads just the page width and height, passing the same section
                            // argument of -1 as the other page-setup points. The values are
                            // compared below as strings.
                            JObject v = GetPrs.GetSectionProperties(ref doc, -1, new List<string>(new string[] { "pgSz_w", "pgSz_h" }));
                            // If either dimension is missing, no pgSz key is written. The user's
                            // values then lack a key that an answer document on letter paper would
                            // have, and the point fails.
                            if (v["pgSz_w"] != null && v["pgSz_h"] != null)
                            {
                                // 21.59 27.94 为信纸的宽高，单位是厘米
                                if (v["pgSz_w"].ToString() == "21.59" && v["pgSz_h"].ToString() == "27.94")
                                {
                                    // The match is on exact strings, so a width formatted as 21.6
                                    // or 21.590 is not accepted. The result depends on how
                                    // GetSectionProperties formats centimetres.
                                    values["pgSz"] = true;
                                }
                                // 27.94 21.59 为信纸的宽高，单位是厘米
                                else if (v["pgSz_h"].ToString() == "21.59" && v["pgSz_w"].ToString() == "27.94")
                                {
                                    // The swapped pair covers landscape letter paper; orientation
                                    // itself is judged separately in 3.2. Any other size leaves
                                    // pgSz unset rather than writing false.
                                    values["pgSz"] = true;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL);
                        // The 3.x page-setup points are each worth 0.3, seven of them in all, 2.1
                        // together.
                        ScorePoint scorePoint = new ScorePoint("3.1", prs);
                        scorePoint.setDescription("“Word.docx”中，文档的纸张大小应为“信纸”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前文档纸张大小设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 3.2
                    #region scorePoint3.2
                    try
                    {
                        // Only pgSz_orient is compared, so a page with portrait dimensions but a
                        // landscape orient attribute, or the reverse, is judged solely by the
                        // attribute.
                        JObject prs = CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>(new string[] { "pgSz_orient" }), CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("3.2", prs);
                        scorePoint.setDescription("“Word.docx”中，文档的纸张方向应为“纵向”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前纸张方向未设置为纵向");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 3.3
                    #region scorePoint3.3
                    try
                    {
                        // CheckSettings reads document-wide settings rather than section
                        // properties. Unlike the section checks, no comparison mode argument is
                        // passed here.
                        JObject prs = CheckPrs.CheckSettings(ref user_doc, ref answer_doc, new List<string>(new string[]{ "mirrorMargins" }));
                        ScorePoint scorePoint = new ScorePoint("3.3", prs);
                        scorePoint.setDescription("“Word.docx”中，页码范围应设置为多页的“对称页边距”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // A single fixed message with no placeholder, because the only compared
                        // key is a flag whose raw value would not help the user.
                        scorePoint.setWrongInfoTemplet("当前页码范围未设置为“对称页边距”");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 3.4
                    #region scorePoint3.4
                    try
                    {
                        // Top and bottom margins are compared together. The template uses {key} so
                        // each message can name whichever margin differs, along with the user's
                        // value in centimetres.
                        JObject prs = CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>(new string[] { "pgMar_top", "pgMar_bottom" }), CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("3.4", prs);
                        scorePoint.setDescription("“Word.docx”中，页边距上、下均为2厘米");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        // With two independent keys, the all-false-properties mode is chosen so
                        // both margins can be reported when both are wrong.
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 3.5
                    #region scorePoint3.5
                    try
                    {
                        // The stored keys are pgMar_left and pgMar_right even though the
                        // requirement speaks of inner and outer margins. With mirror margins
                        // turned on, as checked in 3.3, OOXML treats left as inside and right as
                        // outside.
                        JObject prs = CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>(new string[] { "pgMar_left", "pgMar_right" }), CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("3.5", prs);
                        scorePoint.setDescription("“Word.docx”中，内侧页边距为2厘米，外侧页边距为2.5厘米");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // A JObject template maps each property key to its own message, in place
                        // of the single string most points use. This lets each message use the
                        // inner and outer wording instead of the raw key.
                        JObject o = new JObject();
                        o.Add("pgMar_left", "当前【内侧页边距】设置错误，当前为{userValue}cm");
                        o.Add("pgMar_right", "当前【外侧页边距】设置错误，当前为{userValue}cm");
                        scorePoint.setWrongInfoTemplet(o);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.5异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 3.6
                    #region scorePoint3.6
                    try
                    {
                        // The header and footer distances from the page edge are attributes of the
                        // same pgMar element as the margins, which is why these keys share its
                        // prefix.
                        JObject prs = CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>(new string[] { "pgMar_header", "pgMar_footer" }), CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("3.6", prs);
                        scorePoint.setDescription("“Word.docx”中，页眉和页脚距边界均应为1.2厘米");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.6异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 3.7
                    #region scorePoint3.7
                    try
                    {
                        // The per-page line count comes from the document grid of the section
                        // passed as -1. No property list or mode is given, and {userValue} later
                        // reports the user's count.
                        JObject prs = CheckPrs.CheckDocGridLineCount(ref user_doc, ref answer_doc, -1);
                        ScorePoint scorePoint = new ScorePoint("3.7", prs);
                        scorePoint.setDescription("“Word.docx”中，应指定文档行网格，每页41行");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前文档每页行数设置错误，当前为{userValue}行");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.7异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 4.1
                    #region scorePoint4.1
                    try
                    {
                        // The user's count must equal the answer document's count. The argument 2
                        // is forwarded unchanged to CheckBlankLineCounts.
                        JObject prs = CheckPrs.CheckBlankLineCounts(ref user_doc, ref answer_doc, 2, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("4.1", prs);
                        scorePoint.setDescription("“Word.docx”中，应删除文档中所有空行");
                        scorePoint.setSolution("");
                        // Each of the 4.x and 5.x content-cleanup points except 5.3 is worth 0.8.
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未删除所有空白行");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 4.2
                    #region scorePoint4.2
                    try
                    {
                        // Each key is the text used to find a paragraph and each value is the
                        // occurrence number passed with it. JObject.Add throws on a repeated key,
                        // so two entries cannot share the same text.
                        JObject paras = new JObject();
                        paras.Add("网格概念产生于90年代中期",1);
                        paras.Add("粗管Fat Pipe在网络中指一个数据传输电路或网络",1);
                        paras.Add("语义网Semantic Web与语义网络Semantic Net含义截然不同",1);
                        // Paragraphs are found by their text, and their run text is compared with
                        // the answer. A paragraph that still holds the annotation text therefore
                        // differs from the answer's paragraph.
                        JObject prs = CheckPrs.CheckParagraphsRunText(ref user_doc, ref answer_doc, paras, Common.MatchMode.Text);
                        ScorePoint scorePoint = new ScorePoint("4.2", prs);
                        scorePoint.setDescription("“Word.docx”中，应删除文档中所有以黄色突出显示的注释性文字");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未删除所有黄色突出显示的注释性文字");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 4.3
                    #region scorePoint4.3
                    try
                    {
                        // The callback starts from an empty values object and only ever writes
                        // color=false. A document with no red text and one with red text differ
                        // only in whether that key is present.
                        JObject prs = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Only MainDocumentPart.Document.Body is searched, so runs in headers,
                            // footers, footnotes and comments, which live in other parts, are not
                            // inspected.
                            if (doc.MainDocumentPart.Document.Body.Descendants<Run>().Where<Run>((r) =>
                            {
                                // Runs with empty text are skipped, so formatting-only runs do not
                                // count. A run counts only when it has a Color element whose Val
                                // text is exactly FF0000.
                                return r.InnerText.Length > 0 &&
                                r.RunProperties != null &&
                                r.RunProperties.Color != null &&
                                r.RunProperties.Color.Val.ToString() == "FF0000";
                            }).Count<Run>() > 0)
                            {
                                // Any number of matching runs gives the same single false value,
                                // so the check cannot tell one leftover red run from many.
                                values["color"] = false;
                            }
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("4.3", prs);
                        scorePoint.setDescription("“Word.docx”中，文档中的所有红色字体文字的字体颜色应修改为黑色");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未将所有红色文字修改为黑色");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 5.1
                    #region scorePoint5.1
                    try
                    {
                        // Four paragraphs named in the comments, each found by text at occurrence
                        // 1. Their run text must match the answer's, so a missing or wrong
                        // citation mark changes the comparison.
                        JObject paras = new JObject();
                        paras.Add("随着我们从一定规模的电子科学应用中不断地获取经验",1);
                        paras.Add("作为网络服务的新增内容，OGSI被认为是用来满足网格计算的特定要求的",1);
                        paras.Add("为此，针对网络服务的网络本体语言（OWL-S）[24] 自然而然地在OWL的基础上定义了丰富的语义网描述",1);
                        paras.Add("由于托管检测程序会生成巨量的内容，乳腺癌检测过程也会包含一个注解的任务",1);
                        // The same text-matching comparison as 4.2 is reused here: the whole run
                        // text of each located paragraph is compared, not just the citation.
                        JObject prs = CheckPrs.CheckParagraphsRunText(ref user_doc, ref answer_doc, paras, Common.MatchMode.Text);
                        ScorePoint scorePoint = new ScorePoint("5.1", prs);
                        scorePoint.setDescription("“Word.docx”中，批注中指出的引注缺失或引注错误应进行修订");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // {key} is the text used to find the paragraph, so the message quotes the
                        // paragraph's opening words followed by an ellipsis.
                        scorePoint.setWrongInfoTemplet("当前未根据批注修改段落“{key}……”的引注问题");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 5.2
                    #region scorePoint5.2
                    try
                    {
                        // Counts occurrences of the two full-width bracket characters in each
                        // document. The user's counts must equal the answer document's counts.
                        JObject prs = CheckPrs.CheckWordsCount(ref user_doc, ref answer_doc, new List<string>(new string[]{"［","］"}), CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("5.2", prs);
                        scorePoint.setDescription("“Word.docx”中，所有引注的方括号均应为半角的“[]”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未将所有引注的方括号设置为半角的“[]”");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 5.3
                    #region scorePoint5.3
                    try
                    {
                        // The user's remaining comment count must equal the answer document's;
                        // {userValue} reports how many the user has left.
                        JObject prs = CheckPrs.CheckCommentCounts(ref user_doc, ref answer_doc, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("5.3", prs);
                        scorePoint.setDescription("“Word.docx”中，所有的批注应全部删除");
                        scorePoint.setSolution("");
                        // Worth 0.6, the only point in this file with that maximum.
                        scorePoint.setTotalScore(0.6);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前文档中的批注未全部删除，当前还剩{userValue}处批注");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 6.1
                    #region scorePoint6.1
                    try
                    {
                        // Unlike most callbacks, this one replaces values outright instead of
                        // adding keys. That is why values is a ref parameter: the new object has
                        // to reach CheckCustomProperties.
                        JObject prs = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Reads the column settings of the section found from the first
                            // paragraph matching the given text. The number of columns, the
                            // spacing and the separator flag become the compared keys.
                            values = GetPrs.GetSectionProperties(ref doc, "引言", 1, new List<string>(new string[] { "cols_num", "cols_space", "cols_sep" }), Common.MatchMode.Text);
                            // If the spacing is absent, the key is left out and compared as
                            // missing.
                            if (values["cols_space"] != null)
                            {
                                // The value is parsed as a double and truncated toward zero, so
                                // fractional differences vanish: 420.7 and 420 both become 420. A
                                // value that does not parse throws here, and the whole point ends
                                // up in the catch.
                                int s = (int)double.Parse(values["cols_space"].ToString());
                                values["cols_space"] = s;
                            }
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("6.1", prs);
                        scorePoint.setDescription("“Word.docx”中，“关键词”段落之后的所有段落应分为两栏，栏间距为2字符，且带有分隔线");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject o = new JObject();
                        o.Add("cols_num", "当前“关键词”段落之后的所有段落栏目数量设置错误");
                        o.Add("cols_space", "当前“关键词”段落之后的所有段落栏目间距设置错误");
                        o.Add("cols_sep", "当前“关键词”段落之后的所有段落栏目未带分隔线");
                        scorePoint.setWrongInfoTemplet(o);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 7.1
                    #region scorePoint7.1
                    try
                    {
                        // Asks CheckParagraphsWithSpecifiedStyle about the style id Title and
                        // compares the outcome with the answer. {key} in the template names the
                        // text that fails.
                        JObject prs = CheckPrs.CheckParagraphsWithSpecifiedStyle(ref user_doc, ref answer_doc, "Title");
                        ScorePoint scorePoint = new ScorePoint("7.1", prs);
                        scorePoint.setDescription("“Word.docx”中，紫色字体文本应设置为“标题”样式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未将文档中紫色文本“{key}”改为“标题”样式");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 7.2
                    #region scorePoint7.2
                    try
                    {
                        JObject prs = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // The style is looked up by name. If it is missing or has no paragraph
                            // properties, values stays empty and so differs from an answer
                            // document whose Title style defines them.
                            Style style = Common.GetStyleByName(ref doc, "Title");
                            if (style != null && style.StyleParagraphProperties != null)
                            {
                                // Outline level, justification, and spacing before and after in
                                // lines are read. The true argument is forwarded unchanged, as in
                                // the other style-based callbacks.
                                Common.GetStyleProperties(ref doc, style, new List<string>(new string[] { "outlineLvl_val", "jc_val", "spacing_beforeLines", "spacing_afterLines" }), ref values, true);
                                // Any Indentation element at all counts as wrong, whatever its
                                // attributes, and writes ind=false. A style without one gets no
                                // ind key, so the user matches only when the answer's Title style
                                // also has none.
                                if (style.StyleParagraphProperties.Indentation != null)
                                {
                                    values.Add("ind", false);
                                }
                            }
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("7.2", prs);
                        scorePoint.setDescription("“Word.docx”中，“标题”样式的大纲级别应为1级，对齐方式为居中对齐，无段落缩进，段前段后均0.5行");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // The ind key has its own message, and every other failing key falls back
                        // to the default template, which names it through {key}.
                        JObject o = new JObject();
                        o.Add("ind", "当前未设置为无段落缩进");
                        o.Add("default", "当前标题“{key}”设置错误");
                        scorePoint.setWrongInfoTemplet(o);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 7.3
                    #region scorePoint7.3
                    try
                    {
                        // Reads the East Asian and ASCII font names of the Title style and
                        // compares them in EQUAL mode. The true argument matches the flag used in
                        // the callback style reads.
                        JObject prs = CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "Title", new List<string>(new string[]{"rFonts_eastAsia","rFonts_ascii"}), true, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("7.3", prs);
                        scorePoint.setDescription("“Word.docx”中，“标题”样式的中文字体应设置为宋体，西文字体应为Cambria");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前标题“{key}”设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 7.4
                    #region scorePoint7.4
                    try
                    {
                        JObject prs = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            Style style = Common.GetStyleByName(ref doc, "Title");
                            if (style != null && style.StyleParagraphProperties != null)
                            {
                                // Bold, font size and color are read from the Title style. Bold
                                // and size stay as raw values that must equal the answer's.
                                Common.GetStyleProperties(ref doc, style, new List<string>(new string[] { "b", "sz_val", "color_val" }), ref values, true);
                                // A missing color and an explicit 000000 are both turned into
                                // true, so a style that inherits black matches one that sets
                                // black. Any other color stays a string and cannot equal true.
                                if (values["color_val"] == null || values["color_val"].ToString() == "000000")
                                {
                                    values["color_val"] = true;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("7.4", prs);
                        scorePoint.setDescription("“Word.docx”中，“标题”样式的字号为四号，字体颜色为黑色，字形为加粗");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        JObject o = new JObject();
                        // The b key has its own message, and other failing keys use the default
                        // template.
                        o.Add("b", "当前“标题”样式【字形】设置错误");
                        o.Add("default", "当前“标题”样式“{key}”设置错误");
                        scorePoint.setWrongInfoTemplet(o);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.4异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 7.5
                    #region scorePoint7.5
                    try
                    {
                        // Finds the author paragraph by text at occurrence 1 and compares the East
                        // Asian and ASCII fonts reported for it.
                        JObject prs = CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "David De Roure", 1, new List<string>(new string[]{"rFonts_eastAsia","rFonts_ascii"}), Common.MatchMode.Text , CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("7.5", prs);
                        scorePoint.setDescription("“Word.docx”中，作者的中文字体应设置为微软雅黑，西文字体应为Cambria");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前作者的{key}设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.5异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 7.6
                    #region scorePoint7.6
                    try
                    {
                        JObject prs = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Both the bold and italic elements and their val attributes are
                            // requested, so the callback can tell a property that is not set from
                            // one that is set explicitly off.
                            JObject o = GetPrs.GetParagraphStyleProperties(ref doc, "David De Roure", 1, new List<string>(new string[] { "sz_val", "color_val", "b", "i", "b_val", "i_val" }), Common.MatchMode.Text);
                            // Regular glyph style is accepted when none of the four properties is
                            // present. The Chinese key is what later appears as {key} in the
                            // message.
                            if (o["b"] == null && o["b_val"] == null && o["i"] == null && o["i_val"] == null)
                            {
                                values["【字形】"] = true;
                            }
                            else if (o["b_val"] != null && o["b_val"].ToString() == "0" || o["i_val"] != null && o["i_val"].ToString() == "0")
                            {
                                // An explicit val of 0 on bold or on italic also counts as
                                // regular. This key is never set to false; it is only left absent,
                                // and that absence makes the comparison fail.
                                values["【字形】"] = true;
                            }
                            // A missing color is treated as the inherited default and counted as
                            // black.
                            if (o["color_val"] == null)
                            {
                                values["color_val"] = true;
                            }
                            else if (o["color_val"] != null && o["color_val"].ToString() == "000000")
                            {
                                // An explicit 000000 is folded to the same true value, so either
                                // form matches the answer.
                                values["color_val"] = true;
                            }
                            // Font size is copied only when present, so a missing size is compared
                            // as absent rather than as some default.
                            if (o["sz_val"] != null)
                            {
                                values["sz_val"] = o["sz_val"];
                            }
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("7.6", prs);
                        scorePoint.setDescription("“Word.docx”中，作者的字号为五号，字体颜色为黑色，字形为常规");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前作者的{key}设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.6异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 7.7
                    #region scorePoint7.7
                    try
                    {
                        JObject prs = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Takes the first paragraph that matches the author text; the style
                            // properties read below come from that paragraph.
                            Paragraph p = Common.GetParagraph(ref doc, "David De Roure", 1, Common.MatchMode.Text);
                            // Reads only outline level and justification. Indentation is not among
                            // the keys, so the no-indent part of the description is not checked
                            // here.
                            Common.GetParagraphStyleProperties(ref doc, p, new List<string>(new string[] { "outlineLvl_val", "jc_val" }), ref values);
                            if (values["outlineLvl_val"] == null)
                            {
                                // A missing outline level becomes 9, the OOXML value for body
                                // text, so a paragraph with no explicit level equals one
                                // explicitly set to body text.
                                values["outlineLvl_val"] = "9";
                            }
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("7.7", prs);
                        scorePoint.setDescription("“Word.docx”中，作者的大纲级别应为“正文文本”，对齐方式为居中对齐，无段落缩进");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        JObject o = new JObject();
                        // With only a default entry, every failing key produces the same message,
                        // with its name substituted for {key}.
                        o.Add("default", "当前作者的“{key}”设置错误");
                        scorePoint.setWrongInfoTemplet(o);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.7异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 7.8
                    #region scorePoint7.8
                    try
                    {
                        // The heading texts with their occurrence numbers. Values such as -2, -1
                        // and 6 are passed to the lookup unchanged, and 7.19 reuses the first
                        // seven of these entries.
                        JObject paras = new JObject();
                        paras.Add("引言",1);
                        paras.Add("语义网格的研究前景",1);
                        paras.Add("语义网格的需求",-2);
                        paras.Add("语义网格的技术现状",1);
                        paras.Add("案例研究",-1);
                        paras.Add("讨论", 6);
                        paras.Add("研究方向", 1);
                        paras.Add("致谢", 1);
                        paras.Add("参考文献", 1);
                        // Only name_val is compared for each listed heading, in EQUAL mode against
                        // the answer.
                        JObject prs = CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>(new string[]{"name_val"}), Common.MatchMode.Text, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("7.8", prs);
                        scorePoint.setDescription("“Word.docx”中，黄色字体文本应设置为“标题1”样式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        // The first-false mode here means one message names the first heading that
                        // fails, through {key}.
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前黄色文本“{key}”未设置为“标题1”样式");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.8异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 7.9
                    #region scorePoint7.9
                    try
                    {
                        JObject prs = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // heading 1 is the built-in style name. A missing style or one without
                            // paragraph properties leaves values empty.
                            Style style = Common.GetStyleByName(ref doc, "heading 1");
                            if (style != null && style.StyleParagraphProperties != null)
                            {
                                // The same four keys as the Title check in 7.2, but without the
                                // ind flag, so indentation does not affect this point.
                                Common.GetStyleProperties(ref doc, style, new List<string>(new string[] { "outlineLvl_val", "jc_val", "spacing_beforeLines", "spacing_afterLines" }), ref values, true);
                            }
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("7.9", prs);
                        scorePoint.setDescription("“Word.docx”中，“标题1”样式的大纲级别应为1级，对齐方式为左对齐，无段落缩进，段前段后均0.5行");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        JObject o = new JObject();
                        o.Add("default", "当前“标题1”样式“{key}”设置错误");
                        scorePoint.setWrongInfoTemplet(o);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.9异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 7.10
                    #region scorePoint7.10
                    try
                    {
                        // Font names of the heading 1 style, compared key by key with the answer.
                        // {key} in the message names the font slot that differs.
                        JObject prs = CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string>(new string[]{"rFonts_eastAsia","rFonts_ascii"}), true, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("7.10", prs);
                        scorePoint.setDescription("“Word.docx”中，“标题1”样式的中文字体应设置为微软雅黑，西文字体应为Cambria");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前“标题1”样式“{key}”设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.10异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 7.11
                    #region scorePoint7.11
                    try
                    {
                        JObject prs = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Same structure as 7.4 but for heading 1; the branch is skipped when
                            // the style has no paragraph properties, even if it has run
                            // properties.
                            Style style = Common.GetStyleByName(ref doc, "heading 1");
                            if (style != null && style.StyleParagraphProperties != null)
                            {
                                Common.GetStyleProperties(ref doc, style, new List<string>(new string[] { "b", "sz_val", "color_val" }), ref values, true);
                                // Missing and 000000 colors both become true, matching the
                                // normalisation in 7.4.
                                if (values["color_val"] == null || values["color_val"].ToString() == "000000")
                                {
                                    values["color_val"] = true;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("7.11", prs);
                        scorePoint.setDescription("“Word.docx”中，“标题1”样式的字号为小四，字体颜色为黑色，字形为加粗");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        JObject o = new JObject();
                        o.Add("b", "当前“标题1”样式的【字形】设置错误");
                        o.Add("default", "当前“标题1”样式的“{key}”设置错误");
                        scorePoint.setWrongInfoTemplet(o);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.11异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 7.12
                    #region scorePoint7.12
                    try
                    {
                        JObject paras = new JObject();
                        // The first value is 3 and several others are 2, so those headings are
                        // looked up by a later match of the same text.
                        paras.Add("网络服务",3);
                        paras.Add("软件Agent（软件智能体）",1);
                        paras.Add("元数据",2);
                        paras.Add("本体与推理",1);
                        paras.Add("语义网服务",2);
                        paras.Add("CombeChem/eBank",1);
                        paras.Add("CoAKTinG",1);
                        paras.Add("MIAKT",1);
                        paras.Add("医学设备",1);
                        // Only name_val is compared, as for the section headings in 7.8.
                        JObject prs = CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>(new string[]{"name_val"}), Common.MatchMode.Text, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("7.12", prs);
                        scorePoint.setDescription("“Word.docx”中，绿色字体文本应设置为“标题2”样式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前绿色文本“{key}”样未设置为“标题2”样式");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.12异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 7.13
                    #region scorePoint7.13
                    try
                    {
                        JObject prs = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Heading 2 counterpart of 7.9: the same four paragraph keys, read
                            // with the same true flag.
                            Style style = Common.GetStyleByName(ref doc, "heading 2");
                            if (style != null && style.StyleParagraphProperties != null)
                            {
                                Common.GetStyleProperties(ref doc, style, new List<string>(new string[] { "outlineLvl_val", "jc_val", "spacing_beforeLines", "spacing_afterLines" }), ref values, true);
                            }
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("7.13", prs);
                        scorePoint.setDescription("“Word.docx”中，“标题2”样式的大纲级别应为2级，对齐方式为左对齐，无段落缩进，段前段后均0.2行");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        JObject o = new JObject();
                        o.Add("default", "当前“标题2”样式“{key}”设置错误");
                        scorePoint.setWrongInfoTemplet(o);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.13异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 7.14
                    #region scorePoint7.14
                    try
                    {
                        // Fonts of heading 2, compared exactly as in 7.10.
                        JObject prs = CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string>(new string[]{"rFonts_eastAsia","rFonts_ascii"}), true, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("7.14", prs);
                        scorePoint.setDescription("“Word.docx”中，“标题2”样式的中文字体应设置为楷体，西文字体应为Cambria");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前“标题2”样式“{key}”设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.14异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 7.15
                    #region scorePoint7.15
                    try
                    {
                        JObject prs = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            Style style = Common.GetStyleByName(ref doc, "heading 2");
                            if (style != null && style.StyleParagraphProperties != null)
                            {
                                Common.GetStyleProperties(ref doc, style, new List<string>(new string[] { "b", "sz_val", "color_val" }), ref values, true);
                                // The same black-color normalisation as 7.4 and 7.11, so inherited
                                // and explicit black are equal.
                                if (values["color_val"] == null || values["color_val"].ToString() == "000000")
                                {
                                    values["color_val"] = true;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("7.15", prs);
                        scorePoint.setDescription("“Word.docx”中，“标题2”样式的字号为五号，字体颜色为黑色，字形为加粗");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        JObject o = new JObject();
                        o.Add("b", "当前“标题2”样式的【字形】设置错误");
                        o.Add("default", "当前“标题2”样式的“{key}”设置错误");
                        scorePoint.setWrongInfoTemplet(o);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.15异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 7.16
                    #region scorePoint7.16
                    try
                    {
                        JObject paras = new JObject();
                        // The three quotation paragraphs. They are found by text at occurrence 1,
                        // and 7.17 and 7.18 declare the same three.
                        paras.Add("真正能够准确描述网格的概念是指能够在动态变化的、多部门或团体的虚拟组织中的协调资源共享和问题求解",1);
                        paras.Add("电子科学提供了计算机和通信技术如何支持和提高科学处理的前景",1);
                        paras.Add("为了创建数据交换的通用媒介，必须正视个人信息管理、企业应用集成和全球商业、科学和文化数据共享等资源的顺利互联问题",1);
                        // Fonts are compared per quotation paragraph, so {key} in the message
                        // quotes the paragraph text that fails.
                        JObject prs = CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>(new string[] { "rFonts_eastAsia", "rFonts_ascii" }), Common.MatchMode.Text, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("7.16", prs);
                        scorePoint.setDescription("“Word.docx”中，原文引用内容的中文字体应设置为仿宋，西文字体应为Times New Roman");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前原文引用“{key}”【字体】设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch(Exception e)
                    {
                        wrongInfo.Add("评分点7.16异常!("+e.Message+")");
                    }
                    #endregion
                    // 7.17
                    #region scorePoint7.17
                    try
                    {
                        JObject paras = new JObject();
                        paras.Add("真正能够准确描述网格的概念是指能够在动态变化的、多部门或团体的虚拟组织中的协调资源共享和问题求解",1);
                        paras.Add("电子科学提供了计算机和通信技术如何支持和提高科学处理的前景",1);
                        paras.Add("为了创建数据交换的通用媒介，必须正视个人信息管理、企业应用集成和全球商业、科学和文化数据共享等资源的顺利互联问题",1);
                        // paras is captured by the callback, so the same three quotations are read
                        // from every document the callback is handed.
                        JObject prs = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // 引用文本
                            foreach (var item in paras)
                            {
                                // A fresh object per quotation keeps each paragraph's results
                                // separate under its own text key.
                                JObject o = new JObject();
                                // (int)item.Value converts the stored JToken to the occurrence
                                // number; it would throw if an entry held a value that is not an
                                // integer.
                                JObject pv = GetPrs.GetParagraphStyleProperties(ref doc, item.Key, (int)item.Value, new List<string>(new string[] { "sz_val", "color_val", "b", "i", "b_val", "i_val" }), Common.MatchMode.Text);
                                if (pv["b"] == null && pv["b_val"] == null && pv["i"] == null && pv["i_val"] == null)
                                {
                                    // The same regular-glyph rules as 7.6: nothing set, or an
                                    // explicit val of 0.
                                    o["字形"] = true;
                                }
                                else if (pv["b_val"] != null && pv["b_val"].ToString() == "0" || pv["i_val"] != null && pv["i_val"].ToString() == "0")
                                {
                                    o["字形"] = true;
                                }
                                if (pv["color_val"] == null)
                                {
                                    // Missing color counts as black.
                                    o["color_val"] = true;
                                }
                                else if (pv["color_val"] != null && pv["color_val"].ToString() == "000000")
                                {
                                    o["color_val"] = true;
                                }
                                if (pv["sz_val"] != null)
                                {
                                    // Size is copied only when present.
                                    o["sz_val"] = pv["sz_val"];
                                }
                                // values.Add throws if two quotations share text. Each nested
                                // object is compared as a whole for its key.
                                values.Add(item.Key, o);
                            }
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("7.17", prs);
                        scorePoint.setDescription("“Word.docx”中，原文引用内容的字号为小五，字体颜色为黑色，字形为常规");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前原文引用“{key}”的字体格式设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.17异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 7.18
                    #region scorePoint7.18
                    try
                    {
                        JObject paras = new JObject();
                        paras.Add("真正能够准确描述网格的概念是指能够在动态变化的、多部门或团体的虚拟组织中的协调资源共享和问题求解",1);
                        paras.Add("电子科学提供了计算机和通信技术如何支持和提高科学处理的前景",1);
                        paras.Add("为了创建数据交换的通用媒介，必须正视个人信息管理、企业应用集成和全球商业、科学和文化数据共享等资源的顺利互联问题",1);
                        JObject prs = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // 引用文本
                            foreach (var item in paras)
                            {
                                JObject v = new JObject();
                                // GetParagraph locates the quotation by text and occurrence
                                // number, and properties are then read straight from that element.
                                Paragraph p = Common.GetParagraph(ref doc, item.Key, (int)item.Value, Common.MatchMode.Text);
                                // Outline level, justification, first-line indent in characters,
                                // left and right indents, and spacing before and after in lines
                                // are all compared raw against the answer.
                                Common.GetParagraphStyleProperties(ref doc, p, new List<string>(new string[] { "outlineLvl_val", "jc_val", "ind_firstLineChars", "ind_left", "ind_right", "spacing_beforeLines", "spacing_afterLines" }), ref v);
                                // Each quotation paragraph gets its own nested object keyed by its text.
                                if (v["outlineLvl_val"] == null)
                                {
                                    // Same body-text default as 7.7, so a missing level equals an
                                    // explicit 9.
                                    v["outlineLvl_val"] = "9";
                                }
                                // Keyed by the quotation text, so the first failing quotation is
                                // named in the message.
                                values.Add(item.Key, v);
                            }
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("7.18", prs);
                        scorePoint.setDescription("“Word.docx”中，原文引用内容的大纲级别应为“正文文本”，对齐方式为两端对齐，首行缩进2字符，段落左侧和右侧均缩进0.2厘米，段前段后均为0.2行");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前原文引用“{key}”的段落格式设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.18异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 7.19
                    #region scorePoint7.19
                    try
                    {
                        JObject paras = new JObject();
                        paras.Add("引言",1);
                        paras.Add("语义网格的研究前景",1);
                        paras.Add("语义网格的需求",-2);
                        paras.Add("语义网格的技术现状",1);
                        paras.Add("案例研究",-1);
                        paras.Add("讨论", 6);
                        paras.Add("研究方向", 1);
                        // Compares the numbering start value, number format and level text. A
                        // heading whose number was typed by hand has no numbering, so these keys
                        // are absent and do not match an answer that uses list numbering.
                        JObject prs = CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>(new string[] { "start_val", "numFmt_val", "lvlText_val" }), Common.MatchMode.Text, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("7.19", prs);
                        scorePoint.setDescription("“Word.docx”中，节标题应设置为对应的多级标题编号");
                        scorePoint.setSolution("");
                        // Worth 0.8, like 7.20, more than the 0.3 of each style point.
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前节标题的手动编号未设置为对应的多级标题编号");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.19异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 7.20
                    #region scorePoint7.20
                    try
                    {
                        JObject paras = new JObject();
                        paras.Add("网络服务", 3);
                        paras.Add("软件Agent（软件智能体）", 1);
                        paras.Add("元数据", 2);
                        paras.Add("本体与推理", 1);
                        paras.Add("语义网服务", 2);
                        paras.Add("CombeChem/eBank", 1);
                        paras.Add("CoAKTinG", 1);
                        paras.Add("MIAKT", 1);
                        paras.Add("医学设备", 1);
                        // The same numbering comparison for the subsection headings listed in
                        // 7.12.
                        JObject prs = CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>(new string[]{"start_val","numFmt_val","lvlText_val"}), Common.MatchMode.Text, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("7.20", prs);
                        scorePoint.setDescription("“Word.docx”中，小节标题应设置为对应的多级标题编号");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前小节标题的手动编号未设置为对应的多级标题编号");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.20异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 8.1
                    #region scorePoint8.1
                    try
                    {
                        JObject prs = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Locates the abstract paragraph by text at occurrence 1.
                            Paragraph p = Common.GetParagraph(ref doc, "摘要", 1, Common.MatchMode.Text);
                            Common.GetParagraphStyleProperties(ref doc, p, new List<string>(new string[] { "outlineLvl_val", "jc_val" }), ref values);
                            // Both an explicit 9 and a missing outline level become true. Any
                            // other level stays a string and differs from the answer's true, while
                            // jc_val stays raw.
                            if (values["outlineLvl_val"] != null && values["outlineLvl_val"].ToString() == "9")
                            {
                                values["outlineLvl_val"] = true;
                            }
                            else if (values["outlineLvl_val"] == null)
                            {
                                values["outlineLvl_val"] = true;
                            }
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("8.1", prs);
                        scorePoint.setDescription("“Word.docx”中，摘要部分的大纲级别应为“正文文本”，对齐方式为两端对齐，无段落缩进");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject o = new JObject();
                        o.Add("ind", "当前摘要未设置为无段落缩进");
                        o.Add("default", "当前摘要的“{key}”设置错误");
                        scorePoint.setWrongInfoTemplet(o);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 8.2
                    #region scorePoint8.2
                    try
                    {
                        JObject prs = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Only size and color are read for the abstract; glyph style is not
                            // part of this point.
                            JObject o = GetPrs.GetParagraphStyleProperties(ref doc, "摘要", 1, new List<string>(new string[] { "sz_val", "color_val" }), Common.MatchMode.Text);
                            if (o["color_val"] == null)
                            {
                                // Missing color counts as black, the same as in 7.6.
                                values["color_val"] = true;
                            }
                            else if (o["color_val"] != null && o["color_val"].ToString() == "000000")
                            {
                                values["color_val"] = true;
                            }
                            if (o["sz_val"] != null)
                            {
                                values["sz_val"] = o["sz_val"];
                            }
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("8.2", prs);
                        scorePoint.setDescription("“Word.docx”中，摘要部分的字号应为五号，字体颜色为黑色");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject o = new JObject();
                        o.Add("default", "当前摘要的“{key}”设置错误");
                        scorePoint.setWrongInfoTemplet(o);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 8.3
                    #region scorePoint8.3
                    try
                    {
                        JObject prs = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Same logic as 8.1, for the keywords paragraph.
                            Paragraph p = Common.GetParagraph(ref doc, "关键词", 1, Common.MatchMode.Text);
                            Common.GetParagraphStyleProperties(ref doc, p, new List<string>(new string[] { "outlineLvl_val", "jc_val" }), ref values);
                            // An explicit 9 or a missing level gives true; any other level stays
                            // raw and fails.
                            if (values["outlineLvl_val"] != null && values["outlineLvl_val"].ToString() == "9")
                            {
                                values["outlineLvl_val"] = true;
                            }
                            else if (values["outlineLvl_val"] == null)
                            {
                                values["outlineLvl_val"] = true;
                            }
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("8.3", prs);
                        scorePoint.setDescription("“Word.docx”中，关键词部分的大纲级别应为“正文文本”，对齐方式为两端对齐，无段落缩进");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject o = new JObject();
                        o.Add("ind", "当前关键词未设置为无段落缩进");
                        o.Add("default", "当前关键词的“{key}”设置错误");
                        scorePoint.setWrongInfoTemplet(o);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 8.4
                    #region scorePoint8.4
                    try
                    {
                        JObject prs = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Size and color of the keywords paragraph, normalised the same way as
                            // in 8.2.
                            JObject o = GetPrs.GetParagraphStyleProperties(ref doc, "关键词", 1, new List<string>(new string[] { "sz_val", "color_val" }), Common.MatchMode.Text);
                            if (o["color_val"] == null)
                            {
                                values["color_val"] = true;
                            }
                            else if (o["color_val"] != null && o["color_val"].ToString() == "000000")
                            {
                                values["color_val"] = true;
                            }
                            if (o["sz_val"] != null)
                            {
                                values["sz_val"] = o["sz_val"];
                            }
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("8.4", prs);
                        scorePoint.setDescription("“Word.docx”中，关键词分的字号应为五号，字体颜色为黑色");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // A plain string template is used here, so {key} names the failing
                        // property, color_val or sz_val.
                        scorePoint.setWrongInfoTemplet("当前关键词“{key}”设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.4异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 9.1
                    #region scorePoint9.1
                    try
                    {
                        // Passes 1 as the section argument, unlike the -1 used by the page-setup
                        // points, and compares only the page-number start value.
                        JObject prs = CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1, new List<string>(new string[]{"pgNumType_start"}), CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("9.1", prs);
                        scorePoint.setDescription("“Word.docx”中，文档的起始页码应为19");
                        scorePoint.setSolution("");
                        // Worth 0.5; the header points 9.2 and 9.3 are worth 1 each.
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前文档起始页码设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 9.2
                    #region scorePoint9.2
                    try
                    {
                        // The callback parameter is named valeus here and in 9.3, but it plays the
                        // same role as values elsewhere.
                        JObject prs = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject valeus) =>
                        {
                            // 奇数页页眉
                            Header header = Common.GetHeader(ref doc, 1, "default");
                            // 该页眉有内容内容
                            if (header != null && header.InnerText.Length > 0)
                            {
                                // 页眉中的所有域代码SdtRun
                                SdtRun sdt = header.Descendants<SdtRun>().Where<SdtRun>((s) =>
                                {
                                    // Finds the first content control whose alias contains the
                                    // given word. The Count guard keeps FirstOrDefault from being
                                    // called on an empty sequence.
                                    return s.Descendants<SdtAlias>().Count() > 0 && s.Descendants<SdtAlias>().FirstOrDefault<SdtAlias>().Val.ToString().Contains("标题");
                                }).FirstOrDefault<SdtRun>();
                                // 页眉中文档标题文本
                                Run doc_title = header.Descendants<Run>().Where<Run>((r) =>
                                {
                                    // Fallback for a title typed as plain text: the first run
                                    // whose text contains the same word.
                                    return r.InnerText.Contains("标题");
                                }).FirstOrDefault<Run>();
                                // 页眉中页码代码中的run元素
                                Run page_num = header.Descendants<Run>().Where<Run>((r) =>
                                {
                                    // The page field is found through its PAGE instruction text
                                    // inside a run, which is how field codes built from
                                    // field-character runs appear.
                                    return r.InnerText.Contains("PAGE");
                                }).FirstOrDefault<Run>();
                                // 页眉中是否包含空格分割的文档标题和页码
                                if (
                                    sdt != null &&
                                    page_num != null && 
                                    sdt.IsBefore(page_num)
                                    )
                                {
                                    {
                                        // IsBefore compares document order, so the title must come
                                        // before the page number. With the page number first,
                                        // title is left unset and the point fails.
                                        valeus["title"] = true;
                                    }
                                }
                                else if (
                                    doc_title != null &&
                                    page_num != null && 
                                    doc_title.IsBefore(page_num)
                                    )
                                {
                                    // Reached only when no suitable content control precedes the
                                    // page number; the plain-text title must then also come first.
                                    valeus["title"] = true;
                                }
                                // Walks backward from the first run that contains the given
                                // character, through the preceding sibling runs.
                                // PreviousSibling<Run> skips siblings that are not runs and
                                // returns null at the start of the paragraph, which ends the loop.
                                for (Run r = header.Descendants<Run>().Where<Run>((s) => { return s.InnerText.Contains("前"); }).FirstOrDefault<Run>(); r != null; r = r.PreviousSibling<Run>())
                                {
                                    // 遇到end类型的fieldchar表示域代码已结束
                                    if (r.Elements<FieldChar>().Count() > 0 &&
                                        r.Elements<FieldChar>().FirstOrDefault<FieldChar>().FieldCharType ==
                                        FieldCharValues.End)
                                    {
                                        // Stops at the end of the preceding field, so only the
                                        // runs between that field and the found text are searched
                                        // for the separator.
                                        break;
                                    }
                                    // 检查是否设置了新的空格
                                    if (r.Elements<Text>().Count<Text>() > 0 &&
                                        r.Elements<Text>().FirstOrDefault<Text>().InnerText == " ")
                                    {
                                        // Only a run whose first Text element is exactly one space
                                        // counts. Several such runs still give a single true.
                                        valeus["space"] = true;
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("9.2", prs);
                        scorePoint.setDescription("“Word.docx”中，奇数页页眉内容应包含文档标题和页码，之间用空格分隔");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前文档奇数页页眉内容设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 9.3
                    #region scorePoint9.3
                    try
                    {
                        JObject prs = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject valeus) =>
                        {
                            // values is replaced by the even header's text with field codes
                            // included. The space flag below is then added to that same object, so
                            // both are compared together.
                            valeus = GetPrs.GetHeaderProperties(ref doc, 1, "even", new List<string>(new string[] { "text_with_field_codes" }));
                            // Type even selects the even-page header of the section passed as 1.
                            Header even_header = Common.GetHeader(ref doc, 1, "even");
                            if (even_header != null && even_header.InnerText.Length > 0)
                            {
                                // The same backward walk as in 9.2, starting at the first run
                                // containing the given character and stopping at the previous
                                // field end.
                                for (Run r = even_header.Descendants<Run>().Where<Run>((s) => { return s.InnerText.Contains("前"); }).FirstOrDefault<Run>(); r != null; r = r.PreviousSibling<Run>())
                                {
                                    // 遇到end类型的fieldchar表示域代码已结束
                                    if (r.Elements<FieldChar>().Count() > 0 &&
                                        r.Elements<FieldChar>().FirstOrDefault<FieldChar>().FieldCharType ==
                                        FieldCharValues.End)
                                    {
                                        break;
                                    }
                                    // 检查是否设置了新的空格
                                    if (r.Elements<Text>().Count<Text>() > 0 &&
                                        r.Elements<Text>().FirstOrDefault<Text>().InnerText == " ")
                                    {
                                        // Added on top of the text read above; a header without a
                                        // lone-space run simply lacks this key.
                                        valeus["space"] = true;
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("9.3", prs);
                        scorePoint.setDescription("“Word.docx”中，偶数页页眉内容应为页码和“前沿技术”，之间用空格分隔");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前文档偶数页页眉内容设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 9.4
                    #region scorePoint9.4
                    try
                    {
                        JObject prs = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Default header first; the even header is judged below in the same
                            // way, under its own key.
                            Header header = Common.GetHeader(ref doc, 1, "default");
                            if (header != null)
                            {
                                JObject o = new JObject();
                                // 查看第一个段落的大纲级别
                                Paragraph p = header.Descendants<Paragraph>().FirstOrDefault<Paragraph>();
                                // Only the header's first paragraph is judged; later paragraphs
                                // may have any outline level.
                                if (p != null)
                                {
                                    Common.GetParagraphStyleProperties(ref doc, p, new List<string>(new string[] { "outlineLvl_val" }), ref o);
                                    if (o["outlineLvl_val"] != null && o["outlineLvl_val"].ToString() == "9")
                                    {
                                        // An explicit 9 and a missing level both count as body
                                        // text.
                                        values["default"] = true;
                                    }
                                    else if (o["outlineLvl_val"] == null)
                                    {
                                        values["default"] = true;
                                    }
                                }
                                else
                                {
                                    // A header without paragraphs, or a missing header in the
                                    // branch below, gives default=false. A first paragraph with
                                    // any level other than 9 leaves the key unset instead, which
                                    // also fails against a true answer.
                                    values.Add("default", false);
                                }
                            }
                            else
                            {
                                values.Add("default", false);
                            }
                            // The even header is read from the same section argument 1.
                            Header even_header = Common.GetHeader(ref doc, 1, "even");
                            if (even_header != null)
                            {
                                JObject o = new JObject();
                                // 查看第一个段落的大纲级别
                                Paragraph p = even_header.Descendants<Paragraph>().FirstOrDefault<Paragraph>();
                                if (p != null)
                                {
                                    Common.GetParagraphStyleProperties(ref doc, p, new List<string>(new string[] { "outlineLvl_val" }), ref o);
                                    if (o["outlineLvl_val"] != null && o["outlineLvl_val"].ToString() == "9")
                                    {
                                        // Same rule as for the default header, stored under even.
                                        values["even"] = true;
                                    }
                                    else if (o["outlineLvl_val"] == null)
                                    {
                                        values["even"] = true;
                                    }
                                }
                                else
                                {
                                    values.Add("even", false);
                                }
                            }
                            else
                            {
                                // A missing even header is recorded as false, so a document
                                // without odd and even headers cannot pass.
                                values.Add("even", false);
                            }
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("9.4", prs);
                        scorePoint.setDescription("“Word.docx”中，页眉的大纲级别应设置为正文文本");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前页眉大纲级别设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.4异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 9.5
                    #region scorePoint9.5
                    try
                    {
                        JObject prs = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Each header type gets its own nested object, so the default and even
                            // fonts are compared separately. The user fails if either differs from
                            // the answer.
                            values["default"] = GetPrs.GetHeaderProperties(ref doc, 1, "default", new List<string>(new string[]{"rFonts_eastAsia", "rFonts_ascii"}));
                            values["even"] = GetPrs.GetHeaderProperties(ref doc, 1, "even", new List<string>(new string[] { "rFonts_eastAsia", "rFonts_ascii" }));
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("9.5", prs);
                        scorePoint.setDescription("“Word.docx”中，页眉的中文字体应设置为仿宋，西文字体应为Times New Roman");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前页眉【字体】设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.5异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 9.6
                    #region scorePoint9.6
                    try
                    {
                        JObject prs = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Size, color, bold and italic are compared raw for both headers.
                            // Unlike 7.6, no missing or explicit forms are folded together here.
                            values["default"] = GetPrs.GetHeaderProperties(ref doc, 1, "default", new List<string>(new string[] { "sz_val", "color_val", "b", "i" }));
                            values["even"] = GetPrs.GetHeaderProperties(ref doc, 1, "even", new List<string>(new string[] { "sz_val", "color_val", "b", "i" }));
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("9.6", prs);
                        scorePoint.setDescription("“Word.docx”中，页眉的字形为常规，字号为小五，字体颜色为黑色");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前页眉字体格式设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.6异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 9.7
                    #region scorePoint9.7
                    try
                    {
                        // Every indentation form is compared alongside justification. No
                        // indentation matches only when the user's default header carries the same
                        // indentation attributes as the answer's, including their absence.
                        JObject prs = CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, 1, "default", new List<string>(new string[]{"jc_val","ind_left","ind_right","ind_firstLine","ind_hanging","ind_firstLineChars","ind_hangingChars"}) ,CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("9.7", prs);
                        scorePoint.setDescription("“Word.docx”中，奇数页页眉的对齐方式应设置为右对齐，无段落缩进");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前奇数页眉段落格式设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.7异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 9.8
                    #region scorePoint9.8
                    try
                    {
                        // Same property list as 9.7, applied to the even header.
                        JObject prs = CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, 1, "even", new List<string>(new string[] { "jc_val", "ind_left", "ind_right", "ind_firstLine", "ind_hanging", "ind_firstLineChars", "ind_hangingChars" }), CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("9.8", prs);
                        scorePoint.setDescription("“Word.docx”中，偶数页页眉的对齐方式应设置为左对齐，无段落缩进");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前偶数页眉段落格式设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.8异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 绑定文件
                    // 依赖文件：素材文件
                    if (Common.Open(source_file_path, source_file, ref source_doc, ref openDocErrors))
                    {
                        #region scorePoint10.1
                        // 10.1 runs only when the source document opened; if it did not, the point
                        // is skipped, nothing is added to data, and Count drops by one.
                        try
                        {
                            // Figure caption texts, each found at occurrence 1; the picture is
                            // found relative to its caption.
                            JObject paras = new JObject();
                            paras.Add("CoAKTinG中结构与细节的关系",1);
                            paras.Add("MIAKT混合网与网格服务结构",1);
                            paras.Add("Goble提出的语义网格体系结构",1);
                            paras.Add("语义性、普适性、网格三者间的关系",1);
                            // Compares against source_doc, not answer_doc, in SMALLER mode, so the
                            // source file's picture widths are the reference values.
                            JObject prs = CheckPrs.CheckCustomProperties(ref user_doc, ref source_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                foreach (var item in paras)
                                {
                                    JObject v = new JObject();
                                    // If no paragraph matches the caption, p is null and the
                                    // PreviousSibling call below throws, so the whole point is
                                    // reported through the catch.
                                    Paragraph p = Common.GetParagraph(ref doc, item.Key, (int)item.Value, Common.MatchMode.Text);
                                    // 上一个
                                    p = p.PreviousSibling<Paragraph>();
                                    // One non-picture paragraph between a picture and its caption
                                    // is tolerated. If the paragraph just above holds neither a
                                    // VML shape nor a drawing, the search steps back once more,
                                    // and no further.
                                    if (p != null && !p.Descendants<Shape>().Any<Shape>() && !p.Descendants<DW.Drawing>().Any<DW.Drawing>())
                                    {
                                        p = p.PreviousSibling<Paragraph>();
                                    }
                                    // VML shapes are checked before DrawingML drawings, so a
                                    // paragraph holding both reports the shape's width.
                                    if (p != null && p.Descendants<Shape>().Any<Shape>())
                                    {
                                        Shape sp = p.Descendants<Shape>().FirstOrDefault<Shape>();
                                        if (sp.Style != null)
                                        {
                                            // The width is parsed from the shape's CSS-like style
                                            // attribute. A shape without a style leaves v without
                                            // shape_width.
                                            Common.GetStylesFromString(sp.LocalName, sp.Style.ToString(), new List<string>(new string[] { "shape_width" }), ref v);
                                        }
                                        if (v != null)
                                        {
                                            // The caption text is the key, so each picture width
                                            // is matched to its own caption.
                                            values.Add(item.Key, v["shape_width"]);
                                        }
                                    }
                                    else if (p != null && p.Descendants<DW.Drawing>().Any<DW.Drawing>())
                                    {
                                        DW.Drawing dw = p.Descendants<DW.Drawing>().FirstOrDefault<DW.Drawing>();
                                        if (dw != null)
                                        {
                                            // extent_cx is the drawing's width from its extent
                                            // element, measured in EMUs (914400 per inch).
                                            Common.GetDrawingProperties(dw, new List<string>(new string[] { "extent_cx" }), ref v);
                                        }
                                        if (v != null)
                                        {
                                            // Stored under the caption key like the shape branch.
                                            // A caption with neither kind of picture above it gets
                                            // no key.
                                            values.Add(item.Key, v["extent_cx"]);
                                        }
                                    }
                                }
                            }, CheckPrs.Mode.SMALLER);
                            ScorePoint scorePoint = new ScorePoint("10.1", prs);
                            scorePoint.setDescription("“Word.docx”中，插图的宽度应略小于段落宽度");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.4);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前图注“{key}”对应图片宽度设置错误");
                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var item in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点10.1异常!(" + e.Message + ")");
                        }
                        #endregion
                        // Placed after the try/catch, so the source document is closed even when
                        // 10.1 throws. It is never closed, or needed, when Common.Open failed.
                        Common.Close(ref source_doc);
                    }
                    #endregion
                    // 10.2
                    #region scorePoint10.2
                    try
                    {
                        JObject prs = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // The same four captions as 10.1, declared inside the callback so each
                            // document it reads starts from a fresh list.
                            JObject paras = new JObject();
                            paras.Add("CoAKTinG中结构与细节的关系", 1);
                            paras.Add("MIAKT混合网与网格服务结构", 1);
                            paras.Add("Goble提出的语义网格体系结构", 1);
                            paras.Add("语义性、普适性、网格三者间的关系", 1);
                            foreach (var item in paras)
                            {
                                // int.Parse(item.Value.ToString()) gives the same occurrence
                                // number as the (int) casts used elsewhere.
                                Paragraph p = Common.GetParagraph(ref doc, item.Key, int.Parse(item.Value.ToString()), Common.MatchMode.Text);
                                // Periods are removed before TrimAll, so "A. B" becomes "A B" and
                                // is then trimmed. The caption text that results must equal the
                                // answer's, keyed by the search text.
                                values.Add(item.Key, p.InnerText.Replace(".", "").TrimAll());
                            }
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("10.2", prs);
                        scorePoint.setDescription("“Word.docx”中，应将图片下方手动的标签和编号“图1”到“图4”替换为可以自动编号和更新的题注");
                        scorePoint.setSolution("");
                        // Worth 0.8; replacing manual labels with automatic captions is weighted
                        // like the other structural changes.
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前段落“{key}”图注设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 10.3
                    #region scorePoint10.3
                    try
                    {
                        JObject prs = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Reads all field codes and the last field result of the first
                            // paragraph matching the given text.
                            JObject o = GetPrs.GetParagraphStyleProperties(ref doc, "中描绘了这一点", 1, new List<string>(new string[] { "all_field_codes", "last_field_result" }), Common.MatchMode.Text);
                            // Any field code containing REF counts as a cross-reference. Codes
                            // without it stay as text and differ from the answer's true.
                            if (o["all_field_codes"] != null && o["all_field_codes"].ToString().Contains("REF"))
                            {
                                o["all_field_codes"] = true;
                            }
                            if (o["last_field_result"] != null)
                            {
                                string result = o["last_field_result"].ToString();
                                // 交叉引用可以引用“书签”，而书签的名称是自动生成的，这一点授权无法检查
                                // 以下方法的判断均为经验判断，不应作为是否正确建立的标准
                                if (result.Contains("图1") || result.Contains("CoAKTinG中结构与细节的关系") || result.Contains("见"))
                                {
                                    // Any one of the three substrings is enough; a result
                                    // containing none keeps its raw text.
                                    o["last_field_result"] = true;
                                }
                            }
                            // Stored under the figure label, not the paragraph text. The template
                            // has no placeholder, so one generic message covers all four.
                            values.Add("图1", o);
                            // Same two properties for the second body paragraph that refers to a
                            // figure.
                            o = GetPrs.GetParagraphStyleProperties(ref doc, "MIAKT应用系统基于分布式体系结构建立的", 1, new List<string>(new string[] { "all_field_codes", "last_field_result" }), Common.MatchMode.Text);
                            if (o["all_field_codes"] != null && o["all_field_codes"].ToString().Contains("REF"))
                            {
                                o["all_field_codes"] = true;
                            }
                            if (o["last_field_result"] != null)
                            {
                                string result = o["last_field_result"].ToString();
                                // Accepts the second figure label, the second caption text, or the
                                // same shared word.
                                if (result.Contains("图2") || result.Contains("MIAKT混合网与网格服务结构") || result.Contains("见"))
                                {
                                    o["last_field_result"] = true;
                                }
                            }
                            values.Add("图2", o);
                            // Third paragraph; the same REF and result tests follow.
                            o = GetPrs.GetParagraphStyleProperties(ref doc, "更能在多个层次中捕获它们之间的相互作用", 1, new List<string>(new string[] { "all_field_codes", "last_field_result" }), Common.MatchMode.Text);
                            if (o["all_field_codes"] != null && o["all_field_codes"].ToString().Contains("REF"))
                            {
                                o["all_field_codes"] = true;
                            }
                            if (o["last_field_result"] != null)
                            {
                                string result = o["last_field_result"].ToString();
                                if (result.Contains("图3") || result.Contains("Goble提出的语义网格体系结构") || result.Contains("见"))
                                {
                                    o["last_field_result"] = true;
                                }
                            }
                            values.Add("图3", o);
                            // Fourth paragraph, stored under the fourth label.
                            o = GetPrs.GetParagraphStyleProperties(ref doc, "语义方法就位于普适计算和网格计算所依赖的大规模分布式系统之上", 1, new List<string>(new string[] { "all_field_codes", "last_field_result" }), Common.MatchMode.Text);
                            if (o["all_field_codes"] != null && o["all_field_codes"].ToString().Contains("REF"))
                            {
                                o["all_field_codes"] = true;
                            }
                            if (o["last_field_result"] != null)
                            {
                                string result = o["last_field_result"].ToString();
                                if (result.Contains("图4") || result.Contains("语义性、普适性、网格三者间的关系") || result.Contains("见"))
                                {
                                    o["last_field_result"] = true;
                                }
                            }
                            values.Add("图4", o);
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("10.3", prs);
                        scorePoint.setDescription("“Word.docx”中，图注与正文中对应的“图1，图2，……”应建立交叉引用关系");
                        scorePoint.setSolution("");
                        // Worth 1, among the highest maximums in this file.
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前交叉引用设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 10.4
                    #region scorePoint10.4
                    try
                    {
                        JObject paras = new JObject();
                        paras.Add("CoAKTinG中结构与细节的关系",1);
                        paras.Add("MIAKT混合网与网格服务结构",1);
                        paras.Add("Goble提出的语义网格体系结构",1);
                        paras.Add("语义性、普适性、网格三者间的关系",1);
                        // Caption fonts compared per caption paragraph, so {key} names the caption
                        // that fails.
                        JObject prs = CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>(new string[] { "rFonts_eastAsia", "rFonts_ascii" }), Common.MatchMode.Text, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("10.4", prs);
                        scorePoint.setDescription("“Word.docx”中，图注的中文字体应设置为宋体，西文字体应为Times New Roman");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前图注“{key}”【字体】设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.4异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 10.5
                    #region scorePoint10.5
                    try
                    {
                        JObject prs = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            JObject paras = new JObject();
                            paras.Add("CoAKTinG中结构与细节的关系", 1);
                            paras.Add("MIAKT混合网与网格服务结构", 1);
                            paras.Add("Goble提出的语义网格体系结构", 1);
                            paras.Add("语义性、普适性、网格三者间的关系", 1);
                            foreach (var item in paras)
                            {
                                JObject v = new JObject();
                                // Each caption is found with its occurrence number from paras.
                                Paragraph p = Common.GetParagraph(ref doc, item.Key, int.Parse(item.Value.ToString()), Common.MatchMode.Text);
                                // Outline level, justification, spacing in lines and every
                                // indentation form are read, all compared raw except the outline
                                // level normalised below.
                                Common.GetParagraphStyleProperties(ref doc, p, new List<string>(new string[] { "outlineLvl_val", "jc_val", "spacing_beforeLines", "spacing_afterLines", "ind_left", "ind_right", "ind_firstLine", "ind_hanging", "ind_firstLineChars", "ind_hangingChars" }), ref v);
                                // Each caption gets its own nested object keyed by its text.
                                if (v["outlineLvl_val"] == null)
                                {
                                    // A missing level becomes 9, as for the quotations in 7.18.
                                    v["outlineLvl_val"] = "9";
                                }
                                // One nested object per caption, keyed by its text.
                                values.Add(item.Key, v);
                            }
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("10.5", prs);
                        scorePoint.setDescription("“Word.docx”中，图注的大纲级别应为“正文文本”，对齐方式为居中对齐，无段落缩进，段前0行，段后0.2行");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前图注“{key}”段落格式设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.5异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 10.6
                    #region scorePoint10.6
                    try
                    {
                        JObject paras = new JObject();
                        paras.Add("CoAKTinG中结构与细节的关系",1);
                        paras.Add("MIAKT混合网与网格服务结构",1);
                        paras.Add("Goble提出的语义网格体系结构",1);
                        paras.Add("语义性、普适性、网格三者间的关系",1);
                        // Size, color, bold and italic compared raw per caption, without the
                        // black-color normalisation used in the custom callbacks.
                        JObject prs = CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>(new string[] { "sz_val", "color_val", "b", "i"}), Common.MatchMode.Text, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("10.6", prs);
                        scorePoint.setDescription("“Word.docx”中，图注的字形为常规，字号为小五，字体颜色为黑色");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前图注“{key}”字体格式设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.6异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 10.7
                    #region scorePoint10.7
                    try
                    {
                        JObject paras = new JObject();
                        // Reference list entries identified by text; the first is a complete
                        // entry, and the others are leading fragments of their paragraphs.
                        paras.Add("J. G. Frey, M. Bradley, J. W. Essex, M. B. Hursthouse, S. M. Lewis, M. M. Luck, L. Moreau, D. C. De Roure, M. Surridge, and A. Welsh, “Combinatorial chemistry and the grid,” in Grid Computing—Making the Global Infrastructure a Reality, F. Berman, G. Fox, and T. Hey, Eds. New York: Wiley, 2003, Wiley Series in Communications Networking and Distributed Systems, pp. 945–962.",1);
                        paras.Add("J. G. Frey, D. De Roure, and L. A. Carr, “Publication at source: Scientific communication from a publication web to a",1);
                        paras.Add("G. Hughes, H. Mills, D. D. Roure, J. G. Frey, L. Moreau",1);
                        paras.Add("M. C. Schraefel, G. Hughes, H. Mills, G. Smith, T. Payne",1);
                        paras.Add("D. De Roure, “On self-organization and the semantic grid,”",1);
                        // Compares the numbering start value together with the paragraph text. An
                        // entry that keeps a typed number has different text from the answer's
                        // automatically numbered entry.
                        JObject prs = CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>(new string[]{"start_val","text"}), Common.MatchMode.Text, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("10.7", prs);
                        scorePoint.setDescription("“Word.docx”中，参考文献列表的手动编号应替换为可以自动更新的编号");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前参考文献手动编号未替换为可以自动更新的编号");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.7异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 10.8
                    #region scorePoint10.8
                    try
                    {
                        JObject paras = new JObject();
                        paras.Add("术语“网格”被用来刻画这种互联特",1);
                        paras.Add("Foster等人是如此定义的",1);
                        paras.Add("在这种背景下，2001发表的论文",1);
                        paras.Add("但在将来也必须能够共享和处理数据",1);
                        paras.Add("随着语义网技术在网格中的应用，语义网格的蓝图渐渐地被勾画出来",1);
                        paras.Add("在我们最初的报告发表以来的三年时间里",1);
                        paras.Add("作为在动态的、不确定的环境中实际实现和提供网络服务（在服务层协议的某个形式下）的实体",1);
                        // CheckParagraphsAllFieldResult compares field results in each listed
                        // paragraph, so citation marks must come from fields that match the
                        // answer's.
                        JObject prs = CheckPrs.CheckParagraphsAllFieldResult(ref user_doc, ref answer_doc, paras, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("10.8", prs);
                        scorePoint.setDescription("“Word.docx”中，前10篇参考文献列表编号应与论文中对应的引注建立交叉引用关系");
                        scorePoint.setSolution("");
                        // Worth 1, like the other cross-reference point, 10.3.
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前段落“{key}”参考文献引用设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.8异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 10.9
                    #region scorePoint10.9
                    try
                    {
                        JObject paras = new JObject();
                        paras.Add("J. G. Frey, M. Bradley, J. W. Essex, M. B. Hursthouse, S. M. Lewis, M. M. Luck, L. Moreau, D. C. De Roure, M. Surridge, and A. Welsh, “Combinatorial chemistry and the grid,” in Grid Computing—Making the Global Infrastructure a Reality, F. Berman, G. Fox, and T. Hey, Eds. New York: Wiley, 2003, Wiley Series in Communications Networking and Distributed Systems, pp. 945–962.",1);
                        paras.Add("J. G. Frey, D. De Roure, and L. A. Carr, “Publication at source: Scientific communication from a publication web to a",1);
                        paras.Add("G. Hughes, H. Mills, D. D. Roure, J. G. Frey, L. Moreau",1);
                        paras.Add("M. C. Schraefel, G. Hughes, H. Mills, G. Smith, T. Payne",1);
                        paras.Add("D. De Roure, “On self-organization and the semantic grid,”",1);
                        // Fonts for the same five reference entries as 10.7.
                        JObject prs = CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>(new string[] { "rFonts_eastAsia", "rFonts_ascii" }), Common.MatchMode.Text, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("10.9", prs);
                        scorePoint.setDescription("“Word.docx”中，参考文献列表的中文字体应设置为宋体，西文字体应为Times New Roman");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前参考文献【字体】设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.9异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 10.10
                    #region scorePoint10.10
                    try
                    {
                        JObject paras = new JObject();
                        paras.Add("J. G. Frey, M. Bradley, J. W. Essex, M. B. Hursthouse, S. M. Lewis, M. M. Luck, L. Moreau, D. C. De Roure, M. Surridge, and A. Welsh, “Combinatorial chemistry and the grid,” in Grid Computing—Making the Global Infrastructure a Reality, F. Berman, G. Fox, and T. Hey, Eds. New York: Wiley, 2003, Wiley Series in Communications Networking and Distributed Systems, pp. 945–962.", 1);
                        paras.Add("J. G. Frey, D. De Roure, and L. A. Carr, “Publication at source: Scientific communication from a publication web to a", 1);
                        paras.Add("G. Hughes, H. Mills, D. D. Roure, J. G. Frey, L. Moreau", 1);
                        paras.Add("M. C. Schraefel, G. Hughes, H. Mills, G. Smith, T. Payne", 1);
                        paras.Add("D. De Roure, “On self-organization and the semantic grid,”", 1);
                        // The captured paras means each document the callback reads uses the same
                        // five entries.
                        JObject prs = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            foreach (var item in paras)
                            {
                                JObject v = new JObject();
                                Paragraph p = Common.GetParagraph(ref doc, item.Key, int.Parse(item.Value.ToString()), Common.MatchMode.Text);
                                // Only outline level and justification are read; indentation is
                                // not part of this point's keys.
                                Common.GetParagraphStyleProperties(ref doc, p, new List<string>(new string[] { "outlineLvl_val", "jc_val" }), ref v);
                                // Each reference gets its own nested object keyed by its text.
                                if (v["outlineLvl_val"] == null)
                                {
                                    // The same body-text default as 10.5.
                                    v["outlineLvl_val"] = "9";
                                }
                                values.Add(item.Key, v);
                            }
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("10.10", prs);
                        scorePoint.setDescription("“Word.docx”中，参考文献列表的大纲级别应为“正文文本”，对齐方式为两端对齐，无段落缩进");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前参考文献列表的段落格式设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.10异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 10.11
                    #region scorePoint10.11
                    try
                    {
                        JObject paras = new JObject();
                        paras.Add("J. G. Frey, M. Bradley, J. W. Essex, M. B. Hursthouse, S. M. Lewis, M. M. Luck, L. Moreau, D. C. De Roure, M. Surridge, and A. Welsh, “Combinatorial chemistry and the grid,” in Grid Computing—Making the Global Infrastructure a Reality, F. Berman, G. Fox, and T. Hey, Eds. New York: Wiley, 2003, Wiley Series in Communications Networking and Distributed Systems, pp. 945–962.", 1);
                        paras.Add("J. G. Frey, D. De Roure, and L. A. Carr, “Publication at source: Scientific communication from a publication web to a", 1);
                        paras.Add("G. Hughes, H. Mills, D. D. Roure, J. G. Frey, L. Moreau", 1);
                        paras.Add("M. C. Schraefel, G. Hughes, H. Mills, G. Smith, T. Payne", 1);
                        paras.Add("D. De Roure, “On self-organization and the semantic grid,”", 1);
                        // Size, color, bold and italic per reference entry, compared raw.
                        JObject prs = CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>(new string[]{"sz_val","color_val","b","i"}), Common.MatchMode.Text, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("10.11", prs);
                        scorePoint.setDescription("“Word.docx”中，参考文献列表的字形为常规，字号为小五，字体颜色为黑色");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前参考文献列表的字体格式设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.11异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 11.1
                    #region scorePoint11.1
                    try
                    {
                        JObject paras = new JObject();
                        // Five body paragraphs picked by their opening text. 11.2 adds a sixth,
                        // and 11.3 uses these same five.
                        paras.Add("从根本上讲，网格计算正通过对资源的整合以取得前所未有的成就",1);
                        paras.Add("语义网格的研究前景是由实际需求驱动的",1);
                        paras.Add("随着我们从一定规模的电子科学应用中不断地获取经验",1);
                        paras.Add("在结构化的内容之上运行相关的服务是为其带来生命力的关键",1);
                        paras.Add("为了充分获得语义网格的好处，研究工作面临许多重要的挑战",1);
                        // Body fonts compared per paragraph; the message is fixed and does not
                        // name the paragraph.
                        JObject prs = CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>(new string[] { "rFonts_eastAsia", "rFonts_ascii" }), Common.MatchMode.Text, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("11.1", prs);
                        scorePoint.setDescription("“Word.docx”中，正文的中文字体应设置为宋体，西文字体应为Times New Roman");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前正文【字体】设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 11.2
                    #region scorePoint11.2
                    try
                    {
                        JObject paras = new JObject();
                        paras.Add("从根本上讲，网格计算正通过对资源的整合以取得前所未有的成就",1);
                        paras.Add("语义网格的研究前景是由实际需求驱动的",1);
                        paras.Add("随着我们从一定规模的电子科学应用中不断地获取经验",1);
                        paras.Add("在结构化的内容之上运行相关的服务是为其带来生命力的关键",1);
                        paras.Add("为了充分获得语义网格的好处，研究工作面临许多重要的挑战",1);
                        paras.Add("很多同行在语义网格的研究中作出重要贡献，并引导着它的发展方向",1);
                        JObject prs = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            foreach (var item in paras)
                            {
                                // Unlike the custom reads in 7.6 and 7.17, the raw b and i values
                                // are kept, and only color is normalised.
                                JObject v = GetPrs.GetParagraphStyleProperties(ref doc, item.Key, (int)item.Value, new List<string>(new string[] { "sz_val", "color_val", "b", "i" }), Common.MatchMode.Text);
                                // An explicit 000000 and a missing color are both folded to true.
                                if (v["color_val"] != null && v["color_val"].ToString() == "000000")
                                {
                                    v["color_val"] = true;
                                }
                                else if (v["color_val"] == null)
                                {
                                    v["color_val"] = true;
                                }
                                // Each paragraph's values are nested under its text. values.Add
                                // would throw if two texts were the same.
                                values.Add(item.Key, v);
                            }
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("11.2", prs);
                        scorePoint.setDescription("“Word.docx”中，正文的字形应为常规，字号为五号，字体颜色为黑色");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        // The all-false-properties mode lets several failing paragraphs be
                        // reported, each with the same fixed message.
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前正文的字体格式设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 11.3
                    #region scorePoint11.3
                    try
                    {
                        JObject paras = new JObject();
                        paras.Add("从根本上讲，网格计算正通过对资源的整合以取得前所未有的成就",1);
                        paras.Add("语义网格的研究前景是由实际需求驱动的",1);
                        paras.Add("随着我们从一定规模的电子科学应用中不断地获取经验",1);
                        paras.Add("在结构化的内容之上运行相关的服务是为其带来生命力的关键",1);
                        paras.Add("为了充分获得语义网格的好处，研究工作面临许多重要的挑战",1);
                        JObject prs = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            foreach (var item in paras)
                            {
                                JObject v = new JObject();
                                Paragraph p = Common.GetParagraph(ref doc, item.Key, (int)item.Value, Common.MatchMode.Text);
                                // Reads first-line indent in characters and spacing in lines, as
                                // well as outline level and justification.
                                Common.GetParagraphStyleProperties(ref doc, p, new List<string>(new string[] { "outlineLvl_val", "jc_val", "spacing_beforeLines", "spacing_afterLines", "ind_firstLineChars" }), ref v);
                                if (v["outlineLvl_val"] != null && v["outlineLvl_val"].ToString() == "9")
                                {
                                    // An explicit 9 becomes true, as does a missing level below.
                                    // Any other level stays raw and fails against the answer's
                                    // true.
                                    v["outlineLvl_val"] = true;
                                }
                                else if (v["outlineLvl_val"] == null)
                                {
                                    v["outlineLvl_val"] = true;
                                }
                                // Keyed by paragraph text; {key} in this point's template is the
                                // failing property name.
                                values.Add(item.Key, v);
                            }
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("11.3", prs);
                        scorePoint.setDescription("“Word.docx”中，正文的大纲级别应为正文文本，对齐方式为两端对齐，首行缩进2字符，段前段后0行");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前正文的{key}设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 12.1
                    #region scorePoint12.1
                    try
                    {
                        JObject paras = new JObject();
                        // The ten research-direction headings. The larger occurrence numbers (2,
                        // 9, 19) pass later matches of short texts to the lookup.
                        paras.Add("虚拟组织的自动生成和管理",1);
                        paras.Add("服务的协商与协议",1);
                        paras.Add("安全、信任与证实",1);
                        paras.Add("元数据与注释",1);
                        paras.Add("内容处理与保存", 1);
                        paras.Add("知识技术", 2);
                        paras.Add("设计与部署", 1);
                        paras.Add("交互", 9);
                        paras.Add("协作", 19);
                        paras.Add("普适计算", 9);
                        // Only name_val is compared, as for the other heading style points.
                        JObject prs = CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>(new string[]{"name_val"}), Common.MatchMode.Text, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("12.1", prs);
                        scorePoint.setDescription("“Word.docx”中，第7节中10个研究方向的名称应设置为“标题2”的样式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前第7节中“{key}”小节样式设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点12.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 12.2
                    #region scorePoint12.2
                    try
                    {
                        JObject paras = new JObject();
                        paras.Add("虚拟组织的自动生成和管理",1);
                        paras.Add("服务的协商与协议",1);
                        paras.Add("安全、信任与证实",1);
                        paras.Add("元数据与注释",1);
                        paras.Add("内容处理与保存", 1);
                        paras.Add("知识技术", 2);
                        paras.Add("设计与部署", 1);
                        paras.Add("交互", 9);
                        paras.Add("协作", 19);
                        paras.Add("普适计算", 9);
                        // Number format and level text are compared, without the start value that
                        // 7.19 also checks.
                        JObject prs = CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>(new string[] { "numFmt_val", "lvlText_val" }), Common.MatchMode.Text, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("12.2", prs);
                        scorePoint.setDescription("“Word.docx”中，第7节中10个研究方向的编号应替换为多级编号对应的自动编号");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("第7节中“{key}”小节编号格式设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点12.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 12.3
                    #region scorePoint12.3
                    try
                    {
                        JObject paras = new JObject();
                        // Body paragraphs that follow the headings, compared by name_val only, so
                        // they must keep the same style as in the answer.
                        paras.Add("在许多情况下",-1);
                        paras.Add("后续的研究工作需要为网格系统",1);
                        paras.Add("后续的研究工作需要在网格系统中",1);
                        paras.Add("当元数据基础结构",1);
                        paras.Add("后续的研究工作要求将各种各样的媒体资源",1);
                        paras.Add("除了研究元数据和注释外",1);
                        paras.Add("后续的研究工作要求能够更加容易地设计",1);
                        paras.Add("后续的研究工作要求用各种方式",1);
                        paras.Add("需要更多的研究工作来理解",1);
                        paras.Add("目前，大部分提及或讨论网格的研究",1);
                        JObject paras1 = new JObject();
                        // The same headings as 12.1, with different occurrence values, including
                        // negative ones, passed to the lookup unchanged.
                        paras1.Add("虚拟组织的自动生成和管理", -1);
                        paras1.Add("服务的协商与协议", 1);
                        paras1.Add("安全、信任与证实", 1);
                        paras1.Add("元数据与注释", 1);
                        paras1.Add("内容处理与保存", 1);
                        paras1.Add("知识技术", -2);
                        paras1.Add("设计与部署", 1);
                        paras1.Add("交互", -3);
                        paras1.Add("协作", -3);
                        paras1.Add("普适计算", -1);
                        JObject prs = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            foreach (var item in paras)
                            {
                                // Each body paragraph's style name is nested under its text. These
                                // keys must differ from the heading keys below, or values.Add
                                // throws.
                                values.Add(item.Key, GetPrs.GetParagraphStyleProperties(ref doc, item.Key, (int)item.Value, new List<string>(new string[] { "name_val" }), Common.MatchMode.Text));
                            }
                            foreach (var item in paras1)
                            {
                                // Reads both the style name and the full text of each heading
                                // paragraph.
                                JObject v = GetPrs.GetParagraphStyleProperties(ref doc, item.Key, (int)item.Value, new List<string>(new string[]{"name_val","text"}), Common.MatchMode.Text);
                                // text becomes true only when the paragraph contains its heading
                                // name and no ASCII or full-width colon. A heading still followed
                                // by a full-width colon keeps its raw text and fails.
                                if (v["text"] != null && v["text"].ToString().Contains(item.Key) && !v["text"].ToString().Contains(":") && !v["text"].ToString().Contains("："))
                                {
                                    v["text"] = true;
                                }
                                // The nested object holds name_val raw and text as true or the raw
                                // string, and it is compared as a whole.
                                values.Add(item.Key, v);
                            }
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint scorePoint = new ScorePoint("12.3", prs);
                        scorePoint.setDescription("“Word.docx”中，应将第7节中10个研究方向后的“：”删除，“：”后的内容仍保持正文格式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前段落“{key}……”格式设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点12.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    // 卸载答案
                    Common.Close(ref answer_doc);
                }
                // 卸载用户文件
                Common.Close(ref user_doc);
            }

            // 结果输出
            if (data.HasValues)
            {
                // data is added only when at least one point completed, so a failed open of the
                // user or answer document gives no data key at all.
                result.Add("data", data);
            }
            // Any errors from opening the user, answer or source document appear here, even when
            // scoring went ahead without the source document.
            if (openDocErrors.Any<JToken>())
            {
                result.Add("OpenDocErrors", openDocErrors);
            }
            // Holds both the feedback messages and the exception messages, in the order the points
            // ran.
            if (wrongInfo.Any<JToken>())
            {
                result.Add("WrongInfo", wrongInfo);
            }
            // Count is data.Count: 64 when every point completes and the source document opened,
            // fewer when points throw or 10.1 is skipped.
            result.Add("Count", data.Count);
            // Score is the double totalScore; with every point earned, the maximums sum to 30.
            result.Add("Score", totalScore);
            // A constant layout label added to every result.
            result.Add("Style", "Table");
            return result;
        }
    }
}
