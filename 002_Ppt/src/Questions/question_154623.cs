/*
 * Grades two text-replacement tasks by extracting, in document order, one value per text body from
 * every slide of a user deck and its answer deck and comparing them. For the first file pair the
 * value is the first east-Asian typeface in each text body; for the second it is the body's plain
 * text. Each extraction is a delegate passed to CheckPrs.CheckOpenXmlElementProperties, which runs
 * it on both documents, and the outcome is wrapped in a ScorePoint. Scores, result rows and
 * messages build up in instance fields that are assembled into one JObject at the end.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static Ppt.GetPrs;
using DocumentFormat.OpenXml.Presentation;
using System;
using System.Collections.Generic;
using System.Linq;
using Shape = DocumentFormat.OpenXml.Presentation.Shape;
using TextBody = DocumentFormat.OpenXml.Presentation.TextBody;

namespace Ppt.Questions
{
    class question_154623
    {
        /// <summary>
        /// Holds at most 50 + 50 = 100, one score point per file pair.
        /// </summary>
        private double totalScore;

        private const string user_file = "WPS演示1.pptx";
        private const string source_file = "WPS演示1.pptx";
        private const string answer_file = "WPS演示1.pptx";
        private PresentationDocument user_doc;
        private PresentationDocument source_doc;
        private PresentationDocument answer_doc;

        private const string user_file_2 = "WPS演示2.pptx";
        private const string source_file_2 = "WPS演示2.pptx";
        private const string answer_file_2 = "WPS演示2.pptx";
        private PresentationDocument user_doc_2;
        private PresentationDocument source_doc_2;
        private PresentationDocument answer_doc_2;

        public string Availability() { return "available"; }

        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // As with the other question, an unopened user deck skips the first task entirely and
            // leaves only an open error.
            foreach (string err in Common.OpenDoc(user_file_path, user_file, ref user_doc)) openDocErrors.Add(err);
            if (user_doc != null)
            {
                foreach (string err in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc)) openDocErrors.Add(err);
                if (answer_doc != null)
                {
                    // 1.（素养考查点：替换）（50分）（中等））
                    // 评分点1.1
                    try
                    {
                        // Keys are "text0", "text1", … numbered by position across all slides.
                        // User and answer values line up only while both decks hold the same text
                        // bodies in the same order; one extra shape shifts every later key.
                        GetPropertiesDelegate d1 = delegate (ref PresentationDocument doc)
                        {
                            JObject finalResults = new JObject();
                            var presentationPart = doc.PresentationPart;
                            int count = 0;
                            foreach (var slidePart in presentationPart?.SlideParts)
                            {
                                var slide = slidePart.Slide;
                                if (slide == null) continue;
                                // Descendants also reaches shapes nested inside groups, not just
                                // top-level shapes on the slide tree.
                                var shapes = slide.Descendants<Shape>();
                                if (shapes == null) continue;
                                foreach (var shape in shapes)
                                {
                                    // The TextBody alias makes this match the presentation-level
                                    // txBody of a shape; Drawing text bodies inside tables are not
                                    // visited.
                                    foreach (var txBody in shape.Elements<TextBody>())
                                    {
                                        // 获取字体
                                        EastAsianFont eastAsianFont = txBody.Descendants<EastAsianFont>().FirstOrDefault();
                                        // Only the first east-Asian font element is read, so later
                                        // runs with another font go unseen. A body without one is
                                        // recorded as "微软雅黑". For example, three bodies where the
                                        // second has no font give {"text0": A, "text1": "微软雅黑",
                                        // "text2": C}.
                                        string Typeface = eastAsianFont?.Typeface?.ToString();
                                        if (Typeface == null)
                                            finalResults.Add("text" + count.ToString(), "微软雅黑");
                                        else
                                            finalResults.Add("text" + count.ToString(), Typeface);
                                        count++;
                                    }
                                }
                            }
                            return finalResults;
                        };
                        ScorePoint sp = new ScorePoint("1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, d1, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPS演示1.pptx中，所有中文文字字体应由“宋体”替换为“微软雅黑”");
                        sp.setSolution("");
                        sp.setTotalScore(50);
                        sp.setWrongInfoTemplet("当前所有中文文字字体未修改");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The default message says nothing was changed. Once any value is outside
                        // the three listed names, the message switches to "未替换为" and the loop
                        // stops at that first such value.
                        foreach (KeyValuePair<string, JToken> item in sp.getUserData())
                        {
                            if (item.Value.ToString() != "宋体" && item.Value.ToString() != "Segoe UI" && item.Value.ToString() != "微软雅黑")
                            {
                                sp.setWrongInfoTemplet("当前所有中文文字字体未替换为“微软雅黑”");
                                break;
                            }
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.1异常!(" + e.Message + ")"); }

                    // Closing happens after the single try block, so an exception in 1.1 still
                    // releases both packages.
                    answer_doc.Close();
                    answer_doc = null;
                }
                user_doc.Close();
                user_doc = null;
            }

            // ---分割线---

            // 2(素养考查点：段落格式设置)（50分）（中等）
            // 评分点2.1
            foreach (string err in Common.OpenDoc(user_file_path, user_file_2, ref user_doc_2)) openDocErrors.Add(err);
            if (user_doc_2 != null)
            {
                foreach (string err in Common.OpenDoc(answer_file_path, answer_file_2, ref answer_doc_2)) openDocErrors.Add(err);
                if (answer_doc_2 != null)
                {
                    // Records each text body's InnerText, which joins the text of all its runs and
                    // paragraphs with no separator. The keys follow the same positional "textN"
                    // scheme as the first delegate.
                    GetPropertiesDelegate d1 = delegate (ref PresentationDocument doc)
                    {
                        JObject finalResults = new JObject();
                        int count = 0;
                        var presentationPart = doc.PresentationPart;
                        foreach (var slidePart in presentationPart?.SlideParts)
                        {
                            var slide = slidePart.Slide;
                            if (slide != null)
                            {
                                var shapes = slide.Descendants<Shape>();
                                if (shapes != null)
                                {
                                    foreach (var sp in shapes)
                                    {
                                        foreach (var txBody in sp.Elements<TextBody>())
                                        {
                                            finalResults.Add("text" + count.ToString(), txBody.InnerText);
                                            count++;
                                        }
                                    }
                                }
                            }
                        }
                        return finalResults;
                    };
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc_2, ref answer_doc_2, d1, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPS演示2.pptx中，所有文本“法兰西斯”应替换为“方济各”");
                        sp.setSolution("");
                        sp.setTotalScore(50);
                        sp.setWrongInfoTemplet("当前所有文本“法兰西斯”未全部替换为“方济各”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject user_data = sp.getUserData();
                        // Counts how many text bodies still contain "法兰西斯". With 4 or more, the
                        // point is reported as not modified at all. With 1 to 3, the default
                        // "未全部替换" message is kept.
                        int count = 0;
                        foreach (KeyValuePair<string, JToken>  item in user_data)
                        {
                            if (item.Value.ToString().Contains("法兰西斯"))
                                count++;
                        }
                        if(count > 3)
                            sp.setWrongInfoTemplet("当前所有文本“法兰西斯”未修改");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.1异常!(" + e.Message + ")"); }

                    answer_doc_2.Close();
                    answer_doc_2 = null;
                }
                user_doc_2.Close();
                user_doc_2 = null;
            }

            // Same assembly as the other question. Count is the number of score points that
            // completed, at most 2 here.
            if (data.HasValues) results.Add("data", data);
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
                foreach (var e in openDocErrors) wrongInfo.Add(e);
            }
            if (wrongInfo.Any()) results.Add("WrongInfo", wrongInfo);
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            results.Add("Style", "Table");
            return results;
        }

        /// <summary>
        /// Instance-level accumulators shared by both tasks and by the final assembly.
        /// </summary>
        JObject results = new JObject();
        JArray data = new JArray();
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();
    }
}
