/*
 * Scores one exercise by opening a submitted document and a reference answer document, then
 * running a fixed sequence of independent score points over them. The points cover canvas shapes,
 * an equation, a picture with a text box, an embedded spreadsheet object, a table, heading and
 * body styles, captions, cross references, page setup, columns and headers. Each point builds a
 * ScorePoint from a CheckPrs comparison of the two documents and sets its description, weight,
 * marking mode and wrong-answer messages. It then appends its result to data, adds its user score
 * to totalScore and copies its messages into wrongInfo. Those shared fields are read only at the
 * end, when Check assembles the returned JSON, and a point that throws records one exception
 * message and lets the next point run.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml.Office2010.Word.DrawingCanvas;
using DocumentFormat.OpenXml.Office2010.Word.DrawingShape;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Vml.Office;
using Word;

namespace Word.Questions
{
    /// <summary>
    /// Keeps the scoring state in instance fields that Check never resets, so each check needs a
    /// fresh instance. Otherwise the arrays and the running total from an earlier call would carry
    /// into the next result.
    /// </summary>
    class question_145769
    {
        /// <summary>
        /// Returns a fixed status string without looking at any file, path or field, so it reports
        /// the same value before and after Check has run.
        /// </summary>
        public String Availability()
        {
            return "available";
        }
        /// <summary>
        /// Starts at 0 and only grows through the += at the end of each completed score point. A
        /// user document that cannot be opened therefore yields a Score of 0, and a point whose
        /// block throws adds nothing to it.
        /// </summary>
        private double totalScore = 0; //题目实际得分情况
        /// <summary>
        /// Passed to Common.Open together with the user path. The three file-name constants hold
        /// the same value, so they tell the files apart only by which Open call they go to.
        /// </summary>
        private const String user_file = "Word.docx"; //用户文件文件名
        private const String source_file = "Word.docx"; //原始文件文件名
        private const String answer_file = "Word.docx"; //解析文件文件名
        /// <summary>
        /// Filled through ref by Common.Open and handed by ref to the CheckPrs, Common and GetPrs
        /// helpers. It is released by Common.Close at the end of the user-open branch.
        /// </summary>
        private WordprocessingDocument user_doc; //将用户文件作为WordprocessingDocument打开
        private WordprocessingDocument source_doc; //将原始文件作为WordprocessingDocument打开
        /// <summary>
        /// Opened from answer_file_path and passed next to user_doc in every CheckPrs call. The
        /// expected values therefore come from this file, except where a lambda below tests fixed
        /// text or fixed thresholds itself.
        /// </summary>
        private WordprocessingDocument answer_doc; //将解析文件作为WordprocessingDocument打开
        /// <summary>
        /// Stays empty while the score points run. Keys are added to it only in the closing lines
        /// of Check, in this order: data, OpenDocErrors, WrongInfo, then Count, Score and Style.
        /// </summary>
        private JObject result = new JObject(); //结果集对象
        /// <summary>
        /// Receives one getResult entry per score point that finished without throwing. Its Count
        /// becomes the Count field of the result, so a block that threw lowers that count by one.
        /// </summary>
        private JArray data = new JArray(); //结果集数组，将单个评分点计算结果保存在该数组中
        /// <summary>
        /// Passed by ref to both Common.Open calls. It is copied into the result under
        /// OpenDocErrors only when it holds at least one item.
        /// </summary>
        private JArray openDocErrors = new JArray(); //JSON数组，收集打开文件时发生的错误信息
        /// <summary>
        /// Collects both the per-point messages from getWrongInfo and the exception messages from
        /// the catch blocks, in the order the blocks run. It is emitted as WrongInfo only when it
        /// is non-empty.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Runs every score point in a fixed order and always returns a JSON object. The answer
        /// document is opened only after the user document opens, so a failed user open skips the
        /// answer open and all scoring, yet the result still carries Count, Score and Style.
        /// </summary>
        public JObject Check(String user_file_path, String source_file_path, string answer_file_path)
        {
            //检查文件是否打开成功，如果打开失败那么所有评分点的实际得分均为0
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {
                // Nested inside the user-open branch. If this open fails, no score point runs, but
                // user_doc is still closed further down because that Close sits outside this
                // branch.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                #region Check the File

                #region 评分点2.1.1-7

                //Word.docx中，应插入一幅宽度小于等于7.8cm、高度小于6.9cm的画布
                try
                {
                    // Asks CheckPrs.CheckDrawingProperties for extent_cx and extent_cy of the
                    // drawing found by the canvas name text and index 1 in each document. It uses
                    // Mode.SMALLEROREQUAL instead of the EQUAL mode passed by nearly every other
                    // point, because the description states upper limits rather than exact sizes.
                    ScorePoint P211 = new ScorePoint("2.1.1",
                    CheckPrs.CheckDrawingProperties(ref user_doc, ref answer_doc, "画布", 1, new List<string>() { "extent_cx", "extent_cy" }, CheckPrs.Mode.SMALLEROREQUAL));
                    P211.setDescription("Word.docx中，应插入一幅宽度小于等于7.8cm、高度小于6.9cm的画布");
                    P211.setSolution("");
                    // Weights differ from point to point, from 0.3 up to 1. Only the value given
                    // here and the marking mode decide what this point can add to totalScore
                    // through getUserScore.
                    P211.setTotalScore(0.4);
                    // The mode name asks for every false property to be shown rather than only the
                    // first. That is why info1 below supplies one message per key, and its two
                    // keys are exactly the two names in the property list passed to the check.
                    P211.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                    JObject info1 = new JObject();
                    info1.Add("extent_cx", "当前未绘制画布，或者画布宽度未小于等于7.8cm");
                    info1.Add("extent_cy", "当前未绘制画布，或者画布高度未小于6.9cm");
                    // A JObject template maps each checked key to its own message, while other
                    // points pass a single string. Keys in the template have to match the
                    // requested property names for a message to line up with its property.
                    P211.setWrongInfoTemplet(info1);

                    // Every ScorePoint ends with the same three steps: store its result, add its
                    // user score, copy its messages. If any earlier line inside the try throws,
                    // none of the three runs, so data, totalScore and wrongInfo stay untouched for
                    // this point.
                    data.Add(P211.getResult());
                    totalScore += P211.getUserScore();
                    // getWrongInfo is iterated as a sequence of strings. Each is added to the
                    // shared wrongInfo array in order, after any messages from earlier points.
                    foreach (String wrongInfoTemp in P211.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    // The message carries the point ID and the exception text. Scoring then
                    // continues with 2.1.2 because every point sits in its own try block.
                    wrongInfo.Add(new JValue($"评分点2.1.1异常!({e.Message})"));
                }

                #endregion
                #region 评分点2.1.2

                //Word.docx中，画布左侧应存在一个文本框，文本框内容为“ASME规范中法兰密封设计体系”
                try
                {
                    // CheckCustomProperties receives both documents, a lambda with ref document
                    // and ref JObject parameters, and Mode.EQUAL. The lambda writes a key only
                    // when its condition holds, so a failing document simply lacks that key.
                    ScorePoint P212 = new ScorePoint("2.1.2",
                    CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                    {
                        // Searches the whole body for drawings, not only the first one, so the
                        // canvas may sit anywhere in the document.
                        IEnumerable<DocumentFormat.OpenXml.Wordprocessing.Drawing> drawings = doc.MainDocumentPart.Document.Body.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>();//获取绘布
                        // Picks the first drawing whose first DocProperties name contains the
                        // canvas text. The null-conditional chain yields null when any link is
                        // missing, and comparing with == true turns that null into false instead
                        // of throwing.
                        DocumentFormat.OpenXml.Wordprocessing.Drawing canvas = drawings?.Where(d => d.Descendants<DocProperties>()?.FirstOrDefault()?.Name?.ToString().Contains("画布") == true).FirstOrDefault();
                        if (canvas != null)
                        {
                            // Text boxes are searched only inside the chosen canvas, so the same
                            // wording placed outside it does not count for this point.
                            foreach (var textBoxContent in canvas.Descendants<TextBoxContent>())//遍历画布中文本框
                            {
                                if (textBoxContent.InnerText.Contains("ASME规范中法兰密封设计体系"))
                                {
                                    // The key is written only on a match. The break stops at the
                                    // first text box that contains the text, so the key is set at
                                    // most once, and a canvas without that text leaves values
                                    // without this key.
                                    values["ASME规范中法兰密封设计体系"] = true;
                                    break;
                                }
                            }
                        }
                    }, CheckPrs.Mode.EQUAL));
                    P212.setDescription("Word.docx中，画布左侧应存在一个文本框，文本框内容为“ASME规范中法兰密封设计体系”");
                    P212.setSolution("");
                    P212.setTotalScore(0.3);
                    // With this mode the point is all or nothing and reports only the first false
                    // property. That fits a lambda that writes at most one key.
                    P212.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    // A single string template covers every reason this point can fail, including
                    // the case where no canvas was found at all.
                    P212.setWrongInfoTemplet("当前未绘制画布，或者画布中的左侧文本框内容未设置正确");

                    data.Add(P212.getResult());
                    totalScore += P212.getUserScore();
                    foreach (String wrongInfoTemp in P212.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点2.1.2异常!({e.Message})"));
                }

                #endregion
                #region 评分点2.1.3

                //Word.docx中，画布右上侧应存在一个文本框，文本框内容为“第1部分：计算方法......”
                try
                {
                    ScorePoint P213 = new ScorePoint("2.1.3",
                    CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                    {
                        IEnumerable<DocumentFormat.OpenXml.Wordprocessing.Drawing> drawings = doc.MainDocumentPart.Document.Body.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>();//获取绘布
                        // Same canvas lookup as in 2.1.2; only the searched text and the key
                        // differ. Each of the three text-box points repeats this lookup, so
                        // changing how a canvas is recognised means editing each copy.
                        DocumentFormat.OpenXml.Wordprocessing.Drawing canvas = drawings?.Where(d => d.Descendants<DocProperties>()?.FirstOrDefault()?.Name?.ToString().Contains("画布") == true).FirstOrDefault();
                        if (canvas != null)
                        {

                            foreach (var textBoxContent in canvas.Descendants<TextBoxContent>())//遍历画布中文本框
                            {
                                // Uses Contains rather than equality, so a text box that starts
                                // with this phrase and goes on with more text still counts, in
                                // line with the ellipsis in the description.
                                if (textBoxContent.InnerText.Contains("第1部分：计算方法"))
                                {
                                    values["第1部分：计算方法"] = true;
                                    break;
                                }
                            }
                        }
                    }
                    , CheckPrs.Mode.EQUAL));
                    P213.setDescription("Word.docx中，画布右上侧应存在一个文本框，文本框内容为“第1部分：计算方法......”");
                    P213.setSolution("");
                    P213.setTotalScore(0.3);
                    P213.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P213.setWrongInfoTemplet("当前未绘制画布，或者画布中的右上侧文本框内容未设置正确");

                    data.Add(P213.getResult());
                    totalScore += P213.getUserScore();
                    foreach (String wrongInfoTemp in P213.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点2.1.3异常!({e.Message})"));
                }

                #endregion
                #region 评分点2.1.4

                //Word.docx中，画布右下侧应存在一个文本框，文本框内容为“第2部分：法兰装配质量......”
                try
                {
                    ScorePoint P214 = new ScorePoint("2.1.4",
                    CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                    {
                        IEnumerable<DocumentFormat.OpenXml.Wordprocessing.Drawing> drawings = doc.MainDocumentPart.Document.Body.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>();//获取绘布
                        DocumentFormat.OpenXml.Wordprocessing.Drawing canvas = drawings?.Where(d => d.Descendants<DocProperties>()?.FirstOrDefault()?.Name?.ToString().Contains("画布") == true).FirstOrDefault();
                        if (canvas != null)
                        {
                            foreach (var textBoxContent in canvas.Descendants<TextBoxContent>())//遍历画布中文本框
                            {
                                // The searched phrase is longer than the shortened text in the
                                // description, so the box must contain that whole phrase to set
                                // the key.
                                if (textBoxContent.InnerText.Contains("第2部分：法兰装配质量管理指导性文件"))
                                {
                                    values["第2部分：法兰装配质量管理指导性文件"] = true;
                                    break;
                                }
                            }
                        }
                    }
                    , CheckPrs.Mode.EQUAL));
                    P214.setDescription("Word.docx中，画布右下侧应存在一个文本框，文本框内容为“第2部分：法兰装配质量......”");
                    P214.setSolution("");
                    P214.setTotalScore(0.3);
                    P214.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    // The message groups a missing canvas and wrong text together because the
                    // lambda cannot tell them apart: both leave the key unset.
                    P214.setWrongInfoTemplet("当前未绘制画布，或者画布右下侧文本框内容未设置正确");

                    data.Add(P214.getResult());
                    totalScore += P214.getUserScore();
                    foreach (String wrongInfoTemp in P214.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点2.1.4异常!({e.Message})"));
                }

                #endregion
                #region 评分点2.1.5

                //Word.docx中，应适当调整字体大小和文本框的位置、大小，使所有文本均可以显示
                try
                {
                    ScorePoint P215 = new ScorePoint("2.1.5",
                    CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                    {
                        // Uses the WordprocessingCanvas element type instead of the named drawing
                        // used in 2.1.2 to 2.1.4, and takes the first canvas in the body. Without
                        // one, no key is written.
                        WordprocessingCanvas canvas = doc.MainDocumentPart.Document.Body.Descendants<WordprocessingCanvas>().FirstOrDefault();
                        if (canvas != null)
                        {
                            foreach (var p in canvas.Descendants<Paragraph>())
                            {
                                // Paragraphs with no text are skipped, so empty lines inside the
                                // canvas add no keys and cannot fail the point.
                                if (p.InnerText.Length > 0)
                                {
                                    JObject tempValue = new JObject();
                                    // Reads sz_val into a fresh tempValue for each paragraph, so
                                    // one paragraph's size cannot carry over to the next.
                                    Common.GetParagraphStyleProperties(ref doc, p, new List<string>() { "sz_val" }, ref tempValue);
                                    // A paragraph for which no sz_val is returned writes no key at
                                    // all.
                                    if (tempValue["sz_val"] != null)
                                    {
                                        SharedStrings shared = new SharedStrings();
                                        // Converts the stored sz_val text through
                                        // SharedStrings.GetFontSize, and the numeric thresholds
                                        // below compare against that converted value.
                                        double textSize = shared.GetFontSize(tempValue["sz_val"].ToString());
                                        // The tests stack, and every branch assigns only true, so
                                        // a later test can mark a paragraph again but never clear
                                        // it. Example: size 10 on the first title sets true here,
                                        // then the else branch below fails its limit of 9, and the
                                        // key stays true.
                                        if (p.InnerText.Contains("ASME规范中法兰密封设计体系") && textSize <= 11)
                                        {
                                            // Keys are the trimmed paragraph text, so two
                                            // paragraphs with identical text share one key and the
                                            // later one can only confirm it.
                                            values[p.InnerText.Trim()] = true;
                                        }
                                        if (p.InnerText.Contains("第1部分：计算方法") && textSize <= 11)
                                        {
                                            values[p.InnerText.Trim()] = true;
                                        }
                                        // Paragraphs that mention this method name must be size 7
                                        // or below; every other non-empty paragraph falls to the
                                        // else branch with a limit of 9. Example: a size 8
                                        // paragraph with that name gets no key here, while size 8
                                        // on any other text passes.
                                        if (p.InnerText.Contains("Waters法"))
                                        {
                                            if (textSize <= 7)
                                            {
                                                values[p.InnerText.Trim()] = true;
                                            }
                                        }
                                        else
                                        {
                                            // Limit for general canvas text. It also applies to
                                            // the two title paragraphs, so a title at size 10 or
                                            // 11 passes only through the earlier 11 tests.
                                            if (textSize <= 9)
                                            {
                                                values[p.InnerText.Trim()] = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    , CheckPrs.Mode.EQUAL));
                    P215.setDescription("Word.docx中，应适当调整字体大小和文本框的位置、大小，使所有文本均可以显示");
                    P215.setTotalScore(0.3);
                    P215.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    // One message covers any paragraph that fails, since the lambda does not
                    // record which paragraph lacked a key.
                    P215.setWrongInfoTemplet("当前未适当调整字体大小和文本框的位置、大小，使所有文本均可以显示");

                    data.Add(P215.getResult());
                    totalScore += P215.getUserScore();
                    foreach (String wrongInfoTemp in P215.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点2.1.5异常!({e.Message})"));
                }

                #endregion
                #region 评分点2.1.6

                //Word.docx中，画布中应存在一个左大括号形状
                try
                {
                    // Holds a statement written as text. It is passed to
                    // CheckOpenXmlElementProperties as an argument, not run here.
                    String answer = "values[\"result\"] = true;";
                    // Common.GetShape looks up the shape by its name text and index 1 separately
                    // in each document, and both results go to the comparison with an empty string
                    // and a null argument.
                    ScorePoint P216 = new ScorePoint("2.1.6",
                        CheckPrs.CheckOpenXmlElementProperties(Common.GetShape(ref user_doc, "左大括号", 1), Common.GetShape(ref answer_doc, "左大括号", 1), "", answer, null, CheckPrs.Mode.EQUAL));
                    P216.setDescription("Word.docx中，画布中应存在一个左大括号形状");
                    P216.setSolution("同上。");
                    P216.setTotalScore(0.3);
                    P216.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    // The message names a missing canvas as a possible cause, since GetShape is
                    // given only the shape name text and not a canvas.
                    P216.setWrongInfoTemplet("当前未绘制画布，或者画布中未添加形状“左大括号”");

                    data.Add(P216.getResult());
                    totalScore += P216.getUserScore();
                    foreach (String wrongInfoTemp in P216.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点2.1.6异常!({e.Message})"));
                }

                #endregion
                #region 评分点2.1.7

                //Word.docx中，应删除原表格
                try
                {
                    // CheckAllTableCellText gets index 1 for both documents. The messages tie a
                    // failure either to a missing canvas or to the original table still being
                    // present.
                    ScorePoint P217 = new ScorePoint("2.1.7",
                        CheckPrs.CheckAllTableCellText(ref user_doc, ref answer_doc, 1));
                    P217.setDescription("Word.docx中，应删除原表格");
                    P217.setSolution("同上。");
                    P217.setTotalScore(0.3);
                    P217.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    // The same message is reused for either cause because this mode reports only
                    // the first false property.
                    P217.setWrongInfoTemplet("当前未绘制画布，或者画布绘制完成后未删除原表格");

                    data.Add(P217.getResult());
                    totalScore += P217.getUserScore();
                    foreach (String wrongInfoTemp in P217.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点2.1.7异常!({e.Message})"));
                }

                #endregion 
                #region 评分点2.2

                //Word.docx中，“4.3.1理论计算公式”下方红色底纹标出的位置应以内嵌方式插入公式
                try
                {
                    // Points 2.2 onward use the same lambda pattern, but here the lambda rebuilds
                    // values from a GetPrs call instead of starting from the object it was given.
                    ScorePoint P22 = new ScorePoint("2.2",
                    CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                    {
                        // Assigning to the ref parameter replaces the whole JObject with the one
                        // GetPrs returns, so any key set before this line would be lost. The
                        // lookup anchors on a paragraph found by text, moves Down to the first
                        // oMath element and asks only for officeMath.
                        values = GetPrs.GetOpenXmlElementProperties(ref doc, "均给出了类似的理论计算公式", 1, "oMath", 1, Common.Direction.Down, new List<string>() { "officeMath" });
                        // If no formula is found, the returned object has no officeMath entry and
                        // is left exactly as GetPrs returned it.
                        if (values["officeMath"] != null)
                        {
                            string oMth = values["officeMath"].ToString();
                            // All five substrings must appear in the formula text. If any one is
                            // missing, officeMath keeps its original string instead of true, and
                            // the point is then judged on how that string compares under
                            // Mode.EQUAL.
                            if (oMth.Contains("((F)/(2))(((P)/(&#960;))+") && oMth.Contains("&#956;<sub>t</sub>") && oMth.Contains("<sub>2</sub>") && oMth.Contains("+D<sub>e</sub>") && oMth.Contains("<sub>n</sub>"))
                            {
                                // Overwrites the formula text with true, so a matched formula
                                // becomes a plain flag.
                                values["officeMath"] = true;
                            }
                        }
                    }
                    , CheckPrs.Mode.EQUAL));
                    P22.setDescription("Word.docx中，“4.3.1理论计算公式”下方红色底纹标出的位置应以内嵌方式插入公式");
                    P22.setSolution("");
                    P22.setTotalScore(0.7);
                    P22.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    // The message names the heading paragraph rather than the anchor text used for
                    // the lookup, because the anchor is a phrase from the body text under that
                    // heading.
                    P22.setWrongInfoTemplet("当前未在段落“4.3.1 理论计算公式”下方正确插入公式");

                    data.Add(P22.getResult());
                    totalScore += P22.getUserScore();
                    foreach (String wrongInfoTemp in P22.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点2.2异常!({e.Message})"));
                }

                #endregion
                #region 评分点2.3

                #region 评分点2.3.1

                //Word.docx中，应在“图4 4个上紧头工具同时上紧方案”上方的红色底纹标出的位置插入考生文件夹下的图片“图4.jpg”
                try
                {
                    ScorePoint P231 =
                    new ScorePoint("2.3.1",
                    CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, "4个上紧头工具同时上紧方案", 1, "pic", 1, Common.Direction.Up,
                    new List<string>() { "image_hash" }, CheckPrs.Mode.EQUAL));
                    P231.setDescription("Word.docx中，应在“图4 4个上紧头工具同时上紧方案”上方的红色底纹标出的位置插入考生文件夹下的图片“图4.jpg”");
                    P231.setSolution("");
                    P231.setTotalScore(0.3);
                    P231.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    // A single message covers both a missing picture and a different image, since
                    // the check returns one property.
                    P231.setWrongInfoTemplet("当前段落文本“图4 4个上紧头工具同时上紧方案”的上方未插入图片“图4.jpg”");

                    data.Add(P231.getResult());
                    totalScore += P231.getUserScore();
                    foreach (String wrongInfoTemp in P231.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点2.3.1异常!({e.Message})"));
                }

                #endregion
                #region 评分点2.3.2

                //Word.docx中，插入的图片“图4.jpg”应缩放为原大小的75%
                try
                {
                    ScorePoint P232 =
                    new ScorePoint("2.3.2",
                    CheckPrs.CheckDrawingPictureProperties(ref user_doc, ref answer_doc, "图片", 3, new List<string>() { "extent_cx", "extent_cy" }));
                    P232.setDescription("Word.docx中，插入的图片“图4.jpg”应缩放为原大小的75%");
                    P232.setSolution("同上。");
                    P232.setTotalScore(0.3);
                    P232.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    // Again one message covers a missing picture and a wrong size, because the
                    // marking mode stops at the first false property.
                    P232.setWrongInfoTemplet("当前未插入图片“图4.jpg”，或者未将图4缩放为原大小的75%");

                    data.Add(P232.getResult());
                    totalScore += P232.getUserScore();
                    foreach (String wrongInfoTemp in P232.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点2.3.2异常!({e.Message})"));
                }

                #endregion
                #region 评分点2.3.3

                //Word.docx中，插入的图片“图4.jpg”第二排圆形右侧应存在一个文本框，且文本框的文字内容为紫色文本“螺栓组按标记两两相对...压缩不均匀现象。”
                try
                {
                    ScorePoint P233 =
                    new ScorePoint("2.3.3",
                    CheckPrs.CheckDrawingTextBoxProperties(ref user_doc, ref answer_doc, "文本框", "螺栓组按标记两两相对同时上紧", 1,
                    new List<string>() { "text", "color_val" }));
                    P233.setDescription("Word.docx中，插入的图片“图4.jpg”第二排圆形右侧应存在一个文本框，且文本框的文字内容为紫色文本“螺栓组按标记两两相对...压缩不均匀现象。”");
                    P233.setSolution("同上。");
                    P233.setTotalScore(0.3);
                    // Both keys are collected and reported, so a box with the right text but the
                    // wrong colour names only the colour.
                    P233.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                    JObject info1 = new JObject();
                    info1.Add("text", "当前未插入文本框，或文本框内容错误");
                    info1.Add("color_val", "当前文本字体颜色设置错误");
                    P233.setWrongInfoTemplet(info1);

                    data.Add(P233.getResult());
                    totalScore += P233.getUserScore();
                    foreach (String wrongInfoTemp in P233.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点2.3.3异常!({e.Message})"));
                }

                #endregion
                #region 评分点2.3.4

                //Word.docx中，新插入文本框中的所有文字应取消加粗
                try
                {
                    ScorePoint P234 =
                    new ScorePoint("2.3.4",
                    CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                    {
                        // Returns null when no drawing matches, which leads to the else branch
                        // that writes result as false.
                        DocumentFormat.OpenXml.Wordprocessing.Drawing textBox = Common.GetDrawing(ref doc, "文本框", "螺栓组按标记两两相对同时上紧", 1);
                        if (textBox != null)
                        {
                            // Three sources write into the same values object in turn: drawing
                            // properties, the first paragraph's style properties, and
                            // TextBodyProperties attributes. A later source can replace the b
                            // value an earlier one stored, so the last one that writes wins.
                            Common.GetDrawingProperties(textBox, new List<string>() { "b" }, ref values);
                            TextBoxContent textBoxContent = textBox.Descendants<TextBoxContent>().FirstOrDefault();
                            // Only the first paragraph of the text box is read, so bold on any
                            // later paragraph is not seen by this step.
                            if (textBoxContent != null && textBoxContent.Elements<Paragraph>().Any())
                            {
                                Paragraph para = textBoxContent.Elements<Paragraph>().First();
                                Common.GetParagraphStyleProperties(ref doc, para, new List<string>() { "b" }
                                , ref values);
                            }
                            // TextBodyProperties is searched anywhere inside the drawing, and the
                            // first one found is used.
                            TextBodyProperties textBodyProperties = textBox.Descendants<TextBodyProperties>().FirstOrDefault();
                            if (textBodyProperties != null)
                            {
                                // GetChildAttributes receives the requested b key plus the
                                // arguments 1 and an empty string, and writes into the same values
                                // object.
                                Common.GetChildAttributes(textBodyProperties, new List<string>() { "b" }, ref values, 1, "");
                            }
                        }
                        else
                        {
                            // Writes an explicit false under a different key than b, so a missing
                            // text box still leaves a key to compare.
                            values["result"] = false;
                        }

                    }, CheckPrs.Mode.EQUAL));
                    P234.setDescription("Word.docx中，新插入文本框中的所有文字应取消加粗");
                    P234.setSolution("同上。");
                    P234.setTotalScore(0.3);
                    // Shows all false properties, although the template below is a single string,
                    // so every failing key produces that same text.
                    P234.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                    P234.setWrongInfoTemplet("当前文本框中文字未取消加粗");

                    data.Add(P234.getResult());
                    totalScore += P234.getUserScore();
                    foreach (String wrongInfoTemp in P234.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点2.3.4异常!({e.Message})"));
                }

                #endregion
                #region 评分点2.3.5

                //Word.docx中，新插入文本框中的所有文字应设置“首行缩进”1字符
                try
                {
                    ScorePoint P235 =
                    new ScorePoint("2.3.5",
                    CheckPrs.CheckDrawingTextBoxProperties(ref user_doc, ref answer_doc, "文本框", "螺栓组按标记两两相对同时上紧", 1,
                    new List<string>() { "ind_firstLineChars" }));
                    P235.setDescription("Word.docx中，新插入文本框中的所有文字应设置“首行缩进”1字符");
                    P235.setSolution("同上。");
                    P235.setTotalScore(0.3);
                    P235.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                    // The template carries a {key} placeholder instead of fixed wording, so the
                    // failing property name can be shown in the message.
                    P235.setWrongInfoTemplet("当前文本框中文字{key}设置错误");

                    data.Add(P235.getResult());
                    totalScore += P235.getUserScore();
                    foreach (String wrongInfoTemp in P235.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点2.3.5异常!({e.Message})"));
                }

                #endregion
                #region 评分点2.3.6

                //Word.docx中，新插入文本框的形状轮廓应设置为“无轮廓”
                try
                {
                    ScorePoint P236 =
                    new ScorePoint("2.3.6",
                    CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                    {
                        // Looks up a paragraph by the text box contents with MatchMode.Text, then
                        // checks that the paragraph holds at least one Picture, the VML picture
                        // container.
                        Paragraph para = Common.GetParagraph(ref doc, "螺栓组按标记两两相对同时上紧", 1, Common.MatchMode.Text);
                        if (para != null && para.Descendants<Picture>().Any())
                        {
                            // Among pictures in that paragraph, keeps the first whose own text
                            // contains the box contents, which skips any other VML pictures in the
                            // same paragraph.
                            Picture picture = para.Descendants<Picture>().Where(p => p.InnerText.Contains("螺栓组按标记两两相对同时上紧")).FirstOrDefault();
                            if (picture != null && picture.Elements<DocumentFormat.OpenXml.Vml.Shape>().Any())
                            {
                                // Only a shape that carries a stroked attribute is considered. A
                                // shape without it writes no key, exactly like a shape that keeps
                                // its outline.
                                DocumentFormat.OpenXml.Vml.Shape shape = picture.Elements<DocumentFormat.OpenXml.Vml.Shape>().Where(s => s.Stroked != null).FirstOrDefault();
                                if (shape != null)
                                {
                                    // The attribute is compared through its string form, so only a
                                    // value that prints as False adds the shape key; any other
                                    // value writes nothing.
                                    if (shape.Stroked.Value.ToString() == "False")
                                    {
                                        values.Add("shape", true);
                                    }
                                }
                            }
                        }
                    }, CheckPrs.Mode.EQUAL));
                    P236.setDescription("Word.docx中，新插入文本框的形状轮廓应设置为“无轮廓”");
                    P236.setSolution("同上。");
                    P236.setTotalScore(0.3);
                    P236.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P236.setWrongInfoTemplet("当前新插入文本框未设置为“无轮廓”");

                    data.Add(P236.getResult());
                    totalScore += P236.getUserScore();
                    foreach (String wrongInfoTemp in P236.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点2.3.6异常!({e.Message})"));
                }

                #endregion
                #region 评分点2.3.7

                //Word.docx中，新插入文本框应设置“锁定标记”
                try
                {
                    ScorePoint P237 =
                    new ScorePoint("2.3.7",
                     CheckPrs.CheckDrawingTextBoxProperties(ref user_doc, ref answer_doc, "文本框", "螺栓组按标记两两相对同时上紧", 1
                     , new List<string>() { "anchor_locked" }));
                    P237.setDescription("Word.docx中，新插入文本框应设置“锁定标记”");
                    P237.setSolution("同上。");
                    P237.setTotalScore(0.3);
                    P237.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                    // One fixed message is used because only one property is checked.
                    P237.setWrongInfoTemplet("当前新插入的文本框未设置“锁定标记”");

                    data.Add(P237.getResult());
                    totalScore += P237.getUserScore();
                    foreach (String wrongInfoTemp in P237.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点2.3.7异常!({e.Message})"));
                }

                #endregion

                #endregion
                #region 评分点2.4

                #region 评分点2.4.1

                //Word.docx中，“表1螺栓预紧应力表”下方红色底纹标出的位置应插入Excel对象“表1-螺栓预紧应力表.xlsx” 
                try
                {
                    ScorePoint P241 =
                    new ScorePoint("2.4.1",
                     CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                     {
                         // Starts from the paragraph matched by the table caption text with index
                         // -1. The walk needs that paragraph to exist and the next heading's text
                         // to follow it as a sibling: otherwise p reaches null, the next InnerText
                         // access throws, and the catch records an exception message.
                         Paragraph p = Common.GetParagraph(ref doc, "螺栓预紧应力表", -1, Common.MatchMode.Text);
                         // The loop ends on the first success or at the paragraph holding the next
                         // heading's text. Only paragraphs between the caption and that heading
                         // are examined.
                         while (!p.InnerText.Contains("预紧控制技术及选择"))
                         {
                             // First test: the file name appears anywhere in the paragraph's own
                             // text.
                             if (p.InnerText.Contains("螺栓预紧应力表.xlsx"))
                             {
                                 values["OLEobject"] = true;
                                 break;
                             }
                             else if (p.Descendants<OleObject>().Any())
                             {
                                 // Only the first OleObject in the paragraph is examined. Its Id
                                 // is resolved through MainDocumentPart.GetReferenceRelationship,
                                 // and the Uri of that relationship must contain the file name.
                                 string id = p.Descendants<OleObject>().First().Id?.ToString();
                                 if (id != null && doc.MainDocumentPart.GetReferenceRelationship(id).Uri.ToString().Contains("螺栓预紧应力表.xlsx"))
                                 {
                                     values["OLEobject"] = true;
                                     break;
                                 }
                                 // A paragraph whose object does not point at the expected file
                                 // still moves on, so a later paragraph can satisfy the point.
                                 p = p.NextSibling<Paragraph>();
                             }
                             else
                             {
                                 // Paragraphs with neither the file name nor an object just
                                 // advance to the next sibling paragraph.
                                 p = p.NextSibling<Paragraph>();
                             }
                         }
                     }
                     , CheckPrs.Mode.EQUAL));
                    P241.setDescription("Word.docx中，“表1螺栓预紧应力表”下方红色底纹标出的位置应插入Excel对象“表1-螺栓预紧应力表.xlsx” ");
                    P241.setSolution("");
                    P241.setTotalScore(0.4);
                    P241.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    // The message speaks of a wrong insertion in general, because neither test
                    // records what was found instead.
                    P241.setWrongInfoTemplet("当前段落“表1 螺栓预紧应力表”下方未正确插入Excel对象");

                    data.Add(P241.getResult());
                    totalScore += P241.getUserScore();
                    foreach (String wrongInfoTemp in P241.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点2.4.1异常!({e.Message})"));
                }

                #endregion
                #region 评分点2.4.2

                //Word.docx中，插入的“表1-螺栓预紧应力表.xlsx”的表格高度应为11.4厘米
                try
                {
                    ScorePoint P242 =
                    new ScorePoint("2.4.2",
                     CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, "螺栓预紧应力表", 2, "shape", 1, Common.Direction.Down, new List<string>() { "shape_height" },
                     CheckPrs.Mode.EQUAL));
                    P242.setDescription("Word.docx中，插入的“表1-螺栓预紧应力表.xlsx”的表格高度应为11.4厘米");
                    P242.setSolution("同上。");
                    P242.setTotalScore(0.3);
                    P242.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P242.setWrongInfoTemplet("当前表1高度设置错误");

                    data.Add(P242.getResult());
                    totalScore += P242.getUserScore();
                    foreach (String wrongInfoTemp in P242.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点2.4.2异常!({e.Message})"));
                }

                #endregion
                #region 评分点2.4.3

                //Word.docx中，插入的“表1-螺栓预紧应力表.xlsx”的表格宽度应为6.85厘米
                try
                {
                    // 2.4.2 and 2.4.3 both anchor on the second paragraph that matches the caption
                    // text (index 2) and read the first shape below it. They differ only in asking
                    // for shape_height or shape_width, while 2.4.4 uses index -1 for the same
                    // text.
                    ScorePoint P243 =
                    new ScorePoint("2.4.3",
                     CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, "螺栓预紧应力表", 2, "shape", 1, Common.Direction.Down, new List<string>() { "shape_width" },
                     CheckPrs.Mode.EQUAL));
                    P243.setDescription("Word.docx中，插入的“表1-螺栓预紧应力表.xlsx”的表格宽度应为6.85厘米");
                    P243.setSolution("同上。");
                    P243.setTotalScore(0.3);
                    P243.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P243.setWrongInfoTemplet("当前表1宽度设置错误");

                    data.Add(P243.getResult());
                    totalScore += P243.getUserScore();
                    foreach (String wrongInfoTemp in P243.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点2.4.3异常!({e.Message})"));
                }

                #endregion
                #region 评分点2.4.4

                //Word.docx中，插入的Excel对象“表1-螺栓预紧应力表.xlsx”应可以及时更新
                try
                {
                    ScorePoint P244 =
                    new ScorePoint("2.4.4",
                     CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, "螺栓预紧应力表", -1, "OLEObject", 1, Common.Direction.Down, new List<string>() { "OLEObject_UpdateMode" },
                     CheckPrs.Mode.EQUAL));
                    P244.setDescription("Word.docx中，插入的Excel对象“表1-螺栓预紧应力表.xlsx”应可以及时更新");
                    P244.setSolution("");
                    P244.setTotalScore(0.5);
                    P244.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    // The message describes the expected update behaviour rather than the property
                    // name, since only one property is checked.
                    P244.setWrongInfoTemplet("当前对象未设置在Excel中内容修改后可及时更新");

                    data.Add(P244.getResult());
                    totalScore += P244.getUserScore();
                    foreach (String wrongInfoTemp in P244.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点2.4.4异常!({e.Message})"));
                }

                #endregion

                #endregion
                #region 评分点2.5

                #region 评分点2.5.1

                //Word.docx中，“表 2紧固方法和载荷控制技术选择”下方应存在一个9行4列的表格，且表格中的内容正确
                try
                {
                    ScorePoint P251 =
                    new ScorePoint("2.5.1",
                        CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "row_count", "column_count" }, CheckPrs.Mode.EQUAL, true));
                    P251.setDescription("Word.docx中，“表 2紧固方法和载荷控制技术选择”下方应存在一个9行4列的表格，且表格中的内容正确");
                    P251.setSolution("");
                    P251.setTotalScore(0.3);
                    P251.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    // The message assumes the expected table is missing when either count differs.
                    P251.setWrongInfoTemplet("当前“表2 紧固方法和载荷控制技术选择”下方的紫色文本未转换为表格");

                    data.Add(P251.getResult());
                    totalScore += P251.getUserScore();
                    foreach (String wrongInfoTemp in P251.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点2.5.1异常!({e.Message})"));
                }

                #endregion
                #region 评分点2.5.2

                //Word.docx中，“表 2紧固方法和载荷控制技术选择”下方的表格应套用一个表格样式
                try
                {
                    ScorePoint P252 =
                    new ScorePoint("2.5.2",
                    CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Common.GetTable gets the same selector -1 that 2.5.1, 2.5.3 and
                            // 2.5.4 pass, so all four look at the same table choice.
                            Table table = Common.GetTable(ref doc, -1);
                            if (table != null)
                            {
                                // Takes the first TableStyle anywhere under the table. Its Val is
                                // a style id, not a display name, hence the lookup through
                                // Common.GetStyleById.
                                TableStyle tableStyle = table.Descendants<TableStyle>().FirstOrDefault();
                                if (tableStyle != null && tableStyle.Val != null)
                                {
                                    String id = tableStyle.Val.ToString();
                                    // A style id with no matching style definition leaves the key
                                    // unset, and so does a style without a StyleName.
                                    Style temStyle = Common.GetStyleById(ref doc, id);
                                    if (temStyle != null && temStyle.StyleName != null)
                                    {
                                        String name = temStyle.StyleName.Val.ToString();
                                        // Any applied style whose name differs from Table Grid
                                        // counts, including custom styles. A table with no style
                                        // reference never reaches this test and leaves the key
                                        // unset.
                                        if (name!=null && name != "Table Grid")
                                            values["style"] = true;
                                    }
                                }
                            }
                        }
                    , CheckPrs.Mode.EQUAL));
                    P252.setDescription("Word.docx中，“表 2紧固方法和载荷控制技术选择”下方的表格应套用一个表格样式");
                    P252.setSolution("");
                    P252.setTotalScore(0.3);
                    P252.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P252.setWrongInfoTemplet("当前未为表格应用一个内置的表格样式");

                    data.Add(P252.getResult());
                    totalScore += P252.getUserScore();
                    foreach (String wrongInfoTemp in P252.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    // This catch builds its message by plain concatenation, without the
                    // exclamation mark and parentheses the other catches use. Code that reads
                    // wrongInfo cannot rely on a single message format.
                    wrongInfo.Add("评分点2.5.2异常" + e.Message);
                }

                #endregion
                #region 评分点2.5.3

                //Word.docx中，“表 2紧固方法和载荷控制技术选择”下方的表格应设置“根据窗口调整表格”
                try
                {
                    ScorePoint P253 =
                    new ScorePoint("2.5.3",
                        CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "tblW_w", "tblW_type" }, CheckPrs.Mode.EQUAL, true));
                    P253.setDescription("Word.docx中，“表 2紧固方法和载荷控制技术选择”下方的表格应设置“根据窗口调整表格”");
                    P253.setSolution("同上。");
                    P253.setTotalScore(0.3);
                    P253.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P253.setWrongInfoTemplet("当前表格未设置“根据窗口调整表格”");

                    data.Add(P253.getResult());
                    totalScore += P253.getUserScore();
                    foreach (String wrongInfoTemp in P253.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点2.5.3异常!({e.Message})"));
                }

                #endregion
                #region 评分点2.5.4

                //Word.docx中，“表 2紧固方法和载荷控制技术选择”下方的表格中的文本应设置为垂直水平均居中
                try
                {
                    ScorePoint P254 =
                    new ScorePoint("2.5.4",
                     CheckPrs.CheckTableCellsParagraphProperties(ref user_doc, ref answer_doc, -1, 1, 1, 9, 4, new List<string>() { "jc_val" }, 1, CheckPrs.Mode.EQUAL));
                    P254.setDescription("Word.docx中，“表 2紧固方法和载荷控制技术选择”下方的表格中的文本应设置为垂直水平均居中");
                    P254.setSolution("同上。");
                    P254.setTotalScore(0.3);
                    P254.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    // The {key} placeholder lets the message name the failing cell reported by the
                    // check.
                    P254.setWrongInfoTemplet("当前表2第{key}单元格的文本未设置垂直水平均居中");

                    data.Add(P254.getResult());
                    totalScore += P254.getUserScore();
                    foreach (String wrongInfoTemp in P254.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点2.5.4异常!({e.Message})"));
                }

                #endregion

                #endregion
                #region 评分点3.1

                #region 评分点3.1.1

                //Word.docx中，所有红色文本应应用“标题1”样式
                try
                {
                    // A JObject collection initializer calls Add for each pair, so a repeated text
                    // key would throw here, inside this try. Each heading text is paired with its
                    // own selector (1 or -1), and the last key keeps its double space exactly as
                    // written.
                    JObject paras = new JObject
                    {
                        { "ASME PCC-1标准的构架",1},
                        { "安装人员的培训和资质认证",-1},
                        { "法兰接头安装前准备",-1},
                        { "法兰接头的紧固",1},
                        { "预紧控制技术及选择",1},
                        { "螺栓的开工再紧和密封检查",1},
                        { "其他问题",1},
                        { "结  语",1},
                    };

                    // CheckParagraphsStyleProperties receives the whole map, the single name_val
                    // key and MatchMode.Text, so every listed paragraph is judged on the style
                    // name it uses.
                    ScorePoint P311 =
                    new ScorePoint("3.1.1",
                        CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                    P311.setDescription("Word.docx中，所有红色文本应应用“标题1”样式");
                    P311.setSolution("");
                    P311.setTotalScore(0.3);
                    P311.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    // The {key} placeholder is meant to be filled with the paragraph text from the
                    // map, so the message names the heading that failed.
                    P311.setWrongInfoTemplet("当前段落“{key}”未应用样式“标题 1”");

                    data.Add(P311.getResult());
                    totalScore += P311.getUserScore();
                    foreach (String wrongInfoTemp in P311.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.1异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.2

                //Word.docx中，“标题1”样式的字号应为四号
                try
                {
                    ScorePoint P312 =
                    new ScorePoint("3.1.2",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string>() { "sz_val" }, true, CheckPrs.Mode.EQUAL));
                    P312.setDescription("Word.docx中，“标题1”样式的字号应为四号");
                    P312.setSolution("同上。");
                    P312.setTotalScore(0.3);
                    P312.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P312.setWrongInfoTemplet("当前样式“标题 1”{key}格式未设置正确");

                    data.Add(P312.getResult());
                    totalScore += P312.getUserScore();
                    foreach (String wrongInfoTemp in P312.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.2异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.3

                //Word.docx中，“标题1”样式的字体应为黑体
                try
                {
                    ScorePoint P313 =
                    new ScorePoint("3.1.3",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string>() { "rFonts_eastAsia" }, true, CheckPrs.Mode.EQUAL));
                    P313.setDescription("Word.docx中，“标题1”样式的字体应为黑体");
                    P313.setSolution("同上。");
                    P313.setTotalScore(0.3);
                    P313.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P313.setWrongInfoTemplet("当前样式“标题 1”{key}格式未设置正确");

                    data.Add(P313.getResult());
                    totalScore += P313.getUserScore();
                    foreach (String wrongInfoTemp in P313.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.3异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.4

                //Word.docx中，“标题1”样式的字体应设置为不加粗
                try
                {
                    ScorePoint P314 =
                    new ScorePoint("3.1.4",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string>() { "b" }, true, CheckPrs.Mode.EQUAL));
                    P314.setDescription("Word.docx中，“标题1”样式的字体应设置为不加粗");
                    P314.setSolution("同上。");
                    P314.setTotalScore(0.3);
                    P314.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    // A fixed message is used here instead of {key}, since the only property
                    // checked is b.
                    P314.setWrongInfoTemplet("当前样式“标题 1”【字形】未设置正确");

                    data.Add(P314.getResult());
                    totalScore += P314.getUserScore();
                    foreach (String wrongInfoTemp in P314.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.4异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.5

                //Word.docx中，“标题1”样式的字体颜色应为标准深蓝色
                try
                {
                    ScorePoint P315 =
                    new ScorePoint("3.1.5",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string>() { "color_val" }, true, CheckPrs.Mode.EQUAL));
                    P315.setDescription("Word.docx中，“标题1”样式的字体颜色应为标准深蓝色");
                    P315.setSolution("同上。");
                    P315.setTotalScore(0.3);
                    P315.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P315.setWrongInfoTemplet("当前样式“标题 1”{key}格式未设置正确");

                    data.Add(P315.getResult());
                    totalScore += P315.getUserScore();
                    foreach (String wrongInfoTemp in P315.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.5异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.6

                //Word.docx中，“标题1”样式的段落格式应设置为段前0.2行、段后0.2行
                try
                {
                    ScorePoint P316 =
                    new ScorePoint("3.1.6",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string>() { "spacing_beforeLines", "spacing_afterLines" }, true, CheckPrs.Mode.EQUAL));
                    P316.setDescription("Word.docx中，“标题1”样式的段落格式应设置为段前0.2行、段后0.2行");
                    P316.setSolution("同上。");
                    P316.setTotalScore(0.3);
                    P316.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                    P316.setWrongInfoTemplet("当前样式“标题 1”{key}格式未设置正确");

                    data.Add(P316.getResult());
                    totalScore += P316.getUserScore();
                    foreach (String wrongInfoTemp in P316.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.6异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.7

                //Word.docx中，“标题1”样式的段落格式应设置行距最小值12磅
                try
                {
                    ScorePoint P317 =
                    new ScorePoint("3.1.7",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string>() { "spacing_line", "spacing_lineRule" }, true, CheckPrs.Mode.EQUAL));
                    P317.setDescription("Word.docx中，“标题1”样式的段落格式应设置行距最小值12磅");
                    P317.setSolution("同上。");
                    P317.setTotalScore(0.3);
                    P317.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    // The fixed message covers either key, because this mode reports only the
                    // first false one.
                    P317.setWrongInfoTemplet("当前样式“标题 1”【行距】格式未设置正确");

                    data.Add(P317.getResult());
                    totalScore += P317.getUserScore();
                    foreach (String wrongInfoTemp in P317.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.7异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.8

                //Word.docx中，“标题1”样式的对齐方式应设置为左对齐
                try
                {
                    ScorePoint P318 =
                    new ScorePoint("3.1.8",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string>() { "jc_val" }, true, CheckPrs.Mode.EQUAL));
                    P318.setDescription("Word.docx中，“标题1”样式的对齐方式应设置为左对齐");
                    P318.setSolution("同上。");
                    P318.setTotalScore(0.3);
                    P318.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P318.setWrongInfoTemplet("当前样式“标题 1”{key}格式未设置正确");

                    data.Add(P318.getResult());
                    totalScore += P318.getUserScore();
                    foreach (String wrongInfoTemp in P318.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.8异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.9

                //Word.docx中，“标题1”样式的编号格式应为“1、2、……n”
                try
                {
                    ScorePoint P319 =
                    new ScorePoint("3.1.9",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string>() { "numFmt_val", "lvlText_val" }, false, CheckPrs.Mode.EQUAL));
                    P319.setDescription("Word.docx中，“标题1”样式的编号格式应为“1、2、……n”");
                    P319.setSolution("同上。");
                    P319.setTotalScore(0.4);
                    P319.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P319.setWrongInfoTemplet("当前样式“标题 1”的编号格式未设置正确");

                    data.Add(P319.getResult());
                    totalScore += P319.getUserScore();
                    foreach (String wrongInfoTemp in P319.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.9异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.10

                //Word.docx中，“标题1”样式的编号应设置为左对齐，且对齐位置0厘米
                try
                {
                    ScorePoint P3110 =
                    new ScorePoint("3.1.10",
                        CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // add1 and sub1 are the two possible offsets applied to the left
                            // value. Despite its name, hanging holds numbering_ind_left.
                            double add1 = 0, sub1 = 0, hanging = 0;
                            JObject styleValues = GetPrs.GetStyleProperties(ref doc, "heading 1", new List<string>() { "lvlJc_val", "numbering_ind_firstLine", "numbering_ind_left", "numbering_ind_hanging" }, false);
                            if (styleValues["lvlJc_val"] != null)
                            {
                                // The alignment is copied as read. If GetStyleProperties returns
                                // no lvlJc_val, this key stays absent.
                                values["lvlJc_val"] = styleValues["lvlJc_val"];
                            }
                            if (styleValues["numbering_ind_left"] != null)
                            {
                                // Parsed with double.Parse under the current culture and rounded
                                // to two decimals. A missing value leaves hanging at 0.
                                hanging = Math.Round(double.Parse(styleValues["numbering_ind_left"].ToString()), 2);
                            }
                            // jcPos is set only when exactly one of firstLine and hanging is
                            // present; with both or neither, the key is never written. Example:
                            // left 1 with firstLine 0.5 gives jcPos 1.5.
                            if (styleValues["numbering_ind_firstLine"] != null && styleValues["numbering_ind_hanging"] == null)
                            {
                                add1 = Math.Round(double.Parse(styleValues["numbering_ind_firstLine"].ToString()), 2);
                                values.Add("jcPos", (hanging + add1));
                            }
                            else if (styleValues["numbering_ind_hanging"] != null && styleValues["numbering_ind_firstLine"] == null)
                            {
                                // Only the hanging value is divided by 567 before rounding; left
                                // and firstLine are used as returned. Example: left 0.9 and
                                // hanging 510.3 give 510.3 / 567 = 0.9, so jcPos is 0.9 - 0.9 = 0.
                                sub1 = Math.Round(double.Parse(styleValues["numbering_ind_hanging"].ToString()) / 567, 2);
                                values.Add("jcPos", (hanging - sub1));
                            }
                        }
                        , CheckPrs.Mode.EQUAL));
                    P3110.setDescription("Word.docx中，“标题1”样式的编号应设置为左对齐，且对齐位置0厘米");
                    P3110.setSolution("同上。");
                    P3110.setTotalScore(0.3);
                    P3110.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                    // One message per key, so a wrong alignment and a wrong position can both be
                    // reported under this show-all mode.
                    JObject info3110 = new JObject();
                    info3110.Add("lvlJc_val", "当前样式“标题 1”编号的【对齐方式】未设置正确");
                    info3110.Add("jcPos", "当前样式“标题 1”编号的【对齐位置】未设置正确");
                    P3110.setWrongInfoTemplet(info3110);

                    data.Add(P3110.getResult());
                    totalScore += P3110.getUserScore();
                    foreach (String wrongInfoTemp in P3110.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.10异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.11

                //Word.docx中，“标题1”样式的编号应设置为文本缩进0.9厘米
                try
                {
                    ScorePoint P3111 =
                    new ScorePoint("3.1.11",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string>() { "numbering_ind_left" }, false, CheckPrs.Mode.EQUAL));
                    P3111.setDescription("Word.docx中，“标题1”样式的编号应设置为文本缩进0.9厘米");
                    P3111.setSolution("同上。");
                    P3111.setTotalScore(0.3);
                    P3111.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P3111.setWrongInfoTemplet("当前样式“标题 1”编号的文本缩进设置错误");

                    data.Add(P3111.getResult());
                    totalScore += P3111.getUserScore();
                    foreach (String wrongInfoTemp in P3111.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.11异常!({e.Message})"));
                }

                #endregion

                #endregion
                #region 评分点3.2

                #region 评分点3.1.12

                //Word.docx中，所有蓝色文本应应用“标题2”样式
                try
                {
                    // #region labels have no effect at run time. The ID string given to ScorePoint
                    // and repeated in the catch message is what names the point. The selectors
                    // here include 2 and -2 as well as 1 and -1, passed per text as in 3.1.1.
                    JObject paras =
                    new JObject
                    {
                        { "16个章节" ,2},
                        { "16个附录" ,2},
                        { "ASME PCC-1标准的应用范围" ,1},
                        { "螺栓编号" ,-2},
                        { "紧固螺栓" ,-1},
                        { "螺栓预紧扭矩值的计算" ,1 },
                    };

                    // Same call shape as 3.1.1; only the paragraph map differs, and the message
                    // names heading 2.
                    ScorePoint P3112 =
                    new ScorePoint("3.1.12",
                        CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                    P3112.setDescription("Word.docx中，所有蓝色文本应应用“标题2”样式");
                    P3112.setSolution("");
                    P3112.setTotalScore(0.3);
                    P3112.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P3112.setWrongInfoTemplet("当前段落“{key}”未应用样式“标题 2”");

                    data.Add(P3112.getResult());
                    totalScore += P3112.getUserScore();
                    foreach (String wrongInfoTemp in P3112.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.12异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.13

                //Word.docx中，“标题2”样式的字号应为小四号
                try
                {
                    // Points 3.1.13 to 3.1.21 repeat the heading 1 checks against heading 2, using
                    // spacing_before and spacing_after in place of the line-based spacing keys.
                    ScorePoint P3113 =
                    new ScorePoint("3.1.13",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string>() { "sz_val" }, true, CheckPrs.Mode.EQUAL));
                    P3113.setDescription("Word.docx中，“标题2”样式的字号应为小四号");
                    P3113.setSolution("");
                    P3113.setTotalScore(0.3);
                    P3113.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P3113.setWrongInfoTemplet("当前样式“标题 2”{key}未设置正确");

                    data.Add(P3113.getResult());
                    totalScore += P3113.getUserScore();
                    foreach (String wrongInfoTemp in P3113.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.13异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.14

                //Word.docx中，“标题2”样式的字体应为黑体
                try
                {
                    ScorePoint P3114 =
                    new ScorePoint("3.1.14",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string>() { "rFonts_eastAsia" }, true, CheckPrs.Mode.EQUAL));
                    P3114.setDescription("Word.docx中，“标题2”样式的字体应为黑体");
                    P3114.setSolution("");
                    P3114.setTotalScore(0.3);
                    P3114.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P3114.setWrongInfoTemplet("当前样式“标题 2”{key}未设置正确");

                    data.Add(P3114.getResult());
                    totalScore += P3114.getUserScore();
                    foreach (String wrongInfoTemp in P3114.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.14异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.15

                //Word.docx中，“标题2”样式的字体应设置为不加粗
                try
                {
                    ScorePoint P3115 =
                    new ScorePoint("3.1.15",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string>() { "b" }, true, CheckPrs.Mode.EQUAL));
                    P3115.setDescription("Word.docx中，“标题2”样式的字体应设置为不加粗");
                    P3115.setSolution("");
                    P3115.setTotalScore(0.3);
                    P3115.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P3115.setWrongInfoTemplet("当前样式“标题 2”【字形】未设置正确");

                    data.Add(P3115.getResult());
                    totalScore += P3115.getUserScore();
                    foreach (String wrongInfoTemp in P3115.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.15异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.16

                //Word.docx中，“标题2”样式的字体颜色应为标准深蓝色
                try
                {
                    ScorePoint P3116 =
                    new ScorePoint("3.1.16",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string>() { "color_val" }, true, CheckPrs.Mode.EQUAL));
                    P3116.setDescription("Word.docx中，“标题2”样式的字体颜色应为标准深蓝色");
                    P3116.setSolution("");
                    P3116.setTotalScore(0.3);
                    P3116.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P3116.setWrongInfoTemplet("当前样式“标题 2”{key}未设置正确");

                    data.Add(P3116.getResult());
                    totalScore += P3116.getUserScore();
                    foreach (String wrongInfoTemp in P3116.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.16异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.17

                //Word.docx中，“标题2”样式的段落格式应设置为段前6磅、段后3磅
                try
                {
                    ScorePoint P3117 =
                    new ScorePoint("3.1.17",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string>() { "spacing_before", "spacing_after" }, true, CheckPrs.Mode.EQUAL));
                    P3117.setDescription("Word.docx中，“标题2”样式的段落格式应设置为段前6磅、段后3磅");
                    P3117.setSolution("");
                    P3117.setTotalScore(0.3);
                    P3117.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                    P3117.setWrongInfoTemplet("当前样式“标题 2”{key}未设置正确");

                    data.Add(P3117.getResult());
                    totalScore += P3117.getUserScore();
                    foreach (String wrongInfoTemp in P3117.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.17异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.18

                //Word.docx中，“标题2”样式的段落格式应设置行距最小值12磅
                try
                {
                    ScorePoint P3118 =
                    new ScorePoint("3.1.18",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string>() { "spacing_line", "spacing_lineRule" }, true, CheckPrs.Mode.EQUAL));
                    P3118.setDescription("Word.docx中，“标题2”样式的段落格式应设置行距最小值12磅");
                    P3118.setSolution("");
                    P3118.setTotalScore(0.3);
                    P3118.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P3118.setWrongInfoTemplet("当前样式“标题 2”【行距】未设置正确");

                    data.Add(P3118.getResult());
                    totalScore += P3118.getUserScore();
                    foreach (String wrongInfoTemp in P3118.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.18异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.19

                //Word.docx中，“标题2”样式的编号格式应为“1.1、1.2、2.1、2.2”
                try
                {
                    // The numbering format and the level text are checked together, so a matching
                    // format with a different level text still fails.
                    ScorePoint P3119 =
                    new ScorePoint("3.1.19",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string>() { "numFmt_val", "lvlText_val" }, false, CheckPrs.Mode.EQUAL));
                    P3119.setDescription("Word.docx中，“标题2”样式的编号格式应为“1.1、1.2、2.1、2.2”");
                    P3119.setSolution("");
                    P3119.setTotalScore(0.4);
                    P3119.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P3119.setWrongInfoTemplet("当前样式“标题 2”的编号格式未设置正确");

                    data.Add(P3119.getResult());
                    totalScore += P3119.getUserScore();
                    foreach (String wrongInfoTemp in P3119.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.19异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.20

                //Word.docx中，“标题2”样式的编号应设置为左对齐，且对齐位置0厘米
                try
                {
                    ScorePoint P3120 =
                    new ScorePoint("3.1.20",
                        CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Same jcPos derivation as 3.1.10. Here the GetStyleProperties call
                            // comes before the local declarations, which does not change the
                            // result.
                            JObject styleValues = GetPrs.GetStyleProperties(ref doc, "heading 2", new List<string>() { "lvlJc_val", "numbering_ind_firstLine", "numbering_ind_left", "numbering_ind_hanging" }, false);
                            double add1 = 0, sub1 = 0, hanging = 0;
                            if (styleValues["lvlJc_val"] != null)
                            {
                                values["lvlJc_val"] = styleValues["lvlJc_val"];
                            }
                            if (styleValues["numbering_ind_left"] != null)
                            {
                                hanging = Math.Round(double.Parse(styleValues["numbering_ind_left"].ToString()), 2);
                            }
                            if (styleValues["numbering_ind_firstLine"] != null && styleValues["numbering_ind_hanging"] == null)
                            {
                                add1 = Math.Round(double.Parse(styleValues["numbering_ind_firstLine"].ToString()), 2);
                                values.Add("jcPos", (hanging + add1));
                            }
                            else if (styleValues["numbering_ind_hanging"] != null && styleValues["numbering_ind_firstLine"] == null)
                            {
                                sub1 = Math.Round(double.Parse(styleValues["numbering_ind_hanging"].ToString()) / 567, 2);
                                values.Add("jcPos", (hanging - sub1));
                            }
                        }
                        , CheckPrs.Mode.EQUAL));
                    P3120.setDescription("Word.docx中，“标题2”样式的编号应设置为左对齐，且对齐位置0厘米");
                    P3120.setSolution("");
                    P3120.setTotalScore(0.3);
                    P3120.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                    JObject info3120 = new JObject();
                    info3120.Add("lvlJc_val", "当前样式“标题 2”编号的【对齐方式】未设置正确");
                    info3120.Add("jcPos", "当前样式“标题 2”编号的【对齐位置】未设置正确");
                    P3120.setWrongInfoTemplet(info3120);

                    data.Add(P3120.getResult());
                    totalScore += P3120.getUserScore();
                    foreach (String wrongInfoTemp in P3120.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.20异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.21

                //Word.docx中，“标题2”样式的编号应设置为文本缩进0.9厘米
                try
                {
                    ScorePoint P3121 =
                    new ScorePoint("3.1.21",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string>() { "numbering_ind_left" }, false, CheckPrs.Mode.EQUAL));
                    P3121.setDescription("Word.docx中，“标题2”样式的编号应设置为文本缩进0.9厘米");
                    P3121.setSolution("同上。");
                    P3121.setTotalScore(0.3);
                    P3121.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P3121.setWrongInfoTemplet("当前样式“标题 2”编号的文本缩进设置错误");

                    data.Add(P3121.getResult());
                    totalScore += P3121.getUserScore();
                    foreach (String wrongInfoTemp in P3121.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.21异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.22

                //Word.docx中，所有绿色文本应应用“标题3”样式
                try
                {
                    // Two heading 3 paragraphs, each with selector 1. Any repeated key would throw
                    // while the JObject is built.
                    JObject paras = new JObject
                    {
                        { "理论计算公式",1},
                        { "简单法和接头组件法",1},
                    };

                    ScorePoint P3122 =
                    new ScorePoint("3.1.22",
                        CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                    P3122.setDescription("Word.docx中，所有绿色文本应应用“标题3”样式");
                    P3122.setSolution("");
                    P3122.setTotalScore(0.3);
                    P3122.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P3122.setWrongInfoTemplet("当前段落“{key}”未应用样式“标题 3”");

                    data.Add(P3122.getResult());
                    totalScore += P3122.getUserScore();
                    foreach (String wrongInfoTemp in P3122.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.22异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.23

                //Word.docx中，“标题3”样式的字号应为五号
                try
                {
                    // Points 3.1.23 to 3.1.31 repeat the heading 2 checks against heading 3, with
                    // the same keys and the same true or false flags.
                    ScorePoint P3123 =
                    new ScorePoint("3.1.23",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string>() { "sz_val" }, true, CheckPrs.Mode.EQUAL));
                    P3123.setDescription("Word.docx中，“标题3”样式的字号应为五号");
                    P3123.setSolution("");
                    P3123.setTotalScore(0.3);
                    P3123.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P3123.setWrongInfoTemplet("当前样式“标题 3”{key}未设置正确");

                    data.Add(P3123.getResult());
                    totalScore += P3123.getUserScore();
                    foreach (String wrongInfoTemp in P3123.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.23异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.24

                //Word.docx中，“标题3”样式的字体应为黑体
                try
                {
                    ScorePoint P3124 =
                    new ScorePoint("3.1.24",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string>() { "rFonts_eastAsia" }, true, CheckPrs.Mode.EQUAL));
                    P3124.setDescription("Word.docx中，“标题3”样式的字体应为黑体");
                    P3124.setSolution("");
                    P3124.setTotalScore(0.3);
                    P3124.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P3124.setWrongInfoTemplet("当前样式“标题 3”{key}未设置正确");

                    data.Add(P3124.getResult());
                    totalScore += P3124.getUserScore();
                    foreach (String wrongInfoTemp in P3124.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.24异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.25

                //Word.docx中，“标题3”样式的字体应设置为不加粗
                try
                {
                    ScorePoint P3125 =
                    new ScorePoint("3.1.25",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string>() { "b" }, true, CheckPrs.Mode.EQUAL));
                    P3125.setDescription("Word.docx中，“标题3”样式的字体应设置为不加粗");
                    P3125.setSolution("");
                    P3125.setTotalScore(0.3);
                    P3125.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P3125.setWrongInfoTemplet("当前样式“标题 3”【字形】未设置正确");

                    data.Add(P3125.getResult());
                    totalScore += P3125.getUserScore();
                    foreach (String wrongInfoTemp in P3125.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.25异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.26

                //Word.docx中，“标题3”样式的字体颜色应为标准深蓝色
                try
                {
                    ScorePoint P3126 =
                    new ScorePoint("3.1.26",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string>() { "color_val" }, true, CheckPrs.Mode.EQUAL));
                    P3126.setDescription("Word.docx中，“标题3”样式的字体颜色应为标准深蓝色");
                    P3126.setSolution("");
                    P3126.setTotalScore(0.3);
                    P3126.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P3126.setWrongInfoTemplet("当前样式“标题 3”{key}未设置正确");

                    data.Add(P3126.getResult());
                    totalScore += P3126.getUserScore();
                    foreach (String wrongInfoTemp in P3126.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.26异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.27

                //Word.docx中，“标题3”样式的段落格式应设置为段前6磅、段后3磅
                try
                {
                    ScorePoint P3127 =
                    new ScorePoint("3.1.27",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string>() { "spacing_before", "spacing_after" }, true, CheckPrs.Mode.EQUAL));
                    P3127.setDescription("Word.docx中，“标题3”样式的段落格式应设置为段前6磅、段后3磅");
                    P3127.setSolution("");
                    P3127.setTotalScore(0.3);
                    P3127.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                    P3127.setWrongInfoTemplet("当前样式“标题 3”{key}未设置正确");

                    data.Add(P3127.getResult());
                    totalScore += P3127.getUserScore();
                    foreach (String wrongInfoTemp in P3127.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.27异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.28

                //Word.docx中，“标题3”样式的段落格式应设置行距最小值12磅
                try
                {
                    ScorePoint P3128 =
                    new ScorePoint("3.1.28",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string>() { "spacing_line", "spacing_lineRule" }, true, CheckPrs.Mode.EQUAL));
                    P3128.setDescription("Word.docx中，“标题3”样式的段落格式应设置行距最小值12磅");
                    P3128.setSolution("");
                    P3128.setTotalScore(0.3);
                    P3128.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P3128.setWrongInfoTemplet("当前样式“标题 3”【行距】未设置正确");

                    data.Add(P3128.getResult());
                    totalScore += P3128.getUserScore();
                    foreach (String wrongInfoTemp in P3128.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.28异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.29

                //Word.docx中，“标题3”样式的编号格式应为“1.1.1、1.1.2、2.1.1、2.1.2……n.1.1、n.1.2”
                try
                {
                    ScorePoint P3129 =
                    new ScorePoint("3.1.29",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string>() { "numFmt_val", "lvlText_val" }, false, CheckPrs.Mode.EQUAL));
                    P3129.setDescription("Word.docx中，“标题3”样式的编号格式应为“1.1.1、1.1.2、2.1.1、2.1.2……n.1.1、n.1.2”");
                    P3129.setSolution("");
                    P3129.setTotalScore(0.4);
                    P3129.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P3129.setWrongInfoTemplet("当前样式“标题 3”的编号格式未设置正确");

                    data.Add(P3129.getResult());
                    totalScore += P3129.getUserScore();
                    foreach (String wrongInfoTemp in P3129.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.29异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.30

                //Word.docx中，“标题3”样式的编号应设置为左对齐，且对齐位置0.75厘米
                try
                {
                    ScorePoint P3130 =
                    new ScorePoint("3.1.30",
                        CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Same derivation again. The code holds no expected position; jcPos is
                            // compared under Mode.EQUAL through CheckCustomProperties.
                            JObject styleValues = GetPrs.GetStyleProperties(ref doc, "heading 3", new List<string>() { "lvlJc_val", "numbering_ind_firstLine", "numbering_ind_left", "numbering_ind_hanging" }, false);
                            double add1 = 0, sub1 = 0, hanging = 0;
                            if (styleValues["lvlJc_val"] != null)
                            {
                                values["lvlJc_val"] = styleValues["lvlJc_val"];
                            }
                            if (styleValues["numbering_ind_left"] != null)
                            {
                                hanging = Math.Round(double.Parse(styleValues["numbering_ind_left"].ToString()), 2);
                            }
                            if (styleValues["numbering_ind_firstLine"] != null && styleValues["numbering_ind_hanging"] == null)
                            {
                                add1 = Math.Round(double.Parse(styleValues["numbering_ind_firstLine"].ToString()), 2);
                                values.Add("jcPos", (hanging + add1));
                            }
                            else if (styleValues["numbering_ind_hanging"] != null && styleValues["numbering_ind_firstLine"] == null)
                            {
                                sub1 = Math.Round(double.Parse(styleValues["numbering_ind_hanging"].ToString()) / 567, 2);
                                values.Add("jcPos", (hanging - sub1));
                            }
                        }
                        , CheckPrs.Mode.EQUAL));
                    P3130.setDescription("Word.docx中，“标题3”样式的编号应设置为左对齐，且对齐位置0.75厘米");
                    P3130.setSolution("");
                    P3130.setTotalScore(0.3);
                    P3130.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                    JObject info3130 = new JObject();
                    info3130.Add("lvlJc_val", "当前样式“标题 3”编号的【对齐方式】未设置正确");
                    info3130.Add("jcPos", "当前样式“标题 3”编号的【对齐位置】未设置正确");
                    P3130.setWrongInfoTemplet(info3130);

                    data.Add(P3130.getResult());
                    totalScore += P3130.getUserScore();
                    foreach (String wrongInfoTemp in P3130.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.30异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.31

                //Word.docx中，“标题3”样式的编号应设置为文本缩进2厘米
                try
                {
                    ScorePoint P3131 =
                    new ScorePoint("3.1.31",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string>() { "numbering_ind_left" }, false, CheckPrs.Mode.EQUAL));
                    P3131.setDescription("Word.docx中，“标题3”样式的编号应设置为文本缩进2厘米");
                    P3131.setSolution("同上。");
                    P3131.setTotalScore(0.3);
                    P3131.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P3131.setWrongInfoTemplet("当前样式“标题 3”编号的文本缩进设置错误");

                    data.Add(P3131.getResult());
                    totalScore += P3131.getUserScore();
                    foreach (String wrongInfoTemp in P3131.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.31异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.32

                //Word.docx中，“正文1”样式的中文字体应为宋体，西文字体应为Times New Roman
                try
                {
                    // Looks up a custom style by its name text instead of a built-in name such as
                    // heading 1. The two font keys are compared together, and the {key} template
                    // with the show-all mode can report each one separately.
                    ScorePoint P3132 =
                    new ScorePoint("3.1.32",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "正文1", new List<string>() { "rFonts_eastAsia", "rFonts_ascii" }, true, CheckPrs.Mode.EQUAL));
                    P3132.setDescription("Word.docx中，“正文1”样式的中文字体应为宋体，西文字体应为Times New Roman");
                    P3132.setSolution("同上。");
                    P3132.setTotalScore(0.3);
                    P3132.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                    P3132.setWrongInfoTemplet("当前样式“正文1”{key}未设置正确");

                    data.Add(P3132.getResult());
                    totalScore += P3132.getUserScore();
                    foreach (String wrongInfoTemp in P3132.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.32异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.33

                //Word.docx中，“正文1”样式的段落格式应设置为首行缩进2字符
                try
                {
                    ScorePoint P3133 =
                    new ScorePoint("3.1.33",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "正文1", new List<string>() { "ind_firstLineChars" }, true, CheckPrs.Mode.EQUAL));
                    P3133.setDescription("Word.docx中，“正文1”样式的段落格式应设置为首行缩进2字符");
                    P3133.setSolution("同上。");
                    P3133.setTotalScore(0.3);
                    P3133.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                    P3133.setWrongInfoTemplet("当前样式“正文1”{key}未设置正确");

                    data.Add(P3133.getResult());
                    totalScore += P3133.getUserScore();
                    foreach (String wrongInfoTemp in P3133.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.33异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.34

                //Word.docx中，“正文1”样式的段落格式应设置为1.25倍行距
                try
                {
                    ScorePoint P3134 =
                    new ScorePoint("3.1.34",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "正文1", new List<string>() { "spacing_line" }, true, CheckPrs.Mode.EQUAL));
                    P3134.setDescription("Word.docx中，“正文1”样式的段落格式应设置为1.25倍行距");
                    P3134.setSolution("同上。");
                    P3134.setTotalScore(0.3);
                    P3134.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                    P3134.setWrongInfoTemplet("当前样式“正文1”{key}未设置正确");

                    data.Add(P3134.getResult());
                    totalScore += P3134.getUserScore();
                    foreach (String wrongInfoTemp in P3134.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.34异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.35

                //Word.docx中，“正文1”样式的段落格式应设置为段后6磅
                try
                {
                    ScorePoint P3135 =
                    new ScorePoint("3.1.35",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "正文1", new List<string>() { "spacing_after" }, true, CheckPrs.Mode.EQUAL));
                    P3135.setDescription("Word.docx中，“正文1”样式的段落格式应设置为段后6磅");
                    P3135.setSolution("同上。");
                    P3135.setTotalScore(0.3);
                    P3135.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                    P3135.setWrongInfoTemplet("当前样式“正文1”{key}未设置正确");

                    data.Add(P3135.getResult());
                    totalScore += P3135.getUserScore();
                    foreach (String wrongInfoTemp in P3135.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.35异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.36

                //Word.docx中，“正文1”样式的对齐方式应设置为两端对齐
                try
                {
                    ScorePoint P3136 =
                    new ScorePoint("3.1.36",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "正文1", new List<string>() { "jc_val" }, true, CheckPrs.Mode.EQUAL));
                    P3136.setDescription("Word.docx中，“正文1”样式的对齐方式应设置为两端对齐");
                    P3136.setSolution("同上。");
                    P3136.setTotalScore(0.3);
                    P3136.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                    P3136.setWrongInfoTemplet("当前样式“正文1”{key}未设置正确");

                    data.Add(P3136.getResult());
                    totalScore += P3136.getUserScore();
                    foreach (String wrongInfoTemp in P3136.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.36异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.37

                //Word.docx中，“正文2”样式的中文字体应为楷体，西文字体应为Times New Roman
                try
                {
                    ScorePoint P3137 =
                    new ScorePoint("3.1.37",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "正文2", new List<string>() { "rFonts_eastAsia", "rFonts_ascii" }, true, CheckPrs.Mode.EQUAL));
                    P3137.setDescription("Word.docx中，“正文2”样式的中文字体应为楷体，西文字体应为Times New Roman");
                    P3137.setSolution("同上。");
                    P3137.setTotalScore(0.3);
                    P3137.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                    P3137.setWrongInfoTemplet("当前样式“正文2”{key}未设置正确");

                    data.Add(P3137.getResult());
                    totalScore += P3137.getUserScore();
                    foreach (String wrongInfoTemp in P3137.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.37异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.38

                //Word.docx中，“正文2”样式的字号应为11磅
                try
                {
                    // The second body style is checked with the same keys as the first, plus
                    // sz_val.
                    ScorePoint P3138 =
                    new ScorePoint("3.1.38",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "正文2", new List<string>() { "sz_val" }, true, CheckPrs.Mode.EQUAL));
                    P3138.setDescription("Word.docx中，“正文2”样式的字号应为11磅");
                    P3138.setSolution("同上。");
                    P3138.setTotalScore(0.3);
                    P3138.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                    P3138.setWrongInfoTemplet("当前样式“正文2”{key}未设置正确");

                    data.Add(P3138.getResult());
                    totalScore += P3138.getUserScore();
                    foreach (String wrongInfoTemp in P3138.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.38异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.39

                //Word.docx中，“正文2”样式的段落格式应设置为首行缩进2字符
                try
                {
                    ScorePoint P3139 =
                    new ScorePoint("3.1.39",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "正文2", new List<string>() { "ind_firstLineChars" }, true, CheckPrs.Mode.EQUAL));
                    P3139.setDescription("Word.docx中，“正文2”样式的段落格式应设置为首行缩进2字符");
                    P3139.setSolution("同上。");
                    P3139.setTotalScore(0.3);
                    P3139.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                    P3139.setWrongInfoTemplet("当前样式“正文2”{key}未设置正确");

                    data.Add(P3139.getResult());
                    totalScore += P3139.getUserScore();
                    foreach (String wrongInfoTemp in P3139.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.39异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.40

                //Word.docx中，“正文2”样式的段落格式应设置为1.25倍行距
                try
                {
                    ScorePoint P3140 =
                    new ScorePoint("3.1.40",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "正文2", new List<string>() { "spacing_line" }, true, CheckPrs.Mode.EQUAL));
                    P3140.setDescription("Word.docx中，“正文2”样式的段落格式应设置为1.25倍行距");
                    P3140.setSolution("同上。");
                    P3140.setTotalScore(0.3);
                    P3140.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                    P3140.setWrongInfoTemplet("当前样式“正文2”{key}未设置正确");

                    data.Add(P3140.getResult());
                    totalScore += P3140.getUserScore();
                    foreach (String wrongInfoTemp in P3140.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.40异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.41

                //Word.docx中，“正文2”样式的段落格式应设置为段后3磅
                try
                {
                    ScorePoint P3141 =
                    new ScorePoint("3.1.41",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "正文2", new List<string>() { "spacing_after" }, true, CheckPrs.Mode.EQUAL));
                    P3141.setDescription("Word.docx中，“正文2”样式的段落格式应设置为段后3磅");
                    P3141.setSolution("同上。");
                    P3141.setTotalScore(0.3);
                    P3141.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                    P3141.setWrongInfoTemplet("当前样式“正文2”{key}未设置正确");

                    data.Add(P3141.getResult());
                    totalScore += P3141.getUserScore();
                    foreach (String wrongInfoTemp in P3141.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.41异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.1.42

                //Word.docx中，“正文2”样式的对齐方式应设置为两端对齐
                try
                {
                    ScorePoint P3142 =
                    new ScorePoint("3.1.42",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "正文2", new List<string>() { "jc_val" }, true, CheckPrs.Mode.EQUAL));
                    P3142.setDescription("Word.docx中，“正文2”样式的对齐方式应设置为两端对齐");
                    P3142.setSolution("同上。");
                    P3142.setTotalScore(0.3);
                    P3142.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                    P3142.setWrongInfoTemplet("当前样式“正文2”{key}未设置正确");

                    data.Add(P3142.getResult());
                    totalScore += P3142.getUserScore();
                    foreach (String wrongInfoTemp in P3142.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.1.42异常!({e.Message})"));
                }

                #endregion

                #endregion
                #region 评分点3.3

                #region 评分点3.2.1

                //Word.docx中，两个表格上方的说明文字左侧应插入样式为“表1，表2”的题注
                try
                {
                    // CheckParagraphsAllFieldCodes gets two caption texts, the first with selector
                    // 2.
                    JObject paras = new JObject
                    {
                        { "螺栓预紧应力表",2},
                        { "紧固方法和载荷控制技术选择",1},
                    };

                    ScorePoint P321 =
                    new ScorePoint("3.2.1",
                        CheckPrs.CheckParagraphsAllFieldCodes(ref user_doc, ref answer_doc, paras, CheckPrs.Mode.EQUAL));
                    P321.setDescription("Word.docx中，两个表格上方的说明文字左侧应插入样式为“表1，表2”的题注");
                    P321.setSolution("");
                    P321.setTotalScore(0.4);
                    // The step score times the number of entries equals the total: 2 × 0.2 = 0.4
                    // here, and 5 × 0.2 = 1 in 3.2.2.
                    P321.setSingleStepScore(0.2);
                    P321.setMarkingMode(ScorePoint.Mode.EVERY_TRUE_PROPERTY_SCORED_AND_SHOW_ALL_FALSE_PROPERTIES);
                    JObject info2 = new JObject();
                    info2.Add("螺栓预紧应力表", "当前表1的题注未设置正确");
                    info2.Add("紧固方法和载荷控制技术选择", "当前表2的题注未设置正确");
                    // The template keys are the same texts as the paragraph map, so each caption
                    // gets its own message.
                    P321.setWrongInfoTemplet(info2);

                    data.Add(P321.getResult());
                    totalScore += P321.getUserScore();
                    foreach (String wrongInfoTemp in P321.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.2.1异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.2.2

                //Word.docx中，五张图片下方的说明文字左侧应插入样式为“图1，图2…...”的题注
                try
                {
                    // Five figure captions, each with selector 1. The third key includes
                    // parentheses and is passed exactly as written.
                    JObject paras = new JObject
                    {
                        { "ASME法兰密封设计体系",1},
                        { "螺栓编号方法图例",1},
                        { "传统螺栓紧固方法(24个螺栓为例)" ,1},
                        { "4个上紧头工具同时上紧方案",1},
                        { "2个上紧头工具同时上紧方案",1},
                    };

                    ScorePoint P322 =
                    new ScorePoint("3.2.2",
                        CheckPrs.CheckParagraphsAllFieldCodes(ref user_doc, ref answer_doc, paras, CheckPrs.Mode.EQUAL));
                    P322.setDescription("Word.docx中，五张图片下方的说明文字左侧应插入样式为“图1，图2…...”的题注");
                    P322.setSolution("");
                    // The only weight of 1 in the file, spread as 0.2 per caption.
                    P322.setTotalScore(1);
                    P322.setSingleStepScore(0.2);
                    P322.setMarkingMode(ScorePoint.Mode.EVERY_TRUE_PROPERTY_SCORED_AND_SHOW_ALL_FALSE_PROPERTIES);
                    JObject info1 = new JObject();
                    info1.Add("ASME法兰密封设计体系", "当前图1的题注未设置正确");
                    info1.Add("螺栓编号方法图例", "当前图2的题注未设置正确");
                    info1.Add("传统螺栓紧固方法(24个螺栓为例)", "当前图3的题注未设置正确");
                    info1.Add("4个上紧头工具同时上紧方案", "当前图4的题注未设置正确");
                    info1.Add("2个上紧头工具同时上紧方案", "当前图5的题注未设置正确");
                    P322.setWrongInfoTemplet(info1);

                    data.Add(P322.getResult());
                    totalScore += P322.getUserScore();
                    foreach (String wrongInfoTemp in P322.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.2.2异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.2.3

                //Word.docx中，题注段落应始终与相关图片或表格位于同一页面中
                try
                {
                    // A Dictionary is used here instead of a JObject because the pairs are read by
                    // the loop below rather than handed to a CheckPrs helper. The first key is a
                    // full parenthesised line.
                    Dictionary<string, int> paras = new Dictionary<string, int>()
                    {
                        { "（法兰材料:SA-105；螺栓:SA-193 B7；垫片:缠绕垫片）", 1 },
                        { "紧固方法和载荷控制技术选择", 1 },
                    };
                    // The variable is named P333 although its ID is 3.2.3. A second P333 inside
                    // the 3.3.3 block does not clash because each try body is its own scope.
                    ScorePoint P333 =
                    new ScorePoint("3.2.3",
                        CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // && binds tighter than ||, so the filter reads: (has a DocProperties
                            // and its name contains the picture text) or (first DocProperties name
                            // contains the canvas text).
                            var pictures = doc.MainDocumentPart.Document.Body?.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>().Where(d =>
                            d.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.DocProperties>().Any() &&
                            d.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.DocProperties>().FirstOrDefault().Name.Value.Contains("图片") ||
                            d.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.DocProperties>().FirstOrDefault().Name.Value.Contains("画布"));
                            // Every matching drawing is visited in document order until one fails
                            // the keepNext test.
                            foreach (var picture in pictures)
                            {
                                // Uses the nearest enclosing paragraph of each drawing. A drawing
                                // whose paragraph has no paragraph properties is skipped and
                                // leaves the key as it was.
                                var Pic_keepNext = picture.Ancestors<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().FirstOrDefault();
                                if (Pic_keepNext != null && Pic_keepNext.ParagraphProperties != null)
                                {
                                    // Each checked paragraph overwrites the same key, and the loop
                                    // stops at the first false. The key ends true only when every
                                    // checked paragraph had keepNext, and is absent when none had
                                    // paragraph properties.
                                    values["Pic_keepNext"] = Pic_keepNext.ParagraphProperties.KeepNext != null;
                                    if (values["Pic_keepNext"].ToString() == "False")
                                    {
                                        break;
                                    }
                                }
                            }
                            // Runs after the picture loop whatever its outcome, so the caption
                            // keys are always added.
                            foreach (var r in paras)
                            {
                                // Each caption text is looked up with its integer, and the
                                // keepNext result is stored under the caption text itself.
                                values.Add(r.Key, GetPrs.GetParagraphStyleProperties(ref doc, r.Key, r.Value, new List<string>() { "keepNext" }, Common.MatchMode.Text));
                            }
                        }
                        , CheckPrs.Mode.EQUAL));
                    P333.setDescription("Word.docx中，题注段落应始终与相关图片或表格位于同一页面中");
                    P333.setSolution("");
                    P333.setTotalScore(0.5);
                    // All keys, from both the picture loop and the caption lookups, must hold for
                    // any score.
                    P333.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P333.setWrongInfoTemplet("当前不是所有题注与相关图片或表格位于同一页面中（该题为易错点，建议观看视频解析）");
                    data.Add(P333.getResult());
                    totalScore += P333.getUserScore();
                    foreach (string info in P333.getWrongInfo())
                    {
                        wrongInfo.Add(info);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.2.3异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.3.1

                //Word.docx中，“表1、...”等以黄色底纹标出的内容应设置交叉引用类型为表，引用内容为只有标签和编号
                try
                {
                    // CheckParagraphsAllFieldResult receives paragraphs identified by text
                    // fragments, each with selector 1.
                    JObject paras = new JObject
                    {
                        { "针对ASME B16.5/B16.47 A系列法兰",1},
                        { "用户和法兰接头安装人员",1},
                    };

                    // Named P332 while its ID is 3.3.1. Names are local to each try, and only the
                    // ID string reaches ScorePoint.
                    ScorePoint P332 =
                    new ScorePoint("3.3.1",
                        CheckPrs.CheckParagraphsAllFieldResult(ref user_doc, ref answer_doc, paras, CheckPrs.Mode.EQUAL));
                    P332.setDescription("Word.docx中，“表1、...”等以黄色底纹标出的内容应设置交叉引用类型为表，引用内容为只有标签和编号");
                    P332.setSolution("");
                    P332.setTotalScore(0.4);
                    P332.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P332.setWrongInfoTemplet("当前未将全部交叉引用设置正确");

                    data.Add(P332.getResult());
                    totalScore += P332.getUserScore();
                    foreach (String wrongInfoTemp in P332.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.3.1异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.3.2

                //Word.docx中，“图1、...”等以黄色底纹标出的内容应设置交叉引用类型为图，引用内容为只有标签和编号
                try
                {
                    // Six body paragraphs, each matched by a text fragment with selector 1.
                    JObject paras = new JObject
                    {
                        { "就法兰密封设计规范而言",1},
                        { "传统编号法对每一个螺栓的位置",1},
                        { "替代编号法按参考表格标记",1},
                        { "紧固步骤和加载载荷控制",1},
                        { "一是4头工具同时上紧方案",1 },
                        { "二是2头工具同时上紧方案",1},
                    };

                    // Named P335 while its ID is 3.3.2. The 3.3.5 block declares its own P335 in a
                    // separate scope.
                    ScorePoint P335 =
                    new ScorePoint("3.3.2",
                        CheckPrs.CheckParagraphsAllFieldResult(ref user_doc, ref answer_doc, paras, CheckPrs.Mode.EQUAL));
                    P335.setDescription("Word.docx中，“图1、...”等以黄色底纹标出的内容应设置交叉引用类型为图，引用内容为只有标签和编号");
                    P335.setSolution("");
                    P335.setTotalScore(0.4);
                    P335.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P335.setWrongInfoTemplet("当前未将全部交叉引用设置正确");

                    data.Add(P335.getResult());
                    totalScore += P335.getUserScore();
                    foreach (String wrongInfoTemp in P335.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.3.2异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.3.3

                //Word.docx中，“题注”样式的字体应为宋体
                try
                {
                    // caption is the style name passed for points 3.3.3 to 3.3.6, each checking
                    // one key with the true flag.
                    ScorePoint P333 =
                    new ScorePoint("3.3.3",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "caption", new List<string>() { "rFonts_eastAsia" }, true, CheckPrs.Mode.EQUAL));
                    P333.setDescription("Word.docx中，“题注”样式的字体应为宋体");
                    P333.setSolution("同上。");
                    P333.setTotalScore(0.3);
                    P333.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P333.setWrongInfoTemplet("当前样式“题注”的{key}未设置正确");

                    data.Add(P333.getResult());
                    totalScore += P333.getUserScore();
                    foreach (String wrongInfoTemp in P333.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.3.3异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.3.4

                //Word.docx中，“题注”样式应设置为加粗
                try
                {
                    // Only b is requested, and the message names the font style rather than using
                    // {key}.
                    ScorePoint P334 =
                    new ScorePoint("3.3.4",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "caption", new List<string>() { "b" }, true, CheckPrs.Mode.EQUAL));
                    P334.setDescription("Word.docx中，“题注”样式应设置为加粗");
                    P334.setSolution("同上。");
                    P334.setTotalScore(0.3);
                    P334.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P334.setWrongInfoTemplet("当前样式“题注”的【字形】未设置正确");

                    data.Add(P334.getResult());
                    totalScore += P334.getUserScore();
                    foreach (String wrongInfoTemp in P334.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.3.4异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.3.5

                //Word.docx中，“题注”样式的字号应为小五
                try
                {
                    ScorePoint P335 =
                    new ScorePoint("3.3.5",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "caption", new List<string>() { "sz_val" }, true, CheckPrs.Mode.EQUAL));
                    P335.setDescription("Word.docx中，“题注”样式的字号应为小五");
                    P335.setSolution("同上。");
                    P335.setTotalScore(0.3);
                    P335.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P335.setWrongInfoTemplet("当前样式“题注”的{key}未设置正确");

                    data.Add(P335.getResult());
                    totalScore += P335.getUserScore();
                    foreach (String wrongInfoTemp in P335.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.3.5异常!({e.Message})"));
                }

                #endregion
                #region 评分点3.3.6

                //Word.docx中，“题注”样式的对齐方式应为居中
                try
                {
                    ScorePoint P336 =
                    new ScorePoint("3.3.6",
                        CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "caption", new List<string>() { "jc_val" }, true, CheckPrs.Mode.EQUAL));
                    P336.setDescription("Word.docx中，“题注”样式的对齐方式应为居中");
                    P336.setSolution("同上。");
                    P336.setTotalScore(0.3);
                    P336.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P336.setWrongInfoTemplet("当前样式“题注”的{key}未设置正确");

                    data.Add(P336.getResult());
                    totalScore += P336.getUserScore();
                    foreach (String wrongInfoTemp in P336.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点3.3.6异常!({e.Message})"));
                }

                #endregion

                #endregion
                #region 评分点4.1

                #region 评分点4.1.1

                //Word.docx中，纸张大小应设置为A4
                try
                {
                    // Section selector -1 is used by most page setup points. pgSz_w and pgSz_h are
                    // compared as a pair, so a wrong value in either dimension fails the point.
                    ScorePoint P411 = new ScorePoint("4.1.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgSz_w", "pgSz_h" }, CheckPrs.Mode.EQUAL));
                    P411.setDescription("Word.docx中，纸张大小应设置为A4");
                    P411.setTotalScore(0.3);
                    P411.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P411.setWrongInfoTemplet("当前文档页面纸张大小未设置为A4");

                    data.Add(P411.getResult());
                    totalScore += P411.getUserScore();
                    foreach (String wrongInfoTemp in P411.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点4.1.1异常!({e.Message})"));
                }

                #endregion
                #region 评分点4.1.2

                //Word.docx中，应设置对称页边距
                try
                {
                    // mirrorMargins is read from the document settings through CheckSettings
                    // rather than from a section, and no Mode argument is passed.
                    ScorePoint P412 =
                    new ScorePoint("4.1.2", CheckPrs.CheckSettings(ref user_doc, ref answer_doc, new List<string> { "mirrorMargins" }));
                    P412.setDescription("Word.docx中，应设置对称页边距");
                    P412.setSolution("");
                    P412.setTotalScore(0.3);
                    P412.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P412.setWrongInfoTemplet("当前未设置对称页边距");

                    data.Add(P412.getResult());
                    totalScore += P412.getUserScore();
                    foreach (String wrongInfoTemp in P412.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    // Another catch that uses plain concatenation instead of the parenthesised
                    // message form.
                    wrongInfo.Add("评分点4.1.2异常" + e.Message);
                }

                #endregion
                #region 评分点4.1.3

                //Word.docx中，页面上边距应设置为2.5厘米，下边距应设置为2厘米
                try
                {
                    ScorePoint P413 = new ScorePoint("4.1.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_top", "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
                    P413.setDescription("Word.docx中，页面上边距应设置为2.5厘米，下边距应设置为2厘米");
                    P413.setSolution("同上。");
                    P413.setTotalScore(0.3);
                    P413.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                    P413.setWrongInfoTemplet("当前{key}未设置正确");

                    data.Add(P413.getResult());
                    totalScore += P413.getUserScore();
                    foreach (String wrongInfoTemp in P413.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点4.1.3异常!({e.Message})"));
                }

                #endregion
                #region 评分点4.1.4

                //Word.docx中，内侧边距应设置为2厘米，外侧边距应设置为1.5厘米
                try
                {
                    // Only this page setup point uses section selector -2. The info414 messages
                    // pair pgMar_right with the outside margin and pgMar_left with the inside
                    // margin.
                    ScorePoint P414 =
                        new ScorePoint("4.1.4", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -2, new List<string>() { "pgMar_right", "pgMar_left" }, CheckPrs.Mode.EQUAL));
                    P414.setDescription("Word.docx中，内侧边距应设置为2厘米，外侧边距应设置为1.5厘米");
                    P414.setSolution("同上。");
                    P414.setTotalScore(0.3);
                    P414.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                    JObject info414 = new JObject();
                    info414.Add("pgMar_right", "当前【页面外侧边距】未设置为正确");
                    info414.Add("pgMar_left", "当前【页面内侧边距】未设置为正确");
                    P414.setWrongInfoTemplet(info414);

                    data.Add(P414.getResult());
                    totalScore += P414.getUserScore();
                    foreach (String wrongInfoTemp in P414.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点4.1.4异常!({e.Message})"));
                }

                #endregion
                #region 评分点4.1.5

                //Word.docx中，装订线应设置为1厘米
                try
                {
                    // The gutter is checked alone, with selector -1 like the other margin points.
                    ScorePoint P415 = new ScorePoint("4.1.5", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_gutter" }, CheckPrs.Mode.EQUAL));
                    P415.setDescription("Word.docx中，装订线应设置为1厘米");
                    P415.setSolution("同上。");
                    P415.setTotalScore(0.3);
                    P415.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                    P415.setWrongInfoTemplet("当前{key}未设置正确");

                    data.Add(P415.getResult());
                    totalScore += P415.getUserScore();
                    foreach (String wrongInfoTemp in P415.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点4.1.5异常!({e.Message})"));
                }

                #endregion
                #region 评分点4.1.6

                //Word.docx中，页眉页脚距边界应设置为1.0厘米
                try
                {
                    // Header and footer distances are compared together and reported separately
                    // through {key}.
                    ScorePoint P416 =
                    new ScorePoint("4.1.6", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_header", "pgMar_footer" }, CheckPrs.Mode.EQUAL));
                    P416.setDescription("Word.docx中，页眉页脚距边界应设置为1.0厘米");
                    P416.setSolution("同上。");
                    P416.setTotalScore(0.5);
                    P416.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                    P416.setWrongInfoTemplet("当前{key}未设置正确");

                    data.Add(P416.getResult());
                    totalScore += P416.getUserScore();
                    foreach (String wrongInfoTemp in P416.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点4.1.6异常!({e.Message})"));
                }

                #endregion

                #endregion
                #region 评分点4.2

                //Word.docx中，“关键词”所在段落之后（不含关键词段落）应分为等宽的两栏，图4、图5、表2及其题注不分栏
                try
                {
                    // The lambda fills five keys, each compared as a whole under Mode.EQUAL.
                    ScorePoint P42 =
                    new ScorePoint("4.2",
                        CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Stores one value per anchor text under keys 1 to 5. Each value is
                            // the cols_num result GetPrs.GetSectionProperties gives for the
                            // paragraph found by that text with index 1, and any difference on any
                            // key fails the point.
                            values["1"] = GetPrs.GetSectionProperties(ref doc, "长期以来石化装置的跑冒滴漏现象长期存在并难以避免", 1, new List<string>() { "cols_num" }, Common.MatchMode.Text);
                            values["2"] = GetPrs.GetSectionProperties(ref doc, "4个上紧头工具同时上紧方案", 1, new List<string>() { "cols_num" }, Common.MatchMode.Text);
                            values["3"] = GetPrs.GetSectionProperties(ref doc, "螺栓预紧扭矩值的计算", 1, new List<string>() { "cols_num" }, Common.MatchMode.Text);
                            values["4"] = GetPrs.GetSectionProperties(ref doc, "紧固方法和载荷控制技术选择", 1, new List<string>() { "cols_num" }, Common.MatchMode.Text);
                            values["5"] = GetPrs.GetSectionProperties(ref doc, "螺栓的开工再紧和密封检查", 1, new List<string>() { "cols_num" }, Common.MatchMode.Text);
                        }
                        , CheckPrs.Mode.EQUAL));
                    P42.setDescription("Word.docx中，“关键词”所在段落之后（不含关键词段落）应分为等宽的两栏，图4、图5、表2及其题注不分栏");
                    P42.setSolution("");
                    P42.setTotalScore(0.5);
                    P42.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P42.setWrongInfoTemplet("当前文档中分栏设置错误");

                    data.Add(P42.getResult());
                    totalScore += P42.getUserScore();
                    foreach (String wrongInfoTemp in P42.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点4.2异常!({e.Message})"));
                }

                #endregion
                #region 评分点4.3

                #region 评分点4.3.1

                //Word.docx中，首页页眉左侧内容应设置为文档的主题属性“密封技术”
                try
                {
                    ScorePoint P431 =
                    new ScorePoint("4.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                    {
                        // Takes the first-page header through Common.GetHeader with selector -1
                        // and type first. The text before the first positional tab is treated as
                        // the left part.
                        Header headLeft = Common.GetHeader(ref doc, -1, "first");
                        if (headLeft != null && headLeft.Descendants<Run>().Any())
                        {
                            string headText = "";
                            IEnumerable<Run> runs = headLeft.Descendants<Run>();
                            // first starts as a new detached Run, so it is never null. It ends as
                            // the last run before the first tab, or stays detached when the very
                            // first run carries a tab.
                            Run first = new Run();
                            foreach (var r in runs)
                            {
                                // The loop stops at the first run holding any PositionalTab,
                                // whatever its alignment; everything before it forms headText.
                                if (r.Elements<PositionalTab>().Any())
                                {
                                    break;
                                }
                                else
                                {
                                    first = r;
                                    headText += r.InnerText.ToString();
                                }
                            }
                            // last is the first run whose first positional tab is centre-aligned.
                            // Requiring it to come after first makes sure the left text really
                            // precedes the centre tab.
                            Run last = headLeft.Descendants<Run>().Where(r => r.Elements<PositionalTab>().Any() && r.Elements<PositionalTab>().FirstOrDefault().Alignment.Value.ToString() == "Center").FirstOrDefault();
                            // Exact equality, so an extra space or any other character before the
                            // tab fails the point. Example: a run holding just the subject text
                            // followed by a centre-tab run passes, while a leading space run does
                            // not.
                            if (headText == "密封技术" && first != null && last != null && last.IsAfter(first))
                            {
                                values.Add("text", true);
                            }
                        }
                    }
                    , CheckPrs.Mode.EQUAL));
                    P431.setDescription("Word.docx中，首页页眉左侧内容应设置为文档的主题属性“密封技术”");
                    P431.setSolution("");
                    P431.setTotalScore(0.3);
                    P431.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P431.setWrongInfoTemplet("当前首页页眉左侧内容设置错误");

                    data.Add(P431.getResult());
                    totalScore += P431.getUserScore();
                    foreach (String wrongInfoTemp in P431.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点4.3.1异常!({e.Message})"));
                }

                #endregion
                #region 评分点4.3.2

                //Word.docx中，首页页眉右侧内容应设置为两行文本“石油化工设备技术,2016,37(4)”“Petro-Chemical Equipment Technology”
                try
                {
                    ScorePoint P432 =
                    new ScorePoint("4.3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                    {
                        // The first-page header is fetched again, independently of 4.3.1, so a
                        // failure here does not depend on that point.
                        Header headLeft = Common.GetHeader(ref doc, -1, "first");
                        if (headLeft != null && headLeft.Descendants<Run>().Any())
                        {
                            string headText = "";
                            bool flag = false;
                            IEnumerable<Run> headRuns = headLeft.Descendants<Run>();
                            // first is the first run whose first positional tab is right-aligned.
                            // If none exists, r == first never holds, flag stays false and
                            // headText stays empty.
                            Run first = headLeft.Descendants<Run>().Where(r => r.Elements<PositionalTab>().Any() && r.Elements<PositionalTab>().FirstOrDefault().Alignment.Value.ToString() == "Right").FirstOrDefault();
                            foreach (var r in headRuns)
                            {
                                if (r == first)
                                {
                                    flag = true;
                                }
                                // From that run onward, every non-empty run's text is appended to
                                // the end of the header. The two expected lines are therefore
                                // found by Contains, whatever comes around them.
                                if (flag && r.InnerText.Length > 0)
                                {
                                    headText += r.InnerText.ToString();
                                }
                            }
                            if (headText.Contains("石油化工设备技术,2016,37(4)"))
                            {
                                // text and text1 are separate keys, one per expected line, so each
                                // line is tested independently.
                                values.Add("text", true);
                            }
                            if (headText.Contains("Petro-Chemical Equipment Technology"))
                            {
                                values.Add("text1", true);
                            }
                        }
                    }
                    , CheckPrs.Mode.EQUAL));
                    P432.setDescription("Word.docx中，首页页眉右侧内容应设置为两行文本“石油化工设备技术,2016,37(4)”“Petro-Chemical Equipment Technology”");
                    P432.setSolution("");
                    P432.setTotalScore(0.4);
                    P432.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P432.setWrongInfoTemplet("当前页脚右侧内容未设置正确");

                    data.Add(P432.getResult());
                    totalScore += P432.getUserScore();
                    foreach (String wrongInfoTemp in P432.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点4.3.2异常!({e.Message})"));
                }

                #endregion
                #region 评分点4.3.3

                //Word.docx中，应插入格式为“-1-、-2-”、整篇文档起始值为15且连续的页码
                try
                {
                    ScorePoint P433 =
                    new ScorePoint("4.3.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "16个章节", 1, new List<string>() { "pgNumType_start", "pgNumType_fmt" }, Common.MatchMode.Text));
                    P433.setDescription("Word.docx中，应插入格式为“-1-、-2-”、整篇文档起始值为15且连续的页码");
                    P433.setSolution("");
                    P433.setTotalScore(0.5);
                    P433.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P433.setWrongInfoTemplet("当前页码格式设置错误");

                    data.Add(P433.getResult());
                    totalScore += P433.getUserScore();
                    foreach (String wrongInfoTemp in P433.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点4.3.3异常" + e.Message);
                }

                #endregion
                #region 评分点4.3.4

                //Word.docx中，偶数页的页码应位于页眉左侧
                try
                {
                    ScorePoint P434 =
                    new ScorePoint("4.3.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                    {
                        // Sections are read from last to first, so the search starts at the final
                        // section and moves backwards.
                        IEnumerable<SectionProperties> sections = doc.MainDocumentPart.Document.Body.Descendants<SectionProperties>().Reverse();
                        for (int i = 0; i < sections.Count(); i++)
                        {
                            SectionProperties section = sections.ElementAt(i);
                            string sectionType = "";
                            // A section without a SectionType keeps the empty string, which is not
                            // continuous, so the walk ends there if that section has no even
                            // header.
                            if (section.Elements<SectionType>().Any())
                            {
                                SectionType type = section.Elements<SectionType>().First();
                                if (type.Val != null)
                                {
                                    sectionType = type.Val.ToString();
                                }
                            }
                            // Asks Common.GetHeader for the EvenHeader of this one section. When
                            // it returns null, the walk may move on to the previous section.
                            Header header = Common.GetHeader(section, Common.HeaderFooterType.EvenHeader);
                            if (header != null)
                            {
                                Paragraph para = header.Descendants<Paragraph>().FirstOrDefault();
                                // An even header with no paragraph ends the search without writing
                                // any key.
                                if (para == null)
                                {
                                    break;
                                }
                                // Writes text_with_field_codes of the header's first paragraph
                                // straight into values.
                                Common.GetParagraphStyleProperties(ref doc, para, new List<string>() { "text_with_field_codes" }, ref values);
                                // The braces are taken literally in this pattern, so the text must
                                // start with {PAGE}. Example: {PAGE} followed by any text matches,
                                // but a leading space does not, and the raw text then stays in
                                // values.
                                if (values["text_with_field_codes"] == null || !Regex.IsMatch(values["text_with_field_codes"].ToString(), "^{PAGE}.*"))
                                {
                                    break;
                                }
                                // Replaces the text with true and returns at once, so only the
                                // first even header found is judged.
                                values["text_with_field_codes"] = true;
                                return;
                            }
                            // No even header here: the walk continues backwards only past
                            // continuous sections, and any other type, including a missing one,
                            // stops it.
                            if (sectionType != "continuous")
                            {
                                break;
                            }
                        }
                    }
                    , CheckPrs.Mode.EQUAL));
                    P434.setDescription("Word.docx中，偶数页的页码应位于页眉左侧");
                    P434.setSolution("同上。");
                    P434.setTotalScore(0.3);
                    P434.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P434.setWrongInfoTemplet("当前偶数页页眉的内容未设置正确");

                    data.Add(P434.getResult());
                    totalScore += P434.getUserScore();
                    foreach (String wrongInfoTemp in P434.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点4.3.4异常!({e.Message})"));
                }

                #endregion
                #region 评分点4.3.5

                //Word.docx中，偶数页的页眉中间内容应设置文档的主题属性“密封技术”
                try
                {
                    ScorePoint P435 =
                    new ScorePoint("4.3.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                    {
                        // Uses the even header and collects text from the centre-tab run up to,
                        // but not including, the right-tab run.
                        Header headCenter = Common.GetHeader(ref doc, -1, "even");
                        if (headCenter != null && headCenter.Descendants<Run>().Any())
                        {
                            string headText = "";
                            bool flag = false;
                            IEnumerable<Run> headRuns = headCenter.Descendants<Run>();
                            // Both bounds use the alignment of each run's first positional tab, so
                            // a run whose first tab has another alignment is not taken as a bound.
                            Run first = headCenter.Descendants<Run>().Where(r => r.Elements<PositionalTab>().Any() && r.Elements<PositionalTab>().FirstOrDefault().Alignment.Value.ToString() == "Center").FirstOrDefault();
                            Run last = headCenter.Descendants<Run>().Where(r => r.Elements<PositionalTab>().Any() && r.Elements<PositionalTab>().FirstOrDefault().Alignment.Value.ToString() == "Right").FirstOrDefault();
                            foreach (var r in headRuns)
                            {
                                if (r == first)
                                {
                                    flag = true;
                                }
                                // The stop test comes before the append, so the right-tab run's
                                // own text is left out. If no right-tab run exists, last is null
                                // and collection goes on to the end.
                                if (r == last)
                                {
                                    break;
                                }
                                if (flag && r.InnerText.Length > 0)
                                {
                                    headText += r.InnerText.ToString();
                                }
                            }
                            // Stores the collected string rather than a flag, so the point is
                            // judged on exact text. Example: an empty centre-tab run followed by a
                            // run holding the subject text gives headText equal to just that text.
                            values.Add("text", headText);
                        }
                    }
                    , CheckPrs.Mode.EQUAL));
                    P435.setDescription("Word.docx中，偶数页的页眉中间内容应设置文档的主题属性“密封技术”");
                    P435.setSolution("");
                    P435.setTotalScore(0.3);
                    P435.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P435.setWrongInfoTemplet("当前偶数页的页眉中间内容设置错误");

                    data.Add(P435.getResult());
                    totalScore += P435.getUserScore();
                    foreach (String wrongInfoTemp in P435.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点4.3.5异常!({e.Message})"));
                }

                #endregion
                #region 评分点4.3.6

                //Word.docx中，偶数页的页眉右侧内容应设置文档的备注属性“2016年第37卷第4期”
                try
                {
                    ScorePoint P436 =
                    new ScorePoint("4.3.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                    {
                        // The even header again, this time from the right-tab run to the end.
                        Header headRight = Common.GetHeader(ref doc, -1, "even");
                        if (headRight != null && headRight.Descendants<Run>().Any())
                        {
                            string headText = "";
                            bool flag = false;
                            IEnumerable<Run> headRuns = headRight.Descendants<Run>();
                            // Without a right-aligned tab run, flag never turns on and an empty
                            // string is stored.
                            Run first = headRight.Descendants<Run>().Where(r => r.Elements<PositionalTab>().Any() && r.Elements<PositionalTab>().FirstOrDefault().Alignment.Value.ToString() == "Right").FirstOrDefault();
                            foreach (var r in headRuns)
                            {
                                if (r == first)
                                {
                                    flag = true;
                                }
                                if (flag && r.InnerText.Length > 0)
                                {
                                    headText += r.InnerText.ToString();
                                }
                            }
                            values.Add("text", headText);
                        }
                    }
                    , CheckPrs.Mode.EQUAL));
                    P436.setDescription("Word.docx中，偶数页的页眉右侧内容应设置文档的备注属性“2016年第37卷第4期”");
                    P436.setSolution("");
                    P436.setTotalScore(0.3);
                    P436.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P436.setWrongInfoTemplet("当前偶数页的页眉内容未设置正确");

                    data.Add(P436.getResult());
                    totalScore += P436.getUserScore();
                    foreach (String wrongInfoTemp in P436.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点4.3.6异常!({e.Message})"));
                }

                #endregion
                #region 评分点4.3.7

                //Word.docx中，奇数页的页眉左侧内容应设置文档的备注属性“2016年第37卷第4期”
                try
                {
                    ScorePoint P437 =
                    new ScorePoint("4.3.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                    {
                        // Same logic as 4.3.1 but on the default header, with a different fixed
                        // text that must match exactly.
                        Header headLeft = Common.GetHeader(ref doc, -1, "default");
                        if (headLeft != null && headLeft.Descendants<Run>().Any())
                        {
                            string headText = "";
                            IEnumerable<Run> headRuns = headLeft.Descendants<Run>();
                            Run first = new Run();
                            foreach (var r in headRuns)
                            {
                                if (r.Elements<PositionalTab>().Any())
                                {
                                    break;
                                }
                                else
                                {
                                    first = r;
                                    headText += r.InnerText.ToString();
                                }
                            }
                            // The centre-tab run must come after the left text, as in 4.3.1.
                            Run last = headLeft.Descendants<Run>().Where(r => r.Elements<PositionalTab>().Any() && r.Elements<PositionalTab>().FirstOrDefault().Alignment.Value.ToString() == "Center").FirstOrDefault();
                            if (headText == "2016年第37卷第4期" && first != null && last != null && last.IsAfter(first))
                            {
                                values.Add("text", true);
                            }
                        }
                    }
                    , CheckPrs.Mode.EQUAL));
                    P437.setDescription("Word.docx中，奇数页的页眉左侧内容应设置文档的备注属性“2016年第37卷第4期”");
                    P437.setSolution("");
                    P437.setTotalScore(0.3);
                    P437.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P437.setWrongInfoTemplet("当前奇数页的页眉左侧内容设置错误");

                    data.Add(P437.getResult());
                    totalScore += P437.getUserScore();
                    foreach (String wrongInfoTemp in P437.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点4.3.7异常!({e.Message})"));
                }

                #endregion
                #region 评分点4.3.8

                //Word.docx中，奇数页的页眉中间内容应设置文档的作者∙文档的标题属性“李明远·法兰密封装配技术分析”
                try
                {
                    ScorePoint P438 =
                    new ScorePoint("4.3.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                    {
                        // The default header's centre segment, collected the same way as in 4.3.5.
                        Header headCenter = Common.GetHeader(ref doc, -1, "default");
                        if (headCenter != null && headCenter.Descendants<Run>().Any())
                        {
                            string headText = "";
                            bool flag = false;
                            IEnumerable<Run> headRuns = headCenter.Descendants<Run>();
                            // The bounds are found by alignment in the same way, so the stored
                            // string is everything from the centre-tab run up to the right-tab
                            // run.
                            Run first = headCenter.Descendants<Run>().Where(r => r.Elements<PositionalTab>().Any() && r.Elements<PositionalTab>().FirstOrDefault().Alignment.Value.ToString() == "Center").FirstOrDefault();
                            Run last = headCenter.Descendants<Run>().Where(r => r.Elements<PositionalTab>().Any() && r.Elements<PositionalTab>().FirstOrDefault().Alignment.Value.ToString() == "Right").FirstOrDefault();
                            foreach (var r in headRuns)
                            {
                                if (r == first)
                                {
                                    flag = true;
                                }
                                if (r == last)
                                {
                                    break;
                                }
                                if (flag && r.InnerText.Length > 0)
                                {
                                    headText += r.InnerText.ToString();
                                }
                            }
                            // A string value, compared under Mode.EQUAL rather than tested against
                            // fixed text here.
                            values.Add("text", headText);
                        }
                    }
                    , CheckPrs.Mode.EQUAL));
                    P438.setDescription("Word.docx中，奇数页的页眉中间内容应设置文档的作者∙文档的标题属性“李明远·法兰密封装配技术分析”");
                    P438.setSolution("");
                    P438.setTotalScore(0.3);
                    P438.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P438.setWrongInfoTemplet("当前奇数页的页眉中间内容设置错误");

                    data.Add(P438.getResult());
                    totalScore += P438.getUserScore();
                    foreach (String wrongInfoTemp in P438.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点4.3.8异常!({e.Message})"));
                }

                #endregion
                #region 评分点4.3.9

                //Word.docx中，奇数页的页码应位于页眉右侧
                try
                {
                    ScorePoint P439 =
                    new ScorePoint("4.3.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                    {
                        // The default header, read from its right-tab run to the end.
                        Header header = Common.GetHeader(ref doc, -1, "default");
                        if (header != null && header.Descendants<Run>().Any())
                        {
                            string headText = "";
                            bool flag = false;
                            IEnumerable<Run> headRuns = header.Descendants<Run>();
                            // Run.InnerText includes field instruction text, so a PAGE field
                            // placed after the right tab makes the test below pass.
                            Run first = header.Descendants<Run>().Where(r => r.Elements<PositionalTab>().Any() && r.Elements<PositionalTab>().FirstOrDefault().Alignment.Value.ToString() == "Right").FirstOrDefault();
                            foreach (var r in headRuns)
                            {
                                if (r == first)
                                {
                                    flag = true;
                                }
                                if (flag && r.InnerText.Length > 0)
                                {
                                    headText += r.InnerText.ToString();
                                }
                            }
                            // Any text containing PAGE counts, so this looks for the word rather
                            // than a complete field.
                            if (headText.Contains("PAGE"))
                            {
                                values.Add("text", true);
                            }
                        }
                    }
                    , CheckPrs.Mode.EQUAL));
                    P439.setDescription("Word.docx中，奇数页的页码应位于页眉右侧");
                    P439.setSolution("");
                    P439.setTotalScore(0.3);
                    P439.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    P439.setWrongInfoTemplet("当前奇数页的页码未设置在页眉右侧");

                    data.Add(P439.getResult());
                    totalScore += P439.getUserScore();
                    foreach (String wrongInfoTemp in P439.getWrongInfo())
                    {
                        wrongInfo.Add(wrongInfoTemp);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add(new JValue($"评分点4.3.9异常!({e.Message})"));
                }

                #endregion

                #endregion
                #endregion
                    // Closed inside its own open branch and before the user document, after every
                    // score point has run.
                    Common.Close(ref answer_doc);
                }
                // Reached whenever the user document opened, whether or not the answer document
                // did.
                Common.Close(ref user_doc);
            }
            // data is added only when at least one point produced a result; Count below is still
            // written, as 0 in that case.
            if (data.HasValues)
            {
                result.Add("data", data);
            }
            // Open errors appear only when Common.Open added any.
            if (openDocErrors.Any())
            {
                result.Add("OpenDocErrors", openDocErrors);
            }
            // Both per-point messages and exception messages end up under this one key.
            if (wrongInfo.Any())
            {
                result.Add("WrongInfo", wrongInfo);
            }
            // Count, Score and Style are always present. Example: if only 2.1.1 and 2.1.2
            // completed, with user scores 0.4 and 0, Count is 2 and Score is 0.4.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            // Style is a fixed string, the same on every call.
            result.Add("Style", "Table");
            return result;
        }
    }
}
