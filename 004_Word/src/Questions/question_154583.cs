/*
 * Grades two word-processing .docx files by comparing a user's copy of each against a reference
 * copy, and gathers the results into one JSON report. Check opens each user/answer pair with
 * Common.Open, runs a fixed sequence of scoring points on that pair, then closes the answer
 * document before the user document. Each scoring point follows the same steps: build a ScorePoint
 * from a CheckPrs comparison, set its description, total score, marking mode and error template,
 * then append its result to data, its score to totalScore and its messages to wrongInfo. Every
 * point has its own try/catch, so a thrown exception records a message and the remaining points
 * still run. The instance fields are shared accumulators for both document pairs and become the
 * returned JObject at the end of Check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using Word.Utils;

namespace Word.Questions
{
    /// <summary>
    /// Its fields accumulate during a Check call and are never cleared, and JObject.Add throws on a
    /// duplicate key such as "Count", so one instance serves a single Check call.
    /// </summary>
    class question_154583
    {
        /// <summary>
        /// Final report, filled only at the end of Check from the three arrays and the running
        /// score.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// One entry per scoring point that got as far as data.Add, in running order from 1.1 to
        /// 2.5; its size becomes "Count".
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Passed by ref to every Common.Open call, so opening failures from both document pairs
        /// collect here.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Holds both the per-point wrong-info strings and the "评分点x.y异常" texts built from caught
        /// exceptions.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Sum of getUserScore over the points that reach that call; a point that throws earlier
        /// adds nothing.
        /// </summary>
        double totalScore = 0;

        /// <summary>
        /// Each user name is the same as its answer name; the two copies are told apart only by the
        /// directory argument passed with them to Common.Open.
        /// </summary>
        const string user_file_1 = "WPS文字1.docx";
        const string answer_file_1 = "WPS文字1.docx";
        const string user_file_2 = "WPS文字2.docx";
        const string answer_file_2 = "WPS文字2.docx";

        /// <summary>
        /// Set through ref by Common.Open and released through ref by Common.Close; the check
        /// lambdas receive a document as a parameter rather than reading these fields.
        /// </summary>
        WordprocessingDocument user_doc_1;
        WordprocessingDocument answer_doc_1;
        WordprocessingDocument user_doc_2;
        WordprocessingDocument answer_doc_2;

        /// <summary>
        /// Returns a fixed status string without looking at any file.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// The returned object has "data", "OpenDocErrors" and "WrongInfo" only when they are
        /// non-empty, and "Count", "Score" and "Style" in every case.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The second pair is tried whether or not this pair opened, so a missing first file
            // costs only the 1.x points.
            if (Common.Open(user_file_path, user_file_1, ref user_doc_1, ref openDocErrors, false))
            {
                // Nested inside the user open so that the user document is still closed when the
                // answer document fails to open.
                if (Common.Open(answer_file_path, answer_file_1, ref answer_doc_1, ref openDocErrors, false))
                {
                    // 评分点1.1:"WPS文字1.docx"中是否已插入“Pic2.jpg”图片
                    try
                    {
                        // Compares the first drawing matched by "图片" in both documents on
                        // "image_hash" alone, so this point depends on the embedded image content,
                        // not its size or placement.
                        ScorePoint sp = new ScorePoint("1.1", CheckPrs.CheckDrawingPictureProperties(ref user_doc_1, ref answer_doc_1, "图片", 1, new List<string> { "image_hash" }));
                        sp.setDescription("WPS文字1.docx中，应插入“Pic2.jpg”图片");
                        sp.setSolution("");
                        sp.setTotalScore(10);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The default message assumes no picture. If extraction produced any user
                        // data, a picture exists, so the message switches to "wrong picture".
                        // Example: an empty user JObject keeps "当前未插入“Pic2.jpg”图片".
                        sp.setWrongInfoTemplet("当前未插入“Pic2.jpg”图片");
                        if (sp.getUserData().HasValues)
                        {
                            sp.setWrongInfoTemplet("当前插入的不是“Pic2.jpg”图片");
                        }
                        // Result, score and messages are read only after all setters have run,
                        // because the template chosen above feeds getWrongInfo.
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        // The point label is prefixed so the report shows which point failed;
                        // nothing is added to data or totalScore for it.
                        wrongInfo.Add(new JValue("评分点1.1异常" + e.Message));
                    }

                    // 评分点1.2:"WPS文字1.docx"中插入的图片大小是否调整（改变大小）
                    try
                    {
                        // The extractor works on its doc parameter, so the same logic describes
                        // whichever document CheckCustomProperties passes in, and the values are
                        // compared under Mode.EQUAL.
                        ScorePoint sp = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            Drawing userDrawing = Common.GetDrawing(ref doc, "图片", 1);
                            if (userDrawing != null)
                            {
                                DocumentFormat.OpenXml.Drawing.Pictures.Picture userPicture = userDrawing.Descendants<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().FirstOrDefault();
                                if (userPicture != null)
                                {
                                    DocumentFormat.OpenXml.Drawing.Extents userExtents = userPicture.Descendants<DocumentFormat.OpenXml.Drawing.Extents>().FirstOrDefault();
                                    if (userExtents != null)
                                    {
                                        // Cx and Cy go through their string form into int; an
                                        // extent beyond int range makes int.Parse throw, and the
                                        // catch below reports that as a 1.2 exception.
                                        int cx = int.Parse(userExtents.Cx.ToString());
                                        int cy = int.Parse(userExtents.Cy.ToString());
                                        // A change in either dimension from the fixed pair 1579245
                                        // by 1397635 counts as resized. Example: cx 1579245 with
                                        // cy 1400000 records true, and both unchanged records
                                        // false. If the drawing, picture or extents is missing, no
                                        // key is written.
                                        if (cx != 1579245 || cy != 1397635)
                                        {
                                            values.Add("pic_spPr_xfrm_ext", true);
                                        }
                                        else
                                        {
                                            values.Add("pic_spPr_xfrm_ext", false);
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("WPS文字1.docx中，应适当调整插入图片的大小");
                        sp.setSolution("");
                        sp.setTotalScore(10);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // This point switches no templates, so a missing picture and an unchanged
                        // size get the same wording.
                        sp.setWrongInfoTemplet("当前插入的图片大小未修改");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(new JValue("评分点1.2异常" + e.Message));
                    }

                    // 评分点1.3:"WPS文字1.docx"中插入的图片是否适当调整（位置适中）
                    try
                    {
                        // Records whether a picture drawing exists, and adds a false "wrapNone"
                        // entry when the drawing has no text wrapping; a drawing with any other
                        // wrap yields just {"drawing": true}.
                        ScorePoint sp = new ScorePoint("1.3", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            Drawing userDrawing = Common.GetDrawing(ref doc, "图片", 1);
                            if (userDrawing != null)
                            {
                                values.Add("drawing", true);
                                if (userDrawing.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.WrapNone>().Any())
                                {
                                    values.Add("wrapNone", false);
                                }
                            }
                            else
                            {
                                values.Add("drawing", false);
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("WPS文字1.docx中，应将插入的图片放于适当的位置（不遮挡文档中的文字）");
                        sp.setSolution("");
                        sp.setTotalScore(5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前插入的图片位置未调整至适当位置（不遮挡文档中的文字）");
                        // Only a missing drawing switches to the "position not adjusted" message;
                        // a drawing that is present but uses WrapNone keeps the default "covers
                        // text" wording.
                        foreach (var item in sp.getUserData())
                        {
                            if (item.Key == "drawing" && item.Value.ToString() == "False")
                            {
                                sp.setWrongInfoTemplet("当前插入的图片位置未调整");
                                break;
                            }
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(new JValue("评分点1.3异常" + e.Message));
                    }

                    // 评分点1.4:"WPS文字1.docx"中插入的图片颜色是否适当调整（与说明中的颜色接近）
                    try
                    {
                        ScorePoint sp = new ScorePoint("1.4", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            Drawing userDrawing = Common.GetDrawing(ref doc, "图片", 1);
                            if (userDrawing != null)
                            {
                                DocumentFormat.OpenXml.Drawing.Pictures.Picture userPicture = userDrawing.Descendants<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().FirstOrDefault();
                                if (userPicture != null)
                                {
                                    // True when a grayscale effect element appears anywhere under
                                    // the picture; a missing drawing or picture leaves the values
                                    // empty.
                                    if (userPicture.Descendants<DocumentFormat.OpenXml.Drawing.Grayscale>().Any())
                                    {
                                        values.Add("grayscl", true);
                                    }
                                    else
                                    {
                                        values.Add("grayscl", false);
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("WPS文字1.docx中，插入图片的颜色应做适当调整（与参考样式相似的“灰度”）");
                        sp.setSolution("");
                        sp.setTotalScore(10);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前插入的图片颜色未修改");
                        // There is no break, but the only key written is "grayscl", so at most one
                        // value is tested.
                        foreach (var item in sp.getUserData())
                        {
                            if (item.Value.ToString() == "False")
                            {
                                sp.setWrongInfoTemplet("当前插入的图片颜色未做适当调整（与参考样式相似的“灰度”）");
                            }
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(new JValue("评分点1.4异常" + e.Message));
                    }

                    // 评分点1.5:"WPS文字1.docx"中是否将插入图片剪裁为“椭圆”
                    try
                    {
                        ScorePoint sp = new ScorePoint("1.5", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Replaces values outright with GetDrawingPictureProperties' result,
                            // which is why the parameter is ref; anything it held before is
                            // discarded.
                            values = GetPrs.GetDrawingPictureProperties(ref doc, "图片", 1, new List<string> { "prstGeom_prst" });
                            if (values["prstGeom_prst"] != null)
                            {
                                // Both ellipse and flowChartConnector presets count as the oval
                                // crop and become true; any other preset string is left as-is for
                                // the EQUAL comparison. Example: "rect" stays "rect".
                                if (values["prstGeom_prst"].ToString() == "ellipse" || values["prstGeom_prst"].ToString() == "flowChartConnector")
                                {
                                    values["prstGeom_prst"] = true;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("WPS文字1.docx中，应将插入图片裁剪为“椭圆”");
                        sp.setSolution("");
                        sp.setTotalScore(10);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前插入的图片未裁剪");
                        // If the lookup returned anything, the picture exists, so the message
                        // narrows from "not cropped" to "not cropped to an ellipse".
                        if (sp.getUserData().HasValues)
                        {
                            sp.setWrongInfoTemplet("当前插入的图片未剪裁为“椭圆”");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(new JValue("评分点1.5异常" + e.Message));
                    }

                    // 评分点1.6:"WPS文字1.docx"中是否适当设置插入图片的阴影效果
                    try
                    {
                        ScorePoint sp = new ScorePoint("1.6", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            Drawing userDrawing = Common.GetDrawing(ref doc, "图片", 1);
                            if (userDrawing != null)
                            {
                                DocumentFormat.OpenXml.Drawing.Pictures.Picture userPicture = userDrawing.Descendants<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().FirstOrDefault();
                                if (userPicture != null)
                                {
                                    // Either an inner or an outer shadow counts; when neither
                                    // exists, values stays empty rather than holding false.
                                    if (userPicture.Descendants<DocumentFormat.OpenXml.Drawing.InnerShadow>().Any() || userPicture.Descendants<DocumentFormat.OpenXml.Drawing.OuterShadow>().Any())
                                    {
                                        values.Add("shadow", true)
;                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("WPS文字1.docx中，应适当设置插入图片的阴影效果");
                        sp.setSolution("");
                        sp.setTotalScore(10);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前插入的图片阴影效果未修改");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(new JValue("评分点1.6异常" + e.Message));
                    }

                    // Closes the answer document before the user document, the reverse of the
                    // opening order.
                    Common.Close(ref answer_doc_1);
                }
                Common.Close(ref user_doc_1);
            }

            // Passes true as the fifth argument, where every other Open call passes false.
            if (Common.Open(user_file_path, user_file_2, ref user_doc_2, ref openDocErrors, true))
            {
                if (Common.Open(answer_file_path, answer_file_2, ref answer_doc_2, ref openDocErrors, false))
                {
                    // 评分点2.1:"WPS文字2.docx"中文档中的图片文字环绕方式是否修改为“四周型环绕”
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Keeps every drawing whose Name contains "图片"; 2.2, 2.3 and 2.5
                            // repeat the same selection, so their keys line up.
                            IEnumerable<MyDrawing> userDrawings = MyDrawing.GetAll(ref doc).Where(d => d.Name.Contains("图片"));
                            // The index starts at 1, so element 0 of the filtered sequence is not
                            // read and keys run "图片1", "图片2" and so on. Count() and ElementAt
                            // re-enumerate the sequence each time they are used.
                            for (int i = 1; i < userDrawings.Count(); ++i)
                            {
                                MyDrawing userDrawing = userDrawings.ElementAt(i);
                                // Stores the wrapText attribute of the first wrapSquare element;
                                // the template loop below reads an empty string as no square wrap
                                // found.
                                if (userDrawing != null)
                                    values.Add("图片" + i.ToString(), userDrawing.Element("wrapSquare", 1).Value("wrapText"));
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("WPS文字2.docx中，应将图片的文字环绕方式修改为“四周型环绕”");
                        sp.setSolution("");
                        sp.setTotalScore(10);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The {key} placeholder stands for the keys the extractor wrote, "图片1",
                        // "图片2" and so on.
                        sp.setWrongInfoTemplet("当前“{key}”的文字环绕方式未设置为“四周型环绕”");
                        foreach (var kp in sp.getUserData())
                        {
                            // One empty value switches the whole point to the "not modified"
                            // wording, which then applies to every picture's message, not only the
                            // empty one.
                            if (kp.Value.ToString() == "")
                            {
                                sp.setWrongInfoTemplet("当前“{key}”的文字环绕方式未修改");
                                break;
                            }
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(new JValue("评分点2.1异常" + e.Message));
                    }

                    // 评分点2.2:"WPS文字2.docx"中的图片位置是否修改为“水平方向相对于页边距右对齐“
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            IEnumerable<MyDrawing> userDrawings = MyDrawing.GetAll(ref doc).Where(d => d.Name.Contains("图片"));
                            for (int i = 1; i < userDrawings.Count(); ++i)
                            {
                                MyDrawing userDrawing = userDrawings.ElementAt(i);
                                // Builds the value as "relativeFrom;align" from the horizontal
                                // position element. Example: relativeFrom X and align text Y give
                                // "X;Y".
                                if (userDrawing != null)
                                    values.Add("图片" + i.ToString(), userDrawing.Element("positionH", 1).Value("relativeFrom") + ";" + userDrawing.Element("positionH", 1).Element("align", 1).InnerText);
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("WPS文字2.docx中，图片的布局应设置为水平方向相对于页边距右对齐");
                        sp.setSolution("");
                        sp.setTotalScore(10);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“{key}”未设置水平方向相对于页边距右对齐");
                        foreach (var kp in sp.getUserData())
                        {
                            // A bare ";" means both the relativeFrom attribute and the align text
                            // came back empty, which is read as the layout never having been
                            // changed.
                            if (kp.Value.ToString() == ";")
                            {
                                sp.setWrongInfoTemplet("当前“{key}”的布局未修改");
                                break;
                            }
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(new JValue("评分点2.2异常" + e.Message));
                    }

                    // 评分点2.3:"WPS文字2.docx"中的图片位置是否修改为“垂直方向相对于页边距下对齐“
                    try
                    {
                        // Mirrors 2.2 but reads the vertical positionV element, so the key names
                        // and the ";" convention match.
                        ScorePoint sp = new ScorePoint("2.3", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            IEnumerable<MyDrawing> userDrawings = MyDrawing.GetAll(ref doc).Where(d => d.Name.Contains("图片"));
                            for (int i = 1; i < userDrawings.Count(); ++i)
                            {
                                MyDrawing userDrawing = userDrawings.ElementAt(i);
                                if (userDrawing != null)
                                    values.Add("图片" + i.ToString(), userDrawing.Element("positionV", 1).Value("relativeFrom") + ";" + userDrawing.Element("positionV", 1).Element("align", 1).InnerText);
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("WPS文字2.docx中，图片的布局应设置为垂直方向相对于页边距下对齐");
                        sp.setSolution("");
                        sp.setTotalScore(10);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“{key}”未设置垂直方向相对于页边距下对齐");
                        foreach (var kp in sp.getUserData())
                        {
                            if (kp.Value.ToString() == ";")
                            {
                                sp.setWrongInfoTemplet("当前“{key}”的布局未修改");
                                break;
                            }
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(new JValue("评分点2.3异常" + e.Message));
                    }


                    // 评分点2.4:"WPS文字2.docx"中的图片是否适当调整（改变大小）（保持该文档为6页）
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.4", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) => 
                        {
                            // Replaces values with the document's extended properties, requesting
                            // only "Pages".
                            values = GetPrs.GetExtendedProperties(ref doc, new List<string> { "Pages" });
                            if (values["Pages"] != null)
                            {
                                int pages = 0;
                                int.TryParse(values["Pages"].ToString(), out pages);
                                // Page counts from 1 to 6 become true. Any other count keeps its
                                // raw value, and so does an unparsable value, which leaves pages
                                // at 0. Example: "6" gives true, and "7" stays "7".
                                if (pages > 0 && pages < 7)
                                {
                                    values["Pages"] = true;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("WPS文字2.docx中，应适当调整图片的大小（保证文档页数共6页）");
                        sp.setSolution("");
                        sp.setTotalScore(5);
                        // Unlike the other points, this one passes when at least one property is
                        // true; only "Pages" is requested, so the page count decides it.
                        sp.setMarkingMode(ScorePoint.Mode.AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("WPS文字2.docx中未适当调整图片的大小（保证文档页数共6页）");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(new JValue("评分点2.4异常" + e.Message));
                    }

                    // 评分点2.5:"WPS文字2.docx"中是否已添加示例文件中的图片阴影效果（右下斜偏移）
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.5", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Uses the same drawing selection and indexing as 2.1, but reads the
                            // algn attribute of the first outerShdw element.
                            IEnumerable<MyDrawing> userDrawings = MyDrawing.GetAll(ref doc).Where(d => d.Name.Contains("图片"));
                            for (int i = 1; i < userDrawings.Count(); ++i)
                            {
                                MyDrawing userDrawing = userDrawings.ElementAt(i);
                                if (userDrawing != null)
                                    values.Add("图片" + i.ToString(), userDrawing.Element("outerShdw", 1).Value("algn"));
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("WPS文字2.docx中，应为图片设置“右下斜偏移”的阴影效果");
                        sp.setSolution("");
                        sp.setTotalScore(10);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“{key}”未设置“右下斜偏移”的阴影效果");
                        foreach (var kp in sp.getUserData())
                        {
                            // An empty algn is read as no outer shadow, and it switches every
                            // message to the "not modified" wording.
                            if (kp.Value.ToString() == "")
                            {
                                sp.setWrongInfoTemplet("当前“{key}”的阴影效果未修改");
                                break;
                            }
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(new JValue("评分点2.5异常" + e.Message));
                    }

                    // As with the first pair, the answer document is closed before the user
                    // document.
                    Common.Close(ref answer_doc_2);
                }
                Common.Close(ref user_doc_2);
            }

            // data is left out when empty, while Count below still reports 0.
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
            // Count and Score are always present; when no document opened, both are 0.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            // A fixed style tag placed on every report.
            result.Add("Style", "Table");
            return result;
        }
    }
}
