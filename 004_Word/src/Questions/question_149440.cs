/*
 * Grades the bibliography under the "参考文献" heading of a Word document against an answer document.
 * The user file is opened first and the answer file only if that succeeded. Two score points of 50
 * each then run in separate try blocks, and the JSON is assembled with data, errors, count and
 * score. Each point finds the paragraph through Common.GetElementStartWithParagraph and reduces
 * its text to one boolean "result", which CheckCustomProperties compares between the two
 * documents.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using static Newtonsoft.Json.Linq.JObject;

namespace Word.Questions
{
    /// <summary>
    /// Holds the grading state of Check in instance fields, which Check fills and then copies into
    /// result.
    /// </summary>
    class question_149440
    {
        private JObject result = new JObject();
        private JArray data = new JArray();
        private JArray openDocErrors = new JArray();
        private JArray wrongInfo = new JArray();
        private double totalScore = 0;

        private const string user_file = "Word.docx";
        private const string source_file = "Word.docx";
        private const string answer_file = "Word.docx";
        private WordprocessingDocument user_doc = null;    //docx文件
        private WordprocessingDocument source_doc = null;    // 空的docx文件
        private WordprocessingDocument answer_doc = null;    //doc文件

        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Only the user and answer paths are opened. When either fails, the JSON still comes back,
        /// with OpenDoc messages and Score 0.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            foreach (string errorMessage in Common.OpenDoc(user_file_path, user_file, ref this.user_doc))
            {
                this.openDocErrors.Add(errorMessage);
            }

            if (this.user_doc != null)
            {
                foreach (string errorMessage in Common.OpenDoc(answer_file_path, answer_file, ref this.answer_doc))
                {
                    this.openDocErrors.Add(errorMessage);
                }

                // Both score points need the answer document. Without it none run, but the user
                // document is still closed below.
                if (this.answer_doc != null)
                {

                    /* -------------评分点:0010 Word.docx中，“参考文献”下方应插入“书目.xml”  -------------enter*/
                    try
                    {
                        // For the document it is given, the lambda stores in values whether the
                        // element after the heading looks like a bibliography field.
                        ScorePoint scorePoint = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => // 检查“参考文献”下方段落是否为书目域
                        {
                            // Looks up the element tied to the paragraph that starts with the
                            // heading text. If it is not a Paragraph, nothing is written and
                            // values stays as it was passed in.
                            OpenXmlElement element1 = Common.GetElementStartWithParagraph(ref doc, "参考文献");
                            if (element1 is Paragraph)
                            {
                                Paragraph paragraph = element1 as Paragraph;
                                // The result is true only when the paragraph text contains both
                                // "BIBLIOGRAPHY" and "2052"; either one alone gives false.
                                values["result"] = paragraph.InnerText.Contains("BIBLIOGRAPHY") && paragraph.InnerText.Contains("2052") ? true : false;
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription(@"Word.docx中，“参考文献”下方应插入“书目.xml”");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet(@"当前“参考文献”下方未插入“书目.xml”");
                        this.data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        foreach (string temp in scorePoint.getWrongInfo())
                        {
                            this.wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception e)
                    {
                        // The message joins the point id, a fixed label and the exception text,
                        // and a point that throws adds no score.
                        this.wrongInfo.Add("评分点" + "1.1" + "异常" + e.Message);
                    }
                    /* -------------评分点:0010  -------------leave*/


                    /* -------------评分点:0011 Word.docx中，书目样式应设置为“ISO 690-数字引用”  -------------enter*/
                    try
                    {
                        // Judges the style by the numbered-entry pattern in the text that follows
                        // the heading.
                        ScorePoint scorePoint = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>// 检查参考文献下面的段落是否有编号
                        {
                            OpenXmlElement element1 = Common.GetElementStartWithParagraph(ref doc, "参考文献");
                            if (element1 is Paragraph)
                            {
                                Paragraph paragraph = element1 as Paragraph;
                                string text = paragraph.InnerText;
                                // The pattern is a space, a digit from 1 to 9, a period, a space
                                // and any character; for example the text "... 1. Author" matches
                                // at " 1. A".
                                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@" [1-9]\. .");// 书目中的数字编号
                                if (regex.IsMatch(text))
                                {
                                    values.Add("result", true);
                                }
                            }
                            // If no Paragraph was found or the pattern did not match, "result" is
                            // set to false here, so values always carries a result key after this
                            // lambda.
                            if (values["result"] == null)
                            {
                                values.Add("result", false);
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription(@"Word.docx中，书目样式应设置为“ISO 690-数字引用”");
                        scorePoint.setSolution(@"");
                        // The two points of 50 each make a total of 100.
                        scorePoint.setTotalScore(50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet(@"当前未插入书目，或者书目的样式未设置为“ISO 690-数字引用”");
                        this.data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        foreach (string temp in scorePoint.getWrongInfo())
                        {
                            this.wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点" + "1.2" + "异常" + e.Message);
                    }
                    /* -------------评分点:0011  -------------leave*/


                    answer_doc.Close(); answer_doc = null;
                }
                // The user document is closed after the answer document; if the answer failed to
                // open, no point ran and the score stays 0.
                user_doc.Close(); user_doc = null;
            }

            if (this.data.HasValues)
            {
                result.Add("data", this.data);
            }
            if (this.openDocErrors.Any())
            {
                result.Add("OpenDocErrors", this.openDocErrors);
            }
            if (this.wrongInfo.Any())
            {
                result.Add("WrongInfo", this.wrongInfo);
            }
            // Count is 2 when both points completed, and fewer when one of them threw.
            result.Add("Count", this.data.Count);
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            return result;
        }
    }
}
