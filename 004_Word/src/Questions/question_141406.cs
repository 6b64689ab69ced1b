/*
 * Grades a word-processing exercise by opening up to four user documents, each alongside its
 * matching answer document, and running numbered score points against each pair. Check handles the
 * pairs one after another. It opens a pair, runs its points, then closes the answer document and
 * the user document, so a pair that fails to open adds no points at all. Each point builds a
 * ScorePoint from a comparison between the user and answer documents, often through a lambda that
 * pulls out custom values, and appends its result, score and wrong-info messages to shared
 * instance fields. After the last pair, those fields are assembled into one JObject, which is
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Validation;
using WP = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using V = DocumentFormat.OpenXml.Vml;
using W10 = DocumentFormat.OpenXml.Vml.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;

namespace Word.Questions
{
    /// <summary>
    /// Holds the grading state for one run of Check. Check never clears the fields below, so
    /// calling it again on the same instance appends the second run's points, messages and score to
    /// the first run's.
    /// </summary>
    class question_141406 //ID=1周-第一套-第1题
    {
        /// <summary>
        /// The JObject that Check returns. It is filled only after all four document pairs have
        /// been processed, so it stays empty while points are running.
        /// </summary>
        private JObject result = new JObject();
        /// <summary>
        /// One entry per score point that ran to completion, in execution order. Its element count
        /// becomes the result's Count field, so a point that throws or is skipped is not counted.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Passed by ref to every Common.Open call, so open failures from all eight documents
        /// collect in this one array.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects the wrong-info strings of every ScorePoint, plus one message for each point
        /// whose check threw an exception.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over every completed point. Points skipped because a
        /// document did not open add nothing, so the maximum reachable score depends on which pairs
        /// opened.
        /// </summary>
        private double totalScore = 0.0;

        /// <summary>
        /// User and answer file names are identical. Check tells the two sides apart only by the
        /// directory path passed for each, user_file_path versus answer_file_path.
        /// </summary>
        private const string user_file = "Word.docx"; //用户文档
        private const string user_file1 = "贺卡.docx"; //用户文档1
        private const string user_file2 = "Word2.docx"; //用户文档2
        private const string user_file3 = "标签.docx"; //用户文档3
        private const string source_file = "Word素材.docx"; //源文档

        private const string answer_file = "Word.docx"; //答案文档
        private const string answer_file1 = "贺卡.docx"; //答案文档1
        private const string answer_file2 = "Word2.docx"; //答案文档2
        private const string answer_file3 = "标签.docx"; //答案文档3    

        /// <summary>
        /// The document handles are fields so they can be passed by ref to the Common and CheckPrs
        /// helpers. Each one is opened and closed inside Check within its own pair block.
        /// </summary>
        private WordprocessingDocument user_doc; //用户文档对象
        private WordprocessingDocument user_doc1; //用户文档对象1
        private WordprocessingDocument user_doc2; //用户文档对象2
        private WordprocessingDocument user_doc3; //用户文档对象3
        private WordprocessingDocument source_doc; //源文档对象

        private WordprocessingDocument answer_doc; //答案文档对象
        private WordprocessingDocument answer_doc1; //答案文档对象1
        private WordprocessingDocument answer_doc2; //答案文档对象2
        private WordprocessingDocument answer_doc3; //答案文档对象3

        /// <summary>
        /// Returns a fixed status string; nothing in Check reads it.
        /// </summary>
        public string Availability()
        {
            return "available"; //available-适用,unavailable-不适用       
        }

        /// <summary>
        /// Returns a JObject with data, OpenDocErrors and WrongInfo when they are non-empty, plus
        /// Count, Score and Style, which are always present.
        /// </summary>
        public Newtonsoft.Json.Linq.JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // ID=1周-第一套-第1题
            if (Common.Open(user_file_path, question_141406.user_file, ref user_doc, ref openDocErrors, false))
            {
                // The answer document is opened only after the user document opened. If either
                // open fails, points 1.1 to 3.1.2 are skipped entirely and appear neither in data
                // nor in the score; only the open error reaches openDocErrors.
                if (Common.Open(answer_file_path, question_141406.answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    #region 评分点1.1
                    // Every point follows the same sequence. It builds the ScorePoint from a check
                    // result and sets the description, solution, total score, marking mode and
                    // wrong-info template. It then reads getResult, getUserScore and getWrongInfo
                    // into the shared fields. The try block isolates the point: an exception adds
                    // one message to wrongInfo and the later points still run, but the failed
                    // point adds no data entry and no score.
                    try
                    {
                        // Only the user directory and file name are passed, so this point does not
                        // look at the answer document's content.
                        var p = new ScorePoint("1.1", CheckPrs.CheckFileExists(user_file_path, question_141406.user_file));
                        p.setDescription(@"文档“Word素材.docx”应另存为“Word.docx”");
                        p.setSolution(@"");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet(@"当前未存在“Word.docx”");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        // The message carries the point id and the exception text, so a failing
                        // check can be traced to its point in the WrongInfo output.
                        wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.1.1
                    try
                    {
                        // Compares the pgSz_w property of the section selected by index -1 in the
                        // user and answer documents, in EQUAL mode. The expected width therefore
                        // comes from the answer file, not from the figure in the description text.
                        var p = new ScorePoint("2.1.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgSz_w" }, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word.docx中，纸张宽应为18厘米");
                        p.setSolution(@"");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // The template leaves {key} and {userValue} for ScorePoint to substitute,
                        // unlike the fixed wording used for 1.1.
                        p.setWrongInfoTemplet(@"当前{key}为{userValue}cm（该题为易错点，建议观看视频解析）");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.1.2
                    try
                    {
                        // Same section comparison as 2.1.1, applied to page height. Each page
                        // dimension is its own point, so one wrong value costs only its own 0.5.
                        var p = new ScorePoint("2.1.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgSz_h" }, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word.docx中，纸张高应为26厘米");
                        p.setSolution(@"");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        p.setWrongInfoTemplet(@"当前{key}为{userValue}cm（该题为易错点，建议观看视频解析）");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.1.3
                    try
                    {
                        // Points 2.1.3 to 2.1.6 each compare a single pgMar attribute of the same
                        // section, so each margin is scored on its own 0.5.
                        var p = new ScorePoint("2.1.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_top" }, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word.docx中，上边距应13厘米");
                        p.setSolution(@"");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        p.setWrongInfoTemplet(@"当前{key}为{userValue}cm");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.1.4
                    try
                    {
                        // Bottom margin, compared against the answer document's value in the same
                        // way as the top margin.
                        var p = new ScorePoint("2.1.4", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word.docx中，下边距应3厘米");
                        p.setSolution(@"");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        p.setWrongInfoTemplet(@"当前{key}为{userValue}cm");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1.4异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.1.5
                    try
                    {
                        // Left margin. Because it is a separate point, a correct left margin still
                        // scores when the right margin is wrong.
                        var p = new ScorePoint("2.1.5", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_left" }, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word.docx中，左边距应3厘米");
                        p.setSolution(@"");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        p.setWrongInfoTemplet(@"当前{key}为{userValue}cm");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1.5异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.1.6
                    try
                    {
                        // Right margin, the last of the four single-attribute margin points on
                        // this section.
                        var p = new ScorePoint("2.1.6", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_right" }, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word.docx中，右边距应3厘米");
                        p.setSolution(@"");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        p.setWrongInfoTemplet(@"当前{key}为{userValue}cm");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1.6异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.2.1
                    try
                    {
                        // The lambda records two facts about the page background: the value
                        // Common.GetImageHash returns for the referenced picture, and the VML fill
                        // type. Both the picture and the way it fills the page must therefore
                        // match the answer document.
                        var p = new ScorePoint("2.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // The null-conditional chain makes imagePartId null when the
                                // background, its fill or the relationship id is missing. In that
                                // case no image_hash key is written, and the point fails whenever
                                // the answer document does have one.
                                var imagePartId = doc.MainDocumentPart.Document.DocumentBackground?.Background?.Fill?.RelationshipId?.ToString();
                                if (imagePartId != null && imagePartId.Length > 0)
                                {
                                    // The relationship id is resolved to its part, and the picture
                                    // is compared through the GetImageHash value rather than the
                                    // id. Relationship ids are local to each file, so they need
                                    // not match across documents.
                                    var imagePart = (ImagePart)doc.MainDocumentPart.GetPartById(imagePartId);
                                    values.Add("image_hash", Common.GetImageHash(imagePart));
                                }
                                var fillType = doc.MainDocumentPart.Document.DocumentBackground?.Background?.Fill?.Type?.ToString();
                                // fill_type is written even when it is null, so this key is always
                                // present; a document without a background contributes a null
                                // value to the comparison.
                                values.Add("fill_type", fillType);
                            }, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word.docx中，图片“背景.jpg”应作为一种“纹理”形式设置为页面背景");
                        p.setSolution(@"");
                        p.setTotalScore(1.0);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet(@"当前文档的页面背景未设置为图片“背景.jpg”，或者背景图片不是以“纹理”形式填充");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.3.1
                    try
                    {
                        // Reads image_hash and jc_val from the header of type default. Both the
                        // picture and the alignment of its paragraph must match the answer's
                        // header.
                        var p = new ScorePoint("2.3.1", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, -1, "default", new List<string> { "image_hash", "jc_val" }, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word.docx中，应在页眉中间插入名为good luck的图片");
                        p.setSolution(@"");
                        p.setTotalScore(1.0);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet(@"当前未在页眉中间位置插入图片“good luck.png”");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.3.2
                    try
                    {
                        // Only blip_duotone_schemeClr_val is compared. The user's recolouring must
                        // yield exactly the answer file's value, not just any colour from the same
                        // family.
                        var p = new ScorePoint("2.3.2", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, -1, "default", new List<string> { "blip_duotone_schemeClr_val" }, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word.docx中，应将good luck图片颜色更改为某一红色系列");
                        p.setSolution(@"");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet(@"当前页眉中未插入图片“good luck.png”，或者图片颜色未设置为某一红色系列");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.3.3
                    try
                    {
                        // The lambda decides whether the greeting text in the header has been
                        // placed as formatted text inside a drawing, and records the answer under
                        // art_word.
                        var p = new ScorePoint("2.3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Finds the first drawing graphic in the default header whose text
                                // contains the greeting. A null header leaves graphic null through
                                // the ?. chain.
                                var header = Common.GetHeader(ref doc, -1, "default");
                                var graphic = header?.Descendants<A.Graphic>().Where(g => g.InnerText.Contains("恭贺新禧")).FirstOrDefault();
                                if (graphic != null)
                                {
                                    // Only the first run of the first greeting paragraph inside
                                    // that graphic is examined; any other runs play no part.
                                    var para = graphic?.Descendants<Paragraph>().Where(x => x.InnerText.Contains("恭贺新禧")).FirstOrDefault();
                                    if (para != null)
                                    {
                                        var run = para.Elements<Run>().FirstOrDefault();
                                        // More than one child element in the run properties counts
                                        // as styled text. A run with one formatting element or
                                        // none leaves art_word unset at this step.
                                        if (run != null && run.RunProperties.ChildElements.Count() > 1)
                                            values.Add("art_word", true);
                                    }
                                    // JObject.Add throws when the key already exists. The indexer
                                    // returns null for a missing key, so this guard lets the
                                    // fallback add the key only once, and every path ends with
                                    // art_word present.
                                    if (values["art_word"] == null)
                                        values.Add("art_word", false);
                                }
                                else
                                {
                                    // Same fallback when no greeting graphic exists, so the
                                    // document still reports false rather than omitting the key.
                                    if (values["art_word"] == null)
                                        values.Add("art_word", false);
                                }
                            }, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word.docx中，应在图片上叠加内容为“恭贺新禧”的艺术字");
                        p.setSolution(@"");
                        p.setTotalScore(1.0);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet(@"当前页眉中未插入艺术字“恭贺新禧”");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.3.4
                    try
                    {
                        // The lambda judges the greeting's font size inside the header graphic and
                        // writes fontSize as true or false.
                        var p = new ScorePoint("2.3.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                var header = Common.GetHeader(ref doc, -1, "default");
                                var graphic = header?.Descendants<A.Graphic>().Where(g => g.InnerText.Contains("恭贺新禧")).FirstOrDefault();
                                if (graphic != null)
                                {
                                    var para = graphic?.Descendants<Paragraph>().Where(x => x.InnerText.Contains("恭贺新禧")).FirstOrDefault();
                                    // When no graphic or no matching paragraph is found, fontSize
                                    // is never written here, unlike art_word in 2.3.3.
                                    if (para != null)
                                    {
                                        var run = para.Elements<Run>().FirstOrDefault();
                                        // w:sz counts half-points. Any value other than 72 counts
                                        // as resized: 60 or 80 gives true, exactly 72 gives false.
                                        // A run without properties or without a size element also
                                        // falls to false.
                                        if (run != null && run.RunProperties != null && run.RunProperties.FontSize != null
                                        && int.Parse(run.RunProperties.FontSize.Val) != 72)
                                            values.Add("fontSize", true);
                                        else
                                            values.Add("fontSize", false);
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word.docx中，应适当调整艺术字的大小");
                        p.setSolution(@"");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet(@"当前页眉中未插入艺术字“恭贺新禧”或者艺术字的大小未调整");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3.4异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.3.5
                    try
                    {
                        var p = new ScorePoint("2.3.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                var header = Common.GetHeader(ref doc, -1, "default");
                                // Anchors are floating drawings. The one holding the greeting is
                                // found by its text, and its position offsets show whether it has
                                // been moved.
                                if (header != null && header.Descendants<WP.Anchor>().Any())
                                {
                                    var anchor = header.Descendants<WP.Anchor>().Where(x => x.InnerText.Contains("恭贺新禧")).FirstOrDefault();
                                    if (anchor != null)
                                    {
                                        var horPosition = anchor.HorizontalPosition;
                                        var verPosition = anchor.VerticalPosition;
                                        // The horizontal offset is read whenever posH has a
                                        // posOffset. The vertical offset is consulted only when
                                        // posH lacks one, for example when it uses an alignment
                                        // instead.
                                        if (horPosition != null && horPosition.PositionOffset != null)
                                        {
                                            // An offset such as 457200 marks the shape as moved;
                                            // exactly 0 does not. Pos is only ever set to true, so
                                            // when nothing qualifies the key stays absent.
                                            if (horPosition.PositionOffset.Text != "0")
                                                values["Pos"] = true;
                                        }
                                        else if (verPosition != null && verPosition.PositionOffset != null)
                                        {
                                            if (verPosition.PositionOffset.Text != "0")
                                                values["Pos"] = true;
                                        }
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word.docx中，应适当调整艺术字的位置");
                        p.setSolution(@"");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet(@"当前未适当调整艺术字位置");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3.5异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.3.6
                    try
                    {
                        var p = new ScorePoint("2.3.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                var header = Common.GetHeader(ref doc, -1, "default");
                                var graphic = header?.Descendants<A.Graphic>().Where(g => g.InnerText.Contains("恭贺新禧")).FirstOrDefault();
                                // This ShapeProperties belongs to the word-processing shape
                                // namespace of Office 2010. Its 2-D transform carries the rotation
                                // and flip attributes inspected next.
                                if (graphic != null && graphic.Descendants<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeProperties>().Any())
                                {
                                    var shapeProperty = graphic.Descendants<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeProperties>().FirstOrDefault();
                                    if (shapeProperty.Transform2D != null)
                                    {
                                        var trans = shapeProperty.Transform2D;
                                        // Either flip flag set to true counts as a change of
                                        // direction. Flags that are present but false fall through
                                        // to the rotation test.
                                        if ((trans.VerticalFlip != null && (bool)trans.VerticalFlip) ||
                                        (trans.HorizontalFlip != null && (bool)trans.HorizontalFlip))
                                        {
                                            values.Add("rotation", true);
                                        }
                                        else if (trans.Rotation != null)
                                        {
                                            // Any rot attribute counts, whatever its value,
                                            // because only its presence is tested. Values are in
                                            // 60000ths of a degree, so 90 degrees is 5400000.
                                            values.Add("rotation", true);
                                        }
                                    }
                                }
                                // Guards against a second Add on the same key. rotation ends up
                                // false when there is no graphic, no transform or no qualifying
                                // attribute.
                                if (values["rotation"] == null)
                                    values.Add("rotation", false);
                            }, CheckPrs.Mode.EQUAL));

                        p.setDescription(@"Word.docx中，应适当调整艺术字的方向");
                        p.setSolution(@"");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet(@"当前页眉中未插入艺术字“恭贺新禧”或者艺术字适当调整方向");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3.6异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.4.1
                    try
                    {
                        var p = new ScorePoint("2.4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Takes the first drawing Common.GetDrawing returns for the given
                                // text and occurrence 1. Its Anchor supplies the preset geometry,
                                // the dash style and the extent.
                                var anchor = Common.GetDrawing(ref doc, "直接连接符", 1);
                                if (anchor != null)
                                {
                                    //线条形状
                                    var shapeType = anchor.Anchor?.Descendants<A.PresetGeometry>().FirstOrDefault();
                                    //线型
                                    var penShape = anchor.Anchor?.Descendants<A.PresetDash>().FirstOrDefault();

                                    if (shapeType != null && penShape != null)
                                    {
                                        // The preset geometry must be the straight-line shape, so
                                        // any other kind of connector fails here.
                                        if (shapeType.Preset.Value.ToString() == "Line")
                                        {
                                            // The dash test uses substrings, so values such as
                                            // dash, sysDash, lgDashDot, dot and sysDot pass while
                                            // solid fails. Lower-case fragments match whether or
                                            // not the first letter is capitalised.
                                            if (penShape.Val.ToString().Contains("ash") || penShape.Val.ToString().Contains("ot"))
                                            {
                                                if (anchor.Anchor?.Extent != null)
                                                {
                                                    // Extent.Cx is in EMUs, 360000 per centimetre, so
                                                    // 6444000 equals 17.9 cm. An 18 cm line (6480000)
                                                    // passes and a 15 cm line (5400000) does not. Any
                                                    // failed test leaves extent_cx absent.
                                                    if (int.Parse(anchor.Anchor?.Extent.Cx.ToString()) >= 6444000)
                                                        values.Add("extent_cx", true);
                                                }
                                            }
                                        }
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word.docx中，应在页面的居中位置绘制一条贯穿页面且与页面等宽的虚横线，并令其相对于页面水平垂直均居中");
                        p.setSolution(@"");
                        p.setTotalScore(1.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet(@"当前页面中未插入一条与页面等宽的“虚线”，并令其相对于页面水平垂直均居中");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.5.1
                    try
                    {
                        // Compares the text property of the first paragraph matching this
                        // fragment. The whole sentence must sit in that one paragraph to equal the
                        // answer's text.
                        var p = new ScorePoint("2.5.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "感谢", 1, new List<string> { "text" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word.docx中，“感谢您在……祝您和家人”应在同一段落");
                        p.setSolution(@"");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet(@"当前第二段的段落内容未设置正确");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.5.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.5.2
                    try
                    {
                        // Same text comparison, keyed on the greeting line. Extra text or a line
                        // merged into that paragraph makes it differ from the answer.
                        var p = new ScorePoint("2.5.2", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "新年快乐", 1, new List<string> { "text" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word.docx中，“新年快乐，万事如意！”应单独一行");
                        p.setSolution(@"");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet(@"当前“新年快乐，万事如意！”未在单独一行");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.5.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.5.3
                    try
                    {
                        var p = new ScorePoint("2.5.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Descendants searches the whole body, tables included, for the
                                // first paragraph containing the full greeting sentence with its
                                // full-width punctuation.
                                var para = doc.MainDocumentPart.Document.Body.Descendants<Paragraph>().Where(x => x.InnerText.Contains("新年快乐，万事如意！")).FirstOrDefault();
                                if (para != null)
                                {
                                    // Elements visits only runs that are direct children of the
                                    // paragraph. Runs wrapped in hyperlinks or similar containers
                                    // are not examined.
                                    foreach (var run in para.Elements<Run>())
                                    {
                                        if (run.RunProperties != null && run.RunProperties.Color != null)
                                        {
                                            // Any run with an explicit colour element passes,
                                            // whatever the colour. The break stops after the first
                                            // match so JObject.Add is called only once.
                                            values.Add("color", true);
                                            break;
                                        }
                                    }
                                }
                                if (values["color"] == null)
                                    values.Add("color", false);
                            }, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word.docx中，“新年快乐，万事如意！”字体颜色应适当调整");
                        p.setSolution(@"");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet(@"当前段落“新年快乐，万事如意！”的字体颜色未作修改");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.5.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.5.4
                    try
                    {
                        var p = new ScorePoint("2.5.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // The document's default paragraph font size is read before the
                                // null check, and the comparison below treats it as points.
                                var para = Common.GetParagraph(ref doc, "新年快乐", 1, Common.MatchMode.Text);
                                var defaultFontSize = Common.DefaultParagraphFontSize(ref doc);
                                if (para != null)
                                {
                                    // Descendants returns the first RunProperties in the
                                    // paragraph. Paragraph-mark run properties are a separate
                                    // element type and are not matched.
                                    var runProperty = para.Descendants<RunProperties>().FirstOrDefault();
                                    // Example: sz 32 is 16 points; against a default of 10.5
                                    // points the result is true. sz 21 is exactly 10.5 points and
                                    // gives false, because the test is strictly greater. If the
                                    // paragraph is missing, sz_val is never written.
                                    if (runProperty != null && runProperty.FontSize != null)
                                        values["sz_val"] = runProperty.FontSize.Val.ToString();
                                    var sharedStrings = new SharedStrings();
                                    // sz_val is in half-points; enlarged means above the default size in points.
                                    if (values["sz_val"] != null && double.Parse(values["sz_val"].ToString()) / 2 > defaultFontSize)
                                        values["sz_val"] = true;
                                    else
                                        values["sz_val"] = false;
                                }
                            }, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word.docx中，“新年快乐，万事如意！”字号应适当加大");
                        p.setSolution(@"");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet(@"当前段落“新年快乐，万事如意！”的字号未适当加大");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.5.4异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.5.5
                    try
                    {
                        var p = new ScorePoint("2.5.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Same body-wide search as 2.5.3. Here the first direct run whose
                                // RunFonts sets an East Asian font passes; other font attributes
                                // are ignored.
                                var para = doc.MainDocumentPart.Document.Body.Descendants<Paragraph>().Where(x => x.InnerText.Contains("新年快乐，万事如意！")).FirstOrDefault();
                                if (para != null)
                                {
                                    foreach (var run in para.Elements<Run>())
                                    {
                                        if (run.RunProperties != null && run.RunProperties.RunFonts != null && run.RunProperties.RunFonts.EastAsia != null)
                                        {
                                            values.Add("font", true);
                                            break;
                                        }
                                    }
                                }
                                // Guards against adding font twice. It is false when the paragraph
                                // is missing or no run sets an East Asian font.
                                if (values["font"] == null)
                                    values.Add("font", false);
                            }, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word.docx中，“新年快乐，万事如意！”字体应适当修改");
                        p.setSolution(@"");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet(@"当前段落“新年快乐，万事如意！”的字体未作修改");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.5.5异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.5.6
                    try
                    {
                        // Alignment is compared through the jc_val property of the first paragraph
                        // matching the greeting fragment, against the answer's value.
                        var p = new ScorePoint("2.5.6", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "新年快乐", 1, new List<string> { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word.docx中，“新年快乐，万事如意！”应居中对齐");
                        p.setSolution(@"");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet(@"当前段落“新年快乐，万事如意！”未设置居中");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.5.6异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.5.7
                    try
                    {
                        // firstLineChars counts hundredths of a character, so a two-character
                        // first-line indent is 200. An indent given only as a length sets a
                        // different attribute and need not produce this value.
                        var p = new ScorePoint("2.5.7", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "感谢您", 1, new List<string> { "ind_firstLineChars" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word.docx中，“感谢您在……祝您和家人”应首行缩进2字符");
                        p.setSolution(@"");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet(@"当前段落“感谢您……”未设置首行缩进2字符");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.5.7异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.5.8
                    try
                    {
                        // Each key is a paragraph fragment and each value its occurrence number.
                        // Both closing lines must match the answer's alignment, and {key} in the
                        // template names whichever line failed.
                        var dict = new JObject();
                        dict.Add("《石油化工技术设备》", 1);
                        dict.Add("二〇一七年一月", 1);
                        var p = new ScorePoint("2.5.8", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, dict, new List<string> { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word.docx中，最后落款两行应右对齐");
                        p.setSolution(@"");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet(@"当前段落“{key}”未设置右对齐");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.5.8异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点3.1.1
                    try
                    {
                        var p = new ScorePoint("3.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // values is a ref parameter, so assigning the helper's result
                                // replaces the object the caller sees, not just its contents.
                                values = GetPrs.GetParagraphStyleProperties(ref doc, "尊敬的", 1, new List<string> { "first_field_codes" }, Common.MatchMode.Text);
                                // The field code string becomes true only when it contains
                                // MERGEFIELD and the name field; otherwise the raw code text stays
                                // as the value compared.
                                if (values != null && values["first_field_codes"].ToString().Contains("MERGEFIELD") && values["first_field_codes"].ToString().Contains("姓名"))
                                    values["first_field_codes"] = true;
                            }, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word.docx中，在“尊敬的”之后应插入客户姓名");
                        p.setSolution(@"");
                        p.setTotalScore(1.0);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet(@"当前段落“尊敬的”之后未插入合并域“姓名”，或者插入的合并域未设置正确");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点3.1.2
                    try
                    {
                        var p = new ScorePoint("3.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                values = GetPrs.GetParagraphStyleProperties(ref doc, "尊敬的", 1, new List<string> { "last_field_codes" }, Common.MatchMode.Text);
                                if (values["last_field_codes"] != null)
                                {
                                    // Either IF form is accepted because both give the same
                                    // output: test for the female value with female then male
                                    // titles, or for the male value with male then female. Each
                                    // string must match exactly, spaces and braces included.
                                    if (values["last_field_codes"].ToString().Contains("{ IF { MERGEFIELD 性别 } = 女 女士 先生 }") ||
                                        values["last_field_codes"].ToString().Contains("{ IF { MERGEFIELD 性别 } = 男 先生 女士 }"))
                                        values["last_field_codes"] = true;
                                }
                            }, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word.docx中，在姓名之后按性别插入“女士”或“先生”字样");
                        p.setSolution(@"");
                        p.setTotalScore(1.0);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet(@"当前段落“尊敬的”之后未插入合并域“性别”，或者插入的合并域未设置正确");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    // Closes the answer document before the user document, in reverse of the
                    // nested opening order. The user document is closed even when the answer
                    // failed to open.
                    Common.Close(ref answer_doc);
                }
                Common.Close(ref user_doc);
            }

            // The card output is graded as its own pair. A failure in the first pair does not stop
            // this block from running.
            if (Common.Open(user_file_path, question_141406.user_file1, ref user_doc1, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, question_141406.answer_file1, ref answer_doc1, ref openDocErrors, false))
                {
                    #region 评分点3.2.1
                    try
                    {
                        // Each entry maps a name to its occurrence number; every name must be
                        // found at that occurrence in the merged document.
                        var paras = new Dictionary<string, int>
                    {
                        {"李可秀",1},{"过彦之",1},{"古笃诚",1},{"冯默然",1},{"冯辉",1},{"平威",1},{"方东白",1},{"平旺先",1},{"杜学江",1},{"丁勉",1},{"成自学",1},
                        {"成璜",1},{"陈玄凤",1},{"梅念笙",1},{"常长风",1},{"贝人龙",1},{"白熊",1},{"白寒松",1},{"白龟寿",1},{"安小慧",1},{"安剑清",1}
                    };
                        var p = new ScorePoint("3.2.1", CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // The loop stops at the first missing name and leaves name false.
                                // name is true only when every entry is found, and each pass
                                // overwrites it through the indexer, so no duplicate Add can
                                // occur.
                                foreach (var para in paras)
                                {
                                    if (Common.GetParagraph(ref doc, para.Key, para.Value, Common.MatchMode.Text) != null)
                                        values["name"] = true;
                                    else
                                    {
                                        values["name"] = false;
                                        break;
                                    }
                                }
                                // Counts top-level body paragraphs containing the greeting
                                // fragment; paragraphs inside tables are skipped because Elements
                                // reads only direct children. If each card has one such paragraph,
                                // 21 cards give 21, and the count must equal the answer's.
                                values.Add("paraCount", doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(x => x.InnerText.Contains("新年快乐")).Count());
                            }, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"贺卡.docx中，应存在为北京、上海和天津的客户生成的贺卡，共21页");
                        p.setSolution(@"");
                        p.setTotalScore(2.0);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet(@"当前未存在为北京、上海和天津的客户生成的贺卡，或者页数错误");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    Common.Close(ref answer_doc1);
                }
                Common.Close(ref user_doc1);
            }

            // The label-layout pair is graded independently of the two pairs above.
            if (Common.Open(user_file_path, question_141406.user_file2, ref user_doc2, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, question_141406.answer_file2, ref answer_doc2, ref openDocErrors, false))
                {
                    #region 评分点4.1.1
                    try
                    {
                        var p = new ScorePoint("4.1.1", CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Only the body's first top-level table is read, and its first
                                // grid column's width is taken as the value compared.
                                var tab = doc.MainDocumentPart.Document.Body;
                                if (tab.Elements<Table>().Any())
                                {
                                    var table = tab.Elements<Table>().FirstOrDefault();
                                    if (table.Elements<TableGrid>().Any())
                                    {
                                        var grid = table.Elements<TableGrid>().FirstOrDefault();
                                        if (grid.Elements<GridColumn>().Any())
                                        {
                                            var col = grid.Elements<GridColumn>().FirstOrDefault();
                                            // Grid widths are in twips, and about 567 twips make
                                            // one centimetre. So 7371 twips gives 13.0 after
                                            // rounding to one decimal, and small twip differences
                                            // still compare equal.
                                            if (col.Width != null)
                                                values.Add("gridColumn", Math.Round(float.Parse(col.Width.ToString()) / 567, 1));
                                        }
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word2.docx中，“地址”标签宽度应为13厘米");
                        p.setSolution(@"同上。");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        p.setWrongInfoTemplet(@"当前标签的宽度设置错误");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点4.1.2
                    try
                    {
                        var p = new ScorePoint("4.1.2", CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                var tab = doc.MainDocumentPart.Document.Body;
                                if (tab.Elements<Table>().Any())
                                {
                                    var table = tab.Elements<Table>().FirstOrDefault();
                                    if (table.Elements<TableRow>().Any())
                                    {
                                        var row = table.Elements<TableRow>().FirstOrDefault();
                                        // Row height comes from the trHeight element of the first
                                        // row. For example, 2608 twips divided by 567 rounds to
                                        // 4.6.
                                        if (row.TableRowProperties != null && row.TableRowProperties.Elements<TableRowHeight>().Any())
                                        {
                                            var col = row.TableRowProperties.Elements<TableRowHeight>().FirstOrDefault();
                                            if (col.Val != null && col.Val.ToString().Length > 0)
                                            {
                                                var data = int.Parse(col.Val.ToString());
                                                values.Add("tableRowHeight", Math.Round(float.Parse(col.Val.ToString()) / 567, 1));
                                            }
                                        }
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word2.docx中，“地址”标签高度应为4.6厘米");
                        p.setSolution(@"同上。");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        p.setWrongInfoTemplet(@"当前标签的高度设置错误");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点4.1.3
                    try
                    {
                        var p = new ScorePoint("4.1.3", CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Reads the sectPr that is a direct child of the body, which holds
                                // the final section's settings. A top margin of 397 twips becomes
                                // 0.7.
                                var sect = doc.MainDocumentPart.Document.Body;
                                if (sect.Elements<SectionProperties>().Any())
                                {
                                    var sectionProp = sect.Elements<SectionProperties>().First();
                                    if (sectionProp.Elements<PageMargin>().Any())
                                    {
                                        var pageMar = sectionProp.Elements<PageMargin>().First();
                                        if (pageMar.Top != null && pageMar.Top.ToString().Length > 0)
                                            values.Add("pgMar_top", Math.Round(float.Parse(pageMar.Top.ToString()) / 567, 1));
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word2.docx中，“地址”标签距纸张上边距应为0.7厘米");
                        p.setSolution(@"同上。");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        p.setWrongInfoTemplet(@"当前标签距纸张上边距设置错误");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点4.1.4
                    try
                    {
                        var p = new ScorePoint("4.1.4", CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                var sect = doc.MainDocumentPart.Document.Body;
                                if (sect.Elements<SectionProperties>().Any())
                                {
                                    var sectionProp = sect.Elements<SectionProperties>().First();
                                    if (sectionProp.Elements<PageMargin>().Any())
                                    {
                                        var pageMar = sectionProp.Elements<PageMargin>().First();
                                        // The left margin is converted the same way; for example,
                                        // 1134 twips divided by 567 gives 2.0. Without a left
                                        // value, no key is written.
                                        if (pageMar.Left != null && pageMar.Left.ToString().Length > 0)
                                            values.Add("pgMar_left", Math.Round(float.Parse(pageMar.Left.ToString()) / 567, 1));
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word2.docx中，“地址”标签距纸张左边距（侧边距）应为2厘米");
                        p.setSolution(@"同上。");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        p.setWrongInfoTemplet(@"当前标签左边距（侧边距）设置错误");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1.4异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点4.1.5
                    try
                    {
                        var p = new ScorePoint("4.1.5", CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                var tab = doc.MainDocumentPart.Document.Body;
                                if (tab.Elements<Table>().Any())
                                {
                                    var table = tab.Elements<Table>().FirstOrDefault();
                                    // height holds the first row's height in twips and stays 0
                                    // when it is missing; the span then equals the second row
                                    // alone.
                                    var height = 0;
                                    if (table.Elements<TableRow>().Any())
                                    {
                                        var row = table.Elements<TableRow>().FirstOrDefault();
                                        if (row.TableRowProperties != null && row.TableRowProperties.Elements<TableRowHeight>().Any())
                                        {
                                            var col = row.TableRowProperties.Elements<TableRowHeight>().FirstOrDefault();
                                            if (col.Val != null && col.Val.ToString().Length > 0)
                                                height = int.Parse(col.Val.ToString());
                                        }
                                    }
                                    // The vertical span is the first row's height plus the
                                    // second's. For example, 2608 + 681 = 3289 twips, and 3289 /
                                    // 567f rounds to 5.8. With fewer than two rows, no key is
                                    // written.
                                    if (table.Elements<TableRow>().Count() > 1)
                                    {
                                        var row = table.Elements<TableRow>().ElementAt(1);
                                        if (row.TableRowProperties != null && row.TableRowProperties.Elements<TableRowHeight>().Any())
                                        {
                                            var col = row.TableRowProperties.Elements<TableRowHeight>().FirstOrDefault();
                                            if (col.Val != null && col.Val.ToString().Length > 0)
                                            {
                                                var span = int.Parse(col.Val.ToString()) + height;
                                                values.Add("verticalSpan", Math.Round(span / 567f, 1));
                                            }
                                        }
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word2.docx中，纵向跨度应为5.8厘米");
                        p.setSolution(@"同上。");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        p.setWrongInfoTemplet(@"当前标签的纵向跨度未设置正确");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1.5异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点4.1.6
                    try
                    {
                        // Width and height are compared together in one 0.5 point, so both must
                        // match the answer's page size.
                        var p = new ScorePoint("4.1.6", CheckPrs.CheckSectionProperties(ref user_doc2, ref answer_doc2, -1, new List<string> { "pgSz_w", "pgSz_h" }, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word2.docx中，页面大小应为A4");
                        p.setSolution(@"");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet(@"当前页面的大小未设置为A4");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1.6异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点4.1.7
                    try
                    {
                        // Compares tag_column_count of table 1 with the answer document's value,
                        // in EQUAL mode.
                        var p = new ScorePoint("4.1.7", CheckPrs.CheckTableProperties(ref user_doc2, ref answer_doc2, 1, new List<string>() { "tag_column_count" }, CheckPrs.Mode.EQUAL, true));
                        p.setDescription(@"Word2.docx中，标签列数应为1");
                        p.setSolution(@"");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        p.setWrongInfoTemplet(@"当前标签的列数未设置为1");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1.7异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点4.1.8
                    try
                    {
                        // Same table call with tag_row_count, so the row count is scored
                        // separately from the column count.
                        var p = new ScorePoint("4.1.8", CheckPrs.CheckTableProperties(ref user_doc2, ref answer_doc2, 1, new List<string> { "tag_row_count" }, CheckPrs.Mode.EQUAL, true));
                        p.setDescription(@"Word2.docx中，标签行数应为5");
                        p.setSolution(@"");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        p.setWrongInfoTemplet(@"当前标签的行数未设置为5");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1.8异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点4.2.1
                    try
                    {
                        var p = new ScorePoint("4.2.1", CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                var tab = doc.MainDocumentPart.Document.Body;
                                if (tab.Elements<Table>().Any())
                                {
                                    var table = tab.Elements<Table>().FirstOrDefault();
                                    if (table.Elements<TableRow>().Any())
                                    {
                                        var row = table.Elements<TableRow>().FirstOrDefault();
                                        // The three label lines are located by text within the
                                        // first row only. The recipient search excludes paragraphs
                                        // containing the address word, so it cannot pick up the
                                        // recipient-address line.
                                        var postcode = row.Descendants<Paragraph>().Where(x => x.InnerText.Contains("邮政编码")).FirstOrDefault();
                                        var address = row.Descendants<Paragraph>().Where(x => x.InnerText.Contains("收件人地址")).FirstOrDefault();
                                        var recipient = row.Descendants<Paragraph>().Where(x => x.InnerText.Contains("收件人") && !x.InnerText.Contains("地址")).FirstOrDefault();
                                        // IsBefore compares document order, so all three lines
                                        // must exist and run postal code, then address, then
                                        // recipient. text is set true only then and is otherwise
                                        // absent.
                                        if (postcode != null && address != null && recipient != null && postcode.IsBefore(address) && address.IsBefore(recipient))
                                            values["text"] = true;
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word2.docx中，应参考样例输入相关文字内容");
                        p.setSolution(@"同上。");
                        p.setTotalScore(1.0);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet(@"当前内容未输入正确");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点4.2.2
                    try
                    {
                        var p = new ScorePoint("4.2.2", CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Full-width colons are stripped from each key the helper returns,
                                // so colon placement does not change the property name being
                                // compared.
                                var dict = GetPrs.GetParagraphTextWidth(ref doc, "收件人地址", 1);
                                if (dict != null)
                                {
                                    foreach (var prs in dict)
                                    {
                                        values.Add(prs.Key.Replace("：", ""), prs.Value);
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word2.docx中，“收件人地址”文本应占用7个字符宽度");
                        p.setSolution(@"同上。");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet(@"当前“{key}”文本字符宽度未设置正确");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点4.2.3
                    try
                    {
                        var p = new ScorePoint("4.2.3", CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Occurrence 2 is requested because the address line also contains
                                // this text and comes first when the lines follow the order
                                // checked in 4.2.1.
                                var dict = GetPrs.GetParagraphTextWidth(ref doc, "收件人", 2);
                                if (dict != null)
                                {
                                    foreach (var prs in dict)
                                    {
                                        values.Add(prs.Key.Replace("：", ""), prs.Value);
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word2.docx中，“收件人”文本应占用7个字符宽度");
                        p.setSolution(@"同上。");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet(@"当前“{key}”文本字符宽度未设置正确");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点4.2.4
                    try
                    {
                        var p = new ScorePoint("4.2.4", CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                var para = Common.GetParagraph(ref doc, "收件人地址", 1, Common.MatchMode.Text);
                                // Any indentation element counts, whatever its values. Without
                                // one, Ind stays absent.
                                if (para != null && para.ParagraphProperties != null && para.ParagraphProperties.Indentation != null)
                                    values.Add("Ind", true);
                            }, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word2.docx中，参考样例“收件人地址”应适当缩进");
                        p.setSolution(@"同上。");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet(@"当前“收件人地址”文本未适当缩进");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2.4异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点4.2.5
                    try
                    {
                        var p = new ScorePoint("4.2.5", CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Occurrence 2 again skips the address line, so the indentation
                                // test lands on the recipient line.
                                var para = Common.GetParagraph(ref doc, "收件人", 2, Common.MatchMode.Text);
                                if (para != null && para.ParagraphProperties != null && para.ParagraphProperties.Indentation != null)
                                    values.Add("Ind", true);
                            }, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word2.docx中，参考样例“收件人”应适当缩进");
                        p.setSolution(@"同上。");
                        p.setTotalScore(0.5);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet(@"当前“收件人”文本未适当缩进");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2.5异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点4.2.6
                    try
                    {
                        // Compares all_field_codes of the postal-code paragraph with the answer's.
                        // The inserted field must produce the same code string, not just similar
                        // visible text.
                        var p = new ScorePoint("4.2.6", CheckPrs.CheckParagraphStyleProperties(ref user_doc2, ref answer_doc2, "邮政编码", 1, new List<string> { "all_field_codes" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word2.docx中，“邮政编码：”之后应插入“邮编”域");
                        p.setSolution(@"同上。");
                        p.setTotalScore(1.0);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet(@"当前段落“邮政编码：”未正确插入“邮编”域");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2.6异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点4.2.7
                    try
                    {
                        // Same field-code comparison for the address paragraph, worth a full
                        // point.
                        var p = new ScorePoint("4.2.7", CheckPrs.CheckParagraphStyleProperties(ref user_doc2, ref answer_doc2, "收件人地址", 1, new List<string> { "all_field_codes" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word2.docx中，“收件人地址：”之后应插入“通讯地址”域");
                        p.setSolution(@"同上。");
                        p.setTotalScore(1.0);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet(@"当前段落“收件人地址：”未正确插入“通讯地址”域");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2.7异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点4.2.8
                    try
                    {
                        // Occurrence 2 selects the recipient line for the field-code comparison,
                        // for the same reason as in 4.2.3.
                        var p = new ScorePoint("4.2.8", CheckPrs.CheckParagraphStyleProperties(ref user_doc2, ref answer_doc2, "收件人", 2, new List<string> { "all_field_codes" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"Word2.docx中，“收件人：”之后应插入“姓名”域");
                        p.setSolution(@"同上。");
                        p.setTotalScore(1.0);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet(@"当前段落“收件人：”未正确插入“姓名”域");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2.8异常!(" + ex.Message + ")");
                    }
                    #endregion

                    Common.Close(ref answer_doc2);
                }
                Common.Close(ref user_doc2);
            }

            if (Common.Open(user_file_path, question_141406.user_file3, ref user_doc3, ref openDocErrors, false))
            {
                // If the answer label file fails to open, 4.3.1 is skipped and only an open error
                // remains.
                if (Common.Open(answer_file_path, question_141406.answer_file3, ref answer_doc3, ref openDocErrors, false))
                {
                    #region 评分点4.3.1
                    try
                    {
                        var p = new ScorePoint("4.3.1", CheckPrs.CheckCustomProperties(ref user_doc3, ref answer_doc3,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // addrCount counts body paragraphs containing the address word.
                                // paraCount subtracts those naming either city: ten labels, each
                                // with one address paragraph that names its city, give 10 − 10 =
                                // 0, while one extra label for another city gives 11 and 1. Both
                                // numbers must equal the answer's.
                                var addr = doc.MainDocumentPart.Document.Body.Descendants<Paragraph>().Where(x => x.InnerText.Contains("地址")).Count();
                                values.Add("addrCount", addr);
                                values.Add("paraCount", addr - doc.MainDocumentPart.Document.Body.Descendants<Paragraph>().Where(x => x.InnerText.Contains("北京") || x.InnerText.Contains("上海")).Count());
                            }, CheckPrs.Mode.EQUAL));
                        p.setDescription(@"标签.docx中，应为上海和北京的客户每人生成一份标签");
                        p.setSolution(@"同上。");
                        p.setTotalScore(2.0);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet(@"当前不是仅为“北京”和“上海”的客户生成标签");
                        data.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (var info in p.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3.1异常!(" + ex.Message + ")");
                    }
                    #endregion
                    Common.Close(ref answer_doc3);
                }
                Common.Close(ref user_doc3);
            }

            //输出结果
            if (data.HasValues)
                result.Add("data", data);

            // OpenDocErrors and WrongInfo are added only when non-empty, just as data is added
            // only when at least one point completed.
            if (openDocErrors.Any())
                result.Add("OpenDocErrors", openDocErrors);

            if (wrongInfo.Any())
                result.Add("WrongInfo", wrongInfo);

            // Count is the number of completed points, so it drops when a pair fails to open or a
            // point throws. Score is their summed user score; for example, two points awarding 0.5
            // and 1.0 give 1.5.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            // Style is always the fixed value Table, whatever the grading outcome.
            result.Add("Style", "Table");

            return result;
        }
    }
}
