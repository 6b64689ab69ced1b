/*
 * Grades a presentation exercise by comparing a user's file with an answer file across four
 * scoring points of 25 each. Check opens the user document, then the answer document. For each
 * point it passes both documents and an extractor delegate to
 * CheckPrs.CheckOpenXmlElementProperties, with CheckMode.Equal. Each delegate reads either the
 * text-run styling of a title paragraph on slide 1 or the insets and fill alpha of a text box on
 * slide 10 into a JObject. Every ScorePoint adds its result, score and messages to the shared
 * fields data, totalScore and wrongInfo, and each point has its own try/catch so one failing point
 * does not stop the others.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using Shape = DocumentFormat.OpenXml.Presentation.Shape;
using Run = DocumentFormat.OpenXml.Drawing.Run;

namespace Ppt.Questions
{
    class question_154625
    {
        /// <summary>
        /// Final output object, filled only at the end of Check from the arrays and total below.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// One result entry per scoring point that completed without an exception; its count
        /// becomes "Count".
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Messages returned by Common.OpenDoc for either document; they are also copied into
        /// wrongInfo at the end.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Human-readable messages from every scoring point, plus exception messages tagged with
        /// the point id.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of the user scores of the points that completed; with four points of 25 it
        /// can reach at most 100.
        /// </summary>
        private double totalScore = 0;
        private const string user_file = "WPS演示.pptx";//(user)RESULT
        private const string source_file = "WPS演示.pptx";//(source)SOURCE
        private const string answer_file = "WPS演示.pptx";//(answer)ANSWER
        private PresentationDocument user_doc;
        private PresentationDocument source_doc;
        private PresentationDocument answer_doc;

        /// <summary>
        /// Always reports "available" and reads no state.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Returns a JObject whose "Score", "Count" and "Style" keys are always set. "data",
        /// "OpenDocErrors" and "WrongInfo" are added only when they have content. The caller must
        /// supply the folder paths that Common.OpenDoc combines with the file-name constants.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Common.OpenDoc sets user_doc through the ref parameter and yields error strings;
            // scoring only continues when user_doc is non-null afterwards.
            foreach (string wrong in Common.OpenDoc(user_file_path, user_file, ref user_doc)) openDocErrors.Add(wrong);
            // If the user document did not open, no point is scored, so the result carries only
            // the open errors, Score 0 and Count 0.
            if (user_doc != null)
            {

                // The answer document is opened only after the user document opened, so its errors
                // can only appear alongside a usable user file.
                foreach (string wrong in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc)) openDocErrors.Add(wrong);
                if (answer_doc != null)
                {
                    #region 1.1.1
                    try
                    {
                        // The same extractor delegate is handed both documents through ref, and
                        // the two JObjects it builds are what the Equal comparison works on.
                        ScorePoint s111 = new ScorePoint("1.1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc,
                            delegate (ref PresentationDocument doc)
                            {
                                JObject dic = new JObject();
                                // A null slide leaves dic empty, which later triggers the "not
                                // modified" message.
                                Slide slide = Common.GetSlide(ref doc, 1);
                                if (slide != null)
                                {
                                    // Descendants searches the whole shape tree, including nested
                                    // groups, for paragraphs containing the title phrase; Contains
                                    // is an ordinal, case-sensitive match.
                                    var pp = slide.CommonSlideData.ShapeTree.Descendants<Paragraph>().Where(p => p.InnerText.Contains("光盘行动，拒绝浪费"));
                                    // No matching paragraph leaves dic empty; only the first match
                                    // is examined even if the phrase appears several times.
                                    if (pp.Count() >= 1)
                                    {
                                        Paragraph p = pp.ElementAt(0);
                                        // A title split over several runs records only
                                        // shapeText=false instead of styling, so the run
                                        // properties of a multi-run title are never compared.
                                        if (p.Elements<Run>().Count() > 1) { dic.Add("shapeText", false); }
                                        else
                                        {
                                            // A paragraph with no run, or a run without rPr,
                                            // yields an empty dic; styling that is inherited from
                                            // the placeholder or master is not seen here.
                                            Run r = p.Elements<Run>().FirstOrDefault();

                                            if (r != null && r.RunProperties != null)
                                            {
                                                RunProperties rp = r.RunProperties;

                                                // Only the first solidFill child is read, and a key
                                                // is added only when its colour element exists, so a
                                                // colour set in one document but not in the other
                                                // gives differing key sets.
                                                if (rp.Elements<SolidFill>().Any())
                                                {
                                                    SolidFill solidFill = rp.Elements<SolidFill>().First();
                                                    if (solidFill.SchemeColor != null)
                                                    {
                                                        // Val.ToString() gives the text of the scheme colour
                                                        // value, so both documents are compared as strings.
                                                        dic.Add("schemeColorOfSolidFill", solidFill.SchemeColor.Val.ToString());
                                                    }
                                                    if (solidFill.RgbColorModelHex != null)
                                                    {
                                                        dic.Add("rgbColorModelHexOfSolidFill", solidFill.RgbColorModelHex.Val.ToString());
                                                    }
                                                }

                                                if (rp.Elements<Outline>().Any())
                                                {
                                                    DocumentFormat.OpenXml.Drawing.Outline outline = rp.Elements<Outline>().First();
                                                    if (outline.Elements<SolidFill>().Any())
                                                    {
                                                        SolidFill sfo = outline.Elements<SolidFill>().First();
                                                        if (sfo.SchemeColor != null)
                                                        {
                                                            dic.Add("schemeColorOfOutline", sfo.SchemeColor.Val.ToString());
                                                        }
                                                        if (sfo.RgbColorModelHex != null)
                                                        {
                                                            dic.Add("RgbOfOutline", sfo.RgbColorModelHex.Val.ToString());
                                                        }
                                                    }
                                                    // Only the preset dash value is compared; a custom
                                                    // dash pattern produces no key.
                                                    if (outline.Elements<PresetDash>().Any())
                                                    {
                                                        PresetDash presetDash = outline.Elements<PresetDash>().First();
                                                        dic.Add("outlinePresetDash", presetDash.Val.ToString());
                                                    }
                                                }
                                                if (rp.Elements<EffectList>().Any())
                                                {
                                                    EffectList el = rp.Elements<EffectList>().First();

                                                    // The shadow is compared only by blur radius,
                                                    // direction and alignment; distance, colour and
                                                    // other attributes are ignored.
                                                    if (el.OuterShadow != null)
                                                    {
                                                        OuterShadow os = el.OuterShadow;
                                                        if (os.BlurRadius != null)
                                                        {
                                                            // ToString on these attribute values gives their raw
                                                            // XML text, for example a blur radius in EMU.
                                                            dic.Add("blurRadius", os.BlurRadius.ToString());
                                                        }
                                                        if (os.Direction != null)
                                                        {
                                                            dic.Add("direction", os.Direction.ToString());
                                                        }
                                                        if (os.Alignment != null)
                                                        {
                                                            dic.Add("alignment", os.Alignment.ToString());
                                                        }
                                                    }

                                                    // Reflection is recorded only as present; its
                                                    // settings are not compared.
                                                    if (el.Reflection != null)
                                                    {
                                                        dic.Add("hasReflection", true);
                                                    }
                                                }

                                                // A gradient fill is recorded only as present; its
                                                // stops and angle are not read, so any gradient
                                                // matches any other.
                                                if (rp.Elements<GradientFill>().Any())
                                                {
                                                    dic.Add("hasGradientFill", true);
                                                }

                                            }

                                        }

                                    }

                                }
                                // The returned object may be empty; the check below relies on that
                                // to choose the message.
                                return dic;
                            }, null, CheckPrs.CheckMode.Equal));
                        s111.setDescription("WPS演示.pptx中，第1张幻灯片中的主标题内容的预设样式应设置为“渐变填充-金色，轮廓-着色4”");
                        s111.setSolution("");
                        s111.setTotalScore(25);
                        s111.setWrongInfoTemplet("当前第1张幻灯片中的主标题内容的预设样式未设置为“渐变填充-金色，轮廓-着色4”");
                        // Every collected property must match, and the message reports the first
                        // one that fails.
                        s111.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Empty user data means no styling was found on the title run, so the more
                        // specific "not modified" message replaces the template.
                        if (!s111.getUserData().HasValues)
                        {
                            s111.setWrongInfoTemplet("当前第1张幻灯片中的主标题内容的预设样式未修改");
                        }
                        // Results are recorded only after all setters ran; an exception anywhere
                        // above skips all three lines and leaves only the catch message.
                        data.Add(s111.getResult());
                        totalScore += s111.getUserScore();
                        foreach (string wrong in s111.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception err) { wrongInfo.Add("评分点1.1.1异常!(" + err.Message + ")"); }
                    #endregion


                    #region 1.1.2
                    try
                    {
                        ScorePoint s112 = new ScorePoint("1.1.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc,
                            delegate (ref PresentationDocument doc)
                            {
                                JObject dic = new JObject();
                                Slide slide = Common.GetSlide(ref doc, 1);
                                if (slide != null)
                                {
                                    // Same extractor as in 1.1.1, but it targets the paragraph
                                    // containing the subtitle phrase.
                                    var pp = slide.CommonSlideData.ShapeTree.Descendants<Paragraph>().Where(p => p.InnerText.Contains("珍惜粮食"));
                                    if (pp.Count() >= 1)
                                    {
                                        Paragraph p = pp.ElementAt(0);
                                        // Unlike 1.1.1, one or two runs are accepted here; with
                                        // two runs only the first run's properties are read, and
                                        // the second run's styling is not compared.
                                        if (p.Elements<Run>().Count() > 2) { dic.Add("shapeText", false); }
                                        else
                                        {
                                            Run r = p.Elements<Run>().FirstOrDefault();

                                            if (r != null && r.RunProperties != null)
                                            {                                               
                                                RunProperties rp = r.RunProperties;

                                                if (rp.Elements<SolidFill>().Any())
                                                {
                                                    SolidFill solidFill = rp.Elements<SolidFill>().First();
                                                    if (solidFill.SchemeColor != null)
                                                    {
                                                        dic.Add("schemeColorOfSolidFill", solidFill.SchemeColor.Val.ToString());
                                                    }
                                                    if (solidFill.RgbColorModelHex != null)
                                                    {
                                                        dic.Add("rgbColorModelHexOfSolidFill", solidFill.RgbColorModelHex.Val.ToString());
                                                    }
                                                }
                                             

                                                if (rp.Elements<Outline>().Any())
                                                {
                                                    DocumentFormat.OpenXml.Drawing.Outline outline = rp.Elements<Outline>().First();
                                                    if (outline.Elements<SolidFill>().Any())
                                                    {
                                                        SolidFill sfo = outline.Elements<SolidFill>().First();
                                                        if (sfo.SchemeColor != null)
                                                        {
                                                            dic.Add("schemeColorOfOutline", sfo.SchemeColor.Val.ToString());
                                                        }
                                                        if (sfo.RgbColorModelHex != null)
                                                        {
                                                            dic.Add("RgbOfOutline", sfo.RgbColorModelHex.Val.ToString());
                                                        }
                                                    }
                                                    if (outline.Elements<PresetDash>().Any())
                                                    {
                                                        PresetDash presetDash = outline.Elements<PresetDash>().First();
                                                        dic.Add("outlinePresetDash", presetDash.Val.ToString());
                                                    }
                                                }
                                                if (rp.Elements<EffectList>().Any())
                                                {
                                                    EffectList el = rp.Elements<EffectList>().First();

                                                    if (el.OuterShadow != null)
                                                    {
                                                        OuterShadow os = el.OuterShadow;
                                                        if (os.BlurRadius != null)
                                                        {
                                                            dic.Add("blurRadius", os.BlurRadius.ToString());
                                                        }
                                                        if (os.Direction != null)
                                                        {
                                                            dic.Add("direction", os.Direction.ToString());
                                                        }
                                                        if (os.Alignment != null)
                                                        {
                                                            dic.Add("alignment", os.Alignment.ToString());
                                                        }
                                                    }

                                                    if (el.Reflection != null)
                                                    {
                                                        dic.Add("hasReflection", true);
                                                    }
                                                }

                                                if (rp.Elements<GradientFill>().Any())
                                                {
                                                    dic.Add("hasGradientFill", true);
                                                }

                                            }



                                        }

                                    }

                                }
                                return dic;
                            }, null, CheckPrs.CheckMode.Equal));
                        s112.setDescription("WPS演示.pptx中，第1张幻灯片中的副标题内容的预设样式应设置为“填充-白色，轮廓-着色5，阴影”");
                        s112.setSolution("");
                        s112.setTotalScore(25);
                        s112.setWrongInfoTemplet("当前第1张幻灯片中的副标题内容的预设样式未设置为“填充-白色，轮廓-着色5，阴影”");
                        s112.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (!s112.getUserData().HasValues)
                        {
                            s112.setWrongInfoTemplet("当前第1张幻灯片中的副标题内容的预设样式未修改");
                        }
                        data.Add(s112.getResult());
                        totalScore += s112.getUserScore();
                        foreach (string wrong in s112.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception err) { wrongInfo.Add("评分点1.1.2异常!(" + err.Message + ")"); }
                    #endregion

                    #region 1.2.1
                    try
                    {
                        ScorePoint s121 = new ScorePoint("1.2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc,
                            delegate (ref PresentationDocument doc)
                            {
                                JObject dic = new JObject();
                                // Points 1.2.1 and 1.2.2 look at the tenth slide; a missing slide
                                // again yields an empty dic.
                                Slide slide = Common.GetSlide(ref doc, 10);
                                if (slide != null)
                                {

                                    // Elements<Shape> looks only at direct children of the shape
                                    // tree, so a text box inside a group is not found; the first
                                    // shape whose text contains the phrase is used.
                                    var ss = slide.CommonSlideData.ShapeTree.Elements<Shape>().Where(sp => sp.InnerText.Contains("养成良好的消费"));
                                    if (ss.Any())
                                    {
                                        Shape sp = ss.First();
                                        JObject o_sp = new JObject();

                                        if(sp.TextBody != null)
                                        {
                                            // GetAllAttributes flattens the text body's attributes
                                            // into o_sp; with an empty prefix, the keys read below
                                            // start with "_bodyPr_".
                                            Common.GetAllAttributes(sp.TextBody, "", ref o_sp);
                                        }

                                        // Only insets written explicitly on bodyPr are captured.
                                        // When all four are absent, dic is empty and the defaults
                                        // apply. A 0.38 cm inset is 0.38 × 360000 = 136800 EMU.
                                        if (o_sp["_bodyPr_lIns"] != null) { dic.Add("_bodyPr_lIns", o_sp["_bodyPr_lIns"].ToString()); }
                                        if (o_sp["_bodyPr_tIns"] != null) { dic.Add("_bodyPr_tIns", o_sp["_bodyPr_tIns"].ToString()); }
                                        if (o_sp["_bodyPr_rIns"] != null) { dic.Add("_bodyPr_rIns", o_sp["_bodyPr_rIns"].ToString()); }
                                        if (o_sp["_bodyPr_bIns"] != null) { dic.Add("_bodyPr_bIns", o_sp["_bodyPr_bIns"].ToString()); }


                                    }

                                }
                                return dic;
                            }, null, CheckPrs.CheckMode.Equal));
                        s121.setDescription("WPS演示.pptx中，第10张幻灯片中的文本框的“文字边距”应设置为“宽边距”（上、下、左、右边距各0.38厘米）");
                        s121.setSolution("");
                        s121.setTotalScore(25);
                        s121.setWrongInfoTemplet("当前第10张幻灯片中的文本框的“文字边距”未修改");
                        s121.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // If any captured inset is not "0", the message changes to "not set to
                        // wide margins"; if no inset was captured, or all are "0", the "not
                        // modified" template stays.
                        foreach (var pair in s121.getUserData())
                        {
                            if (pair.Value.ToString() != "0")
                            {
                                s121.setWrongInfoTemplet("当前第10张幻灯片中的文本框的“文字边距”未设置为“宽边距”");
                                break;
                            }
                        }

                        data.Add(s121.getResult());
                        totalScore += s121.getUserScore();
                        foreach (string wrong in s121.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception err) { wrongInfo.Add("评分点1.2.1异常!(" + err.Message + ")"); }
                    #endregion

                    #region 1.2.2
                    try
                    {
                        ScorePoint s122 = new ScorePoint("1.2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc,
                            delegate (ref PresentationDocument doc)
                            {
                                JObject dic = new JObject();
                                Slide slide = Common.GetSlide(ref doc, 10);
                                if (slide != null)
                                {

                                    // Same text box lookup as 1.2.1, so both points examine the
                                    // same shape.
                                    var ss = slide.CommonSlideData.ShapeTree.Elements<Shape>().Where(sp => sp.InnerText.Contains("养成良好的消费"));
                                    if (ss.Any())
                                    {
                                        Shape sp = ss.First();

                                        JObject od_sp = new JObject();
                                        // With the prefix sp.LocalName ("sp"), the flattened keys
                                        // follow the path from the shape element, which is what
                                        // the alpha key below expects.
                                        Common.GetAllAttributes(sp, sp.LocalName, ref od_sp);

                                        // Only an alpha on an sRGB solid fill under spPr is read;
                                        // a scheme-coloured fill or a fill without alpha adds
                                        // nothing and leaves dic empty.
                                        if (od_sp["sp_spPr_solidFill_srgbClr_alpha_val"] != null) { dic.Add("sp_spPr_solidFill_srgbClr_alpha_val", od_sp["sp_spPr_solidFill_srgbClr_alpha_val"].ToString()); }
                                        

                                    }

                                }
                                return dic;
                            }, null, CheckPrs.CheckMode.Equal));
                        s122.setDescription("WPS演示.pptx中，第10张幻灯片中文本框的背景填充颜色的“透明度”应设置为“40%”");
                        s122.setSolution("");
                        s122.setTotalScore(25);
                        s122.setWrongInfoTemplet("当前第10张幻灯片中文本框的背景填充颜色的“透明度”未修改");
                        s122.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        JObject userDatas = s122.getUserData();
                        // Alpha is stored in thousandths of a percent of opacity, so transparency
                        // is 100 minus alpha/1000. For example, alpha 60000 gives 100 - 60 = 40%,
                        // and 65500 truncates to 65, giving 35%.
                        if (userDatas["sp_spPr_solidFill_srgbClr_alpha_val"] != null)
                        {
                            // int.Parse throws on non-numeric text, and the catch below turns that
                            // into this point's exception message.
                            int alpha = int.Parse(userDatas["sp_spPr_solidFill_srgbClr_alpha_val"].ToString());
                            int paraValue = 100 - (alpha / 1000);
                            s122.setWrongInfoTemplet("当前第10张幻灯片中文本框的背景填充颜色的“透明度”为“" + paraValue.ToString() + "%”");
                        }

                        data.Add(s122.getResult());
                        totalScore += s122.getUserScore();
                        foreach (string wrong in s122.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception err) { wrongInfo.Add("评分点1.2.2异常!(" + err.Message + ")"); }
                    #endregion

                    // Closed inside the user block, because the answer document only opens when
                    // the user document did; it is closed before the user document.
                    answer_doc.Close();
                }
                user_doc.Close();


            }
            // "data" is omitted when no point completed, for example when a document failed to
            // open.
            if (data.HasValues) results.Add("data", data);
            // Open errors appear both under "OpenDocErrors" and in "WrongInfo", so a caller
            // reading only WrongInfo still sees them.
            if (openDocErrors.Any()) { results.Add("OpenDocErrors", openDocErrors); foreach (JToken wrong in openDocErrors) wrongInfo.Add(wrong); }
            if (wrongInfo.Any()) results.Add("WrongInfo", wrongInfo);
            // Score and Count are always written, even as 0 when nothing was graded.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            results.Add("Style", "Table");
            return results;
        }
    }
}
