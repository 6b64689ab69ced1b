/*
 * Grades a footnote and endnote exercise by comparing two user Word documents against answer
 * documents of the same names and building a JSON report. Check opens each user/answer pair
 * through Common.Open and runs that pair's scoring points only when both documents opened. It
 * closes the answer document before the user one. Each point wraps a CheckPrs comparison in a
 * ScorePoint, appends the point's result to data, adds its user score to totalScore and copies its
 * wrong-info lines into wrongInfo. The four points are worth 40, 20, 20 and 20, which adds up to
 * 100.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Word.Questions
{
    class question_154592//脚注 尾注
    {
        /// <summary>
        /// These collections and the running score build up over one Check call. Check adds fixed
        /// keys to result, and JObject.Add rejects a key that is already present, so each instance
        /// supports a single Check.
        /// </summary>
        JObject result = new JObject();
        JArray data = new JArray();
        JArray openDocErrors = new JArray();//打开文档是否错误
        JArray wrongInfo = new JArray();
        private double totalScore = 0;
        /// <summary>
        /// The user and answer names are identical; only the folder passed alongside them in
        /// Common.Open tells the two documents apart.
        /// </summary>
        private const string user_file_1 = "WPS文字1.docx";
        private const string answer_file_1 = "WPS文字1.docx";
        private const string user_file_2 = "WPS文字2.docx";
        private const string answer_file_2 = "WPS文字2.docx";
        /// <summary>
        /// The document handles are passed by ref so that Common.Open can assign them and
        /// Common.Close can release them.
        /// </summary>
        private WordprocessingDocument user_doc_1 = null;
        private WordprocessingDocument answer_doc_1 = null;
        private WordprocessingDocument user_doc_2 = null;
        private WordprocessingDocument answer_doc_2 = null;

        public string Availability()
        {
            return "available";
        }

        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            //WPS文字1.docx
            if (Common.Open(user_file_path, user_file_1, ref user_doc_1, ref openDocErrors))
            {
                // The answer document is opened only once the user document is open. If it fails,
                // its points are skipped, but the user document is still closed below.
                if (Common.Open(answer_file_path, answer_file_1, ref answer_doc_1, ref openDocErrors))
                {
                    #region 评分点              
                    #region 1.1
                    try
                    {
                        // The lambda builds a property bag for the document it is handed, and
                        // CheckCustomProperties compares those bags under Mode.EQUAL. Both the
                        // user and the answer handle are supplied, so the same extraction rules
                        // apply to each.
                        var point_1_1 = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // values is replaced with the section properties read for
                            // footnotePr_numFmt_val, so the text entry below is added on top of
                            // that bag.
                            values = GetPrs.GetSectionProperties(ref doc, "报告摘要", -1, new List<string> { "footnotePr_numFmt_val" }, Common.MatchMode.Text);
                            Paragraph para = Common.GetParagraph(ref doc, @"手机上网比例首超传统", 1, Common.MatchMode.Text);
                            string footnoteRef = "";
                            if (para != null)
                            {
                                // Run texts are concatenated in document order up to and including
                                // the run that holds the footnote reference. For runs
                                // "手机上网比例首超传统PC" followed by a reference run, the text is that
                                // phrase plus the reference run's own text.
                                foreach (Run run1 in para.Elements<Run>())
                                {
                                    footnoteRef += run1.InnerText;
                                    //此Run的子元素中是否有脚注引用
                                    if ((from run2 in run1.Descendants<FootnoteReference>() select run2).Any())
                                    {
                                        // Stopping here keeps any text after the reference out of
                                        // the compared value.
                                        break;//已找到脚注引用，脚注一定是最后一个节点，无需继续遍历
                                    }
                                }
                            }
                            // If the paragraph is not found, the text entry is an empty string.
                            values.Add("text", footnoteRef.Trim());//脚注与所在索引文本
                        }, CheckPrs.Mode.EQUAL));
                        point_1_1.setDescription("WPS文字1.docx中“手机上网比例首超传统PC”应添加脚注，脚注位于页面底部且编号格式为①、②…");
                        point_1_1.setSolution("");
                        point_1_1.setTotalScore(40);
                        point_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_1_1.setWrongInfoTemplet("WPS文字1.docx中“手机上网比例首超传统PC”未添加脚注，或者脚注未位于页面底部且编号格式为①、②…");
                        //输出
                        data.Add(point_1_1.getResult());
                        // The user score is added even when it is partial or zero, so totalScore
                        // sums every point that completed.
                        totalScore += point_1_1.getUserScore();
                        foreach (var item in point_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        // An exception skips both the data entry and the score for this point and
                        // leaves only this message.
                        wrongInfo.Add("评分点1.1异常" + e.Message);
                    }
                    #endregion

                    #region 1.2
                    try
                    {
                        var point_1_2 = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // The caption paragraph is located the same way as in point 1.1, so
                            // both points inspect the same paragraph.
                            Paragraph para = Common.GetParagraph(ref doc, @"手机上网比例首超传统", 1, Common.MatchMode.Text);
                            string footnoteId = "";
                            if (para != null)
                            {
                                foreach (Run run1 in para.Elements<Run>())
                                {
                                    //此Run的子元素中是否有脚注引用
                                    if (run1.Descendants<FootnoteReference>().Any())
                                    {
                                        // Only the Id of the first footnote reference in the
                                        // paragraph is kept. That Id is then matched against the
                                        // footnote bodies.
                                        footnoteId = (string)run1.Descendants<FootnoteReference>().First().Id;
                                        break;
                                    }
                                }
                            }
                            // FootnotesPart is null when a document has no footnotes part, so it
                            // is checked before its footnotes are read.
                            FootnotesPart footnotesPart = doc.MainDocumentPart.FootnotesPart;
                            if (footnotesPart != null && footnotesPart.Footnotes != null)
                            {
                                foreach (Footnote footnote in footnotesPart.Footnotes.Elements<Footnote>())
                                {
                                    if ((string)footnote.Id == footnoteId)
                                    {
                                        // The key is the element's local name, "footnote". The
                                        // return means at most one footnote body is recorded.
                                        values.Add(footnote.LocalName, footnote.InnerText.Trim());//脚注内容
                                        return;
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        point_1_2.setDescription("WPS文字1.docx中脚注内容应为“网民最近半年使用过台式机或笔记本或同时使用台式机和笔记本统称为传统PC用户”");
                        point_1_2.setSolution("");
                        point_1_2.setTotalScore(20);
                        point_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_1_2.setWrongInfoTemplet("WPS文字1.docx中脚注内容未设置为“网民最近半年使用过台式机或笔记本或同时使用台式机和笔记本统称为传统PC用户”");
                        //输出
                        data.Add(point_1_2.getResult());
                        totalScore += point_1_2.getUserScore();
                        foreach (var item in point_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常" + e.Message);
                    }
                    #endregion
                    #endregion

                    Common.Close(ref answer_doc_1);
                }
                Common.Close(ref user_doc_1);
            }
            //WPS文字2.docx
            if (Common.Open(user_file_path, user_file_2, ref user_doc_2, ref openDocErrors))
            {
                if (Common.Open(answer_file_path, answer_file_2, ref answer_doc_2, ref openDocErrors))
                {
                    #region 评分点                    
                    #region 2.1
                    try
                    {
                        // This point compares the documents' endnotes as a whole, rather than
                        // extracting values through a lambda.
                        var point_2_1 = new ScorePoint("2.1", CheckPrs.CheckEndnotes(ref user_doc_2, ref answer_doc_2, CheckPrs.Mode.EQUAL));
                        point_2_1.setDescription("将文中的脚注全部转换为尾注，且将尾注的“编号格式”设置为大写罗马数字I,II,III...");
                        point_2_1.setSolution("");
                        point_2_1.setTotalScore(20);
                        point_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_2_1.setWrongInfoTemplet("未将文中的脚注全部转换为尾注");
                        //输出
                        data.Add(point_2_1.getResult());
                        totalScore += point_2_1.getUserScore();
                        foreach (var item in point_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常" + e.Message);
                    }
                    #endregion

                    #region 2.2
                    try
                    {
                        // Only the endnote numbering format of the section is compared. This uses
                        // the same -1 argument as the footnote format in point 1.1.
                        var point_2_2 = new ScorePoint("2.2", CheckPrs.CheckSectionProperties(ref user_doc_2, ref answer_doc_2, -1, new List<string> { "endnotePr_numFmt_val" }, CheckPrs.Mode.EQUAL));
                        point_2_2.setDescription("将文中的脚注全部转换为尾注，且将尾注的“编号格式”设置为大写罗马数字I,II,III...");
                        point_2_2.setSolution("");
                        point_2_2.setTotalScore(20);
                        point_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_2_2.setWrongInfoTemplet("尾注编号格式设置错误");
                        //输出
                        data.Add(point_2_2.getResult());
                        totalScore += point_2_2.getUserScore();
                        foreach (var item in point_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常" + e.Message);
                    }
                    #endregion
                    #endregion

                    Common.Close(ref answer_doc_2);
                }
                Common.Close(ref user_doc_2);
            }

            // "data" is emitted only when at least one point completed. "Count" is always present
            // and is 0 in that case.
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
            // Score is the sum of the user scores from every point that completed, out of 100.
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            return result;
        }
    }
}
