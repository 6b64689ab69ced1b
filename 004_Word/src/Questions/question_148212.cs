/*
 * Grades a submitted answer by comparing the user's Word1.docx and Word2.docx against answer
 * copies, one score point at a time, and returns a JSON summary. Check opens each user document
 * first and opens the matching answer document only if that worked. It then runs a fixed series of
 * score points and closes both documents. Each point builds a ScorePoint from a CheckPrs
 * comparison and feeds three shared instance fields: its result goes to data, its score to
 * totalScore and its messages to wrongInfo. Open failures go to openDocErrors, and the Common
 * region turns all of these into the returned object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using Word.Utils;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml;
using Rectangle = Word.Utils.MyDrawing;

namespace Word.Questions
{
    class question_148212
    {
        /// <summary>
        /// Sum of getUserScore over every score point that completes; the totals set below add to
        /// 70 for Word1 and 30 for Word2, so a full marks run gives 100.
        /// </summary>
        double totalScore = 0;
        /// <summary>
        /// All three names in a group are the same file name; only the folder path passed to Check
        /// decides which copy is opened.
        /// </summary>
        const string user_file = "Word1.docx";
        const string source_file = "Word1.docx";
        const string answer_file = "Word1.docx";
        /// <summary>
        /// Handles are filled through ref by Common.OpenDoc and stay null when opening fails, which
        /// is what the null checks in Check rely on.
        /// </summary>
        WordprocessingDocument user_doc = null;
        WordprocessingDocument source_doc = null;
        WordprocessingDocument answer_doc = null;

        const string user_file_2 = "Word2.docx";
        const string source_file_2 = "Word2.docx";
        const string answer_file_2 = "Word2.docx";
        WordprocessingDocument user_doc_2 = null;
        WordprocessingDocument source_doc_2 = null;
        WordprocessingDocument answer_doc_2 = null;

        const string user_file_3 = "Word3.docx";
        const string source_file_3 = "Word3.docx";
        const string answer_file_3 = "Word3.docx";
        WordprocessingDocument user_doc_3 = null;
        WordprocessingDocument source_doc_3 = null;
        WordprocessingDocument answer_doc_3 = null;

        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Only user_file_path and answer_file_path are read. Results are added to the instance
        /// fields data, wrongInfo, openDocErrors and result, not to fresh locals.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            #region Word1.docx
            // Every error string OpenDoc yields is kept, so the caller can see why a document was
            // not graded.
            foreach (string s in Common.OpenDoc(user_file_path, user_file, ref user_doc)) openDocErrors.Add(s);
            if (user_doc != null)
            {
                // The answer copy is opened only after the user copy opened, so a missing user
                // Word1.docx skips all six Word1 points and leaves only open errors behind.
                foreach (string s in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc)) openDocErrors.Add(s);
                if (answer_doc != null)
                {
                    try
                    {
                        // Both documents are handed to CheckOpenXmlElementProperties with the
                        // heading text, Direction.Up and the "text" property under Mode.EQUAL, so
                        // the located paragraph text in the user document has to equal the
                        // answer's.
                        ScorePoint sc = new ScorePoint("1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, "附件4：高新技术企业认定管理办法新旧政策对比", 1, "p", 1, Common.Direction.Up, new List<string>() { "text" }, CheckPrs.Mode.EQUAL));
                        sc.Description = "Word1.docx中，应将文档“附件4 新旧政策对比.docx”中全部内容插入到Word1.docx文档的最下面";
                        sc.TotalScore = 10;
                        sc.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sc.WrongInfoTemplate = "当前未将文档“附件4 新旧政策对比.docx”中全部内容插入到Word1.docx文档的最下面";
                        data.Add(sc.getResult());
                        totalScore += sc.getUserScore();
                        foreach (string s in sc.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // The extractor delegate fills values for whichever document it is given.
                        // Both documents and Mode.EQUAL are passed along, so the user's values are
                        // judged against the answer's.
                        ScorePoint sc = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Takes the first drawing whose Name contains "矩形". Points 1.2 to 1.6
                            // all look it up the same way, so they judge the same shape. With no
                            // match, values stays empty.
                            Rectangle drawing = Rectangle.GetAll(ref doc).Where(d => d.Name.Contains("矩形")).FirstOrDefault();
                            if (drawing == null) return;
                            // True only when the first paragraph's top and bottom borders are both
                            // "single" with colour 4F81BD; a single-line bottom border in another
                            // colour, for example, yields false.
                            values["样式"] = drawing.Element("p", 1).Element("pBdr", 1).Element("top", 1).Value("val") == "single"
                                && drawing.Element("p", 1).Element("pBdr", 1).Element("top", 1).Value("color") == "4F81BD"
                                && drawing.Element("p", 1).Element("pBdr", 1).Element("bottom", 1).Value("val") == "single"
                                && drawing.Element("p", 1).Element("pBdr", 1).Element("bottom", 1).Value("color") == "4F81BD";
                        }, CheckPrs.Mode.EQUAL));
                        sc.Description = "Word1.docx中，文档开始处应插入“花丝提要栏”的文本框";
                        sc.TotalScore = 10;
                        sc.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        sc.WrongInfoTemplate = "当前文档开始处未插入“花丝提要栏”的文本框";
                        data.Add(sc.getResult());
                        totalScore += sc.getUserScore();
                        foreach (string s in sc.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint sc = new ScorePoint("1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            Rectangle drawing = Rectangle.GetAll(ref doc).Where(d => d.Name.Contains("矩形")).FirstOrDefault();
                            // Stores the raw inner text of positionV/align, so the user's
                            // alignment keyword must match the answer's text exactly.
                            if (drawing != null) values["对齐方式"] = drawing.Element("positionV", 1).Element("align", 1).InnerText;
                        }, CheckPrs.Mode.EQUAL));
                        sc.Description = "Word1.docx中，文档开始处插入的“花丝提要栏”文本框应“顶端对齐”";
                        sc.TotalScore = 10;
                        sc.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        sc.WrongInfoTemplate = "当前未插入“花丝提要栏”文本框";
                        // Non-empty user data means the rectangle was found, so the message is
                        // narrowed to the alignment problem. It runs after the WrongInfoTemplate
                        // assignment, so it takes precedence.
                        if (sc.getUserData().HasValues) sc.setWrongInfoTemplet("当前“花丝提要栏”文本框未设置为顶端对齐");
                        data.Add(sc.getResult());
                        totalScore += sc.getUserScore();
                        foreach (string s in sc.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint sc = new ScorePoint("1.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            Rectangle drawing = Rectangle.GetAll(ref doc).Where(d => d.Name.Contains("矩形")).FirstOrDefault();
                            if (drawing == null) return;
                            // Walks every paragraph inside the rectangle; paragraphs that are
                            // empty or whitespace only add no key.
                            foreach (var m in drawing.Elements("p"))
                            {
                                // A fresh tmp per paragraph keeps one paragraph's properties from
                                // carrying over to the next.
                                JObject tmp = new JObject();
                                Paragraph p = m.OpenXmlElement as Paragraph;
                                if (p.InnerText.Trim().Length > 0)
                                {
                                    Common.GetParagraphStyleProperties(ref doc, p, new List<string>() { "text", "jc_val", "ind_firstLineChars" }, ref tmp);
                                    // The key is the whole paragraph text. Two non-empty
                                    // paragraphs with identical text make values.Add throw, and a
                                    // non-numeric indent makes Double.Parse throw; either ends in
                                    // the 1.4 exception entry instead of a score.
                                    string key = tmp["text"].ToString();
                                    if (key.Contains("根据《中华人民共和国企业所得税法》") || key.Contains("各省、自治区"))
                                    {
                                        // These two body paragraphs are judged by first-line
                                        // indent alone, and the key is added only when an indent
                                        // value exists.
                                        if (tmp["ind_firstLineChars"] != null) values.Add(tmp["text"].ToString(), tmp["ind_firstLineChars"]);
                                    }
                                    else if (key.Contains("科技部财政部"))
                                    {
                                        // The signature line counts as placed when it is
                                        // right-aligned or its indent lies within 27 to 28.5
                                        // inclusive: "28" stores true, while "29" stores nothing.
                                        // Only true is ever stored, so a miss shows up as an
                                        // absent key.
                                        if (tmp["jc_val"].ToString() == "right") values.Add(key, true);
                                        else { string d = tmp["ind_firstLineChars"]?.ToString(); if (d != null) { if (Double.Parse(d) >= 27 && Double.Parse(d) <= 28.5) values.Add(key, true); } }
                                    }
                                    else if (key.Contains("2016年1月29日"))
                                    {
                                        // Same rule for the date line with the range 31 to 35
                                        // inclusive: "33" passes and "30" adds no key. Any other
                                        // paragraph falls through to the last branch and is keyed
                                        // by its text with its jc_val.
                                        if (tmp["jc_val"].ToString() == "right") values.Add(key, true);
                                        else { string d = tmp["ind_firstLineChars"]?.ToString(); if (d != null) { if (Double.Parse(d) >= 31 && Double.Parse(d) <= 35) values.Add(key, true); } }
                                    }
                                    else values.Add(key, tmp["jc_val"]);
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sc.Description = "Word1.docx中，应将“插入目录”标记之前的文本，移动到“花丝提要栏”文本框中的相应位置，效果与“示例1.jpg”保持一致";
                        // Worth 20, twice any other Word1 point, because it covers the layout of
                        // every paragraph in the box.
                        sc.TotalScore = 20;
                        sc.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sc.WrongInfoTemplate = "当前效果未与“示例1.jpg”保持一致";
                        data.Add(sc.getResult());
                        totalScore += sc.getUserScore();
                        foreach (string s in sc.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint sc = new ScorePoint("1.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            Rectangle drawing = Rectangle.GetAll(ref doc).Where(d => d.Name.Contains("矩形")).FirstOrDefault();
                            if (drawing == null) return;
                            // Only the first paragraph of the rectangle is sampled for font and
                            // size.
                            var m = drawing.Element("p", 1);
                            Paragraph p = m.OpenXmlElement as Paragraph;
                            if (p != null)
                            {
                                // The properties are written straight into values and then
                                // replaced below with booleans, so only "changed or not" is
                                // compared.
                                Common.GetParagraphStyleProperties(ref doc, p, new List<string>() { "rFonts_eastAsia", "sz_val" }, ref values);
                                // True when an East Asian font is set and differs from "宋体": "黑体"
                                // gives true, while "宋体" or no font gives false. The size check on
                                // the next line follows the same rule against "五号".
                                values["rFonts_eastAsia"] = values["rFonts_eastAsia"] != null && values["rFonts_eastAsia"].ToString() != "宋体";
                                values["sz_val"] = values["sz_val"] != null && values["sz_val"].ToString() != "五号";
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sc.Description = "Word1.docx中，应适当的调整文本框内文字的字体和字号";
                        sc.TotalScore = 10;
                        sc.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sc.WrongInfoTemplate = "当前未适当的调整文本框内文字的字体和字号";
                        data.Add(sc.getResult());
                        totalScore += sc.getUserScore();
                        foreach (string s in sc.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint sc = new ScorePoint("1.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            Rectangle drawing = Rectangle.GetAll(ref doc).Where(d => d.Name.Contains("矩形")).FirstOrDefault();
                            if (drawing == null) return;
                            // extent cy is in EMU, and 360000 EMU make one centimetre. A cy of
                            // 4320000 is 12.0 cm and passes; 4680000 is 13.0 cm and fails.
                            values["高度"] = Common.String2Double(drawing.Element("extent", 1).Value("cy")) / 360000 <= 12;
                        }, CheckPrs.Mode.EQUAL));
                        sc.Description = "Word1.docx中，应适当调整文本框的高度，使其不超过“12厘米”";
                        sc.TotalScore = 10;
                        sc.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        sc.WrongInfoTemplate = "当前未适当调整文本框的高度，使其不超过“12厘米”";
                        data.Add(sc.getResult());
                        totalScore += sc.getUserScore();
                        foreach (string s in sc.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.6异常!(" + ex.Message + ")");
                    }
                    // The answer copy is closed before the user copy. Nulling both fields leaves
                    // them in the same state as an open failure.
                    answer_doc.Close();
                    answer_doc = null;
                }
                user_doc.Close();
                user_doc = null;
            }
            #endregion

            #region Word2.docx
            // Word2 is gated on its own, so a missing Word1.docx does not stop these two points
            // from being graded.
            foreach (string s in Common.OpenDoc(user_file_path, user_file_2, ref user_doc_2)) openDocErrors.Add(s);
            if (user_doc_2 != null)
            {
                foreach (string s in Common.OpenDoc(answer_file_path, answer_file_2, ref answer_doc_2)) openDocErrors.Add(s);
                if (answer_doc_2 != null)
                {
                    try
                    {
                        // Compares the OLEObject_ProgID of the OLE object located downward from
                        // the caption paragraph, which checks what kind of object was embedded.
                        // This block uses the setter methods where Word1 used properties;
                        // setSolution is given an empty string.
                        ScorePoint sc = new ScorePoint("2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc_2, ref answer_doc_2, "螺栓预紧应力表", -1, "OLEObject", 1, Common.Direction.Down, new List<string>() { "OLEObject_ProgID" }, CheckPrs.Mode.EQUAL));
                        sc.setDescription(@"Word2.docx中，段落“表1螺栓预紧应力表”下方应插入Excel对象");
                        sc.setSolution(@"");
                        sc.setTotalScore(15);
                        sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sc.setWrongInfoTemplet("当前段落“表1螺栓预紧应力表”下方未插入Excel对象");
                        data.Add(sc.getResult());
                        totalScore += sc.getUserScore();
                        foreach (string s in sc.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Same anchor text and the same search as 2.1, but compares
                        // OLEObject_UpdateMode, so it checks how the object refreshes rather than
                        // its type.
                        ScorePoint sc = new ScorePoint("2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc_2, ref answer_doc_2, "螺栓预紧应力表", -1, "OLEObject", 1, Common.Direction.Down, new List<string>() { "OLEObject_UpdateMode" }, CheckPrs.Mode.EQUAL));
                        sc.setDescription(@"Word2.docx中，插入的Excel对象应可以及时更新");
                        sc.setSolution(@"");
                        sc.setTotalScore(15);
                        sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sc.setWrongInfoTemplet("当前插入的Excel对象未设置可以及时更新");
                        data.Add(sc.getResult());
                        totalScore += sc.getUserScore();
                        foreach (string s in sc.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + ex.Message + ")");
                    }

                    answer_doc_2.Close();
                    answer_doc_2 = null;
                }
                user_doc_2.Close();
                user_doc_2 = null;
            }
            #endregion

            #region Common
            // The data, OpenDocErrors and WrongInfo keys appear only when non-empty, while Count
            // and Score are always written. Count is the number of completed points, for example 8
            // when all six Word1 and both Word2 points finish.
            if (data.HasValues) result.Add("data", data);
            if (openDocErrors.Any()) result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) result.Add("WrongInfo", wrongInfo);
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            return result;
            #endregion
        }

        /// <summary>
        /// The container returned by Check, created once per instance; Check adds keys to it rather
        /// than building a new one.
        /// </summary>
        private JObject result = new JObject();

        /// <summary>
        /// One getResult entry per completed score point, in grading order; a point that threw
        /// before data.Add contributes nothing here.
        /// </summary>
        private JArray data = new JArray();

        /** 文档打开失败时提示的错误信息 */
        private JArray openDocErrors = new JArray();

        /// <summary>
        /// Holds both ScorePoint wrong-info messages and the "评分点…异常!" lines that record exceptions
        /// caught per point.
        /// </summary>
        private JArray wrongInfo = new JArray();
    }
}
