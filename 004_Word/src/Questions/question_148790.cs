/*
 * Grades a Word chart exercise. It opens a user copy and an answer copy of Word1.docx, then of
 * Word2.docx, and compares their chart and table properties across 21 score points: 14 for the
 * first file and 7 for the second. For each file the user document is opened first, and the answer
 * document is opened only if that worked. Each score point is built from a CheckPrs comparison and
 * given a description, a point value, a marking mode and a wrong-info message. Its result, score
 * and messages are then appended to shared instance fields, and each point runs in its own
 * try/catch so one failure does not stop the rest. Both documents of a file are closed after its
 * points, and Check finally packs the collected data, open errors, messages, count and score into
 * one JObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Office.Drawing;
using DocumentFormat.OpenXml.Office.CoverPageProps;
using DocumentFormat.OpenXml.Office.CustomUI;
using DocumentFormat.OpenXml.Office2010.Drawing;
using DocumentFormat.OpenXml.Office2010.Word;


namespace Word.Questions
{
    /// <summary>
    /// Per-run state lives in instance fields that are never cleared, so make a new instance for
    /// each submission. A second Check on the same instance would append to the same arrays, and it
    /// would call result.Add again with names already present, which JObject.Add rejects.
    /// </summary>
    class question_148790
    {

        /// <summary>
        /// Running sum of getUserScore from every score point that completes. The TotalScore values
        /// set below add up to 58 for Word1 (8+4+4+3+3+4+2+2+4+4+5+5+4+6) and 42 for Word2
        /// (4+8+8+4+8+5+5), so full marks come to 100.
        /// </summary>
        double totalScore = 0;

        /// <summary>
        /// Response object, filled only at the end of Check after both files have been graded.
        /// </summary>
        private JObject result = new JObject();
        /// <summary>
        /// Holds one getResult entry per score point that got past construction. Its size is
        /// reported as Count, so points that threw or were skipped lower it.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Collects every string Common.OpenDoc yields for either file, for either role.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Messages for the student: each score point's getWrongInfo lines, plus one line for each
        /// point that threw, tagged with its number.
        /// </summary>
        private JArray wrongInfo = new JArray();

        /// <summary>
        /// File names passed to Common.OpenDoc together with the folder path given to Check. The
        /// user and answer names are the same because the same file name is opened from different
        /// folders.
        /// </summary>
        const string user_file = "Word1.docx";
        const string source_file = "Word1.docx";
        const string answer_file = "Word1.docx";
        /// <summary>
        /// Assigned by Common.OpenDoc through its ref parameter. Check treats a null here as a
        /// failed open and skips grading that file.
        /// </summary>
        private WordprocessingDocument user_doc;
        private WordprocessingDocument source_doc;
        private WordprocessingDocument answer_doc;
        /// <summary>
        /// Same naming scheme for the second exercise file, which drives the Word2 block of Check.
        /// </summary>
        const string user_file_2 = "Word2.docx";
        const string source_file_2 = "Word2.docx";
        const string answer_file_2 = "Word2.docx";
        private WordprocessingDocument user_doc_2;
        private WordprocessingDocument source_doc_2;
        private WordprocessingDocument answer_doc_2;
        const string user_file_3 = "Word3.docx";
        const string source_file_3 = "Word3.docx";
        const string answer_file_3 = "Word3.docx";
        private WordprocessingDocument user_doc_3;
        private WordprocessingDocument source_doc_3;
        private WordprocessingDocument answer_doc_3;

        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Grades Word1 and then Word2 in a fixed order, and returns the result JObject.
        /// user_file_path and answer_file_path go to Common.OpenDoc together with the constant file
        /// names. If a user file is missing, all of that file's points are skipped. Count can then
        /// drop from 21 to 7 or to 14, and Score counts only the points that ran.
        /// </summary>
        public JObject Check(String user_file_path, String source_file_path, String answer_file_path)
        {
            //开始打开文档
            foreach (String err in Common.OpenDoc(user_file_path, user_file, ref this.user_doc))
            {
                // Error text is kept separately under OpenDocErrors. Whether Word1 is graded
                // depends only on user_doc being non-null once this loop has run.
                openDocErrors.Add(err);
            }
            // Without the user document no Word1 point is scored or added to data, and the answer
            // document is never opened.
            if (this.user_doc != null)
            {
                // The answer document is opened only after the user document opened. It is closed
                // before user_doc at the end, the reverse of the open order.
                foreach (String err in Common.OpenDoc(answer_file_path, answer_file, ref this.answer_doc))
                {
                    openDocErrors.Add(err);
                }
                // If the answer document fails to open, no Word1 point is recorded, but user_doc
                // is still closed after this block.
                if (this.answer_doc != null)
                {
                    //===题号1
                    try
                    {
                        // The delegate reads only from its doc parameter and adds two keys to
                        // values. The first holds the requested grouping property of chart 1's
                        // line chart, and the second holds the axis position found for the line
                        // chart with side "r". Both keys feed one 8-point score under the
                        // all-properties marking mode.
                        ScorePoint sp1dot1 = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate (ref WordprocessingDocument doc, ref JObject values)
                            {
                                JObject chartType = GetPrs.GetChartProperties(ref doc, 1, new List<string>() { "lineChart_grouping_val" });
                                JObject lineAxisInDoc = GetPrs.GetAxisPositionOfLineChartInPivotChart(ref doc, 1, "r");
                                values.Add("折线图类型", chartType);
                                values.Add("坐标位置", lineAxisInDoc);
                            }, CheckPrs.Mode.EQUAL));
                        sp1dot1.Description = "Word1.docx中，人力资源总量的图表类型为“带数据标记的折线图”，并勾选“次坐标轴”复选框";
                        sp1dot1.TotalScore = 8;
                        // With two keys under this mode, a wrong line chart grouping and a missing
                        // secondary axis both fail the point. The single template below covers
                        // either cause.
                        sp1dot1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp1dot1.WrongInfoTemplate = "当前折线图中名称设置错误，或者未勾选“次坐标轴”复选框";
                        // Each point appends its result first, then adds its score, then copies
                        // its messages. Every block below follows the same order.
                        data.Add(sp1dot1.getResult());
                        totalScore += sp1dot1.getUserScore();
                        foreach (String info in sp1dot1.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        // An exception from reading or comparing becomes one message tagged with
                        // the point number. The point then adds nothing to data or totalScore, and
                        // grading moves on to the next point.
                        wrongInfo.Add(@"评分点1.1异常!(" + e.Message + ")");
                    }
                    //题号2
                    try
                    {
                        // Compares the series text of chart 1 in the user and answer documents.
                        ScorePoint sp1dot2 = new ScorePoint("1.2", CheckPrs.CheckBarChartSeriesText(ref user_doc, ref answer_doc, 1, CheckPrs.Mode.EQUAL));
                        sp1dot2.Description = "Word1.docx中，图表系列应与样例图保持一致";
                        sp1dot2.TotalScore = 4;
                        sp1dot2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        // The default message assumes no chart was found. Once getUserData shows
                        // the user document produced any values, a chart exists, and the message
                        // is swapped for the series mismatch one. Points 1.4, 1.5, 1.9 and 1.12
                        // follow the same pattern.
                        sp1dot2.WrongInfoTemplate = "当前未存在图表";
                        if (sp1dot2.getUserData().HasValues)
                        {
                            sp1dot2.setWrongInfoTemplet("当前图表系列与样例图未保持一致");
                        }
                        data.Add(sp1dot2.getResult());
                        totalScore += sp1dot2.getUserScore();
                        foreach (String info in sp1dot2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点1.2异常!(" + e.Message + ")");
                    }
                    //题号3
                    try
                    {
                        ScorePoint sp1dot3 = new ScorePoint("1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate (ref WordprocessingDocument doc, ref JObject values)
                            {
                                // Finds the first drawing matched by "图表" through
                                // Common.GetDrawing. Each later step is guarded, so a missing
                                // drawing, reference or part leaves values empty.
                                DocumentFormat.OpenXml.Wordprocessing.Drawing drawing = Common.GetDrawing(ref doc, "图表", 1);
                                if (drawing != null)
                                {
                                    ChartReference chartReference = drawing.Descendants<ChartReference>().FirstOrDefault();
                                    if (chartReference != null && chartReference.Id != null)
                                    {
                                        // The chart reference's Id is a relationship id in the
                                        // main document part. GetPartById resolves it to the
                                        // ChartPart that holds the chart XML.
                                        ChartPart chartPart = (ChartPart)doc.MainDocumentPart.GetPartById(chartReference.Id);
                                        if (chartPart != null)
                                        {

                                            // Only the first chart style part is read. The key is
                                            // the style element's local name followed by _id, set
                                            // to true. For example, a style id of 201 adds
                                            // nothing, while any other id adds the key. So values
                                            // stays empty both for a chart still on 201 and for a
                                            // document with no chart.
                                            var chartStyle = chartPart.ChartStyleParts.FirstOrDefault().ChartStyle;
                                            if (chartStyle.Id != null && chartStyle.Id.ToString() != "201")
                                            {
                                                values.Add(chartStyle.LocalName + "_id", true);
                                            }
                                        }
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                        sp1dot3.Description = "Word1.docx中，参考样例图片，应用一种合适的图表样式";
                        sp1dot3.TotalScore = 4;
                        sp1dot3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        // Unlike 1.2, this message is never replaced. It is shown whether the
                        // style was not changed or the chart was not found.
                        sp1dot3.WrongInfoTemplate = "当前未应用图表样式";

                        data.Add(sp1dot3.getResult());
                        totalScore += sp1dot3.getUserScore();
                        foreach (String info in sp1dot3.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点1.3异常!(" + e.Message + ")");
                    }
                    //题号4
                    try
                    {
                        // Compares the title of the left value axis of chart 1. The {userValue}
                        // placeholder in the swapped template below is not filled here; the text
                        // goes to ScorePoint as written.
                        ScorePoint sp1dot4 = new ScorePoint("1.4", CheckPrs.CheckLeftValueAxisTitle(ref user_doc, ref answer_doc, 1, CheckPrs.Mode.EQUAL));
                        sp1dot4.Description = "Word1.docx中，参考样例图片，应设置图表的左侧纵坐标标题名称为“单位： %”";
                        sp1dot4.TotalScore = 3;
                        sp1dot4.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp1dot4.WrongInfoTemplate = "当前左侧纵坐标未存在标题名称";
                        if (sp1dot4.getUserData().HasValues)
                        {
                            sp1dot4.setWrongInfoTemplet("当前左侧纵坐标标题名称为“{userValue}”");
                        }
                        data.Add(sp1dot4.getResult());
                        totalScore += sp1dot4.getUserScore();
                        foreach (String info in sp1dot4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点1.4异常!(" + e.Message + ")");
                    }
                    //题号5
                    try
                    {
                        // Same pattern as 1.4, applied to the right value axis title of chart 1.
                        ScorePoint sp1dot5 = new ScorePoint("1.5", CheckPrs.CheckRightValueAxisTitle(ref user_doc, ref answer_doc, 1, CheckPrs.Mode.EQUAL));
                        sp1dot5.Description = "Word1.docx中，参考样例图片，应设置图表的右侧纵坐标标题名称为“单位： 万人”";
                        sp1dot5.TotalScore = 3;
                        sp1dot5.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp1dot5.WrongInfoTemplate = "当前右侧纵坐标未存在标题名称";
                        if (sp1dot5.getUserData().HasValues)
                        {
                            sp1dot5.setWrongInfoTemplet("当前右侧纵坐标标题名称为“{userValue}”");
                        }
                        data.Add(sp1dot5.getResult());
                        totalScore += sp1dot5.getUserScore();
                        foreach (String info in sp1dot5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点1.5异常!(" + e.Message + ")");
                    }
                    //题号6
                    try
                    {
                        // Compares only the legendPos_val property of chart 1, so the legend must
                        // sit in the same position as in the answer.
                        ScorePoint sp1dot6 = new ScorePoint("1.6", CheckPrs.CheckChartProperties(ref user_doc, ref answer_doc, 1, new List<string> { "legendPos_val" }));
                        sp1dot6.Description = "Word1.docx中，参考样例图片，图例位置应设置为顶部";
                        sp1dot6.TotalScore = 4;
                        sp1dot6.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp1dot6.WrongInfoTemplate = "当前插入图表的图例位置未设置为顶部";
                        data.Add(sp1dot6.getResult());
                        totalScore += sp1dot6.getUserScore();
                        foreach (String info in sp1dot6.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点1.6异常!(" + e.Message + ")");
                    }
                    //题号7
                    try
                    {
                        // Tick mark check on the first "图表" chart. Point 1.8 differs only in the
                        // last argument, 2 instead of 1, which matches the descriptions' left
                        // primary axis versus right secondary axis.
                        ScorePoint sp1dot7 = new ScorePoint("1.7", CheckPrs.CheckChartValueAxisTickMark(ref user_doc, ref answer_doc, "图表", 1, 1));
                        sp1dot7.Description = "Word1.docx中，参考样例图片，图表的左侧纵坐标轴的刻度线应设置为外部";
                        sp1dot7.TotalScore = 2;
                        sp1dot7.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp1dot7.WrongInfoTemplate = "当前图表的左侧纵坐标轴的刻度线未设置为外部";
                        data.Add(sp1dot7.getResult());
                        totalScore += sp1dot7.getUserScore();
                        foreach (String info in sp1dot7.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点1.7异常!(" + e.Message + ")");
                    }
                    //题号8
                    try
                    {
                        // Same call as 1.7 except the last argument is 2.
                        ScorePoint sp1dot8 = new ScorePoint("1.8", CheckPrs.CheckChartValueAxisTickMark(ref user_doc, ref answer_doc, "图表", 1, 2));
                        sp1dot8.Description = "Word1.docx中，参考样例图片，图表的右侧次要纵坐标轴的刻度线应设置为外部";
                        sp1dot8.TotalScore = 2;
                        sp1dot8.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp1dot8.WrongInfoTemplate = "当前图表的右侧次要纵坐标轴的刻度线未设置为外部";
                        data.Add(sp1dot8.getResult());
                        totalScore += sp1dot8.getUserScore();
                        foreach (String info in sp1dot8.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点1.8异常!(" + e.Message + ")");
                    }
                    //题号9
                    try
                    {
                        // In DrawingML a texture fill is stored as a tiled picture fill. That is
                        // why the texture the description asks for is checked as a blip fill on
                        // chart 1.
                        ScorePoint sp1dot9 = new ScorePoint("1.9", CheckPrs.CheckChartBlipFill(ref user_doc, ref answer_doc, "图表", 1));
                        sp1dot9.Description = "Word1.docx中，参考样例图片，图表区格式填充应设置为纹理填充的粉色面巾纸";
                        sp1dot9.TotalScore = 4;
                        sp1dot9.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp1dot9.WrongInfoTemplate = "当前图表区填充格式未修改";
                        // A chart area fill that was never changed leaves no user data, so the
                        // generic "not changed" message stays. Any recorded fill swaps in the
                        // texture-specific message.
                        if (sp1dot9.getUserData().HasValues)
                        {
                            sp1dot9.setWrongInfoTemplet("当前图表区格式填充未设置为纹理填充的粉色面巾纸");
                        }
                        data.Add(sp1dot9.getResult());
                        totalScore += sp1dot9.getUserScore();
                        foreach (String info in sp1dot9.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点1.9异常!(" + e.Message + ")");
                    }
                    //题号10
                    try
                    {
                        ScorePoint sp1dot10 = new ScorePoint("1.10", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate (ref WordprocessingDocument doc, ref JObject values)
                            {
                                // Same drawing, chart reference and ChartPart walk as in 1.3, and
                                // every step is guarded so that nothing is added to values if a
                                // link is missing.
                                DocumentFormat.OpenXml.Wordprocessing.Drawing drawing = Common.GetDrawing(ref doc, "图表", 1);
                                if (drawing != null)
                                {
                                    ChartReference chartReference = drawing.Descendants<ChartReference>().FirstOrDefault();
                                    if (chartReference != null && chartReference.Id != null)
                                    {
                                        ChartPart chartPart = (ChartPart)doc.MainDocumentPart.GetPartById(chartReference.Id);
                                        if (chartPart != null)
                                        {
                                            var chartSpace = chartPart.ChartSpace;
                                            // Takes the first c:chart of the chart space. Its plot
                                            // area's own shape properties hold the plot area fill.
                                            var chart = chartSpace?.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().FirstOrDefault();

                                            // On an OpenXmlElement, Any() tests for child
                                            // elements. A chart or plot area with no children adds
                                            // no key.
                                            if (chart.Any() && chart.PlotArea.Any())
                                            {

                                                var show_v_sp = chart.PlotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ShapeProperties>().FirstOrDefault();
                                                if (show_v_sp != null)
                                                {
                                                    // Both colours are the first match found anywhere
                                                    // under spPr, whether in the fill or the outline.
                                                    // The scheme colour bg1 is tried first, then the
                                                    // literal RGB value FFFFFF, and either sets color to
                                                    // true. For example, an srgbClr of FF0000 with no
                                                    // scheme colour gives false, and a plot area with no
                                                    // spPr adds no key at all.
                                                    var schemeColor = show_v_sp.Descendants<DocumentFormat.OpenXml.Drawing.SchemeColor>().FirstOrDefault();
                                                    var fixedColor = show_v_sp.Descendants<DocumentFormat.OpenXml.Drawing.RgbColorModelHex>().FirstOrDefault();
                                                    if (schemeColor != null && schemeColor.Val != null && schemeColor.Val.ToString() == "bg1")
                                                    {
                                                        values.Add("color", true);
                                                    }
                                                    else if (fixedColor != null && fixedColor.Val != null && fixedColor.Val.ToString() == "FFFFFF")
                                                    {
                                                        values.Add("color", true);
                                                    }
                                                    else
                                                    {
                                                        values.Add("color", false);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                        sp1dot10.Description = "Word1.docx中，参考样例图片，绘图区格式填充应设置为纯色填充，颜色为白色";
                        sp1dot10.TotalScore = 4;
                        sp1dot10.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp1dot10.WrongInfoTemplate = "当前绘图区格式填充未设置为纯色填充，颜色为白色";
                        data.Add(sp1dot10.getResult());
                        totalScore += sp1dot10.getUserScore();
                        foreach (String info in sp1dot10.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点1.10异常!(" + e.Message + ")");
                    }
                    //题号11
                    try
                    {
                        ScorePoint sp1dot11 = new ScorePoint("1.11", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate (ref WordprocessingDocument doc, ref JObject values)
                            {
                                // Common.GetChart fetches chart 1 directly, instead of going
                                // through the drawing walk used in 1.3 and 1.10.
                                DocumentFormat.OpenXml.Drawing.Charts.Chart chart = Common.GetChart(ref doc, 1);
                                if (chart != null)
                                {
                                    // showLeaderLines_val holds the first LineChart element of the
                                    // plot area. Only that line chart is examined.
                                    var showLeaderLines_val = chart.PlotArea.Elements<LineChart>().FirstOrDefault();
                                    if (showLeaderLines_val != null)
                                    {
                                        // The first outline anywhere under the line chart supplies
                                        // the dash, and that outline may belong to any of its
                                        // series. Its preset dash value is stored under type. A
                                        // missing outline or a missing line chart stores false
                                        // instead, so the key is present in those cases.
                                        DocumentFormat.OpenXml.Drawing.Outline outline = showLeaderLines_val.Descendants<DocumentFormat.OpenXml.Drawing.Outline>().FirstOrDefault();
                                        if (outline != null)
                                        {
                                            string type = outline.Elements<DocumentFormat.OpenXml.Drawing.PresetDash>().FirstOrDefault()?.Val?.ToString();
                                            if (type != "")
                                            {
                                                values.Add("type", type);
                                            }
                                        }
                                        else
                                        {
                                            values.Add("type", false);
                                        }
                                    }
                                    else
                                    {
                                        values.Add("type", false);
                                    }
                                }

                            }, CheckPrs.Mode.EQUAL));
                        sp1dot11.Description = "Word1.docx中，参考样例图片，应将折线图线条短划线类型设置为圆点";
                        sp1dot11.TotalScore = 5;
                        sp1dot11.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp1dot11.WrongInfoTemplate = "当前折线图线条短划线类型未设置为圆点";
                        data.Add(sp1dot11.getResult());
                        totalScore += sp1dot11.getUserScore();
                        foreach (String info in sp1dot11.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点1.11异常!(" + e.Message + ")");
                    }
                    //题号12
                    try
                    {
                        ScorePoint sp1dot12 = new ScorePoint("1.12", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate (ref WordprocessingDocument doc, ref JObject values)
                            {
                                DocumentFormat.OpenXml.Drawing.Charts.Chart chart = Common.GetChart(ref doc, 1);
                                if (chart != null)
                                {
                                    var showLeaderLines_val = chart.PlotArea.Elements<LineChart>().FirstOrDefault();
                                    if (showLeaderLines_val != null)
                                    {
                                        // Takes the first marker anywhere under the line chart. A
                                        // marker without a symbol or size element records marker
                                        // as false, and so does a plot area with no line chart.
                                        DocumentFormat.OpenXml.Drawing.Charts.Marker marker = showLeaderLines_val.Descendants<DocumentFormat.OpenXml.Drawing.Charts.Marker>().FirstOrDefault();
                                        if (marker != null && marker.Symbol != null && marker.Size != null)
                                        {
                                            string symbol = marker.Symbol.Val.ToString();
                                            string size = marker.Size.Val.ToString();

                                            // Only the built-in square marker is accepted. It adds
                                            // "symbol": true.
                                            if (symbol == "square")
                                            {
                                                values.Add("symbol", true);
                                            }
                                            // Size counts only when it is not 5. For example, a
                                            // square marker at size 7 adds both symbol and size, a
                                            // square at 5 adds only symbol, and a circle at 5 adds
                                            // neither, leaving values empty.
                                            if (size != "" && size != "5")
                                            {
                                                values.Add("size", true);
                                            }
                                        }
                                        else
                                        {
                                            values.Add("marker", false);
                                        }
                                    }
                                    else
                                    {
                                        values.Add("marker", false);
                                    }
                                }

                            }, CheckPrs.Mode.EQUAL));
                        sp1dot12.Description = "Word1.docx中，参考样例图片，应将折线图标记选项设置内置类型为方形，适当调整大小";
                        sp1dot12.TotalScore = 5;
                        sp1dot12.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp1dot12.WrongInfoTemplate = "当前未存在图表";
                        // If the user document produced no keys at all, the "no chart" default
                        // stays. That covers a missing chart and also a marker that earned neither
                        // key, such as a circle at size 5.
                        if (sp1dot12.getUserData().HasValues)
                        {
                            sp1dot12.setWrongInfoTemplet("当前折线图标记选项未设置内置类型为方形，或者未适当调整大小");
                        }
                        data.Add(sp1dot12.getResult());
                        totalScore += sp1dot12.getUserScore();
                        foreach (String info in sp1dot12.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点1.12异常!(" + e.Message + ")");
                    }
                    //题号13
                    try
                    {
                        ScorePoint sp1dot13 = new ScorePoint("1.13", CheckPrs.CheckMarkerOfLineChartInChart(ref user_doc, ref answer_doc, "图表", 1, false, false, true));
                        sp1dot13.Description = "Word1.docx中，参考样例图片，应将折线图标记颜色设置为红色";
                        sp1dot13.TotalScore = 4;
                        sp1dot13.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp1dot13.WrongInfoTemplate = "当前未将折线图标记颜色设置为红色";
                        data.Add(sp1dot13.getResult());
                        totalScore += sp1dot13.getUserScore();
                        foreach (String info in sp1dot13.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点1.13异常!(" + e.Message + ")");
                    }
                    //题号14
                    try
                    {
                        // Compares series overlap on the bar chart of the first "图表" chart,
                        // passing 1 as the last argument.
                        ScorePoint sp1dot14 = new ScorePoint("1.14", CheckPrs.CheckOverlapOfBarChartInChart(ref user_doc, ref answer_doc, "图表", 1, 1));
                        sp1dot14.Description = "Word1.docx中，参考样例图片，图表系列格式应设置系列重叠为0%";
                        sp1dot14.TotalScore = 6;
                        sp1dot14.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp1dot14.WrongInfoTemplate = "当前图表系列格式未设置系列重叠为0%";

                        data.Add(sp1dot14.getResult());
                        totalScore += sp1dot14.getUserScore();
                        foreach (String info in sp1dot14.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点1.14异常!(" + e.Message + ")");
                    }
                    // The answer document is closed and its field cleared before the user
                    // document, so no Word1 handle is left open during the Word2 block.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // Reached whether or not the answer document opened, so the Word1 user file is
                // released in either case.
                user_doc.Close();
                user_doc = null;
            }

            

            //开始打开文档
            foreach (String err in Common.OpenDoc(user_file_path, user_file_2, ref this.user_doc_2))
            {
                openDocErrors.Add(err);
            }
            // Word2 is graded independently of Word1. A failed Word1 open does not skip this
            // block, and its open errors join the same openDocErrors list.
            if (this.user_doc_2 != null)
            {
                // Same open order as Word1: the answer copy is opened only after the user copy
                // opened, and it is closed first.
                foreach (String err in Common.OpenDoc(answer_file_path, answer_file_2, ref this.answer_doc_2))
                {
                    openDocErrors.Add(err);
                }
                if (this.answer_doc_2 != null)
                {
                    //===题号1
                    try
                    {
                        // Whether the required pie chart is present is judged only through the
                        // ofPieChart_ofPieType_val property of chart 1.
                        ScorePoint sp2dot1 = new ScorePoint("2.1", CheckPrs.CheckChartProperties(ref user_doc_2, ref answer_doc_2, 1, new List<string> { "ofPieChart_ofPieType_val" }));
                        sp2dot1.Description = "Word2.docx中，在表格下方应存在一个饼图";
                        sp2dot1.TotalScore = 4;
                        // Points 2.1, 2.2 and 2.5 use the show-all-false-properties mode. The
                        // other Word2 points use the show-first mode, as Word1 does.
                        sp2dot1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        sp2dot1.WrongInfoTemplate = "当前表格下方未存在一个饼图”";
                        data.Add(sp2dot1.getResult());
                        totalScore += sp2dot1.getUserScore();
                        foreach (String info in sp2dot1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点2.1异常!(" + e.Message + ")");
                    }
                    
                    //题号2
                    try
                    {
                        // Compares ofPieChart_splitPos_val of chart 1, the property the
                        // description ties to the value 6 for the second plot area.
                        ScorePoint sp2dot2 = new ScorePoint("2.2", CheckPrs.CheckChartProperties(ref user_doc_2, ref answer_doc_2, 1, new List<string> { "ofPieChart_splitPos_val" }));
                        sp2dot2.Description = "Word2.docx中，参考样例图片，设置数据系列格式，应将“第二绘图区中的值”设置为6";
                        sp2dot2.TotalScore = 8;
                        sp2dot2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        // The {key} and {refValue} placeholders are not filled here; the template
                        // goes to ScorePoint as written.
                        sp2dot2.WrongInfoTemplate = "当前{key}设置错误，未设置为为{refValue}”";
                        data.Add(sp2dot2.getResult());
                        totalScore += sp2dot2.getUserScore();
                        foreach (String info in sp2dot2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点2.2常!(" + e.Message + ")");
                    }
                    //题号3
                    try
                    {
                        // Four data label flags are compared: category name, value, percent and
                        // leader lines. The description names only three, so showVal must also
                        // match whatever the answer sets.
                        ScorePoint sp2dot3 = new ScorePoint("2.3", CheckPrs.CheckChartProperties(ref user_doc_2, ref answer_doc_2, 1, new List<string> { "ofPieChart_ser_dLbls_showCatName_val", "ofPieChart_ser_dLbls_showVal_val", "ofPieChart_ser_dLbls_showPercent_val", "ofPieChart_ser_dLbls_showLeaderLines_val" }));
                        sp2dot3.Description = "Word2.docx中，参考样例图片，添加数据标签，勾选类别名称、百分比、显示引导线";
                        sp2dot3.TotalScore = 8;
                        sp2dot3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp2dot3.WrongInfoTemplate = "当前数据标签格式设置错误，未与参考样例图保持一致";
                        data.Add(sp2dot3.getResult());
                        totalScore += sp2dot3.getUserScore();
                        foreach (String info in sp2dot3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点2.3常!(" + e.Message + ")");
                    }
                    //题号4
                    try
                    {
                        // Only the label position of the of-pie series is compared, so the other
                        // label settings do not affect this point.
                        ScorePoint sp2dot4 = new ScorePoint("2.4", CheckPrs.CheckChartProperties(ref user_doc_2, ref answer_doc_2, 1, new List<string> { "ofPieChart_ser_dLbls_dLblPos_val" }));
                        sp2dot4.Description = "Word2.docx中，参考样例图片，设置数据标签位置为数据标签外";
                        sp2dot4.TotalScore = 4;
                        sp2dot4.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp2dot4.WrongInfoTemplate = "当前数据标签位置未设置为数据标签外";
                        data.Add(sp2dot4.getResult());
                        totalScore += sp2dot4.getUserScore();
                        foreach (String info in sp2dot4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点2.4常!(" + e.Message + ")");
                    }
                    //题号5
                    try
                    {
                        // Both autoTitleDeleted and the legend position are compared, so the
                        // title and the legend must both be deleted as in the answer.
                        ScorePoint sp2dot5 = new ScorePoint("2.5", CheckPrs.CheckChartProperties(ref user_doc_2, ref answer_doc_2, 1, new List<string> { "autoTitleDeleted_val", "legendPos_val" }));
                        sp2dot5.setDescription("Word2.docx中，删除图表的标题和图例");
                        sp2dot5.setTotalScore(8);
                        sp2dot5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // The JObject template maps each compared key to its own message, so a
                        // kept title and a kept legend are reported separately. Its keys must
                        // match the property names in the list passed to CheckChartProperties
                        // above, or that property has no message here.
                        JObject jObject = new JObject();
                        jObject.Add("autoTitleDeleted_val", "当前未删除图表标题");
                        jObject.Add("legendPos_val", "当前未删除图表图例");
                        sp2dot5.setWrongInfoTemplet(jObject);
                        data.Add(sp2dot5.getResult());
                        totalScore += sp2dot5.getUserScore();
                        foreach (String info in sp2dot5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点2.5异常!(" + e.Message + ")");
                    }
                    //题号6
                    try
                    {
                        ScorePoint sp2dot6 = new ScorePoint("2.6", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,
                            delegate (ref WordprocessingDocument doc, ref JObject values)
                            {
                                DocumentFormat.OpenXml.Wordprocessing.Drawing drawing = Common.GetDrawing(ref doc, "图表", 1);
                                if (drawing != null)
                                {
                                    ChartReference chartReference = drawing.Descendants<ChartReference>().FirstOrDefault();
                                    if (chartReference != null && chartReference.Id != null)
                                    {
                                        ChartPart chartPart = (ChartPart)doc.MainDocumentPart.GetPartById(chartReference.Id);
                                        if (chartPart != null)
                                        {
                                            // Here the style is read from the mc:AlternateContent
                                            // block of the chart space through the Office 2010
                                            // chart Style element. This differs from the chart
                                            // style part read in 1.3.
                                            var alternateContext = chartPart.ChartSpace?.Descendants<AlternateContent>().FirstOrDefault();
                                            if (alternateContext != null)
                                            {
                                                string chartStyleId = alternateContext.Descendants<DocumentFormat.OpenXml.Office2010.Drawing.Charts.Style>().FirstOrDefault().Val?.ToString();
                                                // style is true for any id other than 102 or an
                                                // empty string. For example, id 102 gives false and
                                                // any other id gives true. With no AlternateContent
                                                // the key is never added and values stays empty.
                                                if (chartStyleId != "" && chartStyleId != "102")
                                                {
                                                    values.Add("style", true);
                                                }
                                                else
                                                {
                                                    values.Add("style", false);
                                                }
                                            }
                                        }
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                        sp2dot6.Description = "Word2.docx中，参考样例图片，适当设置图表样式颜色";
                        sp2dot6.TotalScore = 5;
                        sp2dot6.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp2dot6.WrongInfoTemplate = "当前图表样式颜色设置错误";
                        data.Add(sp2dot6.getResult());
                        totalScore += sp2dot6.getUserScore();
                        foreach (String info in sp2dot6.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点2.6异常!(" + e.Message + ")");
                    }
                    //题号7
                    try
                    {
                        // The table deletion is judged by comparing all cell text of table 1 in
                        // the two documents, not by counting tables.
                        ScorePoint sp2dot7 = new ScorePoint("2.7", CheckPrs.CheckAllTableCellText(ref user_doc_2, ref answer_doc_2, 1));
                        sp2dot7.Description = "Word2.docx中，删除原先的表格";
                        sp2dot7.TotalScore = 5;
                        sp2dot7.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp2dot7.WrongInfoTemplate = "当前表格未删除";
                        data.Add(sp2dot7.getResult());
                        totalScore += sp2dot7.getUserScore();
                        foreach (String info in sp2dot7.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点2.7异常!(" + e.Message + ")");
                    }

                    // Both Word2 handles are closed and cleared in the same order as for Word1,
                    // answer first and then user.
                    answer_doc_2.Close();
                    answer_doc_2 = null;
                }
                user_doc_2.Close();
                user_doc_2 = null;
            }



            //添加json返回结果
            if (data.HasValues)
            {
                // The data key is written only when at least one point ran. Count below is always
                // written, so a run where neither file opened reports Count 0 and has no data key.
                result.Add("data", this.data);
            }
            // The error and message arrays are left out entirely when they are empty, instead of
            // being sent as empty lists.
            if (openDocErrors.Any())
            {
                result.Add("OpenDocErrors", this.openDocErrors);
            }
            if (wrongInfo.Any())
            {
                result.Add("WrongInfo", this.wrongInfo);
            }
            // Count is the number of points that reached data.Add, at most 21 (14 from Word1 and 7
            // from Word2). Score is the sum of user scores, out of 100.
            result.Add("Count", this.data.Count);
            result.Add("Score", this.totalScore);
            // Style is a fixed tag, unrelated to any chart style checked above.
            result.Add("Style", "Table");
            return result;
        }
    }
}
