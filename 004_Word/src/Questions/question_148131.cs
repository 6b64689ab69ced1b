/*
 * Grades a submission of two Word documents by comparing each one with an answer document of the
 * same name over a fixed list of scoring points. Check opens Word1.docx from the user and answer
 * paths and runs nine points on the numbering, alignment and suffix of three heading styles. It
 * closes that pair and then does the same for Word2.docx with three points on automatic numbering.
 * Each point builds a ScorePoint from a CheckPrs comparison, then adds its result to data, its
 * score to totalScore and its messages to wrongInfo. At the end those shared fields are gathered
 * into one JObject that is returned.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;

namespace Word.Questions
{
    /// <summary>
    /// Holds the accumulators as instance fields that Check fills and does not reset, so every
    /// result it returns covers everything added to this instance.
    /// </summary>
    class question_148131
    {
        #region 各评分点
        /// <summary>
        /// Sum of getUserScore over every point that ran without throwing. The TotalScore values
        /// set below add up to 72 for Word1.docx (three groups of 10 + 8 + 6) and 28 for Word2.docx
        /// (10 + 10 + 8), so 100 in all.
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// The user and answer files have the same name; only the folder path passed to Common.Open
        /// next to the name tells them apart.
        /// </summary>
        private const string user_file_1 = "Word1.docx";
        private const string answer_file_1 = "Word1.docx";
        private const string user_file_2 = "Word2.docx";
        private const string answer_file_2 = "Word2.docx";
        #endregion

        /// <summary>
        /// Built only at the end of Check, from the three arrays and totalScore.
        /// </summary>
        private JObject result = new JObject();
        /// <summary>
        /// One entry per point that completed; its length becomes "Count" in the result.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Passed by reference to every Common.Open call, so open failures for all four documents
        /// end up in this one array.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Gets each point's own messages and also one message per point that threw, so a failed
        /// point is still reported.
        /// </summary>
        private JArray wrongInfo = new JArray();

        /// <summary>
        /// Each document is opened and closed within its own section of Check, and each pair is
        /// only used while both are open.
        /// </summary>
        WordprocessingDocument user_doc_1, answer_doc_1, user_doc_2, answer_doc_2;

        /// <summary>
        /// Returns a fixed string and reads no state.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs the two document sections one after the other and returns the assembled result;
        /// only user_file_path and answer_file_path are read.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            #region Word1.docx

            // The answer document is opened only once the user document opens. If either open
            // fails, all nine Word1 points are skipped, so they add nothing to data or the score,
            // and Count ends up 9 lower.
            if (Common.Open(user_file_path, user_file_1, ref user_doc_1, ref openDocErrors, false))
            {
                // Nesting this open keeps the user document's close below reachable even when the
                // answer document fails to open.
                if (Common.Open(answer_file_path, answer_file_1, ref answer_doc_1, ref openDocErrors, false))
                {
                    #region 评分点1.1
                    // Each point has its own try block, so an exception in one comparison turns
                    // into a wrongInfo message and the next point still runs. A point that throws
                    // adds nothing to data or totalScore.
                    try
                    {
                        // Compares the numbering tied to "1" in both documents with mode EQUAL;
                        // the description pairs this with the heading 1 style. Points 1.4 and 1.7
                        // make the same call with "2" and "3".
                        ScorePoint scorePoint_1_1 = new ScorePoint("1.1", CheckPrs.CheckNumberingLinkToStyle(ref user_doc_1, ref answer_doc_1, "1", useNumLvlCustomProperties: true, compareNumberingIndent: true, useParagraphIndentInfoOnlyFromStyle: false, compareRelativeForFirstLineCharsIndent: true, comparePictureBullet: false, mode: CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，“标题1”样式的编号应设置为“1.,2.,3.…”",
                            TotalScore = 10,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "“标题1”样式的编号设置错误"
                        };
                        // The result goes into data before the score is added. If getUserScore or
                        // getWrongInfo throws, the entry is already in data, but the score may not
                        // have been added.
                        data.Add(scorePoint_1_1.getResult());
                        totalScore += scorePoint_1_1.getUserScore();
                        foreach (string wrong_info in scorePoint_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.1异常!" + "(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.2
                    try
                    {
                        // Looks up the style named "heading 1" and compares only its number
                        // alignment and hanging-indent keys. Keeping these apart from the suffix
                        // in 1.3 lets each requirement earn or lose its own points.
                        ScorePoint scorePoint_1_2 = new ScorePoint("1.2", CheckPrs.CheckStyleProperties(ref user_doc_1, ref answer_doc_1, "heading 1", new List<string>() { "lvlJc_val", "numbering_ind_hanging" }, false, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，“标题1”样式的编号应设置为左对齐，且对齐位置为0厘米",
                            TotalScore = 8,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "“标题1”样式的编号未设为左对齐或对齐位置设置错误"
                        };
                        data.Add(scorePoint_1_2.getResult());
                        totalScore += scorePoint_1_2.getUserScore();
                        foreach (string wrong_info in scorePoint_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!" + "(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.3
                    try
                    {
                        // Compares only the suffix key of the same style, that is, what follows
                        // the number.
                        ScorePoint scorePoint_1_3 = new ScorePoint("1.3", CheckPrs.CheckStyleProperties(ref user_doc_1, ref answer_doc_1, "heading 1", new List<string>() { "suff_val" }, false, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，“标题1”样式的编号之后用空格与标题文本隔开",
                            TotalScore = 6,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "“标题1”样式的编号之后未设为空格"
                        };
                        data.Add(scorePoint_1_3.getResult());
                        totalScore += scorePoint_1_3.getUserScore();
                        foreach (string wrong_info in scorePoint_1_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!" + "(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.4
                    try
                    {
                        // Same comparison as 1.1, but for "2", which the description ties to the
                        // heading 2 style.
                        ScorePoint scorePoint_1_4 = new ScorePoint("1.4", CheckPrs.CheckNumberingLinkToStyle(ref user_doc_1, ref answer_doc_1, "2", useNumLvlCustomProperties: true, compareNumberingIndent: true, useParagraphIndentInfoOnlyFromStyle: false, compareRelativeForFirstLineCharsIndent: true, comparePictureBullet: false, mode: CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，“标题2”样式的编号应设置为“1.1,1.2,1.3…”",
                            TotalScore = 10,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "“标题2”样式的编号设置错误"
                        };
                        data.Add(scorePoint_1_4.getResult());
                        totalScore += scorePoint_1_4.getUserScore();
                        foreach (string wrong_info in scorePoint_1_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!" + "(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.5
                    try
                    {
                        // Same pair of keys as 1.2, read from the style named "heading 2".
                        ScorePoint scorePoint_1_5 = new ScorePoint("1.5", CheckPrs.CheckStyleProperties(ref user_doc_1, ref answer_doc_1, "heading 2", new List<string>() { "lvlJc_val", "numbering_ind_hanging" }, false, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，“标题2”样式的编号应设置为左对齐，且对齐位置为0厘米",
                            TotalScore = 8,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "“标题2”样式的编号未设为左对齐或对齐位置设置错误"
                        };
                        data.Add(scorePoint_1_5.getResult());
                        totalScore += scorePoint_1_5.getUserScore();
                        foreach (string wrong_info in scorePoint_1_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常!" + "(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.6
                    try
                    {
                        // Suffix check for heading 2, separate from its alignment check just like
                        // 1.3.
                        ScorePoint scorePoint_1_6 = new ScorePoint("1.6", CheckPrs.CheckStyleProperties(ref user_doc_1, ref answer_doc_1, "heading 2", new List<string>() { "suff_val" }, false, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，“标题2”样式的编号之后用空格与标题文本隔开",
                            TotalScore = 6,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "“标题2”样式的编号之后未设为空格"
                        };
                        data.Add(scorePoint_1_6.getResult());
                        totalScore += scorePoint_1_6.getUserScore();
                        foreach (string wrong_info in scorePoint_1_6.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.6异常!" + "(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.7
                    try
                    {
                        // Same comparison as 1.1, but for "3".
                        ScorePoint scorePoint_1_7 = new ScorePoint("1.7", CheckPrs.CheckNumberingLinkToStyle(ref user_doc_1, ref answer_doc_1, "3", useNumLvlCustomProperties: true, compareNumberingIndent: true, useParagraphIndentInfoOnlyFromStyle: false, compareRelativeForFirstLineCharsIndent: true, comparePictureBullet: false, mode: CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，“3级”样式的编号应设置为“1.1.1,1.1.2,1.1.3…”",
                            TotalScore = 10,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "“3级”样式的编号设置错误"
                        };
                        data.Add(scorePoint_1_7.getResult());
                        totalScore += scorePoint_1_7.getUserScore();
                        foreach (string wrong_info in scorePoint_1_7.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常!" + "(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.8
                    try
                    {
                        // This style is looked up by the name "3级" as written, not by a "heading"
                        // name like the two styles above.
                        ScorePoint scorePoint_1_8 = new ScorePoint("1.8", CheckPrs.CheckStyleProperties(ref user_doc_1, ref answer_doc_1, "3级", new List<string>() { "lvlJc_val", "numbering_ind_hanging" }, false, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，“3级”样式的编号应设置为左对齐，且对齐位置为0厘米",
                            TotalScore = 8,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "“3级”样式的编号未设为左对齐或对齐位置设置错误"
                        };
                        data.Add(scorePoint_1_8.getResult());
                        totalScore += scorePoint_1_8.getUserScore();
                        foreach (string wrong_info in scorePoint_1_8.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.8异常!" + "(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.9
                    try
                    {
                        // Suffix check for the style named "3级".
                        ScorePoint scorePoint_1_9 = new ScorePoint("1.9", CheckPrs.CheckStyleProperties(ref user_doc_1, ref answer_doc_1, "3级", new List<string>() { "suff_val" }, false, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，“3级”样式的编号之后用空格与标题文本隔开",
                            TotalScore = 6,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "“3级”样式的编号之后未设为空格"
                        };
                        data.Add(scorePoint_1_9.getResult());
                        totalScore += scorePoint_1_9.getUserScore();
                        foreach (string wrong_info in scorePoint_1_9.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.9异常!" + "(" + e.Message + ")");
                    }
                    #endregion

                    // The answer document is closed inside the branch that opened it, so a
                    // document that never opened is never closed.
                    Common.Close(ref answer_doc_1);
                }
                // Runs whether or not the answer document opened, because it sits outside the
                // inner if.
                Common.Close(ref user_doc_1);
            }
            #endregion

            #region Word2.docx

            // This section does not depend on how Word1.docx went, so its points are scored even
            // when Word1 could not be opened.
            if (Common.Open(user_file_path, user_file_2, ref user_doc_2, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, answer_file_2, ref answer_doc_2, ref openDocErrors, false))
                {
                    #region 评分点2.1
                    try
                    {
                        // The lambda builds what gets compared for a document. It reads the
                        // numbering tied to "1" and the paragraphs whose style is heading 1, then
                        // puts both under the keys "style" and "text".
                        ScorePoint scorePoint_2_1 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) => {
                            JObject numberingLinkToStyle = new JObject();
                            JObject paragraphsWithSpecifiedStyle = new JObject();
                            //numbering
                            numberingLinkToStyle = GetPrs.GetNumberingLinkToStyle(ref doc, "1"
                                , useNumLvlCustomProperties: true
                                , compareNumberingIndent: true
                                , useParagraphIndentInfoOnlyFromStyle: false
                                , compareRelativeForFirstLineCharsIndent: true
                                , useNumLvlCompositeProperties: false);
                            //text
                            paragraphsWithSpecifiedStyle = GetPrs.GetParagraphsWithSpecifiedStyle(ref doc, "heading 1");
                            // If no numbering is found, values stays empty, and the heading text
                            // is dropped as well. A document without the numbering therefore gives
                            // an empty object to compare.
                            if (numberingLinkToStyle != null)
                            {
                                // Both keys are added together, so the point needs the numbering
                                // and the heading paragraphs to match the answer. The text
                                // comparison is what catches a manually typed number left in a
                                // heading.
                                values.Add("style", numberingLinkToStyle);
                                values.Add("text", paragraphsWithSpecifiedStyle);
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word2.docx中，将手动编号（如“第一章”）替换为自动编号（如“第1章”）",
                            TotalScore = 10,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "未将手动输入的编号“第一章”替换为自动编号"
                        };
                        data.Add(scorePoint_2_1.getResult());
                        totalScore += scorePoint_2_1.getUserScore();
                        foreach (string wrong_info in scorePoint_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!" + "(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点2.2
                    try
                    {
                        // Same extractor as 2.1, but for "2" and the heading 2 paragraphs.
                        ScorePoint scorePoint_2_2 = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) => {
                            JObject numberingLinkToStyle = new JObject();
                            JObject paragraphsWithSpecifiedStyle = new JObject();
                            //numbering
                            numberingLinkToStyle = GetPrs.GetNumberingLinkToStyle(ref doc, "2"
                                , useNumLvlCustomProperties: true
                                , compareNumberingIndent: true
                                , useParagraphIndentInfoOnlyFromStyle: false
                                , compareRelativeForFirstLineCharsIndent: true
                                , useNumLvlCompositeProperties: false);
                            //text
                            paragraphsWithSpecifiedStyle = GetPrs.GetParagraphsWithSpecifiedStyle(ref doc, "heading 2");
                            // As in 2.1, missing numbering leaves values empty and skips the text
                            // as well.
                            if (numberingLinkToStyle != null)
                            {
                                values.Add("style", numberingLinkToStyle);
                                values.Add("text", paragraphsWithSpecifiedStyle);
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word2.docx中，将手动编号（如“第一条”）替换为自动编号（如“第1条”）",
                            TotalScore = 10,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "未将手动输入的编号“第一条”替换为自动编号"
                        };
                        data.Add(scorePoint_2_2.getResult());
                        totalScore += scorePoint_2_2.getUserScore();
                        foreach (string wrong_info in scorePoint_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!" + "(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点2.3
                    try
                    {
                        // Keys are paragraph texts used to find the paragraphs to check, since the
                        // match mode below is Text. The values are passed on as given.
                        JObject ele = new JObject();
                        ele.Add("总则", 1);
                        ele.Add("目的", 1);
                        // Compares the suffix key on the paragraphs found by those two texts. The
                        // message template only names the first chapter's number.
                        ScorePoint scorePoint_2_3 = new ScorePoint("2.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc_2, ref answer_doc_2, ele, new List<string>() { "suff_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = "各级自动编号后以空格代替制表符与编号后的文本隔开",
                            TotalScore = 8,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "自动编号第一章之后未设置为空格"
                        };
                        data.Add(scorePoint_2_3.getResult());
                        totalScore += scorePoint_2_3.getUserScore();
                        foreach (string wrong_info in scorePoint_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!" + "(" + e.Message + ")");
                    }
                    #endregion

                    // Closed before the user document, the same order as in the Word1 section.
                    Common.Close(ref answer_doc_2);
                }
                Common.Close(ref user_doc_2);
            }
            #endregion

            #region 构建返回结果

            // HasValues is false for an empty array, so "data" is left out when no point
            // completed, for example when every open failed.
            if (data.HasValues)
            {
                result.Add("data", data);
            }

            // Any works here through LINQ because JArray enumerates its tokens; the key is added
            // only when at least one open failed.
            if (openDocErrors.Any())
            {
                result.Add("OpenDocErrors", openDocErrors);
            }

            // Left out when every point passed and nothing threw.
            if (wrongInfo.Any())
            {
                result.Add("WrongInfo", wrongInfo);
            }

            // Always present, even when zero. With all four documents open it is 12 minus the
            // number of points that threw.
            result.Add("Count", data.Count);
            // The sum of the user scores built up above, at most 100 when every point earns its
            // full TotalScore.
            result.Add("Score", totalScore);
            // A fixed value, added whatever the outcome.
            result.Add("Style", "Table");

            #endregion
            // The same instance field is returned on every call, so the caller gets that object
            // and not a copy.
            return result;
        }
    }
}
