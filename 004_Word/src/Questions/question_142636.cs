/*
 * Grades a student's Word document for one exam task by running a fixed sequence of numbered score
 * points against the same-named answer document, then returns the collected results as one JSON
 * object. Check opens the user document first and the answer document second; every score point
 * except 10.1 needs both open, while 10.1 only looks for a PDF file in the user folder. Each score
 * point builds a ScorePoint from a CheckPrs result, sets its text and weight, then adds its
 * result, score and wrong-info lines to shared fields. Full marks add up to 30.
 */
using DocumentFormat.OpenXml.Packaging;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Collections.Generic;
using System.Xml.Linq;
using Word.Utils;

namespace Word.Questions {
    /// <summary>
    /// Holds one grading run in instance fields: the opened documents, the running score and the
    /// JSON arrays. Check fills them in place and does not reset them.
    /// </summary>
    class question_142636 {
        /// <summary>
        /// Running sum of each score point's user score, added as "Score" at the end of Check; it
        /// is never reset, so it only covers one Check call per instance.
        /// </summary>
        double totalScore;

        /// <summary>
        /// The same document file name is used for the user and answer folders; Common.Open
        /// receives it together with the folder path.
        /// </summary>
        const string user_file = "北京政府统计工作年报.docx";
        const string source_file = "北京政府统计工作年报.docx";
        const string answer_file = "北京政府统计工作年报.docx";

        /// <summary>
        /// Filled by Common.Open through ref and released by Common.Close; user_doc stays open
        /// across the answer block and the 10.1 check.
        /// </summary>
        WordprocessingDocument user_doc, source_doc, answer_doc;

        /// <summary>
        /// Returns a fixed status string and reads no state, so it can be called before Check.
        /// </summary>
        public string Availability() {
            return "available";
        }

        /// <summary>
        /// Runs every score point in a fixed order and builds the JSON result. Each point sits in
        /// its own try block: if a check throws, the catch adds a "评分点x.x异常" line with the
        /// exception message to wrongInfo, no data entry or score is added for that point, and the
        /// remaining points still run. As a result "Count" can be lower than the number of points
        /// when some of them fail.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path) {
            // The last argument differs between the two Open calls (true here, false for the
            // answer file); a failed open is recorded through openDocErrors, and a false return
            // skips every score point.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, true)) {
                // The answer document has to open for points 1.1 through 9.2; if it does not, only
                // 10.1 runs for the user document.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false)) {
                    try {
                        // Both flag arguments are passed as true; the check's outcome decides the
                        // 1-point score under the all-or-nothing mode set below.
                        ScorePoint sp = new ScorePoint("1.1", CheckPrs.CheckBlankCount(ref user_doc, ref answer_doc, true, true));
                        sp.setDescription("应将“北京政府统计工作年报.docx”中所有的西文空格全部删除");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        // In this mode the point earns its score only when every checked property
                        // is true, and only the first false property produces a wrong-info
                        // message.
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet(@"当前未将西文空格全部删除");
                        // getResult goes into data before the score and wrong info are read, so
                        // data, totalScore and wrongInfo stay in step for every point that does
                        // not throw.
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string o in sp.getWrongInfo()) { wrongInfo.Add(o); }
                    }
                    catch (System.Exception e) { wrongInfo.Add("评分点1.1异常" + e.Message); };

                    try {
                        // Index -1 is passed as the section selector, and the page width and
                        // height keys are compared in EQUAL mode, so both dimensions must match
                        // the answer file for the 0.5 points.
                        ScorePoint sp = new ScorePoint("2.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgSz_w", "pgSz_h" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“北京政府统计工作年报.docx”中纸张大小应为16开");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet(@"当前纸张大小未设置为16开");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string o in sp.getWrongInfo()) { wrongInfo.Add(o); }
                    }
                    catch (System.Exception e) { wrongInfo.Add("评分点2.1异常" + e.Message); };

                    try {
                        // Same section lookup as 2.1 but only for the top margin key; the template
                        // below fills {key} and {userValue} from the failing property.
                        ScorePoint sp = new ScorePoint("2.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_top" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“北京政府统计工作年报.docx”中上边距应为3.2cm");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // {key} and {userValue} are placeholders that ScorePoint fills from the
                        // failing property when it builds the wrong-info text.
                        sp.setWrongInfoTemplet(@"当前{key}设置错误,当前为{userValue}cm");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string o in sp.getWrongInfo()) { wrongInfo.Add(o); }
                    }
                    catch (System.Exception e) { wrongInfo.Add("评分点2.2异常" + e.Message); };

                    try {
                        ScorePoint sp = new ScorePoint("2.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“北京政府统计工作年报.docx”中下边距应为3cm");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet(@"当前{key}设置错误,当前为{userValue}cm");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string o in sp.getWrongInfo()) { wrongInfo.Add(o); }
                    }
                    catch (System.Exception e) { wrongInfo.Add("评分点2.3异常" + e.Message); };
                    try {
                        // Left and right margins are checked together as two keys of one point.
                        ScorePoint sp = new ScorePoint("2.4", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_left", "pgMar_right" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“北京政府统计工作年报.docx”中左右页边距应为2.5cm");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        // Unlike the other margin points, this mode reports every false property,
                        // so wrong left and right margins each get their own message while the
                        // score stays all-or-nothing.
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet(@"当前{key}设置错误,当前为{userValue}cm");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string o in sp.getWrongInfo()) { wrongInfo.Add(o); }
                    }
                    catch (System.Exception e) { wrongInfo.Add("评分点2.4异常" + e.Message); };

                    try {
                        // Looks up picture number 1 by the "图片" kind and compares only its docPr
                        // title between the two documents.
                        ScorePoint sp = new ScorePoint("3.1", CheckPrs.CheckDrawingPictureProperties(ref user_doc, ref answer_doc, "图片", 1, new List<string>() { "docPr_title" }));
                        sp.setDescription("“北京政府统计工作年报.docx”中应存在“运动型”封面");
                        sp.setSolution("");
                        sp.setTotalScore(1.0);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet(@"当前未存在“运动型”封面");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string o in sp.getWrongInfo()) { wrongInfo.Add(o); }
                    }
                    catch (System.Exception e) { wrongInfo.Add("评分点3.1异常" + e.Message); };

                    try {
                        // codes is C# source held as text that uses the names doc and values; it
                        // takes the first SdtBlock directly under the body and stores whether its
                        // InnerText contains "2012年". With no SdtBlock, nothing is added to
                        // values.
                        string codes = "Body body = doc.MainDocumentPart.Document.Body;DocumentFormat.OpenXml.Wordprocessing.SdtBlock sdtBlock = body.Elements<DocumentFormat.OpenXml.Wordprocessing.SdtBlock>().FirstOrDefault(); if(sdtBlock != null) {values.Add(\"2012年\", sdtBlock.InnerText.Contains(\"2012年\"));}";
                        // The element name and the key list are empty, so the keys come only from
                        // the code text; its boolean is compared in EQUAL mode with what the
                        // answer document gives.
                        ScorePoint sp = new ScorePoint("3.2", CheckPrs.CheckOpenXmlElementProperties(user_doc, answer_doc, "", codes, new List<string> { }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“北京政府统计工作年报.docx”中应存在文字“2012年”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet(@"当前未存在文字“2012年”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string o in sp.getWrongInfo()) { wrongInfo.Add(o); }
                    }
                    catch (System.Exception e) { wrongInfo.Add("评分点3.2异常" + e.Message); };

                    try {
                        // The callback gets one document and a values object to fill;
                        // CheckPrs.CheckCustomProperties receives both documents and compares the
                        // filled values in EQUAL mode.
                        ScorePoint sp = new ScorePoint("3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                            Drawing drawing = Common.GetDrawing(ref doc, "矩形", 1);
                            // Only a drawing with an Anchor is read, so if the first "矩形" drawing
                            // has no Anchor, or there is none, values stays empty for that
                            // document.
                            if (drawing != null && drawing.Anchor != null) {
                                DocumentFormat.OpenXml.Drawing.Graphic graphic = drawing.Anchor.Elements<DocumentFormat.OpenXml.Drawing.Graphic>().FirstOrDefault();
                                {
                                    if (graphic != null) {
                                        // The whole InnerText of the first Graphic under the
                                        // anchor is stored, so any extra text inside the shape
                                        // changes the compared value.
                                        values.Add("text", graphic.InnerText.ToString());
                                    }
                                }
                            }

                        }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“北京政府统计工作年报.docx”中应存在文字“北京市政府信息公开工作年度报告”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet(@"当前未存在文字“北京市政府信息公开工作年度报告”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string o in sp.getWrongInfo()) { wrongInfo.Add(o); }
                    }
                    catch (System.Exception e) { wrongInfo.Add("评分点3.3异常" + e.Message); };

                    try {
                        // Follows the same pattern as 3.2: it checks the first SdtBlock's
                        // InnerText for the phrase and stores the boolean under that phrase as the
                        // key.
                        string codes = "Body body = doc.MainDocumentPart.Document.Body;DocumentFormat.OpenXml.Wordprocessing.SdtBlock sdtBlock = body.Elements<DocumentFormat.OpenXml.Wordprocessing.SdtBlock>().FirstOrDefault(); if(sdtBlock != null) {values.Add(\"北京市统计局•国家统计局北京调查总队\", sdtBlock.InnerText.Contains(\"北京市统计局•国家统计局北京调查总队\"));}";
                        ScorePoint sp = new ScorePoint("3.4", CheckPrs.CheckOpenXmlElementProperties(user_doc, answer_doc, "", codes, new List<string> { }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“北京政府统计工作年报.docx”中应存在文字“北京市统计局·国家统计局北京调查总队”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet(@"当前未存在文字“北京市统计局·国家统计局北京调查总队”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string o in sp.getWrongInfo()) { wrongInfo.Add(o); }
                    }
                    catch (System.Exception e) { wrongInfo.Add("评分点3.4异常" + e.Message); };

                    try {
                        // The key holds the full date, but the Contains test only looks for the
                        // text that follows its first two characters, so those leading characters
                        // do not change the stored boolean.
                        string codes = "Body body = doc.MainDocumentPart.Document.Body;DocumentFormat.OpenXml.Wordprocessing.SdtBlock sdtBlock = body.Elements<DocumentFormat.OpenXml.Wordprocessing.SdtBlock>().FirstOrDefault(); if(sdtBlock != null) {values.Add(\"二○一三年三月\", sdtBlock.InnerText.Contains(\"一三年三月\"));}";
                        ScorePoint sp = new ScorePoint("3.5", CheckPrs.CheckOpenXmlElementProperties(user_doc, answer_doc, "", codes, new List<string> { }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“北京政府统计工作年报.docx”中应存在文字“二〇一三年三月”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet(@"当前未存在文字“二〇一三年三月”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string o in sp.getWrongInfo()) { wrongInfo.Add(o); }
                    }
                    catch (System.Exception e) { wrongInfo.Add("评分点3.5异常" + e.Message); };

                    // 评分点4.1
                    try {
                        // Table number 1 is compared on row and column counts in EQUAL mode, plus
                        // a trailing true flag; a 5-by-3 table in the answer document means the
                        // user table must also be 5 by 3.
                        ScorePoint sp = new ScorePoint("4.1", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string> { "row_count", "column_count" }, CheckPrs.Mode.EQUAL, true));
                        sp.setDescription("“北京政府统计工作年报.docx”中应将标题“（三）咨询情况下”用蓝色标出的段落转换成5行3列的表格");
                        sp.setSolution("");
                        sp.setTotalScore(1.0);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet(@"当前未将蓝色标出的段落转换为5行3列的表格");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string o in sp.getWrongInfo()) { wrongInfo.Add(o); }
                    }
                    catch (System.Exception e) { wrongInfo.Add("评分点4.1异常" + e.Message); };

                    // 评分点4.2
                    try {
                        ScorePoint sp = new ScorePoint("4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                            // Only the first Table that is a direct child of the body is examined;
                            // the null-conditional chain yields null when any part is missing, and
                            // values is then left empty.
                            Table table = doc.MainDocumentPart?.Document?.Body?.Elements<Table>().FirstOrDefault();
                            {
                                if (table != null) {
                                    // The first TableStyle descendant carries the style id, not
                                    // the display name, so the id is resolved to a Style through
                                    // Common.GetStyleById before the name is tested.
                                    var styleID = table.Descendants<TableStyle>().FirstOrDefault();
                                    {
                                        if (styleID != null && styleID.Val != null) {
                                            string styleId = styleID.Val.ToString();
                                            //根据styleId获取style
                                            DocumentFormat.OpenXml.Wordprocessing.Style style = Common.GetStyleById(ref doc, styleId);
                                            {
                                                if (style != null && style.StyleName != null) {
                                                    var name = style.StyleName.Val.ToString();
                                                    // "style" is set to true only when the resolved
                                                    // style name is something other than "Table Grid". A
                                                    // table with no style reference, an unknown id or
                                                    // that exact name leaves the key unset.
                                                    if (name != "Table Grid") {
                                                        values["style"] = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));

                        sp.setDescription("“北京政府统计工作年报.docx”中表格的表格样式不能为默认的网格型");
                        sp.setSolution("");
                        sp.setTotalScore(1.0);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet(@"当前未给表格应用一个样式");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string o in sp.getWrongInfo()) { wrongInfo.Add(o); }
                    }
                    catch (System.Exception e) { wrongInfo.Add("评分点4.2异常" + e.Message); };

                    //评分点4.3
                    try {
                        // Chart 1 of each document is fetched up front and compared in HASVALUES
                        // mode for a "pieChart" descendant.
                        ScorePoint sp = new ScorePoint("4.3", CheckPrs.CheckOpenXmlElementDescendants(Common.GetChart(ref user_doc, 1), Common.GetChart(ref answer_doc, 1), new List<string>() { "pieChart" }, CheckPrs.Mode.HASVALUES));
                        sp.setDescription("“北京政府统计工作年报.docx”中表格下方应插入一个饼图");
                        sp.setSolution("");
                        sp.setTotalScore(1.0);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet(@"当前未在表格下方插入饼图");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string o in sp.getWrongInfo()) { wrongInfo.Add(o); }
                    }
                    catch (System.Exception e) { wrongInfo.Add("评分点4.3异常" + e.Message); };

                    //评分点4.4
                    try {
                        // Compares the category axis data of pie chart 1 in EQUAL mode; the two
                        // flags are passed as true and false.
                        ScorePoint sp = new ScorePoint("4.4", CheckPrs.CheckPieChartCategoryAxisData(ref user_doc, ref answer_doc, 1, true, false, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“北京政府统计工作年报.docx”中饼图的分类坐标轴的值应为“现场咨询，电话咨询，网上咨询”");
                        sp.setSolution("");
                        sp.setTotalScore(1.0);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet(@"当前坐标轴设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string o in sp.getWrongInfo()) { wrongInfo.Add(o); }
                    }
                    catch (System.Exception e) { wrongInfo.Add("评分点4.4异常" + e.Message); };

                    //评分点4.5
                    try {
                        ScorePoint sp = new ScorePoint("4.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                            // Reads the first pie series of chart 1 and sets "data" to true
                            // through either of two accepted forms; otherwise values stays empty.
                            Chart chart = Common.GetChart(ref doc, 1);
                            if (chart != null && chart.PlotArea != null) {
                                var pieChartSeries = chart.PlotArea.Descendants<PieChartSeries>().FirstOrDefault();
                                if (pieChartSeries != null) {
                                    var values0 = pieChartSeries.Elements<DocumentFormat.OpenXml.Drawing.Charts.Values>().FirstOrDefault();
                                    if (values0 != null) {
                                        // Empty numeric values are skipped, and each remaining
                                        // value is added with a trailing underscore, so the string
                                        // ends in "_". For example, cells 93, 1515 and 238 give
                                        // "93_1515_238_".
                                        var cells = values0.Descendants<NumericValue>().Where(n => n.InnerText.Length > 0);
                                        string str = "";
                                        foreach (var c in cells) {
                                            str += c.InnerText.ToString() + "_";
                                        }
                                        // First accepted form: the series already holds the three
                                        // percentage figures as numbers.
                                        if (str == "5.04_82.07_12.89_") {
                                            values["data"] = true;
                                        }
                                        // Second accepted form: the raw counts with data labels
                                        // shown as percentages. 93 + 1515 + 238 = 1846, and
                                        // 93/1846 ≈ 5.04%, 1515/1846 ≈ 82.07% and 238/1846 ≈
                                        // 12.89%, which are the figures of the first form.
                                        if (str == "93_1515_238_" &&
                                        pieChartSeries.Elements<DocumentFormat.OpenXml.Drawing.Charts.DataLabels>().Any()) {

                                            var numFmt = pieChartSeries.Descendants<DocumentFormat.OpenXml.Drawing.Charts.NumberingFormat>().FirstOrDefault();
                                            var showPercent = pieChartSeries.Descendants<ShowPercent>().FirstOrDefault();
                                            if (numFmt != null && showPercent != null) {
                                                var numFmtValue = numFmt.FormatCode?.Value.ToString();
                                                var showPercentValue = showPercent.Val?.ToString();
                                                // Both the first number format found under the
                                                // series must be exactly "0.00%" and showPercent
                                                // must read "1"; a missing format code or Val gives
                                                // null and fails the test.
                                                if (numFmtValue != null && numFmtValue == "0.00%" && showPercentValue != null && showPercentValue == "1") {
                                                    values["data"] = true;
                                                }
                                            }
                                        }
                                    }
                                }

                            }

                        }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“北京政府统计工作年报.docx”中饼图的数据系列格式应为“5.04, 82.07, 12.89”");
                        sp.setSolution("");
                        sp.setTotalScore(1.0);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet(@"当前坐标轴数据系列格式设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string o in sp.getWrongInfo()) { wrongInfo.Add(o); }
                    }
                    catch (System.Exception e) { wrongInfo.Add("评分点4.5异常" + e.Message); };

                    //评分点4.6
                    try {
                        // Four data-label flags of chart 1 are compared against the answer
                        // document: category name, series name, percent and value.
                        ScorePoint sp = new ScorePoint("4.6", CheckPrs.CheckChartProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "pieChart_ser_dLbls_showCatName_val", "pieChart_ser_dLbls_showSerName_val", "pieChart_ser_dLbls_showPercent_val", "plotArea_pieChart_ser_dLbls_showVal_val" }));
                        sp.setDescription("“北京政府统计工作年报.docx”中饼图的数据标签应只显示百分比");
                        sp.setSolution("");
                        sp.setTotalScore(1.0);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet(@"当前饼图未设置为数据标签应只显示百分比");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string o in sp.getWrongInfo()) { wrongInfo.Add(o); }
                    }
                    catch (System.Exception e) { wrongInfo.Add("评分点4.6异常" + e.Message); };

                    //评分点5.1
                    try {
                        // Passes the style name "heading 1" to CheckParagraphsWithSpecifiedStyle;
                        // the {key} in the template is filled with the paragraph that fails.
                        ScorePoint sp = new ScorePoint("5.1", CheckPrs.CheckParagraphsWithSpecifiedStyle(ref user_doc, ref answer_doc, "heading 1"));
                        sp.setDescription("“北京政府统计工作年报.docx”中以“一、”“二、”“三、”开头的段落应设置为“标题1”样式");
                        sp.setSolution("");
                        sp.setTotalScore(1.0);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet(@"当前未将段落“{key}”样式设置为“标题1”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string o in sp.getWrongInfo()) { wrongInfo.Add(o); }
                    }
                    catch (System.Exception e) { wrongInfo.Add("评分点5.1异常" + e.Message); };

                    //评分点5.2
                    try {
                        ScorePoint sp = new ScorePoint("5.2", CheckPrs.CheckParagraphsWithSpecifiedStyle(ref user_doc, ref answer_doc, "heading 2"));
                        sp.setDescription("“北京政府统计工作年报.docx”中以“（一）”“（二）”“（三）”开头的段落应设置为“标题2”样式");
                        sp.setSolution("");
                        sp.setTotalScore(1.0);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet(@"当前未将段落“{key}”样式设置为“标题2”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string o in sp.getWrongInfo()) { wrongInfo.Add(o); }
                    }
                    catch (System.Exception e) { wrongInfo.Add("评分点5.2异常" + e.Message); };

                    //评分点5.3
                    try {
                        ScorePoint sp = new ScorePoint("5.3", CheckPrs.CheckParagraphsWithSpecifiedStyle(ref user_doc, ref answer_doc, "heading 3"));
                        sp.setDescription("“北京政府统计工作年报.docx”中以“1、”“2、”“3、”开头的段落应设置为“标题3”样式");
                        sp.setSolution("");
                        sp.setTotalScore(1.0);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet(@"当前未将段落“{key}”样式设置为“标题3”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string o in sp.getWrongInfo()) { wrongInfo.Add(o); }
                    }
                    catch (System.Exception e) { wrongInfo.Add("评分点5.3异常" + e.Message); };

                    //评分点6.1
                    try {
                        ScorePoint sp = new ScorePoint("6.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                            // Finds the first paragraph whose text matches the phrase and wraps it
                            // so its child hyperlink can be read by name.
                            MyOpenXmlElement paragraph = new MyOpenXmlElement(Common.GetParagraph(ref doc, "统计局队政府网站", 1, Common.MatchMode.Text));
                            // The check exits with values empty unless the paragraph exists, has a
                            // hyperlink, the first hyperlink's history value is "1", and its inner
                            // text is exactly the phrase; any extra characters inside the link
                            // fail.
                            if (paragraph.isNull() || !paragraph.HasElement("hyperlink") || paragraph.Element("hyperlink", 1).Value("history") != "1"
                                    || paragraph.Element("hyperlink", 1).InnerText != "统计局队政府网站") {
                                return;
                            }
                            // The hyperlink's id refers to a relationship of the main part; the
                            // target Uri stored under "hyperlink" is what is compared against the
                            // answer document.
                            string rId = paragraph.Element("hyperlink", 1).Value("id");
                            HyperlinkRelationship hyperlinkRelationship = doc.MainDocumentPart.HyperlinkRelationships.Where(h => h.Id == rId).FirstOrDefault();
                            values["hyperlink"] = hyperlinkRelationship.Uri.ToString();
                        }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“北京政府统计工作年报.docx”中文字“统计局队政府网站”应添加超链接且链接地址为“http://www.bjstats.gov.cn/”");
                        sp.setSolution("");
                        sp.setTotalScore(2.0);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet(@"当前文字“统计局队政府网站”链接地址设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string o in sp.getWrongInfo()) { wrongInfo.Add(o); }
                    }
                    catch (System.Exception e) { wrongInfo.Add("评分点6.1异常" + e.Message); };

                    //评分点6.2
                    try {
                        // Looks at the first paragraph with this text and compares its footnote
                        // between the two documents.
                        ScorePoint sp = new ScorePoint("6.2", CheckPrs.CheckParagraphTextFootnote(ref user_doc, ref answer_doc, "统计局队政府网站", 1));
                        sp.setDescription("“北京政府统计工作年报.docx”中文字“统计局队政府网站”后应插入脚注且内容为“http://www.bjstats.gov.cn”");
                        sp.setSolution("");
                        sp.setTotalScore(2.0);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet(@"当前文字“统计局队政府网站”脚注设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string o in sp.getWrongInfo()) { wrongInfo.Add(o); }
                    }
                    catch (System.Exception e) { wrongInfo.Add("评分点6.2异常" + e.Message); };

                    //评分点7.1
                    try {
                        // With section index -1, the cols_num column count of the selected section
                        // is compared in EQUAL mode.
                        ScorePoint sp = new ScorePoint("7.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "cols_num" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“北京政府统计工作年报.docx”中除封面页、表格及相关图表所在段落外的内容栏数应为两栏");
                        sp.setSolution("");
                        sp.setTotalScore(1.0);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet(@"当前未将除封面页外的所有内容分为两栏");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string o in sp.getWrongInfo()) { wrongInfo.Add(o); }
                    }
                    catch (System.Exception e) { wrongInfo.Add("评分点7.1异常" + e.Message); };

                    //评分点7.2
                    try {
                        // Each paragraph text is paired with the number that is passed on to
                        // GetSectionProperties along with it.
                        Dictionary<string, int> paras = new Dictionary<string, int>() {
                            { "北京市政府信息公开工作年度报告", 1 },
                            { "咨询形式",1}
                        };
                        void getCheckedValues(ref WordprocessingDocument doc, ref JObject values) {
                            // Counts every SectionProperties in the body, including nested ones.
                            // Below four, values stays empty; for example, a document with three
                            // sections records nothing.
                            int crn = doc.MainDocumentPart.Document.Body.Descendants<SectionProperties>().Count();
                            if (crn >= 4) {
                                foreach (var para in paras) {
                                    // For each listed paragraph, the cols_num of its section is
                                    // stored under the paragraph text; a repeated key would make
                                    // JObject.Add throw.
                                    values.Add(para.Key, GetPrs.GetSectionProperties(ref doc, para.Key, para.Value, new List<string>() { "cols_num" }, Common.MatchMode.Text));
                                }
                            }

                        };
                        // The local function is passed as the callback, just like the lambdas of
                        // the other custom points.
                        ScorePoint sp = new ScorePoint("7.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, getCheckedValues, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“北京政府统计工作年报.docx”中封面页、表格及相关图表所在段落的栏数应为1栏");
                        sp.setSolution("");
                        sp.setTotalScore(1.0);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet(@"当前封面页、表格及相关图表所在段落的栏数设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string o in sp.getWrongInfo()) { wrongInfo.Add(o); }
                    }
                    catch (System.Exception e) { wrongInfo.Add("评分点7.2异常" + e.Message); };

                    //评分点8.1
                    try {
                        ScorePoint sp = new ScorePoint("8.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                            bool isFindTitle = false;
                            // Walks the non-empty paragraphs in document order; paragraphs before
                            // the cover title are ignored.
                            foreach (var para in doc.MainDocumentPart.Document.Body.Descendants<Paragraph>().Where(p => p.InnerText.Length > 0)) {
                                // The flag is set before the tests below in the same loop pass, so
                                // the title paragraph itself is also tested for the end phrase and
                                // for "TOC".
                                if (ExtendedMethods.TrimAll(para.InnerText.ToString()).Contains("北京市政府信息公开工作年度报告")) {
                                    isFindTitle = true;
                                }
                                if (isFindTitle) {
                                    // Reaching the paragraph that contains "本报告是根据" before any
                                    // "TOC" field ends the search with "catalog" unset. For
                                    // example, title, then TOC paragraph, then that sentence gives
                                    // true; title followed directly by that sentence gives
                                    // nothing.
                                    if (ExtendedMethods.TrimAll(para.InnerText.ToString()).Contains("本报告是根据")) {
                                        return;
                                    }
                                    // The TOC test uses the raw InnerText, without TrimAll.
                                    if (para.InnerText.ToString().Contains("TOC")) {
                                        values["catalog"] = true;
                                        return;
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“北京政府统计工作年报.docx”中封面与正文页之间应包含目录");
                        sp.setSolution("");
                        sp.setTotalScore(2.0);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet(@"当前封面与正文页之间未插入目录");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string o in sp.getWrongInfo()) { wrongInfo.Add(o); }
                    }
                    catch (System.Exception e) { wrongInfo.Add("评分点8.1异常" + e.Message); };

                    //评分点8.2
                    try {
                        // Maps the two heading texts to the numbers passed along with them to
                        // IsParagraphsInDifferentSection.
                        JObject paras = new JObject() {
                            { "概述", 1 },
                            { "一、概述",2}
                        };
                        void getCheckedValues(ref WordprocessingDocument doc, ref JObject values) {
                            // "sections" holds the result of the section test for the two
                            // paragraphs, and "概述" holds the column count of the first paragraph
                            // that matches that text; both must equal the answer document's
                            // values.
                            values["sections"] = GetPrs.IsParagraphsInDifferentSection(ref doc, paras, Common.MatchMode.Text);
                            values.Add("概述", GetPrs.GetSectionProperties(ref doc, "概述", 1, new List<string>() { "cols_num" }, Common.MatchMode.Text));
                        };

                        ScorePoint sp = new ScorePoint("8.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, getCheckedValues, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“北京政府统计工作年报.docx”的目录页中应单独占用一页，且不分栏");
                        sp.setSolution("");
                        sp.setTotalScore(1.0);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet(@"当前目录未单独占用一页且不分栏");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string o in sp.getWrongInfo()) { wrongInfo.Add(o); }
                    }
                    catch (System.Exception e) { wrongInfo.Add("评分点8.2异常" + e.Message); };

                    //评分点8.3
                    try {
                        // Field code number 1 of type "TOC" is compared in EQUAL mode.
                        ScorePoint sp = new ScorePoint("8.3", CheckPrs.CheckCatalogFieldCodes(ref user_doc, ref answer_doc, "TOC", 1, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“北京政府统计工作年报.docx”中目录的显示级别应该为3");
                        sp.setSolution("");
                        sp.setTotalScore(1.0);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet(@"当前目录的显示级别设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string o in sp.getWrongInfo()) { wrongInfo.Add(o); }
                    }
                    catch (System.Exception e) { wrongInfo.Add("评分点8.3异常" + e.Message); };

                    //评分点9.1
                    try {
                        ScorePoint sp = new ScorePoint("9.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                            // Reads the default header text without field codes and its
                            // justification for the section selected by "概述" and -1; Trim removes
                            // only outer whitespace, so spaces inside the title still count.
                            JObject defaultHeader = GetPrs.GetHeaderProperties(ref doc, "概述", -1, "default", new List<string> { "text_no_field", "jc_val" });
                            if (defaultHeader["text_no_field"] != null) {
                                defaultHeader["text_no_field"] = defaultHeader["text_no_field"].ToString().Trim();
                            }
                            // The even-page header is read the same way, so odd and even alignment
                            // are compared on their own.
                            JObject evenHeader = GetPrs.GetHeaderProperties(ref doc, "概述", -1, "even", new List<string> { "text_no_field", "jc_val" });
                            if (evenHeader["text_no_field"] != null) {
                                evenHeader["text_no_field"] = evenHeader["text_no_field"].ToString().Trim();
                            }
                            // The keys "defalut" and "even" must match the keys of the wrong-info
                            // JObject below, or the per-header messages are not picked up.
                            values.Add("defalut", defaultHeader);
                            values.Add("even", evenHeader);
                        }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“北京政府统计工作年报.docx”中正文页上应包含页眉，其中文档标题为“北京市政府信息公开年度报告”，奇数页标题右对齐，偶数页标题左对齐");
                        sp.setSolution("");
                        sp.setTotalScore(2.0);
                        // All false properties are shown, so a wrong odd header and a wrong even
                        // header each add their own message, while the 2 points are still
                        // all-or-nothing.
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet(new JObject { { "defalut", @"当前奇数页页眉设置错误" }, { "even", @"当前偶数页页眉设置错误" } });
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string o in sp.getWrongInfo()) { wrongInfo.Add(o); }
                    }
                    catch (System.Exception e) { wrongInfo.Add("评分点9.1异常" + e.Message); };

                    //评分点9.2
                    try {
                        ScorePoint sp = new ScorePoint("9.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                            // This point reads the header text including field codes, which is
                            // where a page-number field appears, instead of the text without
                            // fields used in 9.1.
                            JObject defaultHeader = GetPrs.GetHeaderProperties(ref doc, "概述", -1, "default", new List<string> { "text_with_field_codes" });
                            if (defaultHeader["text_with_field_codes"] != null) {
                                // ExtendedMethods.TrimAll is used here instead of Trim, so the
                                // normalisation differs from 9.1.
                                defaultHeader["text_with_field_codes"] = ExtendedMethods.TrimAll(defaultHeader["text_with_field_codes"].ToString());
                            }
                            JObject evenHeader = GetPrs.GetHeaderProperties(ref doc, "概述", -1, "even", new List<string> { "text_with_field_codes" });
                            if (evenHeader["text_with_field_codes"] != null) {
                                evenHeader["text_with_field_codes"] = ExtendedMethods.TrimAll(evenHeader["text_with_field_codes"].ToString());
                            }
                            // Same key names as 9.1, so the template below maps each header to its
                            // own message.
                            values.Add("defalut", defaultHeader);
                            values.Add("even", evenHeader);
                        }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“北京政府统计工作年报.docx”中正文页上应包含页码，其中页码从第1页开始，奇数页页码在标题右侧，偶数页页码在标题左侧");
                        sp.setSolution("");
                        sp.setTotalScore(2.0);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet(new JObject { { "defalut", @"当前奇数页页码设置错误" }, { "even", @"当前偶数页页码设置错误" } });
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string o in sp.getWrongInfo()) { wrongInfo.Add(o); }
                    }
                    catch (System.Exception e) { wrongInfo.Add("评分点9.2异常" + e.Message); };

                    // The answer document is closed only inside its own branch, once the last
                    // point that needs it is done.
                    Common.Close(ref answer_doc);
                }

                //10.1
                try {
                    // Runs whenever the user document opened, even if the answer document did not,
                    // and only checks that the named PDF is in the user folder.
                    ScorePoint sp = new ScorePoint("10.1", CheckPrs.CheckFileExists(user_file_path, "北京政府统计工作年报.pdf"));
                    sp.setDescription("考生文件夹下应存在“北京政府统计工作年报.pdf”文件");
                    sp.setSolution("");
                    sp.setTotalScore(1.0);
                    sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    // The user folder path is joined into the message so the student sees where
                    // the file was expected.
                    sp.setWrongInfoTemplet(@"当前未找到""北京政府统计工作年报.pdf""文件，请检查是否已正确设置文件名并保存在考试文件夹(" + user_file_path + ")下!");
                    data.Add(sp.getResult());
                    totalScore += sp.getUserScore();
                    foreach (string o in sp.getWrongInfo()) { wrongInfo.Add(o); }
                }
                catch (System.Exception e) { wrongInfo.Add("评分点10.1异常" + e.Message); };

                // The user document is closed after 10.1, which reads no document content.
                Common.Close(ref user_doc);
            }

            // data, OpenDocErrors and WrongInfo are added only when non-empty, while Count, Score
            // and Style are always present. If the user document fails to open, the result has
            // Count 0 and Score 0, plus any errors.
            if (data.Any()) result.Add("data", data);
            if (openDocErrors.Any()) result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) result.Add("WrongInfo", wrongInfo);
            // Count is the number of points that produced a result, not the number of points
            // attempted.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            return result;
        }
        /// <summary>
        /// The result object and its arrays are created with the instance and filled by Check; a
        /// second call on the same instance would append to them and then fail on the repeated
        /// result.Add keys.
        /// </summary>
        JObject result = new JObject();
        JArray data = new JArray();
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();
    }
}
