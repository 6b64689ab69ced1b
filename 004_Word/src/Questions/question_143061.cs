/*
 * Grades a submission of four word-processing documents against answer documents of the same names
 * and returns the outcome as one JSON object. Check works through four user/answer pairs in turn.
 * For each pair it opens the user file and then the answer file, runs that pair's score points,
 * and closes the answer document before the user document. A pair in which either file fails to
 * open adds no score points. Each score point builds a ScorePoint from a CheckPrs comparison,
 * often through a delegate that fills a JObject of values from a document, then feeds data,
 * totalScore and wrongInfo inside its own try block. The accumulators are then packed into the
 * returned result.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Office2010.Word.DrawingShape;
using Drawing = DocumentFormat.OpenXml.Drawing;

namespace Word.Questions
{
    /// <summary>
    /// Holds the grading state for one Check call. The JSON accumulators and the running score are
    /// instance fields set once at construction, so a second Check on the same instance would
    /// append to the old data, add to the old score, and meet result keys already present;
    /// JObject.Add throws on a duplicate name. A fresh instance is needed per grading run.
    /// </summary>
    class question_143061
    {
        /// <summary>
        /// Built only at the end of Check, after every pair has been processed, and returned as is.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// Receives one entry per score point that reached data.Add without throwing, so its count
        /// is the number of points that produced a result.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Passed by ref into every Common.Open call, which is where entries can come from, and
        /// copied into the result as OpenDocErrors only when it holds at least one item.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Flat list of messages: each point's own wrong-info items plus one formatted line for any
        /// point whose try block threw.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over all completed points. The setTotalScore values given
        /// below add up to 30 across the four document pairs: 13 for the first user file's layout
        /// and text points, 2.5 for its merge fields, 3 for the cards file, 8.5 for the label
        /// template and 3 for the generated labels.
        /// </summary>
        double totalScore = 0;

        /// <summary>
        /// Names looked up under the user folder. Each name is paired with the answer constant that
        /// has the same suffix, and Check opens the two together.
        /// </summary>
        const string user_file = "WPS文字.docx";
        const string user_file1 = "贺卡.docx";
        const string user_file2 = "WPS文字2.docx";
        const string user_file3 = "标签.docx";
        
        /// <summary>
        /// Used only by source_doc below, and the method never opens a source document.
        /// </summary>
        const string source_file = "WPS文字.docx";
        
        /// <summary>
        /// Each answer name equals the user name with the same suffix, so the answer folder must
        /// hold files laid out exactly like a correct submission.
        /// </summary>
        const string answer_file = "WPS文字.docx";
        const string answer_file1 = "贺卡.docx";
        const string answer_file2 = "WPS文字2.docx";
        const string answer_file3 = "标签.docx";


        /// <summary>
        /// Handles filled by Common.Open through ref, handed by ref to every CheckPrs call of their
        /// pair, and released by Common.Close at the end of that pair's block.
        /// </summary>
        WordprocessingDocument user_doc;
        WordprocessingDocument user_doc1;
        WordprocessingDocument user_doc2;
        WordprocessingDocument user_doc3;
        WordprocessingDocument source_doc;
        WordprocessingDocument answer_doc;
        WordprocessingDocument answer_doc1;
        WordprocessingDocument answer_doc2;
        WordprocessingDocument answer_doc3;

        /// <summary>
        /// Fixed status string; reads and changes no state.
        /// </summary>
        public string Availability() { return "available"; }
        /// <summary>
        /// The folder paths travel with the file-name constants into Common.Open and
        /// CheckFileExists. The returned object is the class-level result, so Check is meant to run
        /// once per instance.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The answer open is nested inside the user open, so if the user file fails, the
            // answer file is never tried. Points 1.1 through 3.1.2 all run only when both first
            // files opened.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {
                // If only the answer file fails, no points of this pair run, but the user document
                // is still closed below.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    //评分点1.1
                    try
                    {
                        // Existence is tested by path and name through CheckFileExists, separately
                        // from the handle. Because this line is reached only after the same user
                        // file opened, the point is scored only in runs where that open succeeded.
                        ScorePoint sp = new ScorePoint("1.1", CheckPrs.CheckFileExists(user_file_path, user_file));
                        sp.setDescription("“WPS文字素材.docx”应另存为“WPS文字.docx”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未存在“WPS文字.docx”");
                        // Sequence shared by every point: the result joins data first, then the
                        // user score is added, then each wrong-info item is copied on its own so
                        // wrongInfo stays a flat array of strings.
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        // The message carries the point id and the exception text. A throw before
                        // data.Add leaves this point out of data and out of Count.
                        wrongInfo.Add($"评分点1.1异常!({ex.Message})");
                    }
                    //评分点2.1.1
                    try
                    {
                        // All six page-setup points of this document pass the same -1 section
                        // argument, so they read the same section of each document and differ only
                        // in the key they compare for equality against the answer.
                        ScorePoint sp = new ScorePoint("2.1.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgSz_w" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“WPS文字.docx”中，纸张宽应为18厘米");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // The {key} and {userValue} placeholders are filled in by ScorePoint for
                        // each property that fails the comparison. The all-false-properties mode
                        // is used, though with one key there is only one property to report.
                        sp.setWrongInfoTemplet("当前{key}为{userValue}cm（该题为易错点，建议观看视频解析）");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点2.1.1异常!({ex.Message})");
                    }
                    //评分点2.1.2
                    try
                    {
                        // Same section argument as the width point; only the pgSz_h key is
                        // compared, so width and height are scored independently.
                        ScorePoint sp = new ScorePoint("2.1.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgSz_h" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“WPS文字.docx”中，纸张高应为26厘米");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前{key}为{userValue}cm（该题为易错点，建议观看视频解析）");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点2.1.2异常!({ex.Message})");
                    }
                    //评分点2.1.3
                    try
                    {
                        // Top margin alone; each margin is its own point here, while the second
                        // document's checks below group margins in pairs.
                        ScorePoint sp = new ScorePoint("2.1.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_top" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“WPS文字.docx”中，上边距应为13厘米");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前{key}为{userValue}cm");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点2.1.3异常!({ex.Message})");
                    }
                    //评分点2.1.4
                    try
                    {
                        // Bottom margin compared in isolation with EQUAL mode, so any difference
                        // from the answer's stored value fails it.
                        ScorePoint sp = new ScorePoint("2.1.4", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“WPS文字.docx”中，下边距应为3厘米");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前{key}为{userValue}cm");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点2.1.4异常!({ex.Message})");
                    }
                    //评分点2.1.5
                    try
                    {
                        // Left margin, compared the same way as the other single-key section
                        // points.
                        ScorePoint sp = new ScorePoint("2.1.5", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_left" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“WPS文字.docx”中，左边距应为3厘米");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前{key}为{userValue}cm");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点2.1.5异常!({ex.Message})");
                    }
                    //评分点2.1.6
                    try
                    {
                        // Right margin; this is the last of the six page-setup points, which
                        // together carry 3 points.
                        ScorePoint sp = new ScorePoint("2.1.6", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_right" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“WPS文字.docx”中，右边距应为3厘米");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前{key}为{userValue}cm");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点2.1.6异常!({ex.Message})");
                    }
                    //评分点2.2.1
                    try
                    {
                        // The delegate receives one document and records up to two keys:
                        // image_hash when a background fill points at a part, and fill_type in
                        // every case.
                        ScorePoint sp = new ScorePoint("2.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate (ref WordprocessingDocument doc, ref JObject values) {

                                /*******此方法中，不要声明docs，直接使用doc即可*******/

                                //向values添加一个名为“image_hash”的属性，并赋值该image_part的image_hash（如果没有则为null
                                string rId = doc.MainDocumentPart.Document.DocumentBackground?.Background?.Fill?.RelationshipId?.ToString();
                                // A missing or empty relationship id skips the part lookup, so a
                                // document without a picture background never gets an image_hash
                                // key.
                                if (rId != null && rId.Length > 0)
                                {
                                    // The cast requires the related part to be an ImagePart; any
                                    // other part type throws InvalidCastException, which surfaces
                                    // as the 2.2.1 exception message.
                                    ImagePart image_part = (ImagePart)doc.MainDocumentPart.GetPartById(rId);
                                    values.Add("image_hash", Common.GetImageHash(image_part));//通用方法：image_part的image_hash是通过文素内容唯一确定的，不论叫什么image1 image33
                                }
                                // Each ?. step yields null when the background, fill or type
                                // attribute is absent, so a fill with no type still records
                                // fill_type, only with a null value.
                                var fillType = doc.MainDocumentPart.Document.DocumentBackground?.Background?.Fill?.Type?.ToString();
                                // Added on every call, found or not, so fill_type exists in the
                                // values of every document that reaches this line.
                                values.Add("fill_type", fillType);


                            },
                            CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，图片“背景.jpg”应作为一种“纹理”形式设置为页面背景");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前文档的页面背景未设置为图片“背景.jpg”，或者背景图片不是以“纹理”形式填充");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点2.2.1异常!({ex.Message})");
                    }
                    //评分点2.3.1
                    try
                    {
                        // Named arguments select the default header and compare two keys in it:
                        // image_hash, which ties the header picture to its content, and jc_val,
                        // which ties it to the centred alignment.
                        ScorePoint sp = new ScorePoint("2.3.1", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, -1, type:"default", ele_list:new List<string> { "image_hash", "jc_val" }, mode: CheckPrs.Mode.EQUAL));
                        sp.setDescription("“WPS文字.docx”中，应在页眉中间插入名为good luck的图片");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未在页眉中间位置插入图片“good luck.png”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点2.3.1异常!({ex.Message})");
                    }
                    //评分点2.3.2
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate (ref WordprocessingDocument doc, ref JObject values) {

                                // Same -1 index and default type as point 2.3.1. The header may be
                                // null, and the ?. on the next line turns that into a null
                                // graphic.
                                Header header = Common.GetHeader(ref doc, -1, type: "default");
                                // The first graphic whose text contains the greeting is taken, so
                                // a picture-only graphic in the header is passed over and only a
                                // text-bearing drawing can score.
                                Drawing.Graphic graphic = header?.Descendants<Drawing.Graphic>().Where(g => g.InnerText.Contains("恭贺新禧"))?.FirstOrDefault();
                                if (graphic != null)
                                {
                                    // Searches paragraphs inside that graphic only, so the same
                                    // text typed in an ordinary header paragraph does not count.
                                    Paragraph paragraph = graphic.Descendants<Paragraph>().Where(p => p.InnerText.Contains("恭贺新禧"))?.FirstOrDefault();
                                    if (paragraph != null)
                                    {
                                        // Only the first direct run of the paragraph is inspected,
                                        // so formatting applied to later runs has no effect on the
                                        // result.
                                        Run run = paragraph.Elements<Run>().FirstOrDefault();
                                        // Worked case: run properties holding a single language
                                        // element give a count of 1 and add nothing, while any
                                        // second child element makes the count 2 and records true.
                                        if (run != null && (run.RunProperties.ChildElements.Count()>1 )) { //如果这个数量超过了1，则认为可能是艺术字了（因为默认只有语言这一个属性值）
                                            values.Add("art_word", true);
                                        }
                                    }
                                    // JObject.Add throws if the key already exists, and the
                                    // indexer returns null for a missing key. Testing first means
                                    // false is written only when the true branch above did not
                                    // run.
                                    if (values["art_word"] == null)
                                        values.Add("art_word", false);
                                }
                                else
                                {
                                    // With no matching graphic, false is still recorded, so
                                    // art_word is present for every document the delegate sees.
                                    if (values["art_word"] == null)
                                        values.Add("art_word", false);
                                }
                            },
                            CheckPrs.Mode.EQUAL));
                        sp.setDescription("“WPS文字.docx”中，应在图片上叠加内容为“恭贺新禧”的艺术字");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前页眉中未插入艺术字“恭贺新禧”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点2.3.2异常!({ex.Message})");
                    }
                    //评分点2.3.3
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate (ref WordprocessingDocument doc, ref JObject values) {

                                // Same header and graphic lookup as point 2.3.2. The key is
                                // written only when both the graphic and its paragraph are found,
                                // so without them fontSize stays absent instead of false.
                                Header header = Common.GetHeader(ref doc, -1, type: "default");
                                Drawing.Graphic graphic = header?.Descendants<Drawing.Graphic>().Where(g => g.InnerText.Contains("恭贺新禧"))?.FirstOrDefault();
                                if (graphic != null)
                                {
                                    Paragraph paragraph = graphic.Descendants<Paragraph>().Where(p => p.InnerText.Contains("恭贺新禧"))?.FirstOrDefault();
                                    if (paragraph != null)
                                    {
                                        Run run = paragraph.Elements<Run>().FirstOrDefault();
                                        // Worked cases: a size value of 96 records true; a value
                                        // of exactly 72, a missing size element, missing run
                                        // properties or no run records false. int.Parse requires
                                        // the value to be an integer string.
                                        if (run != null && run.RunProperties != null && run.RunProperties.FontSize!=null && int.Parse(run.RunProperties.FontSize.Val.ToString()) != 72)
                                        {
                                            values.Add("fontSize", true);
                                            // Returning here only skips the else branch; nothing
                                            // else in the delegate follows it.
                                            return;
                                        }
                                        else
                                        {
                                            values.Add("fontSize", false);
                                        }
                                    }
                                }
                            },
                            CheckPrs.Mode.EQUAL));
                        sp.setDescription("“WPS文字.docx”中，应适当调整艺术字的大小");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前页眉中未插入艺术字“恭贺新禧”或者艺术字的大小未调整");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点2.3.3异常!({ex.Message})");
                    }
                    //评分点2.3.4
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.3.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate (ref WordprocessingDocument doc, ref JObject values) {

                                Header header = Common.GetHeader(ref doc, -1, type: "default");

                                // Any() stops an empty or missing header early. The anchor is then
                                // chosen by containing the greeting text, so only the anchor
                                // wrapping that text is tested.
                                if(header != null && header.Descendants<Anchor>().Any())
                                {
                                    Anchor anchor = header.Descendants<Anchor>().Where(p => p.InnerText.Contains("恭贺新禧")).FirstOrDefault();
                                    if (anchor != null)
                                    {
                                        // Offsets are read from the anchor's own horizontal and
                                        // vertical position elements; a position described by
                                        // alignment instead of an offset has no PositionOffset and
                                        // leaves Pos unwritten.
                                        var horizontalPosition = anchor.HorizontalPosition;
                                        var verticalPosition = anchor.VerticalPosition;
                                        if (horizontalPosition != null && horizontalPosition.PositionOffset != null)
                                        {
                                            if (horizontalPosition.PositionOffset.Text != "0")//首先默认值是“0”，只要有修改，则认为是改过了
                                            {
                                                // The indexer is used instead of Add, so setting Pos
                                                // cannot throw on an existing key. When no branch
                                                // assigns it, Pos is simply absent from values.
                                                values["Pos"] = true;
                                                return;
                                            }
                                        }
                                        else if (verticalPosition != null && verticalPosition.PositionOffset != null && verticalPosition.PositionOffset.Text != "0")
                                        {
                                            // Vertical offsets are examined only through this else
                                            // branch, and any offset text other than "0" records
                                            // Pos.
                                            values["Pos"] = true;
                                        }

                                    }
                                }
                            },
                            CheckPrs.Mode.EQUAL));
                        sp.setDescription("“WPS文字.docx”中，应适当调整艺术字的位置");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未适当调整艺术字位置");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点2.3.4异常!({ex.Message})");
                    }
                    //评分点2.3.5
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.3.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate (ref WordprocessingDocument doc, ref JObject values) { 

                                Header header = Common.GetHeader(ref doc, -1, type: "default");
                                // Same lookup as the other art-text points: the first graphic in
                                // the default header whose text contains the greeting.
                                Drawing.Graphic graphic = header?.Descendants<Drawing.Graphic>().Where(g => g.InnerText.Contains("恭贺新禧"))?.FirstOrDefault();
                                if (graphic != null)
                                {
                                   
                                    // These are the Office 2010 drawing-shape properties, not the
                                    // core DrawingML ones. The first one inside the graphic holds
                                    // the Transform2D that is checked below.
                                    if (graphic.Descendants<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeProperties>().Any())
                                    {
                                        DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeProperties shape = graphic.Descendants<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeProperties>().FirstOrDefault();
                                        // A shape without a transform element records nothing here
                                        // and falls through to the false default at the end.
                                        if (shape.Transform2D != null)
                                        {
                                            var transform2D = shape.Transform2D;
                                            //水平反转：参考艺术字为垂直翻转的；但是题面没有明确说明具体要求，所以2种都视为正确
                                            if (transform2D.VerticalFlip != null && transform2D.VerticalFlip || transform2D.HorizontalFlip != null && transform2D.HorizontalFlip)
                                            {
                                                values.Add("rotation", true);
                                            }//除了水平和垂直反转外，也可以通过旋转设定，只要设置了旋转角度即可
                                            else if (transform2D.Rotation != null)
                                            {
                                                values.Add("rotation", true);
                                            }
                                            
                                        }

                                    }
                                }
                                // Add throws on an existing key, so false is written only when no
                                // branch above recorded rotation.
                                if(values["rotation"] == null)
                                    values.Add("rotation", false);
                            },
                            CheckPrs.Mode.EQUAL));
                        sp.setDescription("“WPS文字.docx”中，应适当调整艺术字的方向");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前页眉中未插入艺术字“恭贺新禧”或者艺术字未适当调整方向");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点2.3.5异常!({ex.Message})");
                    }
                    //评分点2.4.1
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate (ref WordprocessingDocument doc, ref JObject values) {

                                // Fetches the first drawing labelled by the given type string
                                // through Common.GetDrawing. A null result leaves extent_cx
                                // unwritten.
                                var drawing = Common.GetDrawing(ref doc, drawing_type:"直接连接符", 1);
                                if(drawing != null)
                                {
                                    // Geometry and dash are both taken as the first descendants of
                                    // the anchor. A line without an explicit dash element fails at
                                    // the next null check.
                                    var presetGeometry = drawing.Anchor?.Descendants<DocumentFormat.OpenXml.Drawing.PresetGeometry>()?.FirstOrDefault();
                                    var presetDash = drawing.Anchor?.Descendants<DocumentFormat.OpenXml.Drawing.PresetDash>()?.FirstOrDefault();
                                    if (presetGeometry != null && presetDash != null)
                                    {

                                        // The preset geometry enum must render as "Line"; any
                                        // other shape, such as a rectangle, records nothing.
                                        if (presetGeometry.Preset.Value.ToString() == "Line")
                                        {
                                            // Substring tests on the dash value: any value
                                            // containing "ash" or "ot" passes, which covers dashed
                                            // and dotted styles alike. A solid line contains
                                            // neither and fails.
                                            if (presetDash.Val.ToString().Contains("ash") || presetDash.Val.ToString().Contains("ot"))
                                            {
                                                if (drawing.Anchor?.Extent != null)
                                                {
                                                    // The width is compared in the extent's own EMU
                                                    // units. Example: a cx of 6480000 records true, and
                                                    // a cx of 6000000 records nothing. A shorter line
                                                    // leaves the key absent rather than false.
                                                    if (int.Parse(drawing.Anchor?.Extent.Cx.ToString()) >= 6444000)
                                                    {
                                                        values.Add("extent_cx", true);

                                                    }
                                                }
                                                
                                            }
                                        }


                                    }
                                }
                            },
                            CheckPrs.Mode.EQUAL));
                        sp.setDescription("“WPS文字.docx”中，应在页面的居中位置绘制一条贯穿页面且与页面等宽的虚横线，虚横线相对于页面水平垂直均居中");
                        sp.setSolution("");
                        sp.setTotalScore(1.3);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前页面中未插入一条与页面等宽的“虚线”，并令其相对于页面水平垂直均居中");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点2.4.1异常!({ex.Message})");
                    }
                    //评分点2.5.1
                    try
                    {
                        // The text key of the first paragraph matched by the given text is
                        // compared with the answer. If the lines are left as separate paragraphs,
                        // the first match carries only part of the text and the comparison fails.
                        ScorePoint sp = new ScorePoint("2.5.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, para_key: "感谢", para_index: 1, new List<string> { "text" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“WPS文字.docx”中，“感谢您在……祝您和家人”应在同一段落");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“感谢您在……祝您和家人”未在同一段落");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点2.5.1异常!({ex.Message})");
                    }
                    //评分点2.5.2
                    try
                    {
                        // Comparing the full text of the first matching paragraph requires that
                        // paragraph to hold exactly the answer's text, which is how standing on
                        // its own line is tested.
                        ScorePoint sp = new ScorePoint("2.5.2", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, para_key: "新年快乐", para_index: 1, new List<string> { "text" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“WPS文字.docx”中，“新年快乐，万事如意！”应单独一行");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“新年快乐，万事如意！”未在单独一行");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点2.5.2异常!({ex.Message})");
                    }
                    //评分点2.5.3
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.5.3", CheckPrs.CheckCustomProperties(
                            ref user_doc,
                            ref answer_doc,
                            func: delegate (ref WordprocessingDocument doc, ref JObject values) {
                                //1.获取值：
                                Paragraph p = doc.MainDocumentPart.Document.Body.Descendants<Paragraph>().Where(para => para.InnerText.Contains("新年快乐，万事如意！"))?.FirstOrDefault();
                                if (p != null)
                                {
                                    // Elements<Run> sees only runs that are direct children of the
                                    // paragraph, so runs nested inside hyperlinks or fields are
                                    // not examined.
                                    foreach (var run in p.Elements<Run>())
                                    {
                                        // Any explicit colour element on any direct run is enough,
                                        // whatever colour value it holds. The break stops at the
                                        // first one, so Add runs at most once.
                                        if (run.RunProperties != null && run.RunProperties.Color != null)
                                        {
                                            values.Add("color", true);
                                            break;
                                        }
                                    }
                                }
                                // No matching paragraph or no coloured run records false, so the
                                // color key is always present.
                                if (values["color"] == null)
                                    values.Add("color", false);
                            },
                            CheckPrs.Mode.EQUAL));

                        sp.setDescription("“WPS文字.docx”中，“新年快乐，万事如意！”字体颜色应适当调整");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“新年快乐，万事如意！”的字体颜色未作修改");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点2.5.3异常!({ex.Message})");
                    }
                    //评分点2.5.4
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.5.4", CheckPrs.CheckCustomProperties(
                        ref user_doc,
                        ref answer_doc,
                        func: delegate (ref WordprocessingDocument doc, ref JObject values) {
                            //1.获取值：
                            Paragraph p = Common.GetParagraph(ref doc, para_key:"新年快乐", para_index:1, Common.MatchMode.Text);
                            // Read before the null check so the document's default size is ready
                            // for the comparison below.
                            double docf = Common.DefaultParagraphFontSize(ref doc);
                            if (p != null)
                            {
                                // Only the first run properties element found in the paragraph
                                // decides the size, so enlarging later runs alone is not detected.
                                RunProperties runProperties = p.Descendants<RunProperties>().FirstOrDefault();
                                if(runProperties != null && runProperties.FontSize != null)
                                {
                                    // The raw size value is stored under sz_val first and then
                                    // replaced by a boolean below, so the value actually compared
                                    // is the boolean.
                                    values["sz_val"] = runProperties.FontSize.Val.ToString();
                                }

                                SharedStrings sharedStrings = new SharedStrings();
                                // Example: if GetFontSize turns the stored value into 18 and docf
                                // is 10.5, sz_val becomes true. An equal or smaller size, or no
                                // size element, gives false. When the paragraph is missing, no key
                                // is written at all.
                                if (values["sz_val"] !=null && sharedStrings.GetFontSize(values["sz_val"].ToString()) > docf)
                                {
                                    values["sz_val"] = true;
                                    return;
                                }
                                else
                                    values["sz_val"] = false;
                            }
                        },
                        CheckPrs.Mode.EQUAL));

                        sp.setDescription("“WPS文字.docx”中，“新年快乐，万事如意！”字号应适当加大");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“新年快乐，万事如意！”的字号未适当加大");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点2.5.4异常!({ex.Message})");
                    }

                    //评分点2.5.5
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.5.5", CheckPrs.CheckCustomProperties(
                        ref user_doc,
                        ref answer_doc,
                        func: delegate (ref WordprocessingDocument doc, ref JObject values) {
                            //1.获取值：
                            Paragraph p = doc.MainDocumentPart.Document.Body.Descendants<Paragraph>().Where(para => para.InnerText.Contains("新年快乐，万事如意！"))?.FirstOrDefault();
                            if (p != null)
                            {
                                foreach (var run in p.Elements<Run>())
                                {
                                    // Only the EastAsia font attribute counts, so a change that
                                    // sets only the Latin font attributes on the runs leaves font
                                    // false.
                                    if (run.RunProperties != null && run.RunProperties.RunFonts != null && run.RunProperties.RunFonts.EastAsia!=null)
                                    {
                                        values.Add("font", true);
                                        break;
                                    }
                                }
                            }
                            // Add after a null test keeps the key single: true from the loop, or
                            // false when no direct run set an East Asian font.
                            if (values["font"] == null)
                                values.Add("font", false);
                        },
                        CheckPrs.Mode.EQUAL));

                        sp.setDescription("“WPS文字.docx”中，“新年快乐，万事如意！”字体应适当修改");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“新年快乐，万事如意！”的字体未作修改");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点2.5.5异常!({ex.Message})");
                    }
                    //评分点2.5.6
                    try
                    {
                        // Alignment of the first paragraph matched by the given text is compared
                        // by its jc_val key against the answer.
                        ScorePoint sp = new ScorePoint("2.5.6", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, para_key: "新年快乐", para_index: 1, new List<string> { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“WPS文字.docx”中，“新年快乐，万事如意！”应居中对齐");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“新年快乐，万事如意！”未设置居中");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点2.5.6异常!({ex.Message})");
                    }
                    //评分点2.5.7
                    try
                    {
                        // The first-line indent in character units is compared for equality with
                        // the answer's value, so an indent given only in absolute units does not
                        // match.
                        ScorePoint sp = new ScorePoint("2.5.7", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, para_key: "感谢您", para_index: 1, new List<string> { "ind_firstLineChars" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“WPS文字.docx”中，“感谢您在……祝您和家人”应首行缩进2字符");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“感谢您……”未设置首行缩进2字符");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点2.5.7异常!({ex.Message})");
                    }

                    //评分点2.5.8
                    try
                    {
                        // Each key is the paragraph text to find, and each value is the match
                        // index passed on as para_index, the same 1 used for single-match lookups
                        // elsewhere.
                        Dictionary<string, int> paras = new Dictionary<string, int> { { "《石油化工技术设备》", 1 }, { "二〇一七年一月", 1 } };
                        ScorePoint sp = new ScorePoint("2.5.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate (ref WordprocessingDocument doc, ref JObject values) {
                                foreach (var para in paras) {
                                    JObject jObject = GetPrs.GetParagraphStyleProperties(ref doc, para.Key, para.Value, new List<string> { "jc_val" }, Common.MatchMode.Text);
                                    // An explicit right alignment records true for that
                                    // paragraph's text.
                                    if(jObject["jc_val"] != null && jObject["jc_val"].ToString() == "right")//如果设置成了右对齐：
                                    {
                                        values.Add(para.Key, true);
                                    }
                                    else//可能jc_val没有设置为right，但是左对齐就是右边对齐（自动结尾对齐）
                                    {
                                        Paragraph paragraph = Common.GetParagraph(ref doc, para.Key, para.Value, Common.MatchMode.Text);
                                        // Fallback: a matching paragraph whose text is longer than
                                        // 35 characters also records true without any jc value. A
                                        // paragraph that passes neither test adds no key for its
                                        // text.
                                        if (paragraph != null && paragraph.InnerText.Length > 35)
                                        {
                                            values.Add(para.Key, true);
                                        }
                                    }
                                }
                            },
                            CheckPrs.Mode.EQUAL));
                        sp.setDescription("“WPS文字.docx”中，最后落款两行应右对齐");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“{key}”未设置右对齐");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点2.5.8异常!({ex.Message})");
                    }
                    //评分点3.1.1
                    try
                    {
                        ScorePoint sp = new ScorePoint("3.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate (ref WordprocessingDocument doc, ref JObject values) {
                                //fields属性介绍： 
                                //SimpleField:用于简单域的存储
                                //ComplexField:用于复杂域的存储
                                //由于其在OpenXML中结构的不同，需要分别进行判断，即一个域名可能在不同的xml文件中
                                //fields属性中的first_field_codes是指第一个域，也即第一个w:instrText元素的值

                                values = GetPrs.GetParagraphStyleProperties(ref doc, para_key: "尊敬的", para_index: 1, ele_list: new List<string> { "first_field_codes" }, Common.MatchMode.Text);
                                // Assigning to the ref parameter replaces the caller's JObject
                                // with the one GetPrs returned instead of filling the one passed
                                // in. The field-code text must contain both MERGEFIELD and the
                                // name field; otherwise the raw string stays in place of true.
                                if (values != null && (values["first_field_codes"]).ToString().Contains("MERGEFIELD") && (values["first_field_codes"]).ToString().Contains("姓名"))
                                {
                                    // Only the passing case is turned into a boolean, so a wrong
                                    // field leaves the code text under first_field_codes to be
                                    // compared with the answer's value.
                                    values["first_field_codes"] = true;
                                }
                            },
                        CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，在“尊敬的”之后应插入客户姓名");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“尊敬的”之后未插入合并域“姓名”，或者插入的合并域未设置正确");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点3.1.1异常!({ex.Message})");
                    }

                    //评分点3.1.2
                    try
                    {

                        ScorePoint sp = new ScorePoint("3.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate (ref WordprocessingDocument doc, ref JObject values) {
                                //last_field_codes属性设计能更好的判断域是否设置正确
                                values = GetPrs.GetParagraphStyleProperties(ref doc, para_key: "尊敬的", para_index: 1, ele_list: new List<string> { "last_field_codes" }, Common.MatchMode.Text);
                                if (values["last_field_codes"] != null)
                                {
                                    //SimpleField 以尊敬的段落中域的视图为例可以：MERGEFIELD 姓名  \* MERGEFORMAT;  IF  MERGEFIELD 性别='女' '女士' '男先生'  \* MERGEFORMAT
                                    //ComplexField 以尊敬的段落中域的视图为例可以： 域代码1 MERGEFIELD 姓名 \* MERGEFORMAT；域代码2 IF{MERGEFIELD 性别}= "女" "女女士" "男先生女士" ，可以发现两者之间只是域类型，以及判断IF 中的等于“=”两侧是否有空格，因此需要规范性的判断条件： 去掉域类型之间的多余空格：注意同一个域中 参数之间的空格需要保留
                                    if (ExtendedMethods.TrimAll(values["last_field_codes"].ToString().ToUpper()).Contains("{IF{MERGEFIELD性别}=女女士先生}")
                                    || ExtendedMethods.TrimAll(values["last_field_codes"].ToString().ToUpper()).Contains("{IF{MERGEFIELD性别}=男先生女士}"))
                                        values["last_field_codes"] = true;
                                }
                            },
                        CheckPrs.Mode.EQUAL));
                        sp.setDescription("“WPS文字.docx”中，在姓名之后按性别插入“女士”或“先生”字样");
                        sp.setSolution("");
                        sp.setTotalScore(1.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“尊敬的”之后未插入合并域“性别”，或者插入的合并域未设置正确");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点3.1.2异常!({ex.Message})");
                    }

                    Common.Close(ref answer_doc);
                }
                Common.Close(ref user_doc);//没有可比性直接关闭即可
            }
            if (Common.Open(user_file_path, user_file1, ref user_doc1, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, answer_file1, ref answer_doc1, ref openDocErrors, false))
                {
                    //评分点3.2.1
                    try
                    {
                        // Twenty-one names, each looked up at index 1. Together they are the
                        // customers whose cards must appear in the merged document.
                        Dictionary<string, int> paras = new Dictionary<string, int> { { "李可秀", 1 }, { "过彦之", 1 }, { "古笃诚", 1 }, { "冯默然", 1 }, { "冯辉", 1 }, { "平威", 1 }, { "方东白", 1 }, { "平旺先", 1 }, { "杜学江", 1 }, { "丁勉", 1 }, { "成自学", 1 }, { "成璜", 1 }, { "陈玄凤", 1 }, { "梅念笙", 1 }, { "常长风", 1 }, { "贝人龙", 1 }, { "白熊", 1 }, { "白寒松", 1 }, { "白龟寿", 1 }, { "安小慧", 1 }, { "安剑清", 1 } };
                        ScorePoint sp = new ScorePoint("3.2.1", CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1,
                            delegate (ref WordprocessingDocument doc, ref JObject values) {
                                // The loop stops at the first name not found. Example: if the
                                // fifth name is missing, name becomes false and the sixteen names
                                // after it are not searched.
                                foreach (var para in paras)
                                {
                                    Paragraph paragraph = Common.GetParagraph(ref doc, para.Key, para.Value, Common.MatchMode.Text);
                                    // The indexer overwrites name on each pass, so after a full
                                    // loop it is true only because every lookup succeeded.
                                    if (paragraph != null)
                                        values["name"] = true;
                                    else
                                    {
                                        values["name"] = false;
                                        break;
                                    }
                                }
                                // Elements<Paragraph> counts only direct children of the body,
                                // leaving out paragraphs in tables or text boxes. The count is
                                // compared with the answer's, so the merge must produce the same
                                // number of greeting paragraphs.
                                values.Add("paraCount", doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Contains("新年快乐")).Count());
                            },
                        CheckPrs.Mode.EQUAL));
                        sp.setDescription("贺卡.docx中，应存在为北京、上海和天津的客户生成的贺卡");
                        sp.setSolution("");
                        sp.setTotalScore(3);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未存在为北京、上海和天津的客户生成的贺卡，或者页数错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点3.2.1异常!({ex.Message})");
                    }
                    // The cards pair has a single point; the answer is closed before the user
                    // document, matching the order used for every pair.
                    Common.Close(ref answer_doc1);
                }
                Common.Close(ref user_doc1);//没有可比性直接关闭即可
            }
            if (Common.Open(user_file_path, user_file2, ref user_doc2, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, answer_file2, ref answer_doc2, ref openDocErrors, false))
                {
                    //评分点4.1.1
                    try
                    {
                        // The label template's page is checked the same way as the first
                        // document's, with the same -1 section argument.
                        ScorePoint sp = new ScorePoint("4.1.1", CheckPrs.CheckSectionProperties(ref user_doc2, ref answer_doc2, -1, new List<string> { "pgSz_w" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“WPS文字2.docx”中，纸张宽度应为15厘米");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前{key}为{userValue}cm");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点4.1.1异常!({ex.Message})");
                    }
                    //评分点4.1.2
                    try
                    {
                        // Height compared alone, in the same way as the width point above it.
                        ScorePoint sp = new ScorePoint("4.1.2", CheckPrs.CheckSectionProperties(ref user_doc2, ref answer_doc2, -1, new List<string> { "pgSz_h" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“WPS文字2.docx”中，纸张高度应为5厘米");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前{key}为{userValue}cm");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点4.1.2异常!({ex.Message})");
                    }
                    //评分点4.1.3
                    try
                    {
                        // Two keys in one point: both margins must match for the 0.5 to be earned,
                        // and both can be reported when they are wrong.
                        ScorePoint sp = new ScorePoint("4.1.3", CheckPrs.CheckSectionProperties(ref user_doc2, ref answer_doc2, -1, new List<string> { "pgMar_top", "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“WPS文字2.docx”中，纸张上、下边距均为0.5厘米");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前{key}为{userValue}cm");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点4.1.3异常!({ex.Message})");
                    }
                    //评分点4.1.4
                    try
                    {
                        // Left and right margins are likewise checked together as one point.
                        ScorePoint sp = new ScorePoint("4.1.4", CheckPrs.CheckSectionProperties(ref user_doc2, ref answer_doc2, -1, new List<string> { "pgMar_left", "pgMar_right" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“WPS文字2.docx”中，纸张左、右边距均为1厘米");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前{key}为{userValue}cm");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点4.1.4异常!({ex.Message})");
                    }
                    //评分点4.1.5
                    try
                    {
                        ScorePoint sp = new ScorePoint("4.1.5", CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2,
                            delegate (ref WordprocessingDocument doc, ref JObject values) {
                                Body body = doc.MainDocumentPart.Document.Body;
                                // Takes the first Drawing anywhere in the body. If the body or
                                // drawing is missing, values stays empty for this document.
                                DocumentFormat.OpenXml.Wordprocessing.Drawing drawing = body?.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>()?.FirstOrDefault();
                                if (drawing != null)
                                {
                                    if (drawing.Anchor != null)
                                    {
                                        // Anchored and inline drawings keep their size on
                                        // different parents, so each is tried when present.
                                        Common.GetChildAttributes(drawing.Anchor, new List<string> { "extent_cx" }, ref values, scale: 1, unit: "");
                                    }
                                    if (drawing.Inline != null)
                                    {
                                        Common.GetChildAttributes(drawing.Inline, new List<string> { "extent_cx" }, ref values, scale: 1, unit: "");
                                    }
                                    //简便的方法：不区分类型
                                    if(drawing.Descendants<Extent>().Any())
                                    {
                                        // Every call writes the extent_cx key, and this one runs
                                        // last, on the first Extent found under the drawing
                                        // whatever its parent.
                                        Common.GetChildAttributes(drawing.Descendants<Extent>().First(), new List<string> { "extent_cx" }, ref values, scale: 1, unit: "");
                                    }
                                }
                            },
                        CheckPrs.Mode.EQUAL));
                        sp.setDescription("“WPS文字2.docx”中，标签宽度应为13厘米");
                        sp.setSolution("同上。");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前标签的宽度设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点4.1.5异常!({ex.Message})");
                    }
                    //评分点4.1.6
                    try
                    {
                        ScorePoint sp = new ScorePoint("4.1.6", CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2,
                            delegate (ref WordprocessingDocument doc, ref JObject values) {
                                Body body = doc.MainDocumentPart.Document.Body;
                                // Same drawing lookup as point 4.1.5, but reading extent_cy, so
                                // the label height is scored separately from its width.
                                DocumentFormat.OpenXml.Wordprocessing.Drawing drawing = body?.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>()?.FirstOrDefault();
                                if (drawing != null)
                                {
                                    if (drawing.Anchor != null)
                                    {
                                        Common.GetChildAttributes(drawing.Anchor, new List<string> { "extent_cy" }, ref values, scale: 1, unit: "");
                                    }
                                    if (drawing.Inline != null)
                                    {
                                        Common.GetChildAttributes(drawing.Inline, new List<string> { "extent_cy" }, ref values, scale: 1, unit: "");
                                    }
                                    //通用方法：不区分类型
                                    if (drawing.Descendants<Extent>().Any())
                                    {
                                        // As in the width point, this call on the first Extent
                                        // descendant runs after the Anchor and Inline calls.
                                        Common.GetChildAttributes(drawing.Descendants<Extent>().First(), new List<string> { "extent_cy" }, ref values, scale: 1, unit: "");
                                    }
                                }
                            },
                        CheckPrs.Mode.EQUAL));
                        sp.setDescription("“WPS文字2.docx”中，标签高度应为3.5厘米");
                        sp.setSolution("同上。");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前标签的高度设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点4.1.6异常!({ex.Message})");
                    }
                    //评分点4.2.1
                    try
                    {
                        ScorePoint sp = new ScorePoint("4.2.1", CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2,
                            delegate (ref WordprocessingDocument doc, ref JObject values) {
                                Body body = doc.MainDocumentPart.Document.Body;
                                DocumentFormat.OpenXml.Wordprocessing.Drawing drawing = body?.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>()?.FirstOrDefault();
                                if (drawing != null)
                                {
                                    // Without a drawing shape there are no text paragraphs to
                                    // test, so the delegate returns with text unset.
                                    WordprocessingShape wordprocessingShape = drawing.Descendants<WordprocessingShape>()?.FirstOrDefault();
                                    if (wordprocessingShape == null)
                                        return;
                                    Paragraph postcode = wordprocessingShape.Descendants<Paragraph>().Where(p => p.InnerText.Contains("邮政编码："))?.FirstOrDefault();
                                    Paragraph address = wordprocessingShape.Descendants<Paragraph>().Where(p => p.InnerText.Contains("收件人地址："))?.FirstOrDefault();
                                    // Matches the recipient line on text after TrimAll and leaves
                                    // out any paragraph mentioning the address, so the address
                                    // line is not taken as the recipient line.
                                    Paragraph recipient = wordprocessingShape.Descendants<Paragraph>().Where(p => ExtendedMethods.TrimAll(p.InnerText).Contains("收件人：") && !p.InnerText.Contains("地址"))?.FirstOrDefault();
                                    //三行内容需依次为：邮政编码、收件人地址、收件人
                                    if (postcode != null && address != null && recipient != null && postcode.IsBefore(address) && address.IsBefore(recipient))
                                    {
                                        values["text"] = true;
                                    }
                                }
                            },
                        CheckPrs.Mode.EQUAL));
                        sp.setDescription("“WPS文字2.docx”中，应参考样例输入相关文字内容");
                        sp.setSolution("同上。");
                        sp.setTotalScore(1.1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前内容未输入正确");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点4.2.1异常!({ex.Message})");
                    }

                    //评分点4.2.2
                    try
                    {
                        ScorePoint sp = new ScorePoint("4.2.2", CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2,
                            delegate (ref WordprocessingDocument doc, ref JObject values) {
                                Body body = doc.MainDocumentPart.Document.Body;
                                DocumentFormat.OpenXml.Wordprocessing.Drawing drawing = body?.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>()?.FirstOrDefault();
                                if (drawing != null)
                                {
                                    WordprocessingShape wordprocessingShape = drawing.Descendants<WordprocessingShape>()?.FirstOrDefault();
                                    if (wordprocessingShape != null)
                                    {
                                        // The first paragraph in the shape that contains the
                                        // address label. Only its paragraph properties are
                                        // examined.
                                        Paragraph paragraph = wordprocessingShape?.Descendants<Paragraph>()?.Where(p=>p.InnerText.Contains("收件人地址："))?.FirstOrDefault();
                                        if (paragraph != null)
                                        {
                                            // Any indentation element counts, whatever its values,
                                            // so even an indentation element holding zeros records
                                            // true.
                                            if (paragraph.ParagraphProperties != null && paragraph.ParagraphProperties.Indentation !=null)
                                            {
                                                values.Add("Ind", true);
                                            }
                                        }


                                    }
                                }
                            },
                        CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word2.docx中，参考样例“收件人地址”应适当缩进");
                        sp.setSolution("同上。");
                        sp.setTotalScore(0.7);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“收件人地址”文本未适当缩进");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点4.2.2异常!({ex.Message})");
                    }
                    //评分点4.2.3
                    try
                    {
                        ScorePoint sp = new ScorePoint("4.2.3", CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2,
                            delegate (ref WordprocessingDocument doc, ref JObject values) {
                                Body body = doc.MainDocumentPart.Document.Body;
                                DocumentFormat.OpenXml.Wordprocessing.Drawing drawing = body?.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>()?.FirstOrDefault();
                                if (drawing != null)
                                {
                                    WordprocessingShape wordprocessingShape = drawing.Descendants<WordprocessingShape>()?.FirstOrDefault();
                                    if (wordprocessingShape != null)
                                    {
                                        // Found after TrimAll; unlike point 4.2.1 there is no
                                        // exclusion of the address line here.
                                        Paragraph paragraph = wordprocessingShape?.Descendants<Paragraph>()?.Where(p => ExtendedMethods.TrimAll(p.InnerText).Contains("收件人："))?.FirstOrDefault();
                                        if (paragraph != null)
                                        {
                                            // Presence of an indentation element alone records
                                            // Ind. Without it the key is absent rather than false.
                                            if (paragraph.ParagraphProperties != null && paragraph.ParagraphProperties.Indentation != null)
                                            {
                                                values.Add("Ind", true);
                                            }
                                        }


                                    }
                                }
                            },
                        CheckPrs.Mode.EQUAL));
                        sp.setDescription("“WPS文字2.docx”中，参考样例“收件人”应适当缩进");
                        sp.setSolution("同上。");
                        sp.setTotalScore(0.7);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“收件人”文本未适当缩进");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点4.2.3异常!({ex.Message})");
                    }
                    //评分点4.3.1
                    try
                    {
                        ScorePoint sp = new ScorePoint("4.3.1", CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2,
                            delegate (ref WordprocessingDocument doc, ref JObject values) {
                                Body body = doc.MainDocumentPart.Document.Body;
                                DocumentFormat.OpenXml.Wordprocessing.Drawing drawing = body?.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>()?.FirstOrDefault();
                                if (drawing != null)
                                {
                                    WordprocessingShape wordprocessingShape = drawing.Descendants<WordprocessingShape>()?.FirstOrDefault();
                                    if (wordprocessingShape != null)
                                    {
                                        // Only paragraphs inside the first drawing shape are
                                        // searched, so a field typed outside the label frame is
                                        // not found.
                                        Paragraph paragraph = wordprocessingShape?.Descendants<Paragraph>()?.Where(p => ExtendedMethods.TrimAll(p.InnerText).Contains("邮政编码："))?.FirstOrDefault();
                                        if (paragraph != null)
                                        {
                                            // Writes all_field_codes for this paragraph into
                                            // values through the ref parameter. The codes are not
                                            // turned into a boolean, so they are compared with the
                                            // answer's codes as they are.
                                            Common.GetParagraphStyleProperties(ref doc, paragraph, ele_list: new List<string> { "all_field_codes" }, ref values);
                                        }


                                    }
                                }
                            },
                        CheckPrs.Mode.EQUAL));
                        sp.setDescription("“WPS文字2.docx”中，“邮政编码：”之后应插入“邮编”域");
                        sp.setSolution("同上。");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“邮政编码：”未正确插入“邮编”域");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点4.3.1异常!({ex.Message})");
                    }
                    //评分点4.3.2
                    try
                    {
                        ScorePoint sp = new ScorePoint("4.3.2", CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2,
                            delegate (ref WordprocessingDocument doc, ref JObject values) {
                                Body body = doc.MainDocumentPart.Document.Body;
                                DocumentFormat.OpenXml.Wordprocessing.Drawing drawing = body?.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>()?.FirstOrDefault();
                                if (drawing != null)
                                {
                                    WordprocessingShape wordprocessingShape = drawing.Descendants<WordprocessingShape>()?.FirstOrDefault();
                                    if (wordprocessingShape != null)
                                    {
                                        // The same all_field_codes collection, for the paragraph
                                        // that contains the address label.
                                        Paragraph paragraph = wordprocessingShape?.Descendants<Paragraph>()?.Where(p => ExtendedMethods.TrimAll(p.InnerText).Contains("收件人地址："))?.FirstOrDefault();
                                        if (paragraph != null)
                                        {
                                            Common.GetParagraphStyleProperties(ref doc, paragraph, ele_list: new List<string> { "all_field_codes" }, ref values);
                                        }


                                    }
                                }
                            },
                        CheckPrs.Mode.EQUAL));
                        sp.setDescription("“WPS文字2.docx”中，“收件人地址：”之后应插入“通讯地址”域");
                        sp.setSolution("同上。");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“收件人地址：”未正确插入“通讯地址”域");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点4.3.2异常!({ex.Message})");
                    }
                    //评分点4.3.3
                    try
                    {
                        ScorePoint sp = new ScorePoint("4.3.3", CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2,
                            delegate (ref WordprocessingDocument doc, ref JObject values) {
                                Body body = doc.MainDocumentPart.Document.Body;
                                DocumentFormat.OpenXml.Wordprocessing.Drawing drawing = body?.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>()?.FirstOrDefault();
                                if (drawing != null)
                                {
                                    WordprocessingShape wordprocessingShape = drawing.Descendants<WordprocessingShape>()?.FirstOrDefault();
                                    if (wordprocessingShape != null)
                                    {
                                        // The first paragraph whose text contains the recipient
                                        // label after TrimAll. Its full set of field codes is
                                        // collected for comparison.
                                        Paragraph paragraph = wordprocessingShape?.Descendants<Paragraph>()?.Where(p => ExtendedMethods.TrimAll(p.InnerText).Contains("收件人："))?.FirstOrDefault();
                                        if (paragraph != null)
                                        {
                                            Common.GetParagraphStyleProperties(ref doc, paragraph, ele_list: new List<string> { "all_field_codes" }, ref values);
                                        }


                                    }
                                }
                            },
                        CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word2.docx中，“收件人：”之后应插入“姓名”域");
                        sp.setSolution("同上。");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“收件人：”未正确插入“姓名”域");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点4.3.3异常!({ex.Message})");
                    }
                    Common.Close(ref answer_doc2);
                }
                Common.Close(ref user_doc2);//没有可比性直接关闭即可
            }
            if (Common.Open(user_file_path, user_file3, ref user_doc3, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, answer_file3, ref answer_doc3, ref openDocErrors, false))
                {
                    //评分点4.3.4
                    try
                    {
                        ScorePoint sp = new ScorePoint("4.3.4", CheckPrs.CheckCustomProperties(ref user_doc3, ref answer_doc3 ,
                            delegate (ref WordprocessingDocument doc, ref JObject values) {
                                // Descendants includes paragraphs nested in tables, unlike the
                                // body-level count in point 3.2.1, so labels laid out in table
                                // cells are counted.
                                IEnumerable<Paragraph> paragraphs = doc.MainDocumentPart.Document.Body.Descendants<Paragraph>();
                                int addrCount = paragraphs.Where(p => p.InnerText.Contains("地址")).Count();
                                values.Add("addrCount", addrCount);
                                // Example: 20 address paragraphs of which 20 also mention either
                                // city give paraCount 0. If 3 labels belong to other cities, the
                                // counts are 23 and 3. A paragraph holding both words is counted
                                // once on each side.
                                values.Add("paraCount", addrCount - paragraphs.Where(p => p.InnerText.Contains("北京") || p.InnerText.Contains("上海")).Count());
                            },
                        CheckPrs.Mode.EQUAL));
                        sp.setDescription("标签.docx中，应为上海和北京的客户每人生成一份标签");
                        sp.setSolution("同上。");
                        sp.setTotalScore(3);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前不是仅为“北京”和“上海”的客户生成标签");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点4.3.4异常!({ex.Message})");
                    }
                    Common.Close(ref answer_doc3);
                }
                Common.Close(ref user_doc3);//没有可比性直接关闭即可
            }
            
            // data is added only when it holds at least one item, so a run in which no document
            // opened returns no data key at all.
            if (data.HasValues) result.Add("data", data);
            // Open errors and wrong-info messages are likewise added only when non-empty.
            if (openDocErrors.Any()) result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) result.Add("WrongInfo", wrongInfo);

            // Count is the number of points that reached data.Add, 45 when every pair opened and
            // no point threw. Score is the running total.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            return result;
        }
    }
}
