/*
 * Grades a learner's edits to two presentations, PPT1.pptx and PPT2.pptx, by opening each learner
 * file alongside its answer file and running a fixed series of score points against the pair. Each
 * point builds a GetPropertiesDelegate that pulls a small JObject of chart facts out of a
 * document. It hands that delegate and both documents to CheckPrs, wraps the outcome in a
 * ScorePoint, and appends the result, the earned score and any wrong-info lines to shared instance
 * fields. Check runs the PPT1 group, then the PPT2 group, closing each pair before moving on, and
 * finally packs the accumulated fields into one JObject.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.ChartDrawing;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing.Charts;

namespace Ppt.Questions {
    /// <summary>
    /// Keeps per-call state in instance fields that Check fills and never clears, so a second Check
    /// on the same instance appends to the first call's data, messages and score rather than
    /// starting from zero.
    /// </summary>
    class question_151546 {
        /// <summary>
        /// Final report object; Check adds its keys only at the very end, after both groups of
        /// points have run.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// Holds one entry per score point that finished without an exception, in the order the
        /// points run; its Count becomes the reported Count.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Every message Common.OpenDoc yields for any of the four open attempts is appended here,
        /// whether or not the document then turns out null.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Learner-facing feedback: the wrong-info lines of each completed ScorePoint, plus one
        /// line for each point whose check threw, tagged with that point's id.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Sum of getUserScore over completed points. The per-point maxima set below add up to 58
        /// for PPT1 and 42 for PPT2, 100 in all, and a point that throws contributes nothing.
        /// </summary>
        private double totalScore;
        /// <summary>
        /// Each learner file and its answer file share a name and are told apart only by the
        /// directory argument given to Common.OpenDoc, user_file_path or answer_file_path.
        /// </summary>
        private const string user_file1 = "PPT1.pptx";
        private const string answer_file1 = "PPT1.pptx";
        private const string user_file2 = "PPT2.pptx";
        private const string answer_file2 = "PPT2.pptx";
        /// <summary>
        /// Filled through ref by Common.OpenDoc; each is tested for null before use and closed by
        /// Check once its group of points is done.
        /// </summary>
        private PresentationDocument user_doc1, answer_doc1;
        private PresentationDocument user_doc2, answer_doc2;

        /// <summary>
        /// Constant readiness flag; it does not look at any file.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Inside a group every point follows one pattern: build an extractor, score it inside its
        /// own try block, and on any exception record one message instead of a result, so a failing
        /// point never stops the later ones.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The answer file is opened only after the learner file opened; if the learner PPT1
            // document stays null, the whole PPT1 group is skipped and only OpenDoc's messages are
            // reported for it.
            foreach (var message in Common.OpenDoc(user_file_path, user_file1, ref user_doc1)) {
                openDocErrors.Add(message);
            }
            if (user_doc1 != null) {
                foreach (var message in Common.OpenDoc(answer_file_path, answer_file1, ref answer_doc1)) {
                    openDocErrors.Add(message);
                }
                // When the answer file fails to open, no PPT1 point runs, but the learner document
                // is still closed below.
                if (answer_doc1 != null) {
                    // 1.在第6张幻灯片上创建一个散点图图表
                    // 1.1检查散点图
                    GetPrs.GetPropertiesDelegate myGetPropertiesDelegate = (ref PresentationDocument doc) => {
                        // Emits type=true only when the plot area holds a ScatterChart whose style
                        // is lineMarker and that chart contains an Outline with round caps that
                        // has a NoFill child; in every other case the object stays empty. The same
                        // extractor is passed along with both documents, so it must read either
                        // one the same way.
                        JObject properties = new JObject();
                        JObject resultProperties = new JObject();
                        // Every PPT1 extractor locates the chart with these same arguments (6, 0,
                        // 0, 12192000, 6858000, 1); changing them in one point but not the others
                        // would make points examine different charts. A null result leaves the
                        // object empty.
                        var chartSpace = Common.GetChartSpace(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                        if (chartSpace != null) {
                            PlotArea plotArea = chartSpace.Descendants<PlotArea>().FirstOrDefault();
                            if (plotArea != null && plotArea.Any(e => e is ScatterChart)) {
                                // The first ScatterChart with the lineMarker style is taken, so a
                                // plot area holding several scatter charts passes this step if any
                                // one of them has that style.
                                ScatterChart scatterChart = plotArea.Elements<ScatterChart>().Where(c => c.ScatterStyle.Val.ToString() == "lineMarker").FirstOrDefault();
                                if (scatterChart != null) {
                                    // Descendants searches every depth under the scatter chart, so
                                    // an outline on the series, on a single data point or on a
                                    // marker all qualify.
                                    Outline outline = scatterChart.Descendants<Outline>().Where(l => l.CapType.ToString() == "rnd").FirstOrDefault();
                                    if (outline != null && outline.Any(e => e is NoFill))
                                        properties.Add("type", true);
                                }
                            }
                        }
                        return properties;
                    };
                    // The try covers both the comparison and the ScorePoint calls; an exception
                    // reaching the catch means this point adds nothing to data or totalScore and a
                    // message is logged instead.
                    try {
                        // CheckOpenXmlElementProperties receives both documents by ref together
                        // with the extractor; its return value is all the ScorePoint constructor
                        // gets besides the point id.
                        var score = new ScorePoint("1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc1, ref answer_doc1, myGetPropertiesDelegate));
                        score.setDescription("PPT1.pptx中，为第6张幻灯片创建一个散点图图表");
                        score.setSolution("");
                        // setTotalScore fixes this point's maximum; only the earned value from
                        // getUserScore is added to totalScore below.
                        score.setTotalScore(7);
                        score.setWrongInfoTemplet("当前未插入一个散点图图表");
                        // Every point in this class uses this same marking mode; only the id,
                        // texts and maximum differ from one point to the next.
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo()) {
                            wrongInfo.Add(info);
                        }
                    } catch (Exception e) {
                        // The message names the point id and carries e.Message, so the failing
                        // check can be identified; the point's marks are simply lost.
                        wrongInfo.Add($"评分点1异常!({e.Message})");
                    }

                    // 1.1 检查图表数据
                    try {
                        // Chart data comparison is left entirely to CheckPrs.CheckChartData,
                        // called with the same chart-locating arguments as the extractors; no
                        // local delegate is involved.
                        var score = new ScorePoint("1.1", CheckPrs.CheckChartData(ref user_doc1, ref answer_doc1, 6, 0, 0, 12192000, 6858000, 1));
                        score.setDescription("PPT1.pptx中，X轴数据来自“含水量%”列，Y轴数据来自“水活度”列");
                        score.setSolution("");
                        score.setTotalScore(7);
                        score.setWrongInfoTemplet("当前图表的数据未设置正确");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo()) {
                            wrongInfo.Add(info);
                        }
                    } catch (Exception e) {
                        wrongInfo.Add($"评分点1.1异常!({e.Message})");
                    }

                    // 1.2.1 横轴单位
                    myGetPropertiesDelegate = (ref PresentationDocument doc) => {
                        // Collects the bottom value axis's scaling and major-unit attributes as
                        // flat keys, then fills in defaults for the bounds and the unit when the
                        // file leaves them unset, so a chart relying on automatic axis settings
                        // can still produce explicit values.
                        JObject properties = new JObject();
                        var chartSpace = Common.GetChartSpace(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                        if (chartSpace != null) {
                            PlotArea plotArea = chartSpace.Descendants<PlotArea>().FirstOrDefault();
                            XValues xValues = plotArea.Descendants<XValues>().FirstOrDefault();

                            // minN starts at 10 and maxN at 0, so after the loop minN is the
                            // smaller of 10 and the least X value and maxN the larger of 0 and the
                            // greatest. Example: X values 12, 35 and 70 leave minN at 10 and maxN
                            // at 70.
                            double minN = 10;
                            double maxN = 0;
                            if (xValues != null && xValues.Descendants<NumericPoint>().Any()) {
                                foreach (var numericP in xValues.Descendants<NumericPoint>()) {
                                    // Each point's cached text is parsed as a double; text that
                                    // Double.Parse rejects throws out of the extractor and lands
                                    // in this point's catch.
                                    double X_D = Double.Parse(numericP.NumericValue.Text.ToString());
                                    if (X_D > maxN) {
                                        maxN = X_D;
                                    }
                                    if (X_D < minN) {
                                        minN = X_D;
                                    }
                                }
                            }
                            if (plotArea != null && plotArea.Any(e => e is ValueAxis)) {
                                // The horizontal axis of a scatter chart is a ValueAxis too, so it
                                // is told apart from the vertical one only by its axPos value b
                                // (bottom).
                                ValueAxis valueAxis = plotArea.Elements<ValueAxis>().Where(vA => vA.AxisPosition != null && vA.AxisPosition.Val.ToString() == "b").FirstOrDefault();
                                if (valueAxis != null) {
                                    // GetAllAttributes writes the element's attributes into
                                    // properties; the default checks below look for keys named
                                    // like scaling_max_val, scaling_min_val and majorUnit_val.
                                    if (valueAxis.Scaling != null)
                                        Common.GetAllAttributes(valueAxis.Scaling, valueAxis.Scaling.LocalName, ref properties);

                                    //检查主要刻度单位
                                    if (valueAxis.Any(e => e is MajorUnit)) {
                                        // Only the first MajorUnit child is read; without one,
                                        // majorUnit_val falls to the default of 10 below.
                                        var majorUnit = valueAxis.Elements<MajorUnit>().First();
                                        Common.GetAllAttributes(majorUnit, majorUnit.LocalName, ref properties);
                                    }
                                    // Worked case: with no max set and X values 12, 35 and 70,
                                    // maxN is 70, above 66.66, so scaling_max_val becomes 80; with
                                    // a largest X of 60 no max key is added at all.
                                    if (properties["scaling_max_val"] == null && maxN > 66.66)  //如果没有设置最大值且X轴数据点的最大值大于66.66，则最大值为80
                                    {
                                        properties.Add("scaling_max_val", "80");
                                    }

                                    // Because minN never rises above 10, this default applies
                                    // whenever no X value is zero or negative, including when the
                                    // series has no numeric points.
                                    if (properties["scaling_min_val"] == null && minN > 0)  //如果没有设置最小值且X轴数据点的最小值大于0，则最小值为0
                                    {
                                        properties.Add("scaling_min_val", "0");
                                    }
                                    // Unlike the bounds, the major-unit default has no condition:
                                    // any bottom axis without an explicit major unit reads as 10.
                                    if (properties["majorUnit_val"] == null) {
                                        properties.Add("majorUnit_val", "10");
                                    }
                                }
                            }
                        }
                        //生成目标数据
                        JObject myResult = new JObject();
                        // Keys whose value prints as an empty string are dropped, so an attribute
                        // that is present but blank counts the same as one that is absent.
                        foreach (var g in properties) {
                            if (g.Value.ToString().Length > 0) {
                                myResult.Add(g.Key, g.Value);
                            }
                        }
                        return myResult;
                    };
                    try {
                        var score = new ScorePoint("1.2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc1, ref answer_doc1, myGetPropertiesDelegate));
                        score.setDescription("PPT1.pptx中，应参照“PPT参考效果.docx”，设置水平轴的刻度单位、刻度线");
                        score.setSolution("");
                        score.setTotalScore(5); 
                        score.setWrongInfoTemplet("当前图表的水平轴的刻度单位、刻度线未设置正确");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo()) {
                            wrongInfo.Add(info);
                        }
                    } catch (Exception e) {
                        wrongInfo.Add($"评分点1.2.1异常!({e.Message})");
                    }

                    // 1.2.2 纵轴单位
                    myGetPropertiesDelegate = (ref PresentationDocument doc) => {
                        // Mirror of the horizontal-axis extractor for the left (l) value axis,
                        // with different seeds and thresholds and no major-unit default.
                        JObject properties = new JObject();
                        var chartSpace = Common.GetChartSpace(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                        if (chartSpace != null) {
                            PlotArea plotArea = chartSpace.Descendants<PlotArea>().FirstOrDefault();
                            YValues yValues = plotArea.Descendants<YValues>().FirstOrDefault();
                            // The seeds differ from the X axis: minN starts at 0 and can only
                            // fall, and maxN starts at 0.85 and can only rise. Example: Y values
                            // 0.3 and 0.92 give minN 0 and maxN 0.92.
                            double minN = 0;
                            double maxN = 0.85;
                            if (yValues != null && yValues.Descendants<NumericPoint>().Any()) {
                                foreach (var numericP in yValues.Descendants<NumericPoint>()) {
                                    double X_D = Double.Parse(numericP.NumericValue.Text.ToString());
                                    if (X_D > maxN) {
                                        maxN = X_D;
                                    }
                                    if (X_D < minN) {
                                        minN = X_D;
                                    }
                                }
                            }
                            if (plotArea != null && plotArea.Any(e => e is ValueAxis)) {
                                ValueAxis valueAxis = plotArea.Elements<ValueAxis>().Where(vA => vA.AxisPosition != null && vA.AxisPosition.Val.ToString() == "l").FirstOrDefault();
                                if (valueAxis != null) {
                                    if (valueAxis.Scaling != null)
                                        Common.GetAllAttributes(valueAxis.Scaling, valueAxis.Scaling.LocalName, ref properties);

                                    //检查主要刻度单位
                                    if (valueAxis.Any(e => e is MajorUnit)) {
                                        var majorUnit = valueAxis.Elements<MajorUnit>().First();
                                        Common.GetAllAttributes(majorUnit, majorUnit.LocalName, ref properties);
                                    }
                                    // With the example above, 0.92 lies between 0.85 and 1, so
                                    // scaling_max_val becomes 1; a largest Y of 1 or more, or of
                                    // 0.85 or less, adds nothing.
                                    if (properties["scaling_max_val"] == null && maxN > 0.85 && maxN <1){  //如果没有设置最大值且Y轴数据点的最大值大于0.85且小于1，则最大值为1

                                        properties.Add("scaling_max_val", "1");
                                    }

                                    // Since minN is at most 0, minN < 1 always holds, and the
                                    // default 0 is added unless some Y value is negative.
                                    if (properties["scaling_min_val"] == null && minN >= 0 && minN < 1){  //如果没有设置最小值且Y轴数据点的最小值在0到1之间，则最小值为0

                                        properties.Add("scaling_min_val", "0");
                                    }
                                }
                            }
                        }
                        // 生成目标数据
                        JObject myResult = new JObject();
                        // Same empty-value filter as the horizontal axis, applied before
                        // returning.
                        foreach (var g in properties) {
                            if (g.Value.ToString().Length > 0) {
                                myResult.Add(g.Key, g.Value);
                            }
                        }
                        return myResult;
                    };
                    try {
                        var score = new ScorePoint("1.2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc1, ref answer_doc1, myGetPropertiesDelegate));
                        score.setDescription("PPT1.pptx中，应参照“PPT参考效果.docx”，设置垂直轴的刻度单位、刻度线");
                        score.setSolution("");
                        score.setTotalScore(5);
                        score.setWrongInfoTemplet("当前图表的垂直轴的刻度单位、刻度线未设置正确");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo()) {
                            wrongInfo.Add(info);
                        }
                    } catch (Exception e) {
                        wrongInfo.Add($"评分点1.2.2异常!({e.Message})");
                    }

                    // 1.2.3 数据标记
                    myGetPropertiesDelegate = (ref PresentationDocument doc) => {
                        // Reports the symbol of the first scatter series' own marker as text; a
                        // series with no marker or no symbol yields an empty object.
                        JObject properties = new JObject();
                        var chartSpace = Common.GetChartSpace(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                        if (chartSpace != null) {
                            PlotArea plotArea = chartSpace.Descendants<PlotArea>().FirstOrDefault();
                            if (plotArea != null && plotArea.Descendants<ScatterChartSeries>().Any()) {
                                // Only the first series anywhere in the plot area is examined;
                                // markers on later series are ignored.
                                ScatterChartSeries scatterChartSeries = plotArea.Descendants<ScatterChartSeries>().FirstOrDefault();
                                if (scatterChartSeries.Marker != null && scatterChartSeries.Marker.Symbol != null) {
                                    properties.Add("symbol", scatterChartSeries.Marker.Symbol.Val.ToString());
                                }
                            }
                        }
                        return properties;
                    };
                    try {
                        var score = new ScorePoint("1.2.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc1, ref answer_doc1, myGetPropertiesDelegate));
                        score.setDescription("PPT1.pptx中，应参照“PPT参考效果.docx”，设置数据标记的类型");
                        score.setSolution("");
                        score.setTotalScore(6);
                        score.setWrongInfoTemplet("当前图表的数据标记的类型未设置为“圆形”");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo()) {
                            wrongInfo.Add(info);
                        }
                    } catch (Exception e) {
                        wrongInfo.Add($"评分点1.2.3异常!({e.Message})");
                    }

                    // 1.2.4 网格线
                    myGetPropertiesDelegate = (ref PresentationDocument doc) => {
                        // Records MajorGridlines_b and MajorGridlines_l only for axes that have
                        // major gridlines, so a missing key, not a false value, is what marks
                        // absent gridlines.
                        JObject properties = new JObject();
                        var chartSpace = Common.GetChartSpace(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                        if (chartSpace != null) {
                            PlotArea plotArea = chartSpace.Descendants<PlotArea>().FirstOrDefault();
                            if (plotArea != null && plotArea.Any(e => e is ValueAxis)) {
                                ValueAxis valueAxis = plotArea.Elements<ValueAxis>().Where(vA => vA.AxisPosition != null && vA.AxisPosition.Val.ToString() == "b").FirstOrDefault();
                                if (valueAxis != null && valueAxis.Any(e => e is MajorGridlines)) {
                                    properties.Add("MajorGridlines_b", true);
                                }
                                ValueAxis valueAxis1 = plotArea.Elements<ValueAxis>().Where(vA => vA.AxisPosition != null && vA.AxisPosition.Val.ToString() == "l").FirstOrDefault();
                                if (valueAxis1 != null && valueAxis1.Any(e => e is MajorGridlines)) {
                                    properties.Add("MajorGridlines_l", true);
                                }
                            }
                        }
                        return properties;
                    };
                    try {
                        var score = new ScorePoint("1.2.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc1, ref answer_doc1, myGetPropertiesDelegate));
                        score.setDescription("PPT1.pptx中，应参照“PPT参考效果.docx”，设置网格线");
                        score.setSolution("");
                        score.setTotalScore(3);
                        score.setWrongInfoTemplet("当前图表未设置主要横、纵网格线");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo()) {
                            wrongInfo.Add(info);
                        }
                    } catch (Exception e) {
                        wrongInfo.Add($"评分点1.2.4异常!({e.Message})");
                    }

                    // 1.3 数据标签
                    myGetPropertiesDelegate = (ref PresentationDocument doc) => {
                        // Maps each data point's X value to the text of its data label, so labels
                        // are matched by the point they belong to rather than by index alone.
                        JObject myResult = new JObject();
                        JObject properties = new JObject();
                        var chartSpace = Common.GetChartSpace(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                        if (chartSpace != null) {
                            PlotArea plotArea = chartSpace.Descendants<PlotArea>().FirstOrDefault();
                            if (plotArea != null && plotArea.Descendants<ScatterChartSeries>().Any()) {
                                ScatterChartSeries scatterChartSeries = plotArea.Descendants<ScatterChartSeries>().FirstOrDefault();
                                if (scatterChartSeries.Any(e => e is XValues)) {
                                    XValues xValues = scatterChartSeries.Elements<XValues>().FirstOrDefault();
                                    if (xValues.Descendants<NumericPoint>().Any()) {
                                        foreach (var numericP in xValues.Descendants<NumericPoint>()) {
                                            // First pass: index to point text. Example: points
                                            // with idx 0 = 12.5 and idx 1 = 30 give properties
                                            // {"0": "12.5", "1": "30"}. String points are used
                                            // only when the X values have no numeric points.
                                            properties.Add(numericP.Index.ToString(), numericP.InnerText);
                                        }
                                    } else if (xValues.Descendants<StringPoint>().Any()) {
                                        foreach (var stringP in xValues.Descendants<StringPoint>()) {
                                            properties.Add(stringP.Index.ToString(), stringP.InnerText);
                                        }
                                    }
                                }
                                if (scatterChartSeries.Descendants<DataLabel>().Any()) {
                                    foreach (var dataLabel in scatterChartSeries.Descendants<DataLabel>()) {
                                        // Second pass: a label whose idx has no X value is
                                        // skipped. With the map above, a label at idx 1 with text
                                        // 0.71 gives myResult["30"] = "0.71"; two points sharing
                                        // an X value leave only the later label under that key.
                                        if (properties[dataLabel.Index.Val.ToString()] != null) {
                                            var temp = properties[dataLabel.Index.Val.ToString()].ToString();
                                            // InnerText joins every text node beneath the dLbl
                                            // element, so a label that only switches on shown
                                            // values without typed text contributes an empty
                                            // string.
                                            myResult[temp] = dataLabel.InnerText;
                                        }
                                    }
                                }
                            }
                        }
                        // Only myResult is returned; the index map serves solely as a lookup for
                        // the second pass.
                        return myResult;
                    };
                    try {
                        var score = new ScorePoint("1.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc1, ref answer_doc1, myGetPropertiesDelegate));
                        score.setDescription("PPT1.pptx中，应参照“PPT参考效果.docx”，设置每个数据点的数据标签");
                        score.setSolution("");
                        score.setTotalScore(7);
                        score.setWrongInfoTemplet("当前图表数据标签的内容未设置正确");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo()) {
                            wrongInfo.Add(info);
                        }
                    } catch (Exception e) {
                        wrongInfo.Add($"评分点1.3异常!({e.Message})");
                    }

                    // 1.4 删掉围绕图表标签的布局
                    // 1.4.1 图表标题
                    myGetPropertiesDelegate = (ref PresentationDocument doc) => {
                        // When the chart has a Title element, the value is the InnerText of the
                        // whole chart element c, not just the title; with no title it is false.
                        JObject properties = new JObject();
                        var chartSpace = Common.GetChartSpace(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                        if (chartSpace != null) {
                            DocumentFormat.OpenXml.Drawing.Charts.Chart c = chartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().FirstOrDefault();
                            if (c.Title != null)
                                properties.Add("title", c.InnerText);
                            else
                                properties.Add("title", false);
                        }
                        return properties;
                    };
                    try {
                        var score = new ScorePoint("1.4.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc1, ref answer_doc1, myGetPropertiesDelegate));
                        score.setDescription("PPT1.pptx中，删除图表标题");
                        score.setSolution("");
                        score.setTotalScore(3);
                        score.setWrongInfoTemplet("当前图表的标题未删除");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo()) {
                            wrongInfo.Add(info);
                        }
                    } catch (Exception e) {
                        wrongInfo.Add($"评分点1.4.1异常!({e.Message})");
                    }
                    // 1.4.2 图表图例
                    myGetPropertiesDelegate = (ref PresentationDocument doc) => {
                        // Looks up the ChartPart rather than the ChartSpace, with the same
                        // locating arguments, and reads its ChartSpace; the null-conditional makes
                        // a chart space without a chart element report legend=false instead of
                        // throwing.
                        JObject properties = new JObject();
                        var chartPart = Common.GetChartPart(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                        if (chartPart != null) {
                            var chart = chartPart.ChartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().FirstOrDefault();
                            if (chart?.Legend != null)
                                properties.Add("legend", true);
                            else
                                properties.Add("legend", false);
                        }
                        return properties;
                    };
                    try {
                        var score = new ScorePoint("1.4.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc1, ref answer_doc1, myGetPropertiesDelegate));
                        score.setDescription("PPT2.pptx中，删除图例");
                        score.setSolution("");
                        score.setTotalScore(3);
                        score.setWrongInfoTemplet("当前图表的图例未删除");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo()) {
                            wrongInfo.Add(info);
                        }
                    } catch (Exception e) {
                        wrongInfo.Add($"评分点1.4.2异常!({e.Message})");
                    }
                    // 1.4.3 横坐标轴标题
                    myGetPropertiesDelegate = (ref PresentationDocument doc) => {
                        // Reports the full text of the bottom axis title under Title; no title, or
                        // no bottom axis, leaves the object empty.
                        JObject properties = new JObject();
                        var chartSpace = Common.GetChartSpace(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                        if (chartSpace != null) {
                            PlotArea plotArea = chartSpace.Descendants<PlotArea>().FirstOrDefault();
                            if (plotArea != null && plotArea.Any(e => e is ValueAxis)) {
                                ValueAxis valueAxis = plotArea.Elements<ValueAxis>().Where(vA => vA.AxisPosition != null && vA.AxisPosition.Val.ToString() == "b").FirstOrDefault();
                                if (valueAxis != null && valueAxis.Title != null) {
                                    properties.Add("Title", valueAxis.Title.InnerText);
                                }
                            }
                        }
                        return properties;
                    };
                    try {
                        var score = new ScorePoint("1.4.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc1, ref answer_doc1, myGetPropertiesDelegate));
                        score.setDescription("PPT1.pptx中，为图表设置横坐标轴标题为“含水量%”");
                        score.setSolution("同上。");
                        score.setTotalScore(6);
                        score.setWrongInfoTemplet("当前图表的横坐标标题未设置为“含水量%”");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo()) {
                            wrongInfo.Add(info);
                        }
                    } catch (Exception e) {
                        wrongInfo.Add($"评分点1.4.3异常!({e.Message})");
                    }
                    // 1.4.4 纵坐标轴标题
                    myGetPropertiesDelegate = (ref PresentationDocument doc) => {
                        // Like the bottom-axis title, plus vert: the text direction from the
                        // title's rich-text body properties, recorded only when that attribute is
                        // written, so a title relying on the default direction has no vert key.
                        JObject properties = new JObject();
                        var chartSpace = Common.GetChartSpace(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                        if (chartSpace != null) {
                            PlotArea plotArea = chartSpace.Descendants<PlotArea>().FirstOrDefault();
                            if (plotArea != null && plotArea.Any(e => e is ValueAxis)) {
                                ValueAxis valueAxis = plotArea.Elements<ValueAxis>().Where(vA => vA.AxisPosition != null && vA.AxisPosition.Val.ToString() == "l").FirstOrDefault();
                                if (valueAxis != null && valueAxis.Title != null) {
                                    DocumentFormat.OpenXml.Drawing.Charts.Title title = valueAxis.Title;
                                    properties.Add("Title", valueAxis.Title.InnerText);
                                    if (title.ChartText != null && title.ChartText.RichText != null && title.ChartText.RichText.BodyProperties != null && title.ChartText.RichText.BodyProperties.Vertical != null) 
                                    {
                                        // Vertical.ToString() gives the attribute's text as
                                        // written in the file, so the value stored is the OOXML
                                        // token itself.
                                        properties.Add("vert",title.ChartText.RichText.BodyProperties.Vertical.ToString()); 
                                    }
                                }
                            }
                        }
                        return properties;
                    };
                    try {
                        var score = new ScorePoint("1.4.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc1, ref answer_doc1, myGetPropertiesDelegate));
                        score.setDescription("PPT1.pptx中，为图表设置纵坐标轴标题为“水活度”");
                        score.setSolution("");
                        score.setTotalScore(6);
                        score.setWrongInfoTemplet("当前图表的纵坐标标题未设置为“水活度”，或者标题文本的方向不是竖向");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo()) {
                            wrongInfo.Add(info);
                        }
                    } catch (Exception e) {
                        wrongInfo.Add($"评分点1.4.4异常!({e.Message})");
                    }
                    // The answer document is closed first, inside the branch that opened it, and
                    // the learner document after it.
                    answer_doc1.Close();
                }
                user_doc1.Close();
            }

            // PPT2 is graded independently of PPT1: this runs even when PPT1 or its answer failed
            // to open, with the same open-then-check-null pattern.
            foreach (var message in Common.OpenDoc(user_file_path, user_file2, ref user_doc2)) {
                openDocErrors.Add(message);
            }
            if (user_doc2 != null) {
                foreach (var message in Common.OpenDoc(answer_file_path, answer_file2, ref answer_doc2)) {
                    openDocErrors.Add(message);
                }
                // If the answer PPT2 fails to open, none of 2.1 to 2.6 runs and Count stays at
                // whatever PPT1 produced.
                if (answer_doc2 != null) {
                    // 2.1 在第5张幻灯片上的右下方占位符插入布局为“带平滑线和数据标记的散点图”
                    GetPrs.GetPropertiesDelegate myGetPropertiesDelegate = (ref PresentationDocument doc) => {
                        // Emits type=true when a scatter chart with the smoothMarker style has a
                        // first series whose marker names a symbol other than none. A symbol
                        // element whose val is missing also passes, because null differs from the
                        // string none.
                        JObject properties = new JObject();
                        JObject resultProperties = new JObject();
                        // Part 2 extractors pass 5 as the first locating argument. Points 2.1, 2.4
                        // and 2.6 pass 0 as the second, while 2.2, 2.3 and 2.5 pass 3000000, so a
                        // change to one set of arguments does not carry over to the other.
                        var chartSpace = Common.GetChartSpace(ref doc, 5, 0, 0, 12192000, 6858000, 1);
                        if (chartSpace != null) {
                            PlotArea plotArea = chartSpace.Descendants<PlotArea>().FirstOrDefault();
                            if (plotArea != null && plotArea.Any(e => e is ScatterChart)) {
                                ScatterChart scatterChart = plotArea.Elements<ScatterChart>().Where(c => c.ScatterStyle.Val.ToString() == "smoothMarker").FirstOrDefault();
                                if (scatterChart != null) {
                                    var scatterChartSeries = scatterChart.Elements<ScatterChartSeries>().FirstOrDefault();
                                    if (scatterChartSeries != null) {
                                        var symbol = scatterChartSeries.Marker?.Symbol;
                                        if (symbol != null) {
                                            if (symbol.Val?.ToString() != "none")
                                                properties.Add("type", true);
                                        }
                                    }
                                    
                                }
                            }
                        }
                        return properties;
                    };
                    try {
                        var score = new ScorePoint("2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2, myGetPropertiesDelegate));
                        score.setDescription("PPT2.pptx中，应在第5张幻灯片的右下方占位符中插入带平滑线和数据标记的散点图");
                        score.setSolution("");
                        score.setTotalScore(8);
                        score.setWrongInfoTemplet("当前未插入布局为“带平滑线和数据标记的散点图”的图表");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo()) {
                            wrongInfo.Add(info);
                        }
                    } catch (Exception e) {
                        wrongInfo.Add($"评分点2.1异常!({e.Message})");
                    }

                    // 2.2 不显示图表图例、网格线、坐标轴和图表标题
                    myGetPropertiesDelegate = (ref PresentationDocument doc) => {
                        // Gathers everything the learner should have switched off into one object:
                        // title text or false, legend 1 or 0, per-axis gridline flags, and each
                        // axis's delete value when a delete element exists. When no chart is
                        // found, chartSpace=false is recorded, so the object is never empty in
                        // that case.
                        JObject properties = new JObject();
                        var chartSpace = Common.GetChartSpace(ref doc, 5, 3000000, 0, 12192000, 6858000, 1);
                        if (chartSpace != null) {
                            DocumentFormat.OpenXml.Drawing.Charts.Chart c = chartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().First();
                            if (c.Any(e => e is DocumentFormat.OpenXml.Drawing.Charts.Title)) {
                                // Here the title's own InnerText is used, unlike point 1.4.1,
                                // which takes the text of the whole chart element.
                                DocumentFormat.OpenXml.Drawing.Charts.Title title = c.Elements<DocumentFormat.OpenXml.Drawing.Charts.Title>().First();
                                properties.Add("title", title.InnerText);
                            } else {
                                properties.Add("title", false);
                            }
                            // Legend presence is stored as the numbers 1 and 0 rather than as
                            // booleans.
                            if (c.Legend != null)
                                properties.Add("legend", 1);
                            else
                                properties.Add("legend", 0);

                            PlotArea plotArea = chartSpace.Descendants<PlotArea>().FirstOrDefault();
                            if (plotArea != null) {
                                //检查横轴
                                ValueAxis valueAxis = plotArea.Elements<ValueAxis>().Where(vA => vA.AxisPosition != null && vA.AxisPosition.Val.ToString() == "b").FirstOrDefault();
                                if (valueAxis != null) {
                                    if (valueAxis.MajorGridlines != null)
                                        properties.Add("majorGridlines_b", true);
                                    else
                                        properties.Add("majorGridlines_b", false);
                                    // A hidden axis is marked by its delete element; its val is
                                    // stored as text, and an axis without a delete element gets no
                                    // key at all.
                                    if (valueAxis.Delete != null)
                                        properties.Add("valueAxisb", valueAxis.Delete.Val.ToString());
                                }
                                //检查纵轴
                                ValueAxis valueAxis1 = plotArea.Elements<ValueAxis>().Where(vA => vA.AxisPosition != null && vA.AxisPosition.Val.ToString() == "l").FirstOrDefault();
                                if (valueAxis1 != null) {
                                    if (valueAxis1.MajorGridlines != null)
                                        properties.Add("majorGridlines_l", true);
                                    else
                                        properties.Add("majorGridlines_l", false);
                                    if (valueAxis1.Delete != null)
                                        properties.Add("valueAxisl", valueAxis1.Delete.Val.ToString());
                                }
                            }
                        }
                        else {
                            properties.Add("chartSpace", false);
                        }
                        return properties;
                    };
                    try {
                        var score = new ScorePoint("2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2, myGetPropertiesDelegate));
                        score.setDescription("PPT2.pptx中，为图表设置不显示图表图例、网格线、坐标轴和图表标题");
                        score.setSolution("");
                        score.setTotalScore(6);
                        score.setWrongInfoTemplet("当前图表未设置不显示图表图例、网格线、坐标轴和图表标题");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo()) {
                            wrongInfo.Add(info);
                        }
                    } catch (Exception e) {
                        wrongInfo.Add($"评分点2.2异常!({e.Message})");
                    }

                    // 2.3 将数据标记设置为圆形大小7
                    myGetPropertiesDelegate = (ref PresentationDocument doc) => {
                        // Reports the first series' marker symbol and size as text, plus a Color
                        // entry from the marker's fill. That entry is the theme color name, or
                        // false when the theme color carries a luminance modulation, so a
                        // lightened or darkened variant never matches by name alone.
                        JObject properties = new JObject();
                        var chartSpace = Common.GetChartSpace(ref doc, 5, 3000000, 0, 12192000, 6858000, 1);
                        if (chartSpace != null) {
                            DocumentFormat.OpenXml.Drawing.Charts.Chart chart = chartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().First();
                            PlotArea plotArea = chartSpace.Descendants<PlotArea>().FirstOrDefault();
                            if (plotArea != null && plotArea.Any(e => e is ScatterChartSeries)) {
                                ScatterChartSeries scatterChartSeries = plotArea.Descendants<ScatterChartSeries>().FirstOrDefault();
                                if (scatterChartSeries.Marker != null) {
                                    if (scatterChartSeries.Marker.Symbol != null)
                                        properties.Add("symbol", scatterChartSeries.Marker.Symbol.Val.ToString());
                                    if (scatterChartSeries.Marker.Size != null)
                                        properties.Add("size", scatterChartSeries.Marker.Size.Val.ToString());
                                    
                                    // This is the first Marker anywhere under the series, fetched
                                    // with Descendants rather than through the Marker property
                                    // used just above.
                                    var marker = scatterChartSeries.Descendants<Marker>().First();
                                    if (marker.ChartShapeProperties != null) {
                                        // Only the first SchemeColor that has a val is read, from
                                        // anywhere in the marker's shape properties; a marker
                                        // colored only with RGB values produces no Color key.
                                        var scheme = marker.ChartShapeProperties.Descendants<SchemeColor>().Where(s => s.Val != null).FirstOrDefault();
                                        if (scheme != null) {
                                            if (scheme.Any(e => e is LuminanceModulation)) {
                                                properties.Add("Color", false);
                                            }else
                                            properties.Add("Color", scheme.Val.ToString());
                                        }
                                    }
                                }
                            }
                        }
                        return properties;
                    };
                    try {
                        var score = new ScorePoint("2.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2, myGetPropertiesDelegate));
                        score.setDescription("PPT2.pptx中，将图表数据标记设置为圆形、大小为7");
                        score.setSolution("");
                        score.setTotalScore(7);
                        score.setWrongInfoTemplet("当前图表的数据标记未设置为“圆形”，或者大小未设置为7");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo()) {
                            wrongInfo.Add(info);
                        }
                    } catch (Exception e) {
                        wrongInfo.Add($"评分点2.3异常!({e.Message})");
                    }

                    // 2.4检查图表的数据标记填充颜色
                    myGetPropertiesDelegate = (ref PresentationDocument doc) => {
                        // Repeats the color rule of 2.3 on its own, so this point scores only the
                        // marker color; it locates the chart with 0 as the second argument where
                        // 2.3 uses 3000000.
                        JObject properties = new JObject();
                        var chartSpace = Common.GetChartSpace(ref doc, 5, 0, 0, 12192000, 6858000, 1);
                        if (chartSpace != null) {
                            PlotArea plotArea = chartSpace.Descendants<PlotArea>().FirstOrDefault();
                            if (plotArea != null && plotArea.Descendants<ScatterChartSeries>().Any()) {
                                ScatterChartSeries scatterChartSeries = plotArea.Descendants<ScatterChartSeries>().FirstOrDefault();
                                if (scatterChartSeries.Marker != null) {

                                    var marker = scatterChartSeries.Descendants<Marker>().First();
                                    if (marker.ChartShapeProperties != null) {
                                        var scheme = marker.ChartShapeProperties.Descendants<SchemeColor>().Where(s => s.Val != null).FirstOrDefault();
                                        if (scheme != null) {
                                            if (scheme.Any(e => e is LuminanceModulation)) {
                                                properties.Add("Color", false);
                                            } else
                                                properties.Add("Color", scheme.Val.ToString());
                                        }
                                    }
                                }
                            }
                        }
                        return properties;
                    };
                    try {
                        var score = new ScorePoint("2.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2, myGetPropertiesDelegate));
                        score.setDescription("PPT2.pptx中，将图表数据标记设置填充颜色为“白色，文字1”");
                        score.setSolution("");
                        score.setTotalScore(7);
                        score.setWrongInfoTemplet("当前图表数据系列“金额（万瑞典克朗）”的数据标记的填充颜色未设置为“白色，文字1”");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo()) {
                            wrongInfo.Add(info);
                        }
                    } catch (Exception e) {
                        wrongInfo.Add($"评分点2.4异常!({e.Message})");
                    }

                    // 2.5 在图表区内为每个数据标记添加文本框注释，包含年份和奖金数额
                    myGetPropertiesDelegate = (ref PresentationDocument doc) => {
                        // Collects the text of every user shape in the chart's drawing part whose
                        // name contains either of the two literals below, each trimmed text
                        // becoming a key set to true; repeated texts collapse into one key, and
                        // shapes named otherwise are ignored.
                        JObject properties = new JObject();
                        var chartPart = Common.GetChartPart(ref doc, 5, 3000000, 0, 12192000, 6858000, 1);
                        // A chart with no drawing part, or a drawing part without user shapes,
                        // gives an empty object.
                        if (chartPart?.ChartDrawingPart?.UserShapes != null) {
                            foreach (DocumentFormat.OpenXml.Drawing.ChartDrawing.Shape sp in chartPart.ChartDrawingPart.UserShapes.Descendants<DocumentFormat.OpenXml.Drawing.ChartDrawing.Shape>().Where(sp => sp.NonVisualShapeProperties.NonVisualDrawingProperties.Name.ToString().Contains("文本框") || sp.NonVisualShapeProperties.NonVisualDrawingProperties.Name.ToString().Contains("TextBox"))) {
                                // Because the texts are the keys, annotations are matched by exact
                                // trimmed text, not by position or by which data point they sit
                                // beside.
                                properties[sp.InnerText.Trim()] = true;
                            }
                        }
                        return properties;
                    };
                    try {
                        var score = new ScorePoint("2.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2, myGetPropertiesDelegate));
                        score.setDescription("PPT2.pptx中，在图表区内为每个数据标记添加包含年份和奖金数额的文本框注释");
                        score.setSolution("");
                        score.setTotalScore(7);
                        score.setWrongInfoTemplet("当前图表内的数据标记未添加文本框注释，或者文本框注释的内容错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo()) {
                            wrongInfo.Add(info);
                        }
                    } catch (Exception e) {
                        wrongInfo.Add($"评分点2.5异常!({e.Message})");
                    }

                    // 2.6 添加边框，边框颜色与标题字体相同
                    myGetPropertiesDelegate = (ref PresentationDocument doc) => {
                        // Flattens the chart space's own shape properties (the chart area, not the
                        // plot area) into properties1. It then emits spPr_ln_solidFill=true only
                        // for a solid line fill of theme color accent1 without luminance
                        // modulation, or of the fixed RGB value F4B54B. Any other border gives an
                        // empty object.
                        JObject properties = new JObject();
                        JObject properties1 = new JObject();
                        var chartSpace = Common.GetChartSpace(ref doc, 5, 0, 0, 12192000, 6858000, 1);
                        if (chartSpace != null && chartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.ShapeProperties>().Any()) {
                            DocumentFormat.OpenXml.Drawing.Charts.ShapeProperties sProperties = chartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.ShapeProperties>().First();
                            Common.GetAllAttributes(sProperties, sProperties.LocalName, ref properties1);
                        }
                        // The lookups use the key names GetAllAttributes builds from the element
                        // path; a theme color with lumMod is a tinted variant and is rejected here
                        // even when its base is accent1.
                        if (properties1["spPr_ln_solidFill_schemeClr_val"] != null && properties1["spPr_ln_solidFill_schemeClr_val"].ToString() == "accent1" && properties1["spPr_ln_solidFill_schemeClr_lumMod_val"] == null) {
                            properties.Add("spPr_ln_solidFill", true);
                        } else if (properties1["spPr_ln_solidFill_srgbClr_val"] != null && properties1["spPr_ln_solidFill_srgbClr_val"].ToString() == "F4B54B") {
                            properties.Add("spPr_ln_solidFill", true);
                        }
                        return properties;
                    };
                    try {
                        var score = new ScorePoint("2.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2, myGetPropertiesDelegate));
                        score.setDescription("PPT2.pptx中，在图表区内添加图表区边框，边框颜色与标题字体颜色相同");
                        score.setSolution("");
                        score.setTotalScore(7);
                        score.setWrongInfoTemplet("当前图表未设置边框，或者边框的颜色未设置为与标题字体颜色一致");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo()) {
                            wrongInfo.Add(info);
                        }
                    } catch (Exception e) {
                        wrongInfo.Add($"评分点2.6异常!({e.Message})");
                    }

                    answer_doc2.Close();
                }

                user_doc2.Close();
            }


            // data is attached only when at least one point completed, and the message arrays only
            // when they are non-empty, while Score, Count and Style are always present.
            if (data.HasValues) {
                results.Add("data", data);
            }
            if (openDocErrors.Any()) {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any()) {
                results.Add("WrongInfo", wrongInfo);
            }
            results.Add("Score", totalScore);
            // Count covers completed points only: at most 17 (11 for PPT1, 6 for PPT2), fewer when
            // a file failed to open or a point threw.
            results.Add("Count", data.Count);
            results.Add("Style", "Table");
            return results;
        }
    }
}
