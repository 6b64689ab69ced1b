/*
 * Grades a three-document Word exercise and returns one JSON report. Check pairs each user
 * document with its answer copy through Common.OpenDoc, runs that document's scoring points in a
 * fixed order, then closes both copies before it opens the next pair. If either copy of a pair
 * fails to open, that pair adds only open errors and no scoring points. Each scoring point wraps a
 * CheckPrs comparison in a ScorePoint and adds that point's result, score and wrong-info lines to
 * shared fields. An exception inside a point becomes one wrong-info line, so the remaining points
 * still run. At the end the shared fields are folded into a single JObject holding the data, the
 * error lists, the point count, the total score and a style tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Drawing.Pictures;
using DocumentFormat.OpenXml.Drawing.Diagrams;
using DocumentFormat.OpenXml.Office2010.Word.DrawingShape;
using DocumentFormat.OpenXml.Office2010.Word.DrawingCanvas;
using A = DocumentFormat.OpenXml.Drawing;
using Newtonsoft.Json;
using System.Security.Policy;
using System.Security.Cryptography;
using System.Xml.Linq;

namespace Word.Questions
{
    /// <summary>
    /// Keeps grading state in instance fields that are never reset, so each instance should serve
    /// one Check call. A second call would keep adding to data and totalScore, and would then try
    /// to add Count, Score and Style to a result that already has them, which JObject.Add rejects.
    /// </summary>
    class question_148201
    {
        /// <summary>
        /// Holds the final report. Check fills it only after all three documents have been
        /// processed.
        /// </summary>
        private JObject result = new JObject();
        /// <summary>
        /// Gets one entry per scoring point that finished without throwing, in order from 1.1 to
        /// 3.8. Its size becomes the report's Count.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Collects the messages that Common.OpenDoc returns for every open attempt, for both user
        /// and answer copies, across all three documents.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects the wrong-info lines from each ScorePoint, plus one line for each scoring point
        /// that threw.
        /// </summary>
        private JArray wrongInfo = new JArray();

        /// <summary>
        /// Running sum of getUserScore over the points that finished. A point that throws adds
        /// nothing here.
        /// </summary>
        private double totalScore = 0.0;

        #region 定义WORD文档部分（不对外公开）
        //题目对应的正确文档
        private const string user_file = "Word1.docx";
        /// <summary>
        /// File name passed to Common.OpenDoc together with a path. The user, source and answer
        /// names are the same, so only the path argument tells the copies apart.
        /// </summary>
        private const string source_file = "Word1.docx";
        private const string answer_file = "Word1.docx";

        //需要用到的文件对象
        private WordprocessingDocument user_doc = null;
        /// <summary>
        /// Each handle is filled by reference through Common.OpenDoc. After grading it is closed
        /// and set back to null.
        /// </summary>
        private WordprocessingDocument source_doc = null;
        private WordprocessingDocument answer_doc = null;

        //题目对应的正确文档
        private const string user_file_2 = "Word2.docx";
        /// <summary>
        /// Same naming scheme for the second document, whose scoring points grade a drawing canvas
        /// and the text boxes in it.
        /// </summary>
        private const string source_file_2 = "Word2.docx";
        private const string answer_file_2 = "Word2.docx";

        //需要用到的文件对象
        private WordprocessingDocument user_doc_2 = null;
        /// <summary>
        /// Handles for the second document. They follow the same open, close and null sequence as
        /// the first pair.
        /// </summary>
        private WordprocessingDocument source_doc_2 = null;
        private WordprocessingDocument answer_doc_2 = null;

        //题目对应的正确文档
        private const string user_file_3 = "Word3.docx";
        /// <summary>
        /// Same naming scheme for the third document, whose scoring points grade a SmartArt
        /// graphic.
        /// </summary>
        private const string source_file_3 = "Word3.docx";
        private const string answer_file_3 = "Word3.docx";

        //需要用到的文件对象
        private WordprocessingDocument user_doc_3 = null;
        /// <summary>
        /// Handles for the third document, opened and released the same way.
        /// </summary>
        private WordprocessingDocument source_doc_3 = null;
        private WordprocessingDocument answer_doc_3 = null;
        #endregion

        #region GetResult描述
        ///// <summary>
        ///// 判断题目是否可以得到结果（可读取信息）
        ///// </summary>
        ///// <returns>是否可以得到结果（可读取信息）</returns>
        public string Availability()
        {
            // Returns a constant, so callers always see this question as able to report results.
            return "available";
        }
        #endregion

        #region Check描述
        //当检查分数较少时使用
        ///// <summary>
        ///// 题目评分，总计100分
        ///// </summary>
        ///// <param name="user_file_path">用户文件路径</param>
        ///// <param name="source_file_path">原始文件路径</param>
        ///// <param name="answer_file_path">结果文件路径</param>
        ///// <returns>各评分点及评分结果，层次结构：评分点（分数，给分点1（给分点对应的分数，结果，判断依据），给分点2...）</returns>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            //打开用户Word文档
            List<string> openDocErrorResults = Common.OpenDoc(user_file_path, user_file, ref user_doc);
            // Errors are copied before the null check. Whether grading continues depends only on
            // user_doc being non-null, not on whether this list is empty.
            foreach (string error in openDocErrorResults)
            {
                openDocErrors.Add(error);
            }
            // If the user copy did not open, the answer copy is never opened and none of the four
            // 1.x points reach data, so Count drops by four.
            if (user_doc != null)
            {
                // The answer copy is opened only after the user copy has succeeded.
                openDocErrorResults = Common.OpenDoc(answer_file_path, answer_file, ref answer_doc);
                foreach (string error in openDocErrorResults)
                {
                    openDocErrors.Add(error);
                }
                // Points 1.1 to 1.4 run only when both copies are open, because every CheckPrs
                // call here reads from both.
                if (answer_doc != null)
                {
                    //评分点1.1
                    try
                    {
                        // Scoring point 1.1. The delegate extracts an image hash from the document
                        // it is given. CheckCustomProperties receives it along with both the user
                        // and the answer documents and compares in EQUAL mode.
                        ScorePoint onepoint1 = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {

                            //[6分]在文档Word1.docx中，标题段落“附件3：高新技术企业证书样式”的下方应插入图片“附件3 证书.jpg”（参考示例1.jpg），
                            //并且插入的图片应与已提供的“附件3 证书.jpg”的内容完全一致（判断依据：与图片“附件3 证书.jpg”的特征码完全一致）；

                            Paragraph paragraph = Common.GetParagraph(ref doc, "附件3：高新技术企业证书样式");
                            // The picture must be in the paragraph directly after the heading. A
                            // picture placed anywhere else gives no embed id, so values stays
                            // empty.
                            Paragraph nextR = paragraph.NextSibling<Paragraph>();
                            // The null-conditional chain walks to the r:embed relationship id on
                            // the blip of the first pic:pic in that paragraph. Any missing link in
                            // the chain yields null.
                            string embedid = nextR?.Descendants<DocumentFormat.OpenXml.Drawing.Pictures.Picture>()?.FirstOrDefault()?.BlipFill?.Blip?.Embed?.ToString();
                            if (embedid != null && embedid.Length > 0)
                            {
                                // Resolves the relationship id to its part in the main document
                                // part. The cast expects that part to be an image part.
                                ImagePart imagePart = (ImagePart)(doc.MainDocumentPart.GetPartById(embedid));
                                // The value stored here is the one compared against the answer
                                // copy's hash.
                                values.Add("image_hash", Common.GetImageHash(imagePart));

                                //允许“附件3 证书.jpg”与绘图工具保存后的图片哈希值相匹配
                                if (values["image_hash"].ToString() == "1111111111010011111100011000110100011100111100011111111111111111" ||
                                    values["image_hash"].ToString() == "1111111111110011111100011001110100111100111100011111011111111111" ||
                                    values["image_hash"].ToString() == "1111111111011111111111111001111110111111111111111111111111111111" ||
                                    values["image_hash"].ToString() == "1111111111011011110110011000100110011101110110011101110111111111")
                                {
                                    // If the hash is any of the listed alternative values, it is
                                    // replaced by this single value before the comparison, so all
                                    // of those images count as the same picture. Any hash not in
                                    // the list is kept as computed.
                                    values["image_hash"] = "0111111011010011110100011000110000001100110100011101111101111110";
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        onepoint1.Description = "Word1.docx中，应在标题段落“附件3：高新技术企业证书样式”的下方插入“附件3 证书.jpg”";
                        onepoint1.TotalScore = 6;
                        // This marking mode, used by every point below, requires every extracted
                        // property to pass and reports the first one that fails.
                        onepoint1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        onepoint1.WrongInfoTemplate = "当前未在标题段落“附件3：高新技术企业证书样式”的下方插入图片";
                        // Non-empty user data means a picture was found after the heading. In that
                        // case the message changes from "no picture inserted" to "the picture is
                        // not the expected one".
                        if (onepoint1.getUserData().HasValues)
                        {
                            onepoint1.setWrongInfoTemplet("当前段落“附件3：高新技术企业证书样式”的下方未插入“附件3 证书.jpg”");
                        }
                        // Every point repeats the same three steps: its result goes to data, its
                        // score to totalScore, and its wrong-info lines to wrongInfo.
                        data.Add(onepoint1.getResult());
                        totalScore += onepoint1.getUserScore();
                        foreach (string item in onepoint1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        // Only the exception message is kept. The point adds no data entry and no
                        // score, and grading moves on to the next point.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }

                    //评分点1.2
                    try
                    {
                        // Scoring point 1.2 reads the properties of the first picture below the
                        // heading and records a single "style" flag.
                        ScorePoint onepoint2 = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            //[5分]在文档Word1.docx中，为插入的图片应用一种恰当的图片样式（参考示例1.jpg）；
                            JObject values_get = GetPrs.GetOpenXmlElementProperties(ref doc, "附件3：高新技术企业证书样式", -1, "pic", 1, Common.Direction.Down, new List<string>());
                            // Any preset geometry other than a plain rectangle counts as a picture
                            // style. A missing prstGeom_prst key does not count.
                            if (values_get["prstGeom_prst"] != null && values_get["prstGeom_prst"].ToString()!="rect")
                            {
                                // Add is safe here because no key can exist yet at this point.
                                values.Add("style", true);
                            }
                            // Any extracted key containing effectLst also counts. This branch uses
                            // indexer assignment instead of Add, so a picture with both a
                            // non-rectangle shape and an effect list does not cause a
                            // duplicate-key exception.
                            foreach (KeyValuePair<string, JToken> kvp in values_get)
                            {
                                if (kvp.Key.Contains("effectLst"))
                                {
                                    values["style"] = true;
                                    // One matching key is enough, so the scan stops at the first
                                    // one.
                                    break;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        onepoint2.Description = "Word1.docx中，应为插入的图片应用一种恰当的图片样式（参考示例1.jpg）";
                        onepoint2.TotalScore = 5;
                        onepoint2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        onepoint2.WrongInfoTemplate = "当前未对插入的图片应用一种恰当的图片样式（参考示例1.jpg）";
                        data.Add(onepoint2.getResult());
                        totalScore += onepoint2.getUserScore();
                        foreach (string item in onepoint2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }

                    //评分点1.3
                    try
                    {
                        // Scoring point 1.3 sets "artistic" only when some extracted property name
                        // of the picture contains that substring. Otherwise values stays empty.
                        ScorePoint onepoint3 = new ScorePoint("1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            //[5分]在文档Word1.docx中，已经应用艺术效果（参考示例1.jpg）
                            JObject values_get = GetPrs.GetOpenXmlElementProperties(ref doc, "附件3：高新技术企业证书样式", -1, "pic", 1, Common.Direction.Down, new List<string>());
                            foreach (KeyValuePair<string, JToken> kvp in values_get)
                            {
                                if (kvp.Key.Contains("artistic"))
                                {
                                    values["artistic"] = true;
                                    break;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        onepoint3.Description = "Word1.docx中，应为插入的图片应用一种恰当的艺术效果（参考示例1.jpg）";
                        onepoint3.TotalScore = 5;
                        onepoint3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        onepoint3.WrongInfoTemplate = "当前未对插入的图片应用一种恰当的艺术效果（参考示例1.jpg）";
                        data.Add(onepoint3.getResult());
                        totalScore += onepoint3.getUserScore();
                        foreach (string item in onepoint3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }

                    //评分点1.4
                    try
                    {
                        // Scoring point 1.4 uses HASVALUES mode on the first picture below the
                        // heading. It covers the listed saturation, colour-temperature and
                        // colour-value properties.
                        ScorePoint onepoint4 = new ScorePoint("1.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, "附件3：高新技术企业证书样式", -1, "pic", 1, Common.Direction.Down,new List<string> { "saturation_sat", "colorTemperature_colorTemp", "schemeClr_val", "scrgbClr_val", "srgbClr_val", "sysClr_val" }, CheckPrs.Mode.HASVALUES));
                        onepoint4.Description = "Word1.docx中，应为插入的图片应用一种恰当的颜色（参考示例1.jpg）";
                        onepoint4.TotalScore = 5;
                        onepoint4.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        onepoint4.WrongInfoTemplate = "当前未对插入的图片应用一种恰当的颜色（参考示例1.jpg）";
                        data.Add(onepoint4.getResult());
                        totalScore += onepoint4.getUserScore();
                        foreach (string item in onepoint4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }
                    // The answer copy is closed inside its success branch. The user copy is closed
                    // after it, so both are released before the Word2 pair is opened.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // This runs whether or not the answer copy opened, because the user copy is
                // already open at this point.
                user_doc.Close();
                user_doc = null;
            }

            //打开用户Word文档
            openDocErrorResults = Common.OpenDoc(user_file_path, user_file_2, ref user_doc_2);
            foreach (string error in openDocErrorResults)
            {
                openDocErrors.Add(error);
            }
            if (user_doc_2 != null)
            {
                openDocErrorResults = Common.OpenDoc(answer_file_path, answer_file_2, ref answer_doc_2);
                foreach (string error in openDocErrorResults)
                {
                    openDocErrors.Add(error);
                }
                if (answer_doc_2 != null)
                {
                    //评分点2.1
                    try
                    {
                        // Scoring point 2.1 reads the extent of the first drawing identified by
                        // "画布" and turns each dimension into a pass or fail flag.
                        ScorePoint twopoint1 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            //文档中应插入一幅宽度小于等于7.8cm、高度小于6.9cm的画布
                            JObject values_get = GetPrs.GetDrawingProperties(ref doc, "画布", 1, new List<string> { "extent_cx", "extent_cy" });
                            // Width and height are judged separately. If a key is missing, no flag
                            // is added for that dimension.
                            if (values_get["extent_cx"] != null)
                            {
                                // The width limit is inclusive: 7.8 passes and 7.81 fails. The raw
                                // returned value is compared with the centimetre limit, so
                                // GetDrawingProperties must return values in that unit.
                                if (double.Parse(values_get["extent_cx"].ToString()) <= 7.8)
                                {
                                    values.Add("extent_cx", true);
                                }
                                else
                                {
                                    // A failure is stored as false instead of being left out. This
                                    // keeps the key present, so the HasValues test below selects
                                    // the message about size rather than the one about absence.
                                    values.Add("extent_cx", false);
                                }
                            }
                            if (values_get["extent_cy"] != null)
                            {
                                // The height limit is strict: 6.9 fails and 6.89 passes.
                                if (double.Parse(values_get["extent_cy"].ToString()) < 6.9)
                                {
                                    values.Add("extent_cy", true);
                                }
                                else
                                {
                                    values.Add("extent_cy", false);
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        twopoint1.Description = "Word2.docx中，应插入一幅宽度小于等于7.8cm、高度小于6.9cm的画布";
                        twopoint1.TotalScore = 5;
                        twopoint1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        twopoint1.WrongInfoTemplate = "当前未插入画布";
                        // Non-empty user data means an extent was read, so the message changes
                        // from "no canvas" to "wrong size".
                        if (twopoint1.getUserData().HasValues)
                        {
                            twopoint1.setWrongInfoTemplet("当前插入画布未设置为宽度小于等于7.8cm、高度小于6.9cm");
                        }
                        data.Add(twopoint1.getResult());
                        totalScore += twopoint1.getUserScore();
                        foreach (string item in twopoint1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }

                    //评分点2.2
                    try
                    {
                        // Scoring point 2.2 asks CheckShapeProperties for the first "文本框" shape
                        // matching the given text and compares its shape_text with the answer
                        // copy.
                        ScorePoint twopoint2 = new ScorePoint("2.2", CheckPrs.CheckShapeProperties(ref user_doc_2, ref answer_doc_2, "文本框", "ASME规范中法兰密封设计体系",1, new List<string>{ "shape_text" }, CheckPrs.Mode.EQUAL));
                        twopoint2.Description = "Word2.docx中，画布左侧应存在一个竖排的文本框，文本框内容为“ASME规范中法兰密封设计体系”";
                        twopoint2.TotalScore = 5;
                        twopoint2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        twopoint2.WrongInfoTemplate = "当前未存在文本框，或者文本框内容错误";
                        JObject areValues = twopoint2.getUserData();
                        data.Add(twopoint2.getResult());
                        totalScore += twopoint2.getUserScore();
                        foreach (string item in twopoint2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }

                    //评分点2.3
                    try
                    {
                        // Scoring point 2.3 runs the same shape check with different text. The
                        // HasValues test below separates "box found with wrong text" from "no box
                        // found".
                        ScorePoint twopoint3 = new ScorePoint("2.3", CheckPrs.CheckShapeProperties(ref user_doc_2, ref answer_doc_2, "文本框", "第1部分：计算方法", 1, new List<string> { "shape_text" }, CheckPrs.Mode.EQUAL));
                        twopoint3.Description = "Word2.docx中，画布右上侧应存在一个横排文本框，文本框内容为“第1部分：计算方法......”";
                        twopoint3.TotalScore = 5;
                        twopoint3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        twopoint3.WrongInfoTemplate = "当前画布右上侧未存在一个横排的文本框";
                        if (twopoint3.getUserData().HasValues)
                        {
                            twopoint3.setWrongInfoTemplet("当前文本框内容错误，未设置为“第1部分：计算方法......”");
                        }
                        data.Add(twopoint3.getResult());
                        totalScore += twopoint3.getUserScore();
                        foreach (string item in twopoint3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                    }

                    //评分点2.4
                    try
                    {
                        // Scoring point 2.4 is the same check for the lower-right text box, with
                        // the same switch between the two messages.
                        ScorePoint twopoint4 = new ScorePoint("2.4", CheckPrs.CheckShapeProperties(ref user_doc_2, ref answer_doc_2, "文本框", "第2部分：法兰装配质量管理指导性文件", 1, new List<string> { "shape_text" }, CheckPrs.Mode.EQUAL));
                        twopoint4.Description = "Word2.docx中，画布右下侧应存在一个横排文本框，文本框内容为“第2部分：法兰装配质量......”";
                        twopoint4.TotalScore = 5;
                        twopoint4.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        twopoint4.WrongInfoTemplate = "当前画布右下侧未存在一个横排文本框";
                        if (twopoint4.getUserData().HasValues)
                        {
                            twopoint4.setWrongInfoTemplet("当前文本框内容错误，未设置为“第2部分：法兰装配质量......”");
                        }
                        data.Add(twopoint4.getResult());
                        totalScore += twopoint4.getUserScore();
                        foreach (string item in twopoint4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                    }

                    //评分点2.5
                    try
                    {
                        // Scoring point 2.5 checks the font size of each text paragraph inside the
                        // canvas and records a true flag for each paragraph that is small enough.
                        ScorePoint twopoint5 = new ScorePoint("2.5", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            //[5分]在文档Word2.docx中，应适当调整字体大小和文本框的位置、大小，使所有文本均可以显示
                            WordprocessingCanvas wordprocessingCanvas = doc.MainDocumentPart.Document.Body.Descendants<WordprocessingCanvas>().FirstOrDefault();
                            // Only the first canvas in the body is examined. If there is no
                            // canvas, values stays empty.
                            if (wordprocessingCanvas != null)
                            {
                                // Paragraphs without text are skipped, so they never produce keys.
                                IEnumerable<Paragraph> paragraphs = wordprocessingCanvas.Descendants<Paragraph>().Where(p => p.InnerText.Length > 0);
                                // This instance is used only to convert sz_val into a font size.
                                SharedStrings sharedStrings = new SharedStrings();
                                foreach (Paragraph paragraph in paragraphs)
                                {
                                    JObject jObject = new JObject();
                                    // Reads sz_val from the paragraph's style properties. A
                                    // paragraph whose size cannot be resolved gets no key.
                                    Common.GetParagraphStyleProperties(ref doc, paragraph, new List<string>() { "sz_val" }, ref jObject);
                                    if (jObject["sz_val"] != null)
                                    {
                                        double fontSize = sharedStrings.GetFontSize(jObject["sz_val"].ToString());
                                        //添加存在的段落文本
                                        if (paragraph.InnerText.Contains("ASME规范中法兰密封设计体系") && fontSize <= 11)
                                        {
                                            // Keys are the trimmed paragraph texts. Two paragraphs
                                            // with identical text share one key.
                                            values[paragraph.InnerText.Trim()] = true;
                                        }
                                        if (paragraph.InnerText.Contains("第1部分：计算方法") && fontSize <= 11)
                                        {
                                            values[paragraph.InnerText.Trim()] = true;
                                        }
                                        // The two heading tests and this if/else are independent,
                                        // and every branch only ever sets true. For example, a
                                        // heading at size 10 gets true from its heading test and
                                        // the else limit of 9 cannot undo that. A "Waters法"
                                        // paragraph at 7 passes but one at 8 gets no key. Any
                                        // other paragraph at 9 passes, while one at 9.5 gets no
                                        // key.
                                        if (paragraph.InnerText.Contains("Waters法"))
                                        {
                                            if (fontSize <= 7)
                                            {
                                                values[paragraph.InnerText.Trim()] = true;
                                            }
                                        }
                                        else
                                        {
                                            if (fontSize <= 9)
                                            {
                                                values[paragraph.InnerText.Trim()] = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        twopoint5.Description = "Word2.docx中，应适当调整字体大小和文本框的位置、大小，使所有文本均可以显示";
                        twopoint5.TotalScore = 5;
                        twopoint5.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        twopoint5.WrongInfoTemplate = "当前未适当调整字体大小和文本框的位置、大小，使所有文本均可以显示";
                        data.Add(twopoint5.getResult());
                        totalScore += twopoint5.getUserScore();
                        foreach (string item in twopoint5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常!(" + e.Message + ")");
                    }

                    //评分点2.6
                    try
                    {
                        // Scoring point 2.6 looks for a shape inside the canvas whose name marks
                        // it as a left brace.
                        ScorePoint twopoint6 = new ScorePoint("2.6", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            //[5分]在文档Word2.docx中，画布中应存在一个左大括号形状
                            WordprocessingCanvas wordprocessingCanvas = doc.MainDocumentPart.Document.Body.Descendants<WordprocessingCanvas>().FirstOrDefault();
                            if (wordprocessingCanvas != null)
                            {
                                // Only direct WordprocessingShape children of the first canvas are
                                // scanned. Shapes nested inside groups are not reached.
                                foreach (WordprocessingShape wordprocessingShape in wordprocessingCanvas.Elements<WordprocessingShape>())
                                {
                                    // The match is a substring of the shape's non-visual name, not
                                    // its geometry.
                                    if ((wordprocessingShape.NonVisualDrawingProperties?.Name?.ToString()).Contains("左大括号"))
                                    {
                                        values.Add("左大括号", true);
                                        // Stopping at the first match ensures Add runs only once
                                        // for this key.
                                        break;
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        twopoint6.Description = "Word2.docx中，画布中应存在一个左大括号形状";
                        twopoint6.TotalScore = 5;
                        twopoint6.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        twopoint6.WrongInfoTemplate = "当前画布中未插入一个左大括号形状";
                        data.Add(twopoint6.getResult());
                        totalScore += twopoint6.getUserScore();
                        foreach (string item in twopoint6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6异常!(" + e.Message + ")");
                    }

                    //评分点2.7
                    try
                    {
                        // Scoring point 2.7, worth 4 points, compares the cell text of table 1 in
                        // the user and answer copies through CheckAllTableCellText.
                        ScorePoint twopoint7 = new ScorePoint("2.7", CheckPrs.CheckAllTableCellText(ref user_doc_2, ref answer_doc_2, 1));
                        twopoint7.Description = "Word2.docx中，删除原表格";
                        twopoint7.TotalScore = 4;
                        twopoint7.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        twopoint7.WrongInfoTemplate = "当前未绘制画布，或者画布绘制完成后未删除原表格";
                        data.Add(twopoint7.getResult());
                        totalScore += twopoint7.getUserScore();
                        foreach (string item in twopoint7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.7异常!(" + e.Message + ")");
                    }
                    // Same release order as the first pair: answer copy first, then the user copy,
                    // with each handle set back to null.
                    answer_doc_2.Close();
                    answer_doc_2 = null;
                }
                user_doc_2.Close();
                user_doc_2 = null;
            }


            //打开用户Word文档
            openDocErrorResults = Common.OpenDoc(user_file_path, user_file_3, ref user_doc_3);
            foreach (string error in openDocErrorResults)
            {
                openDocErrors.Add(error);
            }
            if (user_doc_3 != null)
            {
                openDocErrorResults = Common.OpenDoc(answer_file_path, answer_file_3, ref answer_doc_3);
                foreach (string error in openDocErrorResults)
                {
                    openDocErrors.Add(error);
                }
                if (answer_doc_3 != null)
                {

                    //评分点3.1
                    try
                    {
                        // Scoring point 3.1, worth 8 points, compares the diagram layout of the
                        // first drawing identified by "图示".
                        ScorePoint threepoint1 = new ScorePoint("3.1", CheckPrs.CheckDiagramLayout(ref user_doc_3, ref answer_doc_3, "图示",1));
                        threepoint1.Description = "Word3.docx中，应插入一个“分段流程”的SmartArt图形";
                        threepoint1.TotalScore = 8;
                        threepoint1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        threepoint1.WrongInfoTemplate = "当前未插入一个“分段流程”的SmartArt图形";
                        data.Add(threepoint1.getResult());
                        totalScore += threepoint1.getUserScore();
                        foreach (string item in threepoint1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }

                    //评分点3.2
                    try
                    {
                        // Scoring point 3.2, worth 9 points, compares the diagram data of the same
                        // drawing, which is where its text content is stored.
                        ScorePoint threepoint2 = new ScorePoint("3.2", CheckPrs.CheckDiagramData(ref user_doc_3, ref answer_doc_3, "图示", 1));
                        threepoint2.Description = "Word3.docx中，应将所有的绿色文本内容添加到图形的相应文本框中（参考样例图）";
                        threepoint2.TotalScore = 9;
                        threepoint2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        threepoint2.WrongInfoTemplate = "当前未将所有的绿色文本内容添加到图形的相应文本框中（参考样例图）";
                        data.Add(threepoint2.getResult());
                        totalScore += threepoint2.getUserScore();
                        foreach (string item in threepoint2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                    }

                    //评分点3.3
                    try
                    {
                        // Scoring point 3.3 uses HASVALUES mode, so a colour setting must be
                        // present on the diagram.
                        ScorePoint threepoint3 = new ScorePoint("3.3", CheckPrs.CheckDiagramColors(ref user_doc_3, ref answer_doc_3, "图示", 1, CheckPrs.Mode.HASVALUES));
                        threepoint3.Description = "Word3.docx中，应为插入的SmartArt图形应用一种恰当的颜色（参考样例图）";
                        threepoint3.TotalScore = 5;
                        threepoint3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        threepoint3.WrongInfoTemplate = "当前未对插入的SmartArt图形应用一种恰当的颜色（参考样例图）";
                        data.Add(threepoint3.getResult());
                        totalScore += threepoint3.getUserScore();
                        foreach (string item in threepoint3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + e.Message + ")");
                    }

                    //评分点3.4
                    try
                    {
                        // Scoring point 3.4 applies the same HASVALUES test to the diagram style.
                        ScorePoint threepoint4 = new ScorePoint("3.4", CheckPrs.CheckDiagramStyle(ref user_doc_3, ref answer_doc_3, "图示", 1, CheckPrs.Mode.HASVALUES));
                        threepoint4.Description = "Word3.docx中，应为插入的SmartArt图形应用一种恰当的样式（参考样例图）";
                        threepoint4.TotalScore = 5;
                        threepoint4.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        threepoint4.WrongInfoTemplate = "当前未对插入的SmartArt图形应用一种恰当的样式（参考样例图）";
                        data.Add(threepoint4.getResult());
                        totalScore += threepoint4.getUserScore();
                        foreach (string item in threepoint4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }

                    //评分点3.5
                    try
                    {
                        // Scoring point 3.5 checks that the SmartArt graphic has been enlarged
                        // past fixed width and height limits.
                        ScorePoint threepoint5 = new ScorePoint("3.5", CheckPrs.CheckCustomProperties(ref user_doc_3, ref answer_doc_3, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            //[5分]在文档Word3.docx中，应适当加大SmartArt图形的高度和宽度
                            Drawing drawing = doc.MainDocumentPart.Document.Body.Descendants<Drawing>().Where(d => d.Descendants<RelationshipIds>().Any()).FirstOrDefault();
                            // The first drawing that contains a dgm:relIds element is taken as the
                            // SmartArt graphic. Ordinary pictures do not carry that element.
                            if (drawing != null)
                            {
                                // The wp:extent element gives the drawing's size in EMUs.
                                A.Wordprocessing.Extent extent = drawing.Descendants<A.Wordprocessing.Extent>().FirstOrDefault();
                                if (extent != null)
                                {
                                    int cx = int.Parse(extent.Cx.ToString());
                                    int cy = int.Parse(extent.Cy.ToString());
                                    // At 360000 EMU per centimetre, these limits are 15 cm wide
                                    // and 9 cm high, and both are inclusive. For example, cx
                                    // 5400000 with cy 3000000 adds no key, so the point fails.
                                    if (cx >= 5400000 && cy >= 3240000)
                                    {
                                        // The key is the element's local name, which is the
                                        // constant "drawing", so the answer copy must produce the
                                        // same single key.
                                        values.Add(drawing.LocalName, true);
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        threepoint5.Description = "Word3.docx中，应适当加大SmartArt图形的高度和宽度";
                        threepoint5.TotalScore = 5;
                        threepoint5.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        threepoint5.WrongInfoTemplate = "当前未适当加大SmartArt图形的高度和宽度";
                        data.Add(threepoint5.getResult());
                        totalScore += threepoint5.getUserScore();
                        foreach (string item in threepoint5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.5异常!(" + e.Message + ")");
                    }

                    //评分点3.6
                    try
                    {
                        // Scoring point 3.6 collects, for each text paragraph in the diagram data,
                        // the runs sized at 6.5 pt and stores their combined text as a key.
                        ScorePoint threepoint6 = new ScorePoint("3.6", CheckPrs.CheckCustomProperties(ref user_doc_3, ref answer_doc_3, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            //[5分]在文档Word3.docx中，SmartArt图形第2级文本的字号应设置为6.5磅
                            Drawing drawing = doc.MainDocumentPart.Document.Body.Descendants<Drawing>().Where(d => d.Descendants<RelationshipIds>().Any()).FirstOrDefault();
                            // If there is no SmartArt drawing, values stays empty and the point
                            // can only match an answer copy that is empty as well.
                            if (drawing != null)
                            {
                                //获取绑定的图形数据
                                RelationshipIds relationshipIds = drawing.Descendants<RelationshipIds>().First();
                                // The DataPart attribute of relIds holds the relationship id of
                                // the diagram data part. The cast expects that part type.
                                DiagramDataPart diagramDataPart = (DiagramDataPart)doc.MainDocumentPart.GetPartById(relationshipIds.DataPart.ToString());
                                //判断段落是否包含文本
                                IEnumerable<A.Paragraph> paragraphs = diagramDataPart.DataModelRoot.PointList.Descendants<A.Paragraph>().Where(p => p.InnerText.Trim().Length > 0);

                                foreach (A.Paragraph paragraph in paragraphs)
                                {
                                    //判断run中是否包含文本
                                    IEnumerable<A.Run> runs = paragraph.Elements<A.Run>().Where(r => r.Elements<A.Text>().Any());
                                    // Only runs at the required size are appended. A partly
                                    // resized paragraph therefore produces a shortened key that
                                    // differs from the answer copy's full text.
                                    string text = "";
                                    foreach (A.Run run in runs)
                                    {
                                        string size = run.RunProperties?.FontSize?.ToString();
                                        // DrawingML sz is in hundredths of a point, so "650" means
                                        // 6.5 pt. A run that has no sz of its own, and only
                                        // inherits one, does not count.
                                        if (size!= null && size == "650")
                                        {
                                            text += run.InnerText;
                                        }
                                    }

                                    if (text.Length > 0)
                                    {
                                        // Indexer assignment tolerates repeated text. The {key} in
                                        // the wrong-info template names the text that failed.
                                        values[text] = true;
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        threepoint6.Description = "Word3.docx中，SmartArt图形第2级文本的字号应设置为6.5磅";
                        threepoint6.TotalScore = 5;
                        threepoint6.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        threepoint6.WrongInfoTemplate = "当前SmartArt图形中的第2级文本“{key}”的字号未设置为6.5磅";
                        data.Add(threepoint6.getResult());
                        totalScore += threepoint6.getUserScore();
                        foreach (string item in threepoint6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.6异常!(" + e.Message + ")");
                    }

                    //评分点3.7
                    try
                    {
                        // Scoring point 3.7 keeps, for each text paragraph in the diagram data,
                        // the runs whose fonts match the required typeface.
                        ScorePoint threepoint7 = new ScorePoint("3.7", CheckPrs.CheckCustomProperties(ref user_doc_3, ref answer_doc_3, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            //[5分]在文档Word3.docx中，SmartArt图形中所有文本的字体应设置为微软雅黑
                            Drawing drawing = doc.MainDocumentPart.Document.Body.Descendants<Drawing>().Where(d => d.Descendants<RelationshipIds>().Any()).FirstOrDefault();
                            if (drawing != null)
                            {
                                //获取绑定的图形数据
                                RelationshipIds relationshipIds = drawing.Descendants<RelationshipIds>().First();
                                DiagramDataPart diagramDataPart = (DiagramDataPart)doc.MainDocumentPart.GetPartById(relationshipIds.DataPart.ToString());
                                //判断段落是否包含文本
                                IEnumerable<A.Paragraph> paragraphs = diagramDataPart.DataModelRoot.PointList.Descendants<A.Paragraph>().Where(p => p.InnerText.Trim().Length > 0);

                                foreach (A.Paragraph paragraph in paragraphs)
                                {
                                    //判断run中是否包含文本
                                    IEnumerable<A.Run> runs = paragraph.Elements<A.Run>().Where(r => r.Elements<A.Text>().Any());
                                    string text = "";
                                    foreach (A.Run run in runs)
                                    {
                                        string font_latin = run.RunProperties?.Elements<A.LatinFont>().FirstOrDefault()?.Typeface?.ToString();
                                        string font_east = run.RunProperties?.Elements<A.EastAsianFont>().FirstOrDefault()?.Typeface?.ToString();
                                        // Both the Latin and the East Asian typeface on the run
                                        // itself must equal the required font. A run with only one
                                        // of them set, or one that inherits its font, is skipped.
                                        if (font_latin!= null && font_latin== "微软雅黑" && font_east!=null && font_east=="微软雅黑")
                                        {
                                            text += run.InnerText;
                                        }
                                    }

                                    if (text.Length > 0)
                                    {
                                        // Same key rule as 3.6: the combined text of the matching
                                        // runs per paragraph, with {key} naming failures.
                                        values[text] = true;
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        threepoint7.Description = "Word3.docx中，SmartArt图形中所有文本的字体应设置为微软雅黑";
                        threepoint7.TotalScore = 5;
                        threepoint7.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        threepoint7.WrongInfoTemplate = "当前SmartArt图形中的文本“{key}”的字体未设置为“微软雅黑”";
                        data.Add(threepoint7.getResult());
                        totalScore += threepoint7.getUserScore();
                        foreach (string item in threepoint7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.7异常!(" + e.Message + ")");
                    }

                    //评分点3.8
                    try
                    {
                        // Scoring point 3.8 counts leftover content in the body and requires every
                        // count to equal the answer copy's count.
                        ScorePoint threepoint8 = new ScorePoint("3.8", CheckPrs.CheckCustomProperties(ref user_doc_3, ref answer_doc_3, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            //[3分]在文档Word3.docx中，应只存在插入的SmartArt图形，其余文本及样例图应删除（参考示例3.jpg）
                            IEnumerable<Paragraph> originParagraphs = doc.MainDocumentPart.Document.Body.Elements<Paragraph>();
                            // Counts only paragraphs that sit directly in the body, so content
                            // inside tables is not included. A paragraph counts once per category,
                            // however many matching elements it contains.
                            int countText = originParagraphs.Where(p => p.Descendants<Text>().Any()).Count();
                            int countPicture = originParagraphs.Where(p => p.Descendants<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().Any()).Count();
                            // A paragraph holding a dgm:relIds element counts as SmartArt, which
                            // matches how 3.5 to 3.7 find the graphic.
                            int countOrgchart = originParagraphs.Where(p => p.Descendants<RelationshipIds>().Any()).Count();
                            int countChart = originParagraphs.Where(p => p.Descendants<DocumentFormat.OpenXml.Drawing.Charts.ChartReference>().Any()).Count();
                            // Tables are counted as direct children of the body, separately from
                            // paragraphs.
                            int countTable = doc.MainDocumentPart.Document.Body.Elements<Table>().Count();

                            // The counts are stored as numbers. For example, one extra leftover
                            // text paragraph makes textCount differ from the answer and the point
                            // fails.
                            values.Add("textCount", countText);
                            values.Add("pictureCount", countPicture);
                            values.Add("smartArtCount", countOrgchart);
                            values.Add("chartCount", countChart);
                            values.Add("tableCount", countTable);
                        }, CheckPrs.Mode.EQUAL));
                        threepoint8.Description = "Word3.docx中，应只存在插入的SmartArt图形，其余文本及样例图应删除";
                        threepoint8.TotalScore = 3;
                        threepoint8.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        threepoint8.WrongInfoTemplate = "当前未插入的SmartArt图形，或未删除其余文本及样例图";
                        data.Add(threepoint8.getResult());
                        totalScore += threepoint8.getUserScore();
                        foreach (string item in threepoint8.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.8异常!(" + e.Message + ")");
                    }
                    // Last pair is released in the same order as the others.
                    answer_doc_3.Close();
                    answer_doc_3 = null;
                }
                user_doc_3.Close();
                user_doc_3 = null;
            }


            //判断JObject是否有值再进行输出操作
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

            // Count is the number of points that finished, at most 19 (4 + 7 + 8). Their maximum
            // scores are 21, 34 and 45, which total 100.
            result.Add("Count", data.Count);
            // Score is the sum of getUserScore over the finished points. Points that threw or were
            // never run add nothing.
            result.Add("Score", totalScore);
            // Constant tag written into every report.
            result.Add("Style", "Table");

            // Returns the instance field itself, so this call's report is tied to this instance.
            return result;
        }
        #endregion
    }
}
