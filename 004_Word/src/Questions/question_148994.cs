/*
 * Grades a submitted Word document against an answer document on eight page-layout score points,
 * 1.1 to 1.8, and returns one JSON result. Check opens the user file first and opens the answer
 * file only if that succeeded. Each score point builds a ScorePoint from a CheckPrs comparison of
 * the two documents, then adds its result to data, its score to totalScore and its messages to
 * wrongInfo. Each point runs in its own try block, so an exception is recorded as a message and
 * the remaining points still run. Both documents are then closed, and the collected arrays and
 * totals are packed into result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using D = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using A = DocumentFormat.OpenXml.Drawing;
using X = DocumentFormat.OpenXml.Presentation;
using O = DocumentFormat.OpenXml.Office2010.CustomUI;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Word.Questions
{
    class question_148994
    {
        /// <summary>
        /// Returns a fixed status string and reads no state.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Running sum of ScorePoint user scores; the eight TotalScore values
        /// (13+13+12+12+14+12+12+12) add up to 100.
        /// </summary>
        private double totalScore = 0d;
        /// <summary>
        /// Check adds keys to this object and to the arrays below, so an instance serves one Check
        /// call; a second call would try to add "Count" and "Score" again, and JObject.Add throws
        /// on a duplicate name.
        /// </summary>
        private JObject result = new JObject();
        private JArray data = new JArray();
        private JArray openDocErrors = new JArray();
        private JArray wrongInfo = new JArray();

        /// <summary>
        /// Both names are handed to Common.OpenDoc together with the matching path argument.
        /// </summary>
        private const string user_file = "Word.docx";
        private const string answer_file = "Word.docx";

        /// <summary>
        /// Set through the ref argument of Common.OpenDoc; null after that call means the open
        /// failed, and Check resets it to null after closing.
        /// </summary>
        private WordprocessingDocument user_doc = null;
        private WordprocessingDocument answer_doc = null;

        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Every message OpenDoc yields is kept in openDocErrors. If user_doc stays null, the
            // answer file is never opened and no score point runs.
            foreach (string msg in Common.OpenDoc(user_file_path, user_file, ref user_doc)) { openDocErrors.Add(msg); }
            if (user_doc != null)
            {
                foreach (string msg in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc)) { openDocErrors.Add(msg); }
                if (answer_doc != null)
                {
                    // Collects a flag only for each check that holds, so a missing key stands for
                    // a failed condition; the same lambda serves for both documents passed in.
                    try
                    {
                        ScorePoint ScorePoint1 = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            Paragraph temp = Common.GetParagraph(ref doc, "营养介绍", 1, Common.MatchMode.Text);
                            // The heading counts as starting a new page if it holds a rendered
                            // page break, or if the paragraph before it ends a section whose
                            // properties have no SectionType child, which Word reads as a
                            // next-page break. A missing previous paragraph or section makes the
                            // comparison null, and null == false is false.
                            if (temp != null && (temp.Descendants<LastRenderedPageBreak>().Any() || temp.PreviousSibling<Paragraph>()?.Descendants<SectionProperties>().FirstOrDefault()?.Elements<SectionType>().Any() == false)) { values.Add("营养介绍", true); }

                            // NextSibling<Table> returns the first Table among the heading's later
                            // siblings, skipping other elements; when the heading is missing,
                            // temp2 is null and the second flag is never added.
                            Table temp2 = temp?.NextSibling<Table>();
                            if (temp2 != null)
                            {
                                Paragraph next = temp2.NextSibling<Paragraph>();
                                // The content after the table counts as on a new page if the table
                                // or the paragraph after it holds a rendered page break, or if
                                // that paragraph ends a section with no SectionType. The == true
                                // and == false forms turn a null from a missing paragraph into no
                                // flag.
                                if (temp2.Descendants<LastRenderedPageBreak>().Any() || next?.Descendants<LastRenderedPageBreak>().Any() == true || next?.Descendants<SectionProperties>().FirstOrDefault()?.Elements<SectionType>().Any() == false) values.Add("饮食文化", true);
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word.docx中，标题“营养介绍”及其所属内容应置于独立的页面中",
                            TotalScore = 13,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word.docx中，标题“营养介绍”及其所属内容未置于独立的页面中"
                        };
                        data.Add(ScorePoint1.getResult());
                        totalScore += ScorePoint1.getUserScore();
                        foreach (string wrongInfo in ScorePoint1.getWrongInfo()) { this.wrongInfo.Add(wrongInfo); }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")"); }

                    try
                    {
                        ScorePoint ScorePoint1 = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            Paragraph temp = Common.GetParagraph(ref doc, "关于误解", 1, Common.MatchMode.Text);
                            if (temp != null && (temp.Descendants<LastRenderedPageBreak>().Any() || temp.PreviousSibling<Paragraph>()?.Descendants<SectionProperties>().FirstOrDefault()?.Elements<SectionType>().Any() == false)) { values.Add("关于误解", true); }

                            Paragraph temp2 = Common.GetParagraph(ref doc, "自制巧克力", 1, Common.MatchMode.Text);
                            if (temp2 != null)
                            {
                                Paragraph prePage = temp2?.PreviousSibling<Paragraph>();
                                // The return only leaves the lambda early; nothing follows this
                                // check, so it just avoids adding the same key twice.
                                if (temp2.Descendants<LastRenderedPageBreak>().Any()) { values.Add("自制巧克力", true); return; }

                                // Reads the orient attribute of the page size in the section that
                                // the paragraph before the heading closes; a landscape section
                                // ending right before the heading is accepted here as well as an
                                // untyped next-page section break.
                                string align = prePage?.Descendants<SectionProperties>().FirstOrDefault()?.Elements<PageSize>().FirstOrDefault()?.Orient?.ToString();
                                if (align == "landscape" || prePage?.Descendants<SectionProperties>().FirstOrDefault()?.Elements<SectionType>().Any() == false) values.Add("自制巧克力", true);
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word.docx中，标题“关于误解”及其所属内容应置于独立的页面中",
                            TotalScore = 13,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word.docx中，标题“关于误解”及其所属内容未置于独立的页面中"
                        };
                        data.Add(ScorePoint1.getResult());
                        totalScore += ScorePoint1.getUserScore();
                        foreach (string wrongInfo in ScorePoint1.getWrongInfo()) { this.wrongInfo.Add(wrongInfo); }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.2异常!(" + ex.Message + ")"); }

                    try
                    {
                        // Compares the pgSz_orient property of the section holding the first match
                        // of the heading text between the two documents.
                        ScorePoint ScorePoint1 = new ScorePoint("1.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "营养介绍", 1, new List<string> { "pgSz_orient" }, Common.MatchMode.Text))
                        {
                            Description = "Word.docx中，标题“营养介绍”及其所属内容所在页面纸张方向应设置为横向",
                            TotalScore = 12,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word.docx中，标题“营养介绍”及其所属内容所在页面的纸张方向未设置为横向"
                        };
                        data.Add(ScorePoint1.getResult());
                        totalScore += ScorePoint1.getUserScore();
                        foreach (string wrongInfo in ScorePoint1.getWrongInfo()) { this.wrongInfo.Add(wrongInfo); }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.3异常!(" + ex.Message + ")"); }

                    try
                    {

                        // The section is located by the text given here, and the score points
                        // below look up other heading texts in the same way.
                        ScorePoint ScorePoint1 = new ScorePoint("1.4", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "吃巧克力会长胖", 1, new List<string> { "pgSz_orient" }, Common.MatchMode.Text))
                        {
                            Description = "Word.docx中，标题“关于误解”及其所属内容所在页面纸张方向应设置为横向",
                            TotalScore = 12,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word.docx中，标题“关于误解”及其所属内容所在页面纸张方向未设置为横向"
                        };
                        data.Add(ScorePoint1.getResult());
                        totalScore += ScorePoint1.getUserScore();
                        foreach (string wrongInfo in ScorePoint1.getWrongInfo()) { this.wrongInfo.Add(wrongInfo); }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.4异常!(" + ex.Message + ")"); }

                    try
                    {
                        // Both cols_num and cols_sep must match; with this marking mode, the first
                        // property that differs supplies the wrong-info message.
                        ScorePoint ScorePoint1 = new ScorePoint("1.5", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "吃巧克力会长胖", 1, new List<string> { "cols_num", "cols_sep" }, Common.MatchMode.Text))
                        {
                            Description = "Word.docx中，标题“关于误解”及其所属内容应分为三栏，并且使用分隔线",
                            TotalScore = 14,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word.docx中，标题“关于误解”及其所属内容未分为三栏，并且使用分隔线"
                        };
                        data.Add(ScorePoint1.getResult());
                        totalScore += ScorePoint1.getUserScore();
                        foreach (string wrongInfo in ScorePoint1.getWrongInfo()) { this.wrongInfo.Add(wrongInfo); }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.5异常!(" + ex.Message + ")"); }

                    try
                    {
                        // CheckBreakType compares the break found at the first paragraph matching
                        // this text in the user and answer documents.
                        ScorePoint ScorePoint1 = new ScorePoint("1.6", CheckPrs.CheckBreakType(ref user_doc, ref answer_doc, "巧克力是没有营养的糖类食品", 1))
                        {
                            Description = "Word.docx中，标题2“吃巧克力会长胖”及其所属内容应位于独立的栏中",
                            TotalScore = 12,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word.docx中，标题2“吃巧克力会长胖”及其所属内容应未位于独立的栏中"
                        };
                        data.Add(ScorePoint1.getResult());
                        totalScore += ScorePoint1.getUserScore();
                        foreach (string wrongInfo in ScorePoint1.getWrongInfo()) { this.wrongInfo.Add(wrongInfo); }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.6异常!(" + ex.Message + ")"); }

                    try
                    {
                        ScorePoint ScorePoint1 = new ScorePoint("1.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // GetBreakType returns a JObject; a "type" entry is copied as a string
                            // only when present, so a paragraph with no break adds no key rather
                            // than an empty value.
                            JObject temp = GetPrs.GetBreakType(ref doc, "巧克力是没有营养的糖类食品", 1);
                            if (temp["type"] != null) values.Add("巧克力是没有营养的糖类食品", (temp["type"]).ToString());

                            // Reuses temp for the second heading; both keys must then equal the
                            // answer document's values under Mode.EQUAL.
                            temp = GetPrs.GetBreakType(ref doc, "巧克力含有大量咖啡因而导致“上瘾”", 1);
                            if (temp["type"] != null) values.Add("巧克力含有大量咖啡因而导致“上瘾”", (temp["type"]).ToString());
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word.docx中，标题2“巧克力是没有营养的糖类食品”及其所属内容应位于独立的栏中",
                            TotalScore = 12,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word.docx中，标题2“巧克力是没有营养的糖类食品”及其所属内容未位于独立的栏中"
                        };
                        data.Add(ScorePoint1.getResult());
                        totalScore += ScorePoint1.getUserScore();
                        foreach (string wrongInfo in ScorePoint1.getWrongInfo()) { this.wrongInfo.Add(wrongInfo); }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.7异常!(" + ex.Message + ")"); }

                    try
                    {
                        ScorePoint ScorePoint1 = new ScorePoint("1.8", CheckPrs.CheckBreakType(ref user_doc, ref answer_doc, "巧克力含有大量咖啡因而导致“上瘾”", 1))
                        {
                            Description = "Word.docx中，标题2“巧克力含有大量咖啡因而导致“上瘾””及其所属内容应位于独立的栏中",
                            TotalScore = 12,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word.docx中，标题2“巧克力含有大量咖啡因而导致“上瘾””及其所属内容未位于独立的栏中"
                        };
                        data.Add(ScorePoint1.getResult());
                        totalScore += ScorePoint1.getUserScore();
                        foreach (string wrongInfo in ScorePoint1.getWrongInfo()) { this.wrongInfo.Add(wrongInfo); }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.8异常!(" + ex.Message + ")"); }
                    // The answer document is closed inside the branch that opened it, before the
                    // user document, and each reference is set back to null after Close.
                    answer_doc.Close();
                    answer_doc = null;
                }
                user_doc.Close();
                user_doc = null;
            }
            // data and the two message arrays appear in the result only when they are non-empty.
            // Count, Score and Style are always added, so a failed open still gives Count 0 and
            // Score 0.
            if (data.HasValues) { result.Add("data", data); }
            if (openDocErrors.Any()) { result.Add("OpenDocErrors", openDocErrors); }
            if (wrongInfo.Any()) { result.Add("WrongInfo", wrongInfo); }
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            return result;
        }
    }
}
