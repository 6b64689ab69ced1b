/*
 * Grades a submitted PowerPoint file against an answer file and returns a JSON report. Check opens
 * the user document, then the answer document, and runs a long fixed sequence of scoring points.
 * Each point builds a ScorePoint from a CheckPrs call that gets both documents, sets its weight,
 * text and marking mode, appends its result to the shared result array, adds its user score to
 * totalScore and copies its wrong-info lines. Many points first declare a GetPropertiesDelegate
 * lambda that reads values from a document, and several points reuse one lambda with different key
 * filters. After both documents are closed, the arrays and totals are packed into one JObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Office.Drawing;
using VAL = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;
using A = DocumentFormat.OpenXml.Drawing;
using Newtonsoft.Json.Linq;

namespace Ppt.Questions
{
    /// <summary>
    /// Keeps all of its output in instance fields that Check fills as it goes. Check only adds to
    /// these fields and never clears them.
    /// </summary>
    class question_155077
    {
        /// <summary>
        /// The envelope that Check returns. Its keys are added only after every scoring point has
        /// run, so nothing in it depends on the order of the points, apart from the contents of the
        /// data array.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per scoring point that finishes without an exception, taken from getResult, in
        /// the order the points run. Its Count is reported as "Count". Inside each lambda body a
        /// local JObject is also named result and hides this field, so writes there never reach
        /// this array.
        /// </summary>
        JArray result = new JArray();
        /// <summary>
        /// Passed by ref to both Common.Open calls, so both the user file and the answer file can
        /// add to it. It goes out under "OpenDocErrors" only when it holds at least one entry.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Receives two kinds of text: the wrong-info lines of each finished ScorePoint, and a
        /// message built from an exception caught around a point. A point that throws therefore
        /// shows up only here. It adds nothing to totalScore and nothing to result.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// The running sum of getUserScore over the points that finished. The setTotalScore weights
        /// used in Check are 0.1 or 0.2, and a point that throws adds 0.
        /// </summary>
        double totalScore = 0;

        /// <summary>
        /// Both constants hold the same file name. Each is handed to Common.Open together with its
        /// own directory path, so the user copy and the answer copy are told apart by directory,
        /// not by file name.
        /// </summary>
        const string user_file = "yswg.pptx";
        const string answer_file = "yswg.pptx";
        /// <summary>
        /// These are filled only through the ref parameters of Common.Open, and set back to null
        /// after Close. They are fields because every CheckPrs call takes them by ref, and the
        /// lambdas receive whichever document the check hands them as their own ref parameter.
        /// </summary>
        PresentationDocument user_doc, answer_doc;

        /// <summary>
        /// Returns a fixed status string. Nothing in this class changes it, and Check does not
        /// consult it.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// The source_file_path parameter is never read in this method. Every scoring point runs
        /// only when both documents open. If either fails, the report still carries Score 0, Count
        /// 0 and whatever Common.Open put into openDocErrors. Each point sits in its own try/catch,
        /// so a missing slide, shape or attribute that throws costs only that point, and the checks
        /// after it still run.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The opens are nested, so the answer file is tried only after the user file succeeds.
            // The two calls pass different boolean flags but share the one openDocErrors array.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, true))
            {
                // If this open fails, the whole block of scoring points is skipped, but the user
                // document is still closed further down.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    //在第1张幻灯片前应插入1张新幻灯片
                    GetPrs.GetPropertiesDelegate getProperties1 = (ref PresentationDocument doc) =>
                    {
                        // Searches slide 2 for a fixed phrase. It returns {"newAdd": true} when
                        // the phrase is found, and an empty object when the slide is missing or
                        // the phrase is absent. Slide.InnerText joins only the text in the slide
                        // XML itself. Text inside a SmartArt graphic lives in separate diagram
                        // parts, which is why the persisted diagram drawing is searched as a
                        // second place.
                        JObject result = new JObject();
                        string text = "";
                        SlidePart slidePart = Common.GetSlidePart(ref doc, 2);
                        if (slidePart == null) return result;
                        text = slidePart.Slide?.InnerText;
                        // Text?. yields null when the slide has no Slide root, and the null test
                        // sends that case to the diagram search instead of throwing on Contains.
                        if (text != null && text.Contains("“微课”的核心组成内容"))
                        {
                            result.Add("newAdd", true);
                        }
                        else
                        {
                            // This is reached only when the slide's own text lacks the phrase.
                            // Only the first DiagramPersistLayoutPart is looked at, so a phrase
                            // held in a second diagram on the same slide is not found. A slide
                            // with no such part ends here with an empty result.
                            DiagramPersistLayoutPart layoutPart = slidePart.DiagramPersistLayoutParts.FirstOrDefault();
                            if (layoutPart == null) return result;
                            var drawing = layoutPart.Drawing;
                            if (drawing != null && drawing.InnerText.Contains("“微课”的核心组成内容"))
                            {
                                result.Add("newAdd", true);
                            }
                        }
                        return result;
                    };
                    try
                    {
                        // The lambda goes to CheckOpenXmlElementProperties together with both
                        // documents. Null sits in the key-list position. Later points put a list
                        // there to pick some of a lambda's output keys, while this lambda writes
                        // at most one key.
                        ScorePoint scorePoint_1_1 = new ScorePoint("1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties1, null, CheckPrs.CheckMode.Equal));
                        scorePoint_1_1.setDescription("在第1张幻灯片前应插入1张新幻灯片");
                        scorePoint_1_1.setSolution("");
                        scorePoint_1_1.setTotalScore(0.1);
                        scorePoint_1_1.setWrongInfoTemplet("当前未在最前面插入1张新幻灯片");
                        scorePoint_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Every point ends with the same three bookkeeping steps: getResult goes
                        // into the result array, getUserScore into totalScore, and each wrong-info
                        // string into wrongInfo. If getResult throws, the point's score is not
                        // added either, because all three steps are in the same try block.
                        result.Add(scorePoint_1_1.getResult());
                        totalScore += scorePoint_1_1.getUserScore();
                        foreach (string temp in scorePoint_1_1.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch(Exception e)
                    {
                        // The message carries the point id and the exception text. The result
                        // array gets no entry for this point, so "Count" counts only the points
                        // that finished.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }

                    //在最后1张幻灯片后应插入1张新幻灯片
                    try
                    {
                        // Uses a dedicated text search instead of a lambda. It passes -2 in both
                        // numeric positions, a fixed phrase and a false flag straight to
                        // CheckHasTextInSlide, so which slide is searched is decided entirely
                        // inside that method.
                        ScorePoint scorePoint_1_2 = new ScorePoint("1.2", CheckPrs.CheckHasTextInSlide(ref user_doc, ref answer_doc, -2, -2, "它最早是由美国", false, CheckPrs.CheckMode.Equal));
                        scorePoint_1_2.setDescription("在最后1张幻灯片后应插入1张新幻灯片");
                        scorePoint_1_2.setSolution("");
                        scorePoint_1_2.setTotalScore(0.1);
                        scorePoint_1_2.setWrongInfoTemplet("当前未在最后插入1张新幻灯片");
                        scorePoint_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_1_2.getResult());
                        totalScore += scorePoint_1_2.getUserScore();
                        foreach (string temp in scorePoint_1_2.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch(Exception e) {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }

                    //为整个演示文稿应用“平面”主题
                    try
                    {
                        // Apart from the two documents and the mode, the only argument is an empty
                        // string. Nothing here names the expected theme, so any change to that
                        // expectation must happen in CheckTheme or in the answer file.
                        ScorePoint scorePoint_1_3 = new ScorePoint("1.3", CheckPrs.CheckTheme(ref user_doc, ref answer_doc, "", CheckPrs.CheckMode.Equal));
                        scorePoint_1_3.setDescription("为整个演示文稿应用“平面”主题");
                        scorePoint_1_3.setSolution("");
                        scorePoint_1_3.setTotalScore(0.2);
                        scorePoint_1_3.setWrongInfoTemplet("当前主题未设置为“平面”");
                        scorePoint_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_1_3.getResult());
                        totalScore += scorePoint_1_3.getUserScore();
                        foreach (string temp in scorePoint_1_3.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch(Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }

                    //设置放映方式
                    try
                    {
                        // Takes no arguments beyond the documents and the mode. The slide-show
                        // type it looks at is chosen inside CheckPlayMode.
                        ScorePoint scorePoint_1_4 = new ScorePoint("1.4", CheckPrs.CheckPlayMode(ref user_doc, ref answer_doc, CheckPrs.CheckMode.Equal));
                        scorePoint_1_4.setDescription("放映方式应为“观众自行浏览（窗口）”");
                        scorePoint_1_4.setSolution("");
                        scorePoint_1_4.setTotalScore(0.2);
                        scorePoint_1_4.setWrongInfoTemplet("当前放映类型未设置为“观众自行浏览（窗口）”");
                        scorePoint_1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_1_4.getResult());
                        totalScore += scorePoint_1_4.getUserScore();
                        foreach (string temp in scorePoint_1_4.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }


                    //整个演示文稿的大小设置为“全屏显示（16:9）”
                    GetPrs.GetPropertiesDelegate getProperties2 = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        // Compares the slide width and height as text with two fixed EMU values.
                        // 9144000 / 5143500 ≈ 1.778, which is 16:9, and both values must match
                        // exactly. For example, a 16:9 size of 12192000 × 6858000 writes nothing
                        // here. Type is read only after the size matches. A missing Type gives
                        // null through ?. and leaves the result empty.
                        var slideSize = doc.PresentationPart.Presentation.SlideSize;
                        string cx = slideSize.Cx.ToString();
                        string cy = slideSize.Cy.ToString();
                        if (cx == "9144000" && cy == "5143500")
                        {
                            string type = slideSize.Type?.Value.ToString();
                            // The enum value is compared through its ToString text. The key sldSz
                            // is written only when the size and the type both hold, so the result
                            // has either one key or none.
                            if (type == "Screen16x9")
                            {
                                result.Add("sldSz", true);
                            }
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint scorePoint_1_5 = new ScorePoint("1.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties2, null, CheckPrs.CheckMode.Equal));
                        scorePoint_1_5.setDescription("幻灯片大小应为“全屏显示（16:9）”");
                        scorePoint_1_5.setSolution("");
                        scorePoint_1_5.setTotalScore(0.2);
                        scorePoint_1_5.setWrongInfoTemplet("当前幻灯片大小未设置为“全屏显示（16:9）”");
                        scorePoint_1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_1_5.getResult());
                        totalScore += scorePoint_1_5.getUserScore();
                        foreach (string temp in scorePoint_1_5.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常(" + e.Message + ")");
                    }
                    //除标题幻灯片外的幻灯片都插入幻灯片编号
                    GetPrs.GetPropertiesDelegate getProperties3 = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        // Requests the sldNum placeholder on slides 1 to 4 with the keys 1_sp to
                        // 4_sp, one for each slide. The loop reduces these entries to one verdict.
                        // Trace: 1_sp "False" gives true and continues, 2_sp with text gives true,
                        // and 3_sp "False" gives false and breaks. If no entries come back, no
                        // "result" key is written at all.
                        foreach (KeyValuePair<string, JToken> pair in GetPrs.GetShapeProperties(ref doc, new List<int>() { 1, 2, 3, 4 }, "", "sldNum", null, 1, new List<string>() { "1_sp", "2_sp", "3_sp", "4_sp" }))
                        {
                            if (pair.Key.Equals("1_sp"))
                            {
                                // Slide 1 must lack the number, and every other slide must have
                                // one. "False" is how a boolean false JValue prints through
                                // ToString, so the test depends on GetShapeProperties storing a
                                // bool for a missing shape.
                                if (pair.Value.ToString() == "False")
                                {
                                    result["result"] = true;
                                    continue;
                                }
                                result["result"] = false;
                                break;
                            }
                            // This runs for every key except 1_sp. A false entry stops the loop at
                            // once. Otherwise true is written again, so the value left at the end
                            // is true only if no entry failed.
                            if (pair.Value.ToString() == "False")
                            {
                                result["result"] = false;
                                break;
                            }
                            result["result"] = true;
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint scorePoint_1_6 = new ScorePoint("1.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties3, null, CheckPrs.CheckMode.Equal));
                        scorePoint_1_6.setDescription("除标题幻灯片外的幻灯片都插入幻灯片编号");
                        scorePoint_1_6.setSolution("");
                        scorePoint_1_6.setTotalScore(0.2);
                        scorePoint_1_6.setWrongInfoTemplet("当前未将除标题幻灯片外的幻灯片插入幻灯片编号，或者幻灯片编号设置错误");
                        scorePoint_1_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_1_6.getResult());
                        totalScore += scorePoint_1_6.getUserScore();
                        foreach (string temp in scorePoint_1_6.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.6异常!(" + e.Message + ")");
                    }

                    //标题幻灯片版式应为“标题幻灯片”
                    try
                    {
                        // Checks the layout of slide 1, with a false flag. Its wrong-info text
                        // carries a {refValue} token, as the layout checks for slides 2, 3 and 4
                        // do. Every other template in this method is fixed text.
                        ScorePoint scorePoint_2_1 = new ScorePoint("2.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 1 }, false, CheckPrs.CheckMode.Equal));
                        scorePoint_2_1.setDescription("第1张幻灯片，版式应为“标题幻灯片”");
                        scorePoint_2_1.setSolution("");
                        scorePoint_2_1.setTotalScore(0.2);
                        scorePoint_2_1.setWrongInfoTemplet("当前幻灯片的版式不是“{refValue}”");
                        scorePoint_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_2_1.getResult());
                        totalScore += scorePoint_2_1.getUserScore();
                        foreach (string temp in scorePoint_2_1.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }

                    //标题幻灯片 主标题内容设置正确
                    GetPrs.GetPropertiesDelegate getProperties4 = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        // Reads the ctrTitle placeholder text on slide 1, passing the name list
                        // {"标题"}. Only ASCII spaces are removed, so other whitespace stays. Either
                        // full-width or ASCII parentheses are accepted, and on a match the single
                        // ASCII form is stored. For example, "微课 （Micro-lecture）" and
                        // "微课(Micro-lecture)" both yield the same value. Text that merely contains
                        // the title also passes, because Contains is used.
                        foreach (KeyValuePair<string, JToken> pair in GetPrs.GetShapeProperties(ref doc, new List<int>() { 1 }, "", "ctrTitle", new List<string>() { "标题" }, 1, new List<string>() { "1_sp" }))
                        {
                            string text = pair.Value.ToString().Replace(" ", "");
                            // When nothing matches, the result stays empty.
                            if (text.Contains("微课（Micro-lecture）") || text.Contains("微课(Micro-lecture)"))
                            {
                                result.Add(pair.Key, "微课(Micro-lecture)");
                            }
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint scorePoint_2_2 = new ScorePoint("2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties4, null, CheckPrs.CheckMode.Equal));
                        scorePoint_2_2.setDescription("第1张幻灯片，主标题应为“微课（Micro-lecture）”");
                        scorePoint_2_2.setSolution("");
                        scorePoint_2_2.setTotalScore(0.2);
                        scorePoint_2_2.setWrongInfoTemplet("当前第1张幻灯片主标题内容设置错误");
                        scorePoint_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_2_2.getResult());
                        totalScore += scorePoint_2_2.getUserScore();
                        foreach (string temp in scorePoint_2_2.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Takes the whole 1_sp entry of the subtitle placeholder on slide 1. The
                        // next three points use the same lookup but narrow it to a single run
                        // property each.
                        ScorePoint scorePoint_2_3 = new ScorePoint("2.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "subTitle", new List<string> { "副标题" }, 1, new List<string>() { "1_sp" }, CheckPrs.CheckMode.Equal));
                        scorePoint_2_3.setDescription("第1张幻灯片，副标题应为“培训教程”");
                        scorePoint_2_3.setSolution("");
                        scorePoint_2_3.setTotalScore(0.2);
                        scorePoint_2_3.setWrongInfoTemplet("当前第1张幻灯片副标题内容设置错误");
                        scorePoint_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_2_3.getResult());
                        totalScore += scorePoint_2_3.getUserScore();
                        foreach (string temp in scorePoint_2_3.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The key goes to the first paragraph's first run (p0, r0). Later runs of
                        // the subtitle are not read, so a subtitle whose first run differs from
                        // the rest is judged by its first run alone. ea_typeface is the East Asian
                        // font attribute of DrawingML.
                        ScorePoint scorePoint_2_4 = new ScorePoint("2.4", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "subTitle", new List<string> { "副标题" }, 1, new List<string>() { "1_sp_txBody_p0_r0_rPr_ea_typeface" }, CheckPrs.CheckMode.Equal));
                        scorePoint_2_4.setDescription("第1张幻灯片，副标题应为微软雅黑");
                        scorePoint_2_4.setSolution("");
                        scorePoint_2_4.setTotalScore(0.1);
                        scorePoint_2_4.setWrongInfoTemplet("当前第1张幻灯片副标题字体设置错误");
                        scorePoint_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_2_4.getResult());
                        totalScore += scorePoint_2_4.getUserScore();
                        foreach (string temp in scorePoint_2_4.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // In DrawingML run properties, sz counts hundredths of a point, so the 48
                        // pt named in the description is stored as 4800. The value is compared as
                        // stored, with no conversion.
                        ScorePoint scorePoint_2_5 = new ScorePoint("2.5", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "subTitle", new List<string> { "副标题" }, 1, new List<string>() { "1_sp_txBody_p0_r0_rPr_sz" }, CheckPrs.CheckMode.Equal));
                        scorePoint_2_5.setDescription("第1张幻灯片，副标题应为48磅字");
                        scorePoint_2_5.setSolution("");
                        scorePoint_2_5.setTotalScore(0.1);
                        scorePoint_2_5.setWrongInfoTemplet("当前第1张幻灯片副标题字号设置错误");
                        scorePoint_2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_2_5.getResult());
                        totalScore += scorePoint_2_5.getUserScore();
                        foreach (string temp in scorePoint_2_5.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Reads an RGB hex value under solidFill. A colour set through a theme
                        // reference is written as schemeClr in DrawingML, so it does not produce
                        // this key.
                        ScorePoint scorePoint_2_6 = new ScorePoint("2.6", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "subTitle", new List<string> { "副标题" }, 1, new List<string>() { "1_sp_txBody_p0_r0_rPr_solidFill_srgbClr_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint_2_6.setDescription("第1张幻灯片，副标题应为蓝色（标准色）");
                        scorePoint_2_6.setSolution("");
                        scorePoint_2_6.setTotalScore(0.1);
                        scorePoint_2_6.setWrongInfoTemplet("当前第1张幻灯片副标题字体颜色设置错误");
                        scorePoint_2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_2_6.getResult());
                        totalScore += scorePoint_2_6.getUserScore();
                        foreach (string temp in scorePoint_2_6.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // This is the same layout check as 2.1, aimed at slide 2.
                        ScorePoint scorePoint_3_1 = new ScorePoint("3.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 2 }, false, CheckPrs.CheckMode.Equal));
                        scorePoint_3_1.setDescription("第2张幻灯片中，版式应为“标题和内容”");
                        scorePoint_3_1.setSolution("");
                        scorePoint_3_1.setTotalScore(0.2);
                        scorePoint_3_1.setWrongInfoTemplet("当前幻灯片的版式不是“{refValue}”");
                        scorePoint_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_3_1.getResult());
                        totalScore += scorePoint_3_1.getUserScore();
                        foreach (string temp in scorePoint_3_1.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Uses the placeholder type title, whereas slides 1 and 3 use ctrTitle for
                        // their headings, and compares the whole 2_sp entry.
                        ScorePoint scorePoint_3_2 = new ScorePoint("3.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 2 }, "", "title", new List<string> { "标题" }, 1, new List<string>() { "2_sp" }, CheckPrs.CheckMode.Equal));
                        scorePoint_3_2.setDescription("第2张幻灯片中，标题应为“微课定义”");
                        scorePoint_3_2.setSolution("");
                        scorePoint_3_2.setTotalScore(0.2);
                        scorePoint_3_2.setWrongInfoTemplet("当前第2张幻灯片标题内容设置错误");
                        scorePoint_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_3_2.getResult());
                        totalScore += scorePoint_3_2.getUserScore();
                        foreach (string temp in scorePoint_3_2.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                    }

                    GetPrs.GetPropertiesDelegate getProperties5 = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        // Writes layout true when slide 2 has at least one
                        // DiagramLayoutDefinitionPart. It then overwrites layout with false if any
                        // shape name still contains 内容. So a slide with a diagram but a leftover
                        // content shape scores false, a diagram alone scores true, and a slide
                        // with neither yields an empty object.
                        SlidePart slidePart = Common.GetSlidePart(ref doc, 2);
                        if (slidePart == null) return result;
                        if (slidePart.DiagramLayoutDefinitionParts.Count() > 0)
                        {
                            result["layout"] = true;
                        }
                        // Shapes are matched by the text of their non-visual name, not by
                        // placeholder type. A renamed content shape therefore escapes this test.
                        IEnumerable<P.Shape> contentShapes = slidePart.Slide?.Descendants<P.Shape>()
                            .Where(s => s.NonVisualShapeProperties.NonVisualDrawingProperties.Name.InnerText.Contains("内容"));
                        if (contentShapes.Count() > 0)
                        {
                            result["layout"] = false;
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint scorePoint_3_3 = new ScorePoint("3.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties5, null, CheckPrs.CheckMode.Equal));
                        scorePoint_3_3.setDescription("第2张幻灯片中，文本区内容应转换为SmartArt图形");
                        scorePoint_3_3.setSolution("");
                        scorePoint_3_3.setTotalScore(0.2);
                        scorePoint_3_3.setWrongInfoTemplet("当前未将文本区内容转换为SmartArt图形");
                        scorePoint_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_3_3.getResult());
                        totalScore += scorePoint_3_3.getUserScore();
                        foreach (string temp in scorePoint_3_3.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Checks the SmartArt layout part on slide 2. It passes 0, 0, 12192000,
                        // 6858000 and a count of 1.
                        ScorePoint scorePoint_3_4 = new ScorePoint("3.4", CheckPrs.CheckSmartArtLayoutPart(ref user_doc, ref answer_doc, 2, 0, 0, 12192000, 6858000, 1, CheckPrs.CheckMode.Equal));
                        scorePoint_3_4.setDescription("第2张幻灯片中，SmartArt布局应为“梯形列表”");
                        scorePoint_3_4.setSolution("");
                        scorePoint_3_4.setTotalScore(0.2);
                        scorePoint_3_4.setWrongInfoTemplet("当前SmartArt布局未设置为“梯形列表”");
                        scorePoint_3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_3_4.getResult());
                        totalScore += scorePoint_3_4.getUserScore();
                        foreach (string temp in scorePoint_3_4.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Each of these four numbers is 360000 beyond its partner in 3.4: −360000
                        // against 0, 12552000 against 12192000, and 7218000 against 6858000. 3.6
                        // repeats the same set, and an empty string follows the count of 1.
                        ScorePoint scorePoint_3_5 = new ScorePoint("3.5", CheckPrs.CheckSmartArtStyle(ref user_doc, ref answer_doc, 2, -360000, -360000, 12552000, 7218000, 1, "", CheckPrs.CheckMode.Equal));
                        scorePoint_3_5.setDescription("第2张幻灯片中，SmartArt样式应为“卡通”");
                        scorePoint_3_5.setSolution("");
                        scorePoint_3_5.setTotalScore(0.2);
                        scorePoint_3_5.setWrongInfoTemplet("当前SmartArt样式未设置为“卡通”");
                        scorePoint_3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_3_5.getResult());
                        totalScore += scorePoint_3_5.getUserScore();
                        foreach (string temp in scorePoint_3_5.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.5异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint_3_6 = new ScorePoint("3.6", CheckPrs.CheckSmartArtColor(ref user_doc, ref answer_doc, 2, -360000, -360000, 12552000, 7218000, 1, "", CheckPrs.CheckMode.Equal));
                        scorePoint_3_6.setDescription("第2张幻灯片中，SmartArt颜色应为“彩色填充-个性色2”");
                        scorePoint_3_6.setSolution("");
                        scorePoint_3_6.setTotalScore(0.2);
                        scorePoint_3_6.setWrongInfoTemplet("当前SmartArt颜色未设置为“彩色填充-个性色2”");
                        scorePoint_3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_3_6.getResult());
                        totalScore += scorePoint_3_6.getUserScore();
                        foreach (string temp in scorePoint_3_6.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.6异常!(" + e.Message + ")");
                    }

                    GetPrs.GetPropertiesDelegate getProperties7 = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        List<string> keys = new List<string>() { "1_cTn_presetID", "1_cTn_presetClass", "1_anim0_cBhvr_cTn_dur", "1_stCondLst_cond_delay", "1_bldGraphic_bldSub_bldDgm_bld" };
                        // Collects the SmartArt animations of slide 2, using three name fragments.
                        // For each of the five short keys it keeps the value of the first returned
                        // entry whose key contains that key. Substring matching means a longer key
                        // such as 11_cTn_presetID would also match 1_cTn_presetID, and the first
                        // hit in enumeration order wins. Keys with no hit are simply absent.
                        JObject animations = GetPrs.GetSmartArtAnimationsR(ref doc, 2, "", new List<string>() { "图示", "内容", "文本" }, 1, 1, new List<int>() { 1 });
                        foreach (string key in keys)
                        {
                            foreach (KeyValuePair<string, JToken> pair in animations)
                            {
                                if (pair.Key.Contains(key))
                                {
                                    result[key] = pair.Value;
                                    break;
                                }
                            }
                        }
                        return result;
                    };
                    try
                    {
                        // Points 3.7 to 3.10 share getProperties7, and each names the keys it
                        // scores. Here the preset id and the preset class are listed together,
                        // under the ALL_PROPERTIES marking mode.
                        ScorePoint scorePoint_3_7 = new ScorePoint("3.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties7, new List<string>() { "1_cTn_presetID", "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal));
                        scorePoint_3_7.setDescription("第2张幻灯片中，SmartArt动画应为“进入-翻转式由远及近”");
                        scorePoint_3_7.setSolution("");
                        scorePoint_3_7.setTotalScore(0.2);
                        scorePoint_3_7.setWrongInfoTemplet("当前SmartArt动画未设置为“进入-翻转式由远及近”");
                        scorePoint_3_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_3_7.getResult());
                        totalScore += scorePoint_3_7.getUserScore();
                        foreach (string temp in scorePoint_3_7.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.7异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Scores only the diagram build setting that sits under bldGraphic, which
                        // this lambda reads from the same animation lookup as 3.7.
                        ScorePoint scorePoint_3_8 = new ScorePoint("3.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties7, new List<string>() { "1_bldGraphic_bldSub_bldDgm_bld" }, CheckPrs.CheckMode.Equal));
                        scorePoint_3_8.setDescription("第2张幻灯片中，SmartArt动画效果选项应为“序列-逐个”");
                        scorePoint_3_8.setSolution("");
                        scorePoint_3_8.setTotalScore(0.2);
                        scorePoint_3_8.setWrongInfoTemplet("当前SmartArt动画效果未设置为“序列-逐个”");
                        scorePoint_3_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_3_8.getResult());
                        totalScore += scorePoint_3_8.getUserScore();
                        foreach (string temp in scorePoint_3_8.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.8异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The dur value is passed on as stored. Unlike getProperties10, this
                        // lambda does not divide by 1000, so both documents are compared in raw
                        // milliseconds. For example, 1.5 s is 1500.
                        ScorePoint scorePoint_3_9 = new ScorePoint("3.9", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties7, new List<string>() { "1_anim0_cBhvr_cTn_dur" }, CheckPrs.CheckMode.Equal));
                        scorePoint_3_9.setDescription("第2张幻灯片中，SmartArt动画持续时间应为1.5秒");
                        scorePoint_3_9.setSolution("");
                        scorePoint_3_9.setTotalScore(0.2);
                        scorePoint_3_9.setWrongInfoTemplet("当前SmartArt动画持续时间未设置为正确");
                        scorePoint_3_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_3_9.getResult());
                        totalScore += scorePoint_3_9.getUserScore();
                        foreach (string temp in scorePoint_3_9.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.9异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The delay is also compared in raw milliseconds, so the 0.5 s in the
                        // description is 500.
                        ScorePoint scorePoint_3_10 = new ScorePoint("3.10", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties7, new List<string>() { "1_stCondLst_cond_delay" }, CheckPrs.CheckMode.Equal));
                        scorePoint_3_10.setDescription("第2张幻灯片中，SmartArt动画延迟应为0.5秒");
                        scorePoint_3_10.setSolution("");
                        scorePoint_3_10.setTotalScore(0.2);
                        scorePoint_3_10.setWrongInfoTemplet("当前SmartArt动画延迟未设置为正确");
                        scorePoint_3_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_3_10.getResult());
                        totalScore += scorePoint_3_10.getUserScore();
                        foreach (string temp in scorePoint_3_10.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.10异常!(" + e.Message + ")");
                    }

                    GetPrs.GetPropertiesDelegate getProperties8 = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        List<string> keys = new List<string>() { "1_cTn_presetID", "1_cTn_presetClass", "1_cTn_nodeType", "1_stCondLst_cond_delay" };
                        // Reads the animations of the title placeholder on slide 2, with a
                        // trailing true flag, and picks four keys by substring as getProperties7
                        // does. nodeType holds the OOXML start mode, such as afterEffect or
                        // withEffect. 3.11 to 3.13 each score one part of this output.
                        JObject animations = GetPrs.GetShapeAnimationsR(ref doc, 2, "", "title", new List<string>() { "标题" }, 1, 1, new List<int>() { 1 }, true);
                        foreach (string key in keys)
                        {
                            foreach (KeyValuePair<string, JToken> pair in animations)
                            {
                                if (pair.Key.Contains(key))
                                {
                                    result[key] = pair.Value;
                                    break;
                                }
                            }
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint scorePoint_3_11 = new ScorePoint("3.11", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties8, new List<string>() { "1_cTn_presetID", "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal));
                        scorePoint_3_11.setDescription("第2张幻灯片中，标题动画应为“进入-空翻”");
                        scorePoint_3_11.setSolution("");
                        scorePoint_3_11.setTotalScore(0.2);
                        scorePoint_3_11.setWrongInfoTemplet("当前标题动画未设置为“进入-空翻”");
                        scorePoint_3_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_3_11.getResult());
                        totalScore += scorePoint_3_11.getUserScore();
                        foreach (string temp in scorePoint_3_11.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.11异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The start mode is scored alone. For "after previous", OOXML stores
                        // afterEffect.
                        ScorePoint scorePoint_3_12 = new ScorePoint("3.12", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties8, new List<string>() { "1_cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        scorePoint_3_12.setDescription("第2张幻灯片中，标题动画开始应为“上一动画之后”");
                        scorePoint_3_12.setSolution("");
                        scorePoint_3_12.setTotalScore(0.2);
                        scorePoint_3_12.setWrongInfoTemplet("当前标题动画开始未设置为“上一动画之后”");
                        scorePoint_3_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_3_12.getResult());
                        totalScore += scorePoint_3_12.getUserScore();
                        foreach (string temp in scorePoint_3_12.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.12异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The delay is again compared raw, so a 1 s delay is stored as 1000.
                        ScorePoint scorePoint_3_13 = new ScorePoint("3.13", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties8, new List<string>() { "1_stCondLst_cond_delay" }, CheckPrs.CheckMode.Equal));
                        scorePoint_3_13.setDescription("第2张幻灯片中，标题动画应“延迟1秒”");
                        scorePoint_3_13.setSolution("");
                        scorePoint_3_13.setTotalScore(0.2);
                        scorePoint_3_13.setWrongInfoTemplet("当前标题动画延时未设置正确");
                        scorePoint_3_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_3_13.getResult());
                        totalScore += scorePoint_3_13.getUserScore();
                        foreach (string temp in scorePoint_3_13.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.13异常!(" + e.Message + ")");
                    }

                    GetPrs.GetPropertiesDelegate getProperties9 = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        // Writes title only when the title lookup with the list {1} returns more
                        // than one entry, and Rectangle only when the SmartArt lookup with {2}
                        // does. The test is Count > 1, not Count > 0. An empty object is what both
                        // documents give when neither lookup meets it.
                        if (GetPrs.GetShapeAnimations(ref doc, 2, "", "title", new List<string>() { "标题" }, 1, 1, new List<int>() { 1 }, true).Count > 1)
                        {
                            result.Add("title", true);
                        }
                        if (GetPrs.GetSmartArtAnimations(ref doc, 2, "", new List<string>() { "图示", "内容", "文本" }, 1, 1, new List<int>() { 2 }).Count > 1)
                        {
                            result.Add("Rectangle", true);
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint scorePoint_3_14 = new ScorePoint("3.14", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties9, null, CheckPrs.CheckMode.Equal));
                        scorePoint_3_14.setDescription("第2张幻灯片中，动画顺序应先标题后图形");
                        scorePoint_3_14.setSolution("");
                        scorePoint_3_14.setTotalScore(0.2);
                        scorePoint_3_14.setWrongInfoTemplet("当前动画顺序未设置为先标题后图形");
                        scorePoint_3_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_3_14.getResult());
                        totalScore += scorePoint_3_14.getUserScore();
                        foreach (string temp in scorePoint_3_14.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.14异常!(" + e.Message + ")");
                    }


                    try
                    {
                        // This is the same layout check as 2.1, aimed at slide 3.
                        ScorePoint scorePoint_4_1 = new ScorePoint("4.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 3 }, false, CheckPrs.CheckMode.Equal));
                        scorePoint_4_1.setDescription("第3张幻灯片中，版式应为“两栏内容”");
                        scorePoint_4_1.setSolution("");
                        scorePoint_4_1.setTotalScore(0.2);
                        scorePoint_4_1.setWrongInfoTemplet("当前幻灯片的版式不是“{refValue}”");
                        scorePoint_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_4_1.getResult());
                        totalScore += scorePoint_4_1.getUserScore();
                        foreach (string temp in scorePoint_4_1.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Looks for a ctrTitle placeholder on slide 3, like the slide 1 heading,
                        // and compares the whole 3_sp entry.
                        ScorePoint scorePoint_4_2 = new ScorePoint("4.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 3 }, "", "ctrTitle", new List<string> { "标题" }, 1, new List<string>() { "3_sp" }, CheckPrs.CheckMode.Equal));
                        scorePoint_4_2.setDescription("第3张幻灯片中，主标题应为“the One Minute Professor”");
                        scorePoint_4_2.setSolution("");
                        scorePoint_4_2.setTotalScore(0.2);
                        scorePoint_4_2.setWrongInfoTemplet("当前第3张幻灯片主标题内容设置错误");
                        scorePoint_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_4_2.getResult());
                        totalScore += scorePoint_4_2.getUserScore();
                        foreach (string temp in scorePoint_4_2.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }

                    GetPrs.GetPropertiesDelegate getProperties17 = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        // Takes the image_hash of a picture on slide 3 and sets it against
                        // Common.GetImageHash of PPT1.jpg. The file path is built by plain
                        // concatenation, so user_file_path must end with a directory separator.
                        // That reference path does not depend on the doc argument, so the same
                        // image is used whichever document the lambda reads. Without an
                        // image_hash, the object stays empty.
                        JObject r = GetPrs.GetPicturePropertiesInSlide(ref doc, 3, 3657600, 0, 12192000, 6858000, new List<string>() { "image_hash" });
                        if (r["image_hash"] != null)
                        {
                            result["result"] = Common.ImageSimilar(r["image_hash"].ToString(),
                                Common.GetImageHash(user_file_path + "PPT1.jpg"));
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint scorePoint_4_3 = new ScorePoint("4.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties17, null, CheckPrs.CheckMode.Equal));
                        scorePoint_4_3.setDescription("第3张幻灯片中，右侧内容区应插入图片PPT1.jpg");
                        scorePoint_4_3.setSolution("");
                        scorePoint_4_3.setTotalScore(0.2);
                        scorePoint_4_3.setWrongInfoTemplet("当前右侧栏未插入图片“PPT1.jpg”");
                        scorePoint_4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_4_3.getResult());
                        totalScore += scorePoint_4_3.getUserScore();
                        foreach (string temp in scorePoint_4_3.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常" + e.Message);
                    }
                    //设置图片的高度
                    try
                    {
                        // This point and 4.5 pass 0 and 12190000, whereas 4.3 and 4.8 to 4.10 pass
                        // 3657600 and 12192000 to the same picture lookup. The two sets are
                        // separate, so changing one leaves the other alone. noChangeAspect is the
                        // picLocks flag for locking the aspect ratio.
                        ScorePoint scorePoint_4_4 = new ScorePoint("4.4", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 3,
                            0, 0, 12190000, 6858000, new List<string>() { "pic_nvPicPr_cNvPicPr_picLocks_noChangeAspect" }, CheckPrs.CheckMode.Equal));
                        scorePoint_4_4.setDescription("第3张幻灯片中，图片应“锁定纵横比”");
                        scorePoint_4_4.setSolution("");
                        scorePoint_4_4.setTotalScore(0.1);
                        scorePoint_4_4.setWrongInfoTemplet("当前图片未“锁定纵横比”");
                        scorePoint_4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_4_4.getResult());
                        totalScore += scorePoint_4_4.getUserScore();
                        foreach (string temp in scorePoint_4_4.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Compares the raw EMU height, without the centimetre conversion used by
                        // 4.6 and 4.7. A 10 cm height is 3600000 EMU.
                        ScorePoint scorePoint_4_5 = new ScorePoint("4.5", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 3,
                            0, 0, 12190000, 6858000, new List<string>() { "pic_spPr_xfrm_ext_cy" }, CheckPrs.CheckMode.Equal));
                        scorePoint_4_5.setDescription("第3张幻灯片中，图片高度应为10厘米");
                        scorePoint_4_5.setSolution("");
                        scorePoint_4_5.setTotalScore(0.1);
                        scorePoint_4_5.setWrongInfoTemplet("当前图片高度设置错误");
                        scorePoint_4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_4_5.getResult());
                        totalScore += scorePoint_4_5.getUserScore();
                        foreach (string temp in scorePoint_4_5.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + e.Message + ")");
                    }

                    GetPrs.GetPropertiesDelegate getProperties13 = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        // Converts the picture offsets on slide 3 from EMU to centimetres at
                        // 360000 EMU per cm, rounded to two decimals. For example, 4320000 gives
                        // 12.0 and 1080000 gives 3.0, matching the 12 cm and 3 cm in 4.6 and 4.7.
                        // Small EMU differences that round to the same hundredth compare equal. If
                        // a value is not numeric, double.Parse throws and the point is lost.
                        JObject originR = GetPrs.GetPicturePropertiesInSlide(ref doc, 3, 3657600, 0, 12192000, 6858000, new List<string>() { "pic_spPr_xfrm_off_x", "pic_spPr_xfrm_off_y" });
                        foreach (KeyValuePair<string, JToken> pair in originR)
                        {
                            double r = Math.Round(double.Parse("" + pair.Value) / 360000, 2);
                            result.Add(pair.Key, r);
                        }
                        return result;
                    };

                    try
                    {
                        // Only the x offset is kept from this lambda's output. 4.7 reuses the
                        // lambda and keeps only the y offset.
                        ScorePoint scorePoint_4_6 = new ScorePoint("4.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties13, new List<string>() { "pic_spPr_xfrm_off_x" }, CheckPrs.CheckMode.Equal));
                        scorePoint_4_6.setDescription("第3张幻灯片中，图片水平位置应为“12厘米”、“从左上角”");
                        scorePoint_4_6.setSolution("");
                        scorePoint_4_6.setTotalScore(0.2);
                        scorePoint_4_6.setWrongInfoTemplet("当前图片水平位置设置错误");
                        scorePoint_4_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_4_6.getResult());
                        totalScore += scorePoint_4_6.getUserScore();
                        foreach (string temp in scorePoint_4_6.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.6异常!(" + e.Message + ")");
                    }
                    try
                    {
                        //设置图片垂直位置
                        ScorePoint scorePoint_4_7 = new ScorePoint("4.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties13, new List<string>() { "pic_spPr_xfrm_off_y" }, CheckPrs.CheckMode.Equal));
                        scorePoint_4_7.setDescription("第3张幻灯片中，图片垂直位置应为“3厘米”、“从左上角”");
                        scorePoint_4_7.setSolution("");
                        scorePoint_4_7.setTotalScore(0.2);
                        scorePoint_4_7.setWrongInfoTemplet("当前图片垂直位置设置错误");
                        scorePoint_4_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_4_7.getResult());
                        totalScore += scorePoint_4_7.getUserScore();
                        foreach (string temp in scorePoint_4_7.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.7异常!(" + e.Message + ")");
                    }


                    try
                    {
                        // The picture style is judged by three stored attributes: the preset
                        // geometry, the line's RGB colour and the outer shadow blur radius. Under
                        // this marking mode all three are listed together.
                        ScorePoint scorePoint_4_8 = new ScorePoint("4.8", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 3,
                            3657600, 0, 12192000, 6858000, new List<string>() { "pic_spPr_prstGeom_prst", "pic_spPr_ln_solidFill_srgbClr_val", "pic_spPr_effectLst_outerShdw_blurRad" }, CheckPrs.CheckMode.Equal));
                        scorePoint_4_8.setDescription("第3张幻灯片中，图片样式应为“金属椭圆”");
                        scorePoint_4_8.setSolution("");
                        scorePoint_4_8.setTotalScore(0.2);
                        scorePoint_4_8.setWrongInfoTemplet("当前图片样式设置错误");
                        scorePoint_4_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_4_8.getResult());
                        totalScore += scorePoint_4_8.getUserScore();
                        foreach (string temp in scorePoint_4_8.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.8异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The bevel is judged by its width, its height and its preset name, all
                        // read from the top bevel under sp3d.
                        ScorePoint scorePoint_4_9 = new ScorePoint("4.9", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 3,
                            3657600, 0, 12192000, 6858000, new List<string>() { "pic_spPr_sp3d_bevelT_w", "pic_spPr_sp3d_bevelT_h", "pic_spPr_sp3d_bevelT_prst" }, CheckPrs.CheckMode.Equal));
                        scorePoint_4_9.setDescription("第3张幻灯片中，图片效果应为“棱台-斜面”");
                        scorePoint_4_9.setSolution("");
                        scorePoint_4_9.setTotalScore(0.2);
                        scorePoint_4_9.setWrongInfoTemplet("当前图片效果设置错误");
                        scorePoint_4_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_4_9.getResult());
                        totalScore += scorePoint_4_9.getUserScore();
                        foreach (string temp in scorePoint_4_9.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.9异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The artistic effect is read through a key path that runs into the blip's
                        // extension list down to an image effect entry. The key has to match that
                        // stored path exactly.
                        ScorePoint scorePoint_4_10 = new ScorePoint("4.10", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 3,
                            3657600, 0, 12192000, 6858000, new List<string>() { "pic_blipFill_blip_extLst_ext0_imgProps_imgLayer_imgEffect_artisticMosiaicBubbles" }, CheckPrs.CheckMode.Equal));
                        scorePoint_4_10.setDescription("第3张幻灯片中，图片艺术效果应为“马赛克气泡”");
                        scorePoint_4_10.setSolution("");
                        scorePoint_4_10.setTotalScore(0.2);
                        scorePoint_4_10.setWrongInfoTemplet("当前图片艺术效果设置错误");
                        scorePoint_4_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_4_10.getResult());
                        totalScore += scorePoint_4_10.getUserScore();
                        foreach (string temp in scorePoint_4_10.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.10异常!(" + e.Message + ")");
                    }
                    //设置图片动画 4.11-4.14
                    GetPrs.GetPropertiesDelegate getProperties10 = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        List<string> keys = new List<string>() { "1_cTn_presetID", "1_cTn_presetClass", "1_anim0_cBhvr_cTn_dur", "1_stCondLst_cond_delay", "1_cTn_nodeType" };
                        // Reads the picture animations on slide 3. Any entry whose key contains
                        // the duration key is converted from milliseconds to seconds and rounded,
                        // for example 1500 → 1.5. It is always stored under the fixed duration
                        // key, whichever key the outer loop is seeking. Other keys are copied raw.
                        JObject animations = GetPrs.GetPictureAnimationsR(ref doc, 3, 3657600, 0, 12192000, 6858000, 1, 1, new List<int>() { 1 });
                        foreach (string key in keys)
                        {
                            foreach (KeyValuePair<string, JToken> pair in animations)
                            {
                                if (pair.Key.Contains("1_anim0_cBhvr_cTn_dur"))
                                {
                                    double duration = Math.Round(double.Parse(pair.Value.ToString()) / 1000, 2);
                                    result["1_anim0_cBhvr_cTn_dur"] = duration;
                                    break;
                                }
                                if (pair.Key.Contains(key))
                                {
                                    result[key] = pair.Value;
                                    break;
                                }
                            }
                        }
                        return result;
                    };
                    try
                    {
                        // The preset id and class are scored together, as for the SmartArt and
                        // title animations.
                        ScorePoint scorePoint_4_11 = new ScorePoint("4.11", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties10, new List<string>() { "1_cTn_presetID", "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal));
                        scorePoint_4_11.setDescription("第3张幻灯片中，图片动画应为“进入-弹跳”");
                        scorePoint_4_11.setSolution("");
                        scorePoint_4_11.setTotalScore(0.2);
                        scorePoint_4_11.setWrongInfoTemplet("当前图片动画设置错误");
                        scorePoint_4_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_4_11.getResult());
                        totalScore += scorePoint_4_11.getUserScore();
                        foreach (string temp in scorePoint_4_11.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.11异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The start mode comes from the same lambda. For "after previous" it is
                        // stored as afterEffect.
                        ScorePoint scorePoint_4_12 = new ScorePoint("4.12", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties10, new List<string>() { "1_cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        scorePoint_4_12.setDescription("第3张幻灯片中，图片动画开始应为“上一动画之后”");
                        scorePoint_4_12.setSolution("");
                        scorePoint_4_12.setTotalScore(0.2);
                        scorePoint_4_12.setWrongInfoTemplet("当前图片动画开始设置错误");
                        scorePoint_4_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_4_12.getResult());
                        totalScore += scorePoint_4_12.getUserScore();
                        foreach (string temp in scorePoint_4_12.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.12异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // This is the only duration in the file that is compared in seconds,
                        // because getProperties10 has already divided it by 1000.
                        ScorePoint scorePoint_4_13 = new ScorePoint("4.13", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties10, new List<string>() { "1_anim0_cBhvr_cTn_dur" }, CheckPrs.CheckMode.Equal));
                        scorePoint_4_13.setDescription("第3张幻灯片中，图片应持续1.5秒");
                        scorePoint_4_13.setSolution("");
                        scorePoint_4_13.setTotalScore(0.2);
                        scorePoint_4_13.setWrongInfoTemplet("当前图片动画持续时间设置错误");
                        scorePoint_4_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_4_13.getResult());
                        totalScore += scorePoint_4_13.getUserScore();
                        foreach (string temp in scorePoint_4_13.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.13异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The delay is not converted, so the 1 s in the description is compared as
                        // 1000.
                        ScorePoint scorePoint_4_14 = new ScorePoint("4.14", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties10, new List<string>() { "1_stCondLst_cond_delay" }, CheckPrs.CheckMode.Equal));
                        scorePoint_4_14.setDescription("第3张幻灯片中，图片应延迟1秒");
                        scorePoint_4_14.setSolution("");
                        scorePoint_4_14.setTotalScore(0.2);
                        scorePoint_4_14.setWrongInfoTemplet("当前图片动画延迟设置错误");
                        scorePoint_4_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_4_14.getResult());
                        totalScore += scorePoint_4_14.getUserScore();
                        foreach (string temp in scorePoint_4_14.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.14异常!(" + e.Message + ")");
                    }
                    //内容文本动画
                    try
                    {
                        // Calls a dedicated animation check for the body placeholder on slide 3,
                        // with the name fragments 内容 and 文本. It passes the same numbers 1, 1 and
                        // {1} used by the lambdas, plus the two preset keys.
                        ScorePoint scorePoint_4_15 = new ScorePoint("4.15", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 3,
                            "", "body", new List<string>() { "内容", "文本" }, 1, 1, new List<int>() { 1 }, new List<string>() { "1_cTn_presetID", "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal));
                        scorePoint_4_15.setDescription("第3张幻灯片中，内容文本动画应为“强调-加粗展示”");
                        scorePoint_4_15.setSolution("");
                        scorePoint_4_15.setTotalScore(0.2);
                        scorePoint_4_15.setWrongInfoTemplet("当前内容文本动画未设置为“强调-加粗展示”");
                        scorePoint_4_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_4_15.getResult());
                        totalScore += scorePoint_4_15.getUserScore();
                        foreach (string temp in scorePoint_4_15.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.15异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // bldP_bld is the paragraph build setting of the text animation, compared
                        // as stored.
                        ScorePoint scorePoint_4_16 = new ScorePoint("4.16", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 3,
                            "", "body", new List<string>() { "内容", "文本" }, 1, 1, new List<int>() { 1 }, new List<string>() { "1_bldP_bld" }, CheckPrs.CheckMode.Equal));
                        scorePoint_4_16.setDescription("第3张幻灯片中，内容文本动画效果选项应为“按段落”");
                        scorePoint_4_16.setSolution("");
                        scorePoint_4_16.setTotalScore(0.2);
                        scorePoint_4_16.setWrongInfoTemplet("当前内容文本动画效果未设置为“按段落”");
                        scorePoint_4_16.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_4_16.getResult());
                        totalScore += scorePoint_4_16.getUserScore();
                        foreach (string temp in scorePoint_4_16.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.16异常!(" + e.Message + ")");
                    }

                    GetPrs.GetPropertiesDelegate getProperties11 = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        // Writes body when the body-text lookup with {1} returns more than one
                        // entry, and picture when the picture lookup with {2, 3} does. The text is
                        // sought with the first list and the picture with the second.
                        if (GetPrs.GetShapeAnimationsR(ref doc, 3, "", "body", new List<string>() { "内容", "文本" }, 1, 1, new List<int>() { 1 }, true).Count > 1)
                        {
                            result.Add("body", true);
                        }
                        if (GetPrs.GetPictureAnimations(ref doc, 3, 3657600, 0, 12192000, 6858000, 1, 1, new List<int>() { 2, 3 }).Count > 1)
                        {
                            result.Add("picture", true);
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint scorePoint_4_17 = new ScorePoint("4.17", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties11, null, CheckPrs.CheckMode.Equal));
                        scorePoint_4_17.setDescription("第3张幻灯片中，内容文本动画顺序应先文本后图片");
                        scorePoint_4_17.setSolution("");
                        scorePoint_4_17.setTotalScore(0.2);
                        scorePoint_4_17.setWrongInfoTemplet("当前动画顺序未设置为先文本后图片");
                        scorePoint_4_17.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_4_17.getResult());
                        totalScore += scorePoint_4_17.getUserScore();
                        foreach (string temp in scorePoint_4_17.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.17异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // This is the same layout check as 2.1, aimed at slide 4.
                        ScorePoint scorePoint_5_1 = new ScorePoint("5.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 4 }, false, CheckPrs.CheckMode.Equal));
                        scorePoint_5_1.setDescription("第4张幻灯片中，版式应为“空白”");
                        scorePoint_5_1.setSolution("");
                        scorePoint_5_1.setTotalScore(0.2);
                        scorePoint_5_1.setWrongInfoTemplet("当前幻灯片的版式不是“{refValue}”");
                        scorePoint_5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_5_1.getResult());
                        totalScore += scorePoint_5_1.getUserScore();
                        foreach (string temp in scorePoint_5_1.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }

                    //艺术字部分
                    GetPrs.GetPropertiesDelegate getProperties14 = (ref PresentationDocument doc) =>
                    {
                        // Finds a shape on slide 4 with no placeholder type, using the name
                        // fragments Rectangle, 文本 and 矩形. It converts its offsets to centimetres
                        // at 360000 EMU per cm. For example, 1440000 gives 4.0 and 540000 gives
                        // 1.5, matching 5.2 and 5.3.
                        JObject result = new JObject();
                        foreach (KeyValuePair<string, JToken> pair in GetPrs.GetShapeProperties(ref doc, new List<int>() { 4 }, "", "", new List<string>() { "Rectangle", "文本", "矩形" }, 1, new List<string>() { "4_sp_spPr_xfrm_off_x", "4_sp_spPr_xfrm_off_y" }))
                        {
                            double r = Math.Round(double.Parse(pair.Value.ToString()) / 360000, 2);
                            result.Add(pair.Key, r);
                        }
                        return result;
                    };
                    try
                    {
                        // Only the x offset is scored here. 5.3 reuses the lambda for the y
                        // offset.
                        ScorePoint scorePoint_5_2 = new ScorePoint("5.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties14, new List<string>() { "4_sp_spPr_xfrm_off_x" }, CheckPrs.CheckMode.Equal));
                        scorePoint_5_2.setDescription("第4张幻灯片中，艺术字水平位置应为：4厘米，从左上角");
                        scorePoint_5_2.setSolution("");
                        scorePoint_5_2.setTotalScore(0.2);
                        scorePoint_5_2.setWrongInfoTemplet("当前艺术字水平位置设置错误");
                        scorePoint_5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_5_2.getResult());
                        totalScore += scorePoint_5_2.getUserScore();
                        foreach (string temp in scorePoint_5_2.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint_5_3 = new ScorePoint("5.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties14, new List<string>() { "4_sp_spPr_xfrm_off_y" }, CheckPrs.CheckMode.Equal));
                        scorePoint_5_3.setDescription("第4张幻灯片中，艺术字垂直位置应为：1.5厘米，从左上角");
                        scorePoint_5_3.setSolution("");
                        scorePoint_5_3.setTotalScore(0.2);
                        scorePoint_5_3.setWrongInfoTemplet("当前艺术字垂直位置设置错误");
                        scorePoint_5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_5_3.getResult());
                        totalScore += scorePoint_5_3.getUserScore();
                        foreach (string temp in scorePoint_5_3.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // All six keys describe one text style: camera preset, light rig type and
                        // direction, material, top bevel preset, and the scheme colour of the
                        // first run. The style counts only as a whole.
                        ScorePoint scorePoint_5_4 = new ScorePoint("5.4", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 4 }, "", "", new List<string>() { "Rectangle", "文本", "矩形" }, 1, new List<string>() 
                        { "4_sp_txBody_bodyPr_scene3d_camera_prst",
                            "4_sp_txBody_bodyPr_scene3d_lightRig_rig",
                            "4_sp_txBody_bodyPr_scene3d_lightRig_dir",
                            "4_sp_txBody_bodyPr_sp3d_prstMaterial",
                            "4_sp_txBody_bodyPr_sp3d_bevelT_prst",
                            "4_sp_txBody_p0_r0_rPr_solidFill_schemeClr_val"
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_5_4.setDescription("第4张幻灯片中，艺术字样式应为“填充-金色，着色3，锋利棱台”");
                        scorePoint_5_4.setSolution("");
                        scorePoint_5_4.setTotalScore(0.2);
                        scorePoint_5_4.setWrongInfoTemplet("当前艺术字样式设置错误");
                        scorePoint_5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_5_4.getResult());
                        totalScore += scorePoint_5_4.getUserScore();
                        foreach (string temp in scorePoint_5_4.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares the shape's whole 4_sp entry, the same way the title checks
                        // compare their text.
                        ScorePoint scorePoint_5_5 = new ScorePoint("5.5", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 4 }, "", "", new List<string>() { "Rectangle", "文本", "矩形" }, 1, new List<string>() 
                        { "4_sp"
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_5_5.setDescription("第4张幻灯片中，艺术字内容应为“微课内容组成”");
                        scorePoint_5_5.setSolution("");
                        scorePoint_5_5.setTotalScore(0.2);
                        scorePoint_5_5.setWrongInfoTemplet("当前幻灯片中艺术字内容设置错误");
                        scorePoint_5_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_5_5.getResult());
                        totalScore += scorePoint_5_5.getUserScore();
                        foreach (string temp in scorePoint_5_5.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.5异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Reads sz of the first run, in hundredths of a point, so 66 pt is stored
                        // as 6600 and compared unconverted.
                        ScorePoint scorePoint_5_6 = new ScorePoint("5.6", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 4 }, "", "", new List<string>() { "Rectangle", "文本", "矩形" }, 1, new List<string>()
                        { "4_sp_txBody_p0_r0_rPr_sz"
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_5_6.setDescription("第4张幻灯片中，艺术字应为66磅");
                        scorePoint_5_6.setSolution("");
                        scorePoint_5_6.setTotalScore(0.2);
                        scorePoint_5_6.setWrongInfoTemplet("当前幻灯片中艺术字大小设置错误");
                        scorePoint_5_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_5_6.getResult());
                        totalScore += scorePoint_5_6.getUserScore();
                        foreach (string temp in scorePoint_5_6.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.6异常(" + e.Message + ")");
                    }

                    GetPrs.GetPropertiesDelegate getProperties22 = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        // Converts the shape size to centimetres in the same way as
                        // getProperties14. For example, 5580000 gives 15.5 and 1260000 gives 3.5,
                        // matching 5.7 and 5.8.
                        foreach (KeyValuePair<string, JToken> pair in GetPrs.GetShapeProperties(ref doc, new List<int>() { 4 }, "", "", new List<string>() { "Rectangle", "文本", "矩形" }, 1, new List<string>() { "4_sp_spPr_xfrm_ext_cx", "4_sp_spPr_xfrm_ext_cy" }))
                        {
                            double r = Math.Round(double.Parse(pair.Value.ToString()) / 360000, 2);
                            result.Add(pair.Key, r);
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint scorePoint_5_7 = new ScorePoint("5.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties22, new List<string>() { "4_sp_spPr_xfrm_ext_cx" }, CheckPrs.CheckMode.Equal));
                        scorePoint_5_7.setDescription("第4张幻灯片中，艺术字宽度应为15.5厘米");
                        scorePoint_5_7.setSolution("");
                        scorePoint_5_7.setTotalScore(0.2);
                        scorePoint_5_7.setWrongInfoTemplet("当前艺术字宽度设置错误");
                        scorePoint_5_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_5_7.getResult());
                        totalScore += scorePoint_5_7.getUserScore();
                        foreach (string temp in scorePoint_5_7.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.7异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint_5_8 = new ScorePoint("5.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties22, new List<string>() { "4_sp_spPr_xfrm_ext_cy" }, CheckPrs.CheckMode.Equal));
                        scorePoint_5_8.setDescription("第4张幻灯片中，艺术字高度应为3.5厘米");
                        scorePoint_5_8.setSolution("");
                        scorePoint_5_8.setTotalScore(0.2);
                        scorePoint_5_8.setWrongInfoTemplet("当前艺术字高度设置错误");
                        scorePoint_5_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_5_8.getResult());
                        totalScore += scorePoint_5_8.getUserScore();
                        foreach (string temp in scorePoint_5_8.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.8异常!(" + e.Message + ")");
                    }

                    GetPrs.GetPropertiesDelegate getProperties15 = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        List<string> keys = new List<string>() { "gradFill_gsLst_gs0_pos", "gradFill_gsLst_gs0_schemeClr_val", "gradFill_gsLst_gs1_pos", "gradFill_gsLst_gs1_schemeClr_val", "gradFill_gsLst_gs2_pos", "gradFill_gsLst_gs2_schemeClr_val", "gradFill_lin" };
                        // Passes null where other lookups pass a key list, then picks the gradient
                        // entries by substring. If a gradient is stored in more than one place on
                        // the shape, for example in both shape fill and text fill, the first
                        // matching entry in enumeration order is the one kept.
                        JObject properties = GetPrs.GetShapeProperties(ref doc, new List<int>() { 4 }, "", "", new List<string>() { "Rectangle", "文本", "矩形" }, 1, null);
                        foreach (string key in keys)
                        {
                            foreach (KeyValuePair<string, JToken> pair in properties)
                            {
                                if (pair.Key.Contains(key))
                                {
                                    result[key] = pair.Value;
                                    break;
                                }
                            }
                        }
                        return result;
                    };
                    try
                    {
                        // The three gradient stops, each with its position and scheme colour, are
                        // scored together as one preset. The gradient direction is left to 5.10.
                        ScorePoint scorePoint_5_9 = new ScorePoint("5.9", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties15, new List<string>() { "gradFill_gsLst_gs0_pos", "gradFill_gsLst_gs0_schemeClr_val", "gradFill_gsLst_gs1_pos", "gradFill_gsLst_gs1_schemeClr_val", "gradFill_gsLst_gs2_pos", "gradFill_gsLst_gs2_schemeClr_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint_5_9.setDescription("第4张幻灯片中，艺术字形状填充-预设渐变“顶部聚光灯-个性色1”");
                        scorePoint_5_9.setSolution("");
                        scorePoint_5_9.setTotalScore(0.2);
                        scorePoint_5_9.setWrongInfoTemplet("当前艺术字形状填充-预设渐变设置错误");
                        scorePoint_5_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_5_9.getResult());
                        totalScore += scorePoint_5_9.getUserScore();
                        foreach (string temp in scorePoint_5_9.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.9异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint_5_10 = new ScorePoint("5.10", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties15, new List<string>() 
                        {
                            "gradFill_lin"
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_5_10.setDescription("第4张幻灯片中，艺术字形状填充-类型应为“线性”");
                        scorePoint_5_10.setSolution("");
                        scorePoint_5_10.setTotalScore(0.2);
                        scorePoint_5_10.setWrongInfoTemplet("当前艺术字形状填充-类型设置错误");
                        scorePoint_5_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_5_10.getResult());
                        totalScore += scorePoint_5_10.getUserScore();
                        foreach (string temp in scorePoint_5_10.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.10异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // prstTxWarp holds the preset text warp of the shape's body properties.
                        // Only its preset name is compared.
                        ScorePoint scorePoint_5_11 = new ScorePoint("5.11", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 4 }, "", "", new List<string>() { "Rectangle", "文本", "矩形" }, 1, new List<string>() { "4_sp_txBody_bodyPr_prstTxWarp_prst" }, CheckPrs.CheckMode.Equal));
                        scorePoint_5_11.setDescription("第4张幻灯片中，艺术字文本效果应为“转换-弯曲-双波形2”");
                        scorePoint_5_11.setSolution("");
                        scorePoint_5_11.setTotalScore(0.2);
                        scorePoint_5_11.setWrongInfoTemplet("当前艺术字文本效果设置错误");
                        scorePoint_5_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_5_11.getResult());
                        totalScore += scorePoint_5_11.getUserScore();
                        foreach (string temp in scorePoint_5_11.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.11异常!(" + e.Message + ")");
                    }

                    GetPrs.GetPropertiesDelegate getProperties12 = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        List<string> keys = new List<string>() { "1_cTn_presetID", "1_cTn_presetClass", "1_cTn_presetSubtype", "1_cTn_nodeType" };
                        // Reads the animations of the same slide 4 shape and adds presetSubtype,
                        // which the earlier animation lambdas skip. 5.12 to 5.14 each score part
                        // of this output.
                        JObject animations = GetPrs.GetShapeAnimationsR(ref doc, 4, "", "", new List<string>() { "Rectangle", "文本", "矩形" }, 1, 1, new List<int>() { 1 }, true);
                        foreach (string key in keys)
                        {
                            foreach (KeyValuePair<string, JToken> pair in animations)
                            {
                                if (pair.Key.Contains(key))
                                {
                                    result[key] = pair.Value;
                                    break;
                                }
                            }
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint scorePoint_5_12 = new ScorePoint("5.12", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties12, new List<string>() { "1_cTn_presetID", "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal));
                        scorePoint_5_12.setDescription("第4张幻灯片中，艺术字动画应为“进入-缩放”");
                        scorePoint_5_12.setSolution("");
                        scorePoint_5_12.setTotalScore(0.2);
                        scorePoint_5_12.setWrongInfoTemplet("当前艺术字动画设置错误");
                        scorePoint_5_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_5_12.getResult());
                        totalScore += scorePoint_5_12.getUserScore();
                        foreach (string temp in scorePoint_5_12.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.12异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The effect option is judged by presetSubtype alone.
                        ScorePoint scorePoint_5_13 = new ScorePoint("5.13", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties12, new List<string>() { "1_cTn_presetSubtype" }, CheckPrs.CheckMode.Equal));
                        scorePoint_5_13.setDescription("第4张幻灯片中，艺术字动画效果选项应为“消失点-幻灯片中心”");
                        scorePoint_5_13.setSolution("");
                        scorePoint_5_13.setTotalScore(0.2);
                        scorePoint_5_13.setWrongInfoTemplet("当前艺术字动画效果设置错误");
                        scorePoint_5_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_5_13.getResult());
                        totalScore += scorePoint_5_13.getUserScore();
                        foreach (string temp in scorePoint_5_13.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.13异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // For "with previous", OOXML stores the start mode as withEffect.
                        ScorePoint scorePoint_5_14 = new ScorePoint("5.14", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties12, new List<string>() { "1_cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        scorePoint_5_14.setDescription("第4张幻灯片中，艺术字动画开始应为“与上一动画同时”");
                        scorePoint_5_14.setSolution("");
                        scorePoint_5_14.setTotalScore(0.2);
                        scorePoint_5_14.setWrongInfoTemplet("当前艺术字动画开始设置错误");
                        scorePoint_5_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_5_14.getResult());
                        totalScore += scorePoint_5_14.getUserScore();
                        foreach (string temp in scorePoint_5_14.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.14异常!(" + e.Message + ")");
                    }

                    //第4页插入图片
                    try
                    {
                        // Compares the image_hash values of both documents through
                        // CheckPicturePropertiesInSlide. 4.3 instead measures the picture against
                        // the PPT1.jpg file through ImageSimilar.
                        ScorePoint scorePoint_5_15 = new ScorePoint("5.15", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 4,
                            0, 0, 12192000, 6858000, new List<string>() { "image_hash" }, CheckPrs.CheckMode.Equal));
                        scorePoint_5_15.setDescription("第4张幻灯片中，应插入图片PPT2.jpg");
                        scorePoint_5_15.setSolution("");
                        scorePoint_5_15.setTotalScore(0.2);
                        scorePoint_5_15.setWrongInfoTemplet("当前未插入图片“PPT2.jpg”");
                        scorePoint_5_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_5_15.getResult());
                        totalScore += scorePoint_5_15.getUserScore();
                        foreach (string temp in scorePoint_5_15.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.15异常" + e.Message);
                    }

                    try
                    {
                        // The aspect lock and the raw height are scored together. An 8 cm height
                        // is 2880000 EMU, compared without conversion.
                        ScorePoint scorePoint_5_16 = new ScorePoint("5.16", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 4,
                            0, 0, 12190000, 6858000, new List<string>() { "pic_nvPicPr_cNvPicPr_picLocks_noChangeAspect", "pic_spPr_xfrm_ext_cy" }, CheckPrs.CheckMode.Equal));
                        scorePoint_5_16.setDescription("第4张幻灯片中，应在“锁定纵横比”的情况下设置图片高度8厘米");
                        scorePoint_5_16.setSolution("");
                        scorePoint_5_16.setTotalScore(0.2);
                        scorePoint_5_16.setWrongInfoTemplet("当前图片未“锁定纵横比”");
                        scorePoint_5_16.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_5_16.getResult());
                        totalScore += scorePoint_5_16.getUserScore();
                        foreach (string temp in scorePoint_5_16.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.16异常!(" + e.Message + ")");
                    }

                    GetPrs.GetPropertiesDelegate getProperties16 = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        // Only the vertical offset is converted here. 2160000 EMU gives 6.0,
                        // matching the 6 cm in 5.17.
                        foreach (KeyValuePair<string, JToken> pair in GetPrs.GetPicturePropertiesInSlide(ref doc, 4, 0, 0, 12192000, 6858000, new List<string>() { "pic_spPr_xfrm_off_y" }))
                        {
                            double r = Math.Round(double.Parse(pair.Value.ToString()) / 360000, 2);
                            result.Add(pair.Key, r);
                        }
                        return result;
                    };
                    //设置图片位置
                    try
                    {
                        ScorePoint scorePoint_5_17 = new ScorePoint("5.17", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties16, new List<string>() { "pic_spPr_xfrm_off_y" }, CheckPrs.CheckMode.Equal));
                        scorePoint_5_17.setDescription("第4张幻灯片中，图片垂直位置应为“6厘米”、“从左上角”");
                        scorePoint_5_17.setSolution("");
                        scorePoint_5_17.setTotalScore(0.2);
                        scorePoint_5_17.setWrongInfoTemplet("当前图片垂直位置设置错误");
                        scorePoint_5_17.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_5_17.getResult());
                        totalScore += scorePoint_5_17.getUserScore();
                        foreach (string temp in scorePoint_5_17.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.17异常!(" + e.Message + ")");
                    }
                    GetPrs.GetPropertiesDelegate getProperties18 = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        // Centring is judged against the slide width of the document being read,
                        // not a fixed width. The picture is centred when twice its left offset
                        // plus its width equals that width. For example, with a width of 12192000,
                        // cx 4000000 and off_x 4096000, 2 × 4096000 + 4000000 = 12192000. If
                        // either key is missing, its value stays 0 and the test almost surely
                        // fails.
                        int off_x = 0, cx = 0, presentationW = int.Parse("" + doc.PresentationPart.Presentation.SlideSize.Cx);
                        JObject r = GetPrs.GetPicturePropertiesInSlide(ref doc, 4, 0, 0, 12192000, 6858000, new List<string>() { "pic_spPr_xfrm_off_x", "pic_spPr_xfrm_ext_cx" });
                        foreach (KeyValuePair<string, JToken> pair in r)
                        {
                            if (pair.Key.Contains("pic_spPr_xfrm_off_x")) off_x = int.Parse("" + pair.Value);
                            if (pair.Key.Contains("pic_spPr_xfrm_ext_cx")) cx = int.Parse("" + pair.Value);
                        }
                        // 36000 EMU is 0.1 cm, so offsets within that of true centre still count.
                        if (Math.Abs((off_x * 2 + cx) - presentationW) < 36000)
                        {
                            result.Add("center", true);
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint scorePoint_5_18 = new ScorePoint("5.18", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties18, null, CheckPrs.CheckMode.Equal));
                        scorePoint_5_18.setDescription("第4张幻灯片中，图片应“水平居中”对齐");
                        scorePoint_5_18.setSolution("");
                        scorePoint_5_18.setTotalScore(0.2);
                        scorePoint_5_18.setWrongInfoTemplet("当前图片未设置为“水平居中”");
                        scorePoint_5_18.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_5_18.getResult());
                        totalScore += scorePoint_5_18.getUserScore();
                        foreach (string temp in scorePoint_5_18.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.18异常!(" + e.Message + ")");
                    }
                    //设置图片样式
                    try
                    {
                        // The style is judged by the shadow's RGB colour and alpha, the line cap
                        // and the line's RGB colour, all compared as stored.
                        ScorePoint scorePoint_5_19 = new ScorePoint("5.19", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 4,
                            0, 0, 12192000, 6858000, new List<string>() { "pic_spPr_effectLst_outerShdw_srgbClr_val", "pic_spPr_effectLst_outerShdw_srgbClr_alpha_val", "pic_spPr_ln_cap", "pic_spPr_ln_solidFill_srgbClr_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint_5_19.setDescription("第4张幻灯片中，图片样式应为“透视阴影，白色”");
                        scorePoint_5_19.setSolution("");
                        scorePoint_5_19.setTotalScore(0.2);
                        scorePoint_5_19.setWrongInfoTemplet("当前图片样式设置错误");
                        scorePoint_5_19.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_5_19.getResult());
                        totalScore += scorePoint_5_19.getUserScore();
                        foreach (string temp in scorePoint_5_19.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.19异常" + e.Message);
                    }
                    //设置图片效果发光
                    try
                    {
                        // Glow radius is stored in EMU at 12700 per point, so 11 pt is 139700. The
                        // scheme colour and its satMod and alpha modifiers must match as well.
                        ScorePoint scorePoint_5_20 = new ScorePoint("5.20", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 4,
                            0, 0, 12192000, 6858000, new List<string>() { "pic_spPr_effectLst_glow_rad", "pic_spPr_effectLst_glow_schemeClr_val", "pic_spPr_effectLst_glow_schemeClr_satMod_val", "pic_spPr_effectLst_glow_schemeClr_alpha_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint_5_20.setDescription("第4张幻灯片中，图片效果发光应为“绿色，11pt发光，个性色1”");
                        scorePoint_5_20.setSolution("");
                        scorePoint_5_20.setTotalScore(0.2);
                        scorePoint_5_20.setWrongInfoTemplet("当前图片效果设置错误");
                        scorePoint_5_20.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_5_20.getResult());
                        totalScore += scorePoint_5_20.getUserScore();
                        foreach (string temp in scorePoint_5_20.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.20异常" + e.Message);
                    }
                    //设置第4张幻灯片图片动画 5.21-5.22
                    GetPrs.GetPropertiesDelegate getProperties19 = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        List<string> keys = new List<string>() { "1_cTn_presetID", "1_cTn_presetClass" };
                        // Keeps only the preset id and class of the slide 4 picture animation.
                        JObject animations = GetPrs.GetPictureAnimationsR(ref doc, 4, 0, 0, 12192000, 6858000, 1, 1, new List<int>() { 1 });
                        foreach (string key in keys)
                        {
                            foreach (KeyValuePair<string, JToken> pair in animations)
                            {
                                if (pair.Key.Contains(key))
                                {
                                    result[key] = pair.Value;
                                    break;
                                }
                            }
                        }
                        return result;
                    };
                    //设置第4张幻灯片图片动画
                    try
                    {
                        ScorePoint scorePoint_5_21 = new ScorePoint("5.21", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties19, new List<string>() { "1_cTn_presetID", "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal));
                        scorePoint_5_21.setDescription("第4张幻灯片中，图片动画应为“进入-玩具风车”");
                        scorePoint_5_21.setSolution("");
                        scorePoint_5_21.setTotalScore(0.2);
                        scorePoint_5_21.setWrongInfoTemplet("当前图片动画设置错误");
                        scorePoint_5_21.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_5_21.getResult());
                        totalScore += scorePoint_5_21.getUserScore();
                        foreach (string temp in scorePoint_5_21.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.21异常!(" + e.Message + ")");
                    }
                    GetPrs.GetPropertiesDelegate getProperties20 = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        // Writes picture when the picture lookup on slide 4 with {1} returns more
                        // than one entry, and Rectangle when the shape lookup with {2} does. Here
                        // the picture is sought with the first list and the text shape with the
                        // second.
                        if (GetPrs.GetPictureAnimations(ref doc, 4, 0, 0, 12192000, 6858000, 1, 1, new List<int>() { 1 }).Count > 1)
                        {
                            result.Add("picture", true);
                        }
                        if (GetPrs.GetShapeAnimations(ref doc, 4, "", "", new List<string>() { "Rectangle", "文本", "矩形" }, 1, 1, new List<int>() { 2 }, true).Count > 1)
                        {
                            result.Add("Rectangle", true);
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint scorePoint_5_22 = new ScorePoint("5.22", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties20, null, CheckPrs.CheckMode.Equal));
                        scorePoint_5_22.setDescription("第4张幻灯片中，动画顺序应先图片后艺术字");
                        scorePoint_5_22.setSolution("");
                        scorePoint_5_22.setTotalScore(0.2);
                        scorePoint_5_22.setWrongInfoTemplet("当前动画顺序未设置为先图片后艺术字");
                        scorePoint_5_22.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_5_22.getResult());
                        totalScore += scorePoint_5_22.getUserScore();
                        foreach (string temp in scorePoint_5_22.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.22异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The texture fill is judged by the 4_image_hash key of the slide 4
                        // background, compared between the two documents.
                        ScorePoint scorePoint_5_23 = new ScorePoint("5.23", CheckPrs.CheckBackgroundPropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 4 }, new List<string>() { "4_image_hash" }, CheckPrs.CheckMode.Equal));
                        scorePoint_5_23.setDescription("第4张幻灯片中，背景格式应为“蓝色面巾纸”纹理填充");
                        scorePoint_5_23.setSolution("");
                        scorePoint_5_23.setTotalScore(0.2);
                        scorePoint_5_23.setWrongInfoTemplet("当前背景格式未设置为“蓝色面巾纸”纹理填充");
                        scorePoint_5_23.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_5_23.getResult());
                        totalScore += scorePoint_5_23.getUserScore();
                        foreach (string temp in scorePoint_5_23.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.23异常!(" + e.Message + ")");
                    }

                    GetPrs.GetPropertiesDelegate getProperties21 = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        // Reads the ShowMasterShapes attribute text of slide 4. When the attribute
                        // is absent, ?. yields null, which is stored as the value. A missing slide
                        // returns an empty object.
                        Slide srcSlide_d = Common.GetSlide(ref doc, 4);
                        if (srcSlide_d == null) return result;
                        result.Add("hidden", srcSlide_d.ShowMasterShapes?.InnerText);
                        return result;
                    };
                    try
                    {
                        ScorePoint scorePoint_5_24 = new ScorePoint("5.24", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties21, null, CheckPrs.CheckMode.Equal));
                        scorePoint_5_24.setDescription("第4张幻灯片中，应隐藏背景图形");
                        scorePoint_5_24.setSolution("");
                        scorePoint_5_24.setTotalScore(0.1);
                        scorePoint_5_24.setWrongInfoTemplet("当前第4张幻灯片未隐藏背景图形");
                        scorePoint_5_24.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_5_24.getResult());
                        totalScore += scorePoint_5_24.getUserScore();
                        foreach (string temp in scorePoint_5_24.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.24异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The key list for slide 1 holds only "1", which is the entry that names
                        // the transition.
                        ScorePoint scorePoint_6_1 = new ScorePoint("6.1", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 1 }, new List<string>() { "1" }, CheckPrs.CheckMode.Equal));
                        scorePoint_6_1.setDescription("第1张幻灯片中，切换方式应为“切换”");
                        scorePoint_6_1.setSolution("");
                        scorePoint_6_1.setTotalScore(0.2);
                        scorePoint_6_1.setWrongInfoTemplet("当前切换方式未设置为“切换”");
                        scorePoint_6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_6_1.getResult());
                        totalScore += scorePoint_6_1.getUserScore();
                        foreach (string temp in scorePoint_6_1.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // "1" is listed again with "1_dir", so a correct direction on the wrong
                        // transition does not pass.
                        ScorePoint scorePoint_6_2 = new ScorePoint("6.2", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 1 }, new List<string>() { "1", "1_dir" }, CheckPrs.CheckMode.Equal));
                        scorePoint_6_2.setDescription("第1张幻灯片中，切换效果选项应“向左”");
                        scorePoint_6_2.setSolution("");
                        scorePoint_6_2.setTotalScore(0.2);
                        scorePoint_6_2.setWrongInfoTemplet("当前切换效果未设置正确");
                        scorePoint_6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_6_2.getResult());
                        totalScore += scorePoint_6_2.getUserScore();
                        foreach (string temp in scorePoint_6_2.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // advTm is stored in milliseconds, so 5 s is 5000.
                        ScorePoint scorePoint_6_3 = new ScorePoint("6.3", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 1 }, new List<string>() { "1_transition_advTm" }, CheckPrs.CheckMode.Equal));
                        scorePoint_6_3.setDescription("第1张幻灯片中，自动换片时间应是5秒");
                        scorePoint_6_3.setSolution("");
                        scorePoint_6_3.setTotalScore(0.2);
                        scorePoint_6_3.setWrongInfoTemplet("当前自动换片时间未设置正确");
                        scorePoint_6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_6_3.getResult());
                        totalScore += scorePoint_6_3.getUserScore();
                        foreach (string temp in scorePoint_6_3.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // This is the same transition check as 6.1, with slide 3 and key "3".
                        ScorePoint scorePoint_6_4 = new ScorePoint("6.4", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 3 }, new List<string>() { "3" }, CheckPrs.CheckMode.Equal));
                        scorePoint_6_4.setDescription("第3张幻灯片中，切换方式应为“切换”");
                        scorePoint_6_4.setSolution("");
                        scorePoint_6_4.setTotalScore(0.2);
                        scorePoint_6_4.setWrongInfoTemplet("当前切换方式未设置为“切换”");
                        scorePoint_6_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_6_4.getResult());
                        totalScore += scorePoint_6_4.getUserScore();
                        foreach (string temp in scorePoint_6_4.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.4异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The slide 3 transition name and its direction are scored together, as in
                        // 6.2.
                        ScorePoint scorePoint_6_5 = new ScorePoint("6.5", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 3 }, new List<string>() { "3", "3_dir" }, CheckPrs.CheckMode.Equal));
                        scorePoint_6_5.setDescription("第3张幻灯片中，切换效果选项应“向左”");
                        scorePoint_6_5.setSolution("");
                        scorePoint_6_5.setTotalScore(0.2);
                        scorePoint_6_5.setWrongInfoTemplet("当前切换效果未设置正确");
                        scorePoint_6_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_6_5.getResult());
                        totalScore += scorePoint_6_5.getUserScore();
                        foreach (string temp in scorePoint_6_5.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.5异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // As in 6.3, 5 s is 5000 ms.
                        ScorePoint scorePoint_6_6 = new ScorePoint("6.6", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 3 }, new List<string>() { "3_transition_advTm" }, CheckPrs.CheckMode.Equal));
                        scorePoint_6_6.setDescription("第3张幻灯片中，自动换片时间应是5秒");
                        scorePoint_6_6.setSolution("");
                        scorePoint_6_6.setTotalScore(0.2);
                        scorePoint_6_6.setWrongInfoTemplet("当前自动换片时间未设置正确");
                        scorePoint_6_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_6_6.getResult());
                        totalScore += scorePoint_6_6.getUserScore();
                        foreach (string temp in scorePoint_6_6.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.6异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // This is the transition check for slide 2.
                        ScorePoint scorePoint_6_7 = new ScorePoint("6.7", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 2 }, new List<string>() { "2" }, CheckPrs.CheckMode.Equal));
                        scorePoint_6_7.setDescription("第2张幻灯片中，切换方式应为“棋盘”");
                        scorePoint_6_7.setSolution("");
                        scorePoint_6_7.setTotalScore(0.2);
                        scorePoint_6_7.setWrongInfoTemplet("当前切换方式未设置为“棋盘”");
                        scorePoint_6_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_6_7.getResult());
                        totalScore += scorePoint_6_7.getUserScore();
                        foreach (string temp in scorePoint_6_7.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.7异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The slide 2 transition name and direction are scored together.
                        ScorePoint scorePoint_6_8 = new ScorePoint("6.8", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 2 }, new List<string>() { "2", "2_dir" }, CheckPrs.CheckMode.Equal));
                        scorePoint_6_8.setDescription("第2张幻灯片中，切换效果选项应“自顶部”");
                        scorePoint_6_8.setSolution("");
                        scorePoint_6_8.setTotalScore(0.2);
                        scorePoint_6_8.setWrongInfoTemplet("当前切换效果未设置正确");
                        scorePoint_6_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_6_8.getResult());
                        totalScore += scorePoint_6_8.getUserScore();
                        foreach (string temp in scorePoint_6_8.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.8异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The advance time for slide 2 is 6 s, stored as 6000.
                        ScorePoint scorePoint_6_9 = new ScorePoint("6.9", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 2 }, new List<string>() { "2_transition_advTm" }, CheckPrs.CheckMode.Equal));
                        scorePoint_6_9.setDescription("第2张幻灯片中，自动换片时间应是6秒");
                        scorePoint_6_9.setSolution("");
                        scorePoint_6_9.setTotalScore(0.2);
                        scorePoint_6_9.setWrongInfoTemplet("当前自动换片时间未设置正确");
                        scorePoint_6_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_6_9.getResult());
                        totalScore += scorePoint_6_9.getUserScore();
                        foreach (string temp in scorePoint_6_9.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.9异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // This is the transition check for slide 4.
                        ScorePoint scorePoint_6_10 = new ScorePoint("6.10", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 4 }, new List<string>() { "4" }, CheckPrs.CheckMode.Equal));
                        scorePoint_6_10.setDescription("第4张幻灯片中，切换方式应为“棋盘”");
                        scorePoint_6_10.setSolution("");
                        scorePoint_6_10.setTotalScore(0.2);
                        scorePoint_6_10.setWrongInfoTemplet("当前切换方式未设置为“棋盘”");
                        scorePoint_6_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_6_10.getResult());
                        totalScore += scorePoint_6_10.getUserScore();
                        foreach (string temp in scorePoint_6_10.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.10异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The slide 4 transition name and direction are scored together.
                        ScorePoint scorePoint_6_11 = new ScorePoint("6.11", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 4 }, new List<string>() { "4", "4_dir" }, CheckPrs.CheckMode.Equal));
                        scorePoint_6_11.setDescription("第4张幻灯片中，切换效果选项应“自顶部”");
                        scorePoint_6_11.setSolution("");
                        scorePoint_6_11.setTotalScore(0.2);
                        scorePoint_6_11.setWrongInfoTemplet("当前切换效果未设置正确");
                        scorePoint_6_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_6_11.getResult());
                        totalScore += scorePoint_6_11.getUserScore();
                        foreach (string temp in scorePoint_6_11.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.11异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The advance time for slide 4 is 6 s, stored as 6000.
                        ScorePoint scorePoint_6_12 = new ScorePoint("6.12", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 4 }, new List<string>() { "4_transition_advTm" }, CheckPrs.CheckMode.Equal));
                        scorePoint_6_12.setDescription("第4张幻灯片中，自动换片时间应是6秒");
                        scorePoint_6_12.setSolution("");
                        scorePoint_6_12.setTotalScore(0.2);
                        scorePoint_6_12.setWrongInfoTemplet("当前自动换片时间未设置正确");
                        scorePoint_6_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_6_12.getResult());
                        totalScore += scorePoint_6_12.getUserScore();
                        foreach (string temp in scorePoint_6_12.getWrongInfo()) wrongInfo.Add(temp);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.12异常!(" + e.Message + ")");
                    }
                    
                    // The answer document is closed first and the field is cleared, so no later
                    // code can read a closed document.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // This runs whether or not the answer document opened, so the user file is closed
                // in both cases.
                user_doc.Close();
                user_doc = null;
            }

            // data is added only when at least one point finished.
            if (result.HasValues) results.Add("data", result);

            // The error and wrong-info arrays are added only when they are non-empty.
            if (openDocErrors.Any())
                results.Add("OpenDocErrors", openDocErrors);

            if (wrongInfo.Any())
                results.Add("WrongInfo", wrongInfo);

            // Score, Count and Style are always added, even when neither file opened. Count then
            // reads 0.
            results.Add("Score", totalScore);
            results.Add("Count", result.Count);
            results.Add("Style", "Table");

            return results;
        }
    }
}
