/*
 * Grades a submitted PowerPoint file against an answer file for one exercise built around a slide
 * master whose theme is named 环境保护, and returns the outcome as a JSON report. Check opens both
 * documents through Common.OpenDoc, then runs fifteen scoring points in a fixed order. Each point
 * sits in its own try, so one failing check does not stop the rest. Each point builds a ScorePoint
 * from a CheckPrs comparison, appends its result to data, adds its user score to totalScore and
 * copies its messages into wrongInfo. Several points give CheckOpenXmlElementProperties a lambda
 * that pulls a small set of named properties out of a document as a JObject, and the opened
 * documents are closed before the report is assembled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;

namespace Ppt.Questions
{
    /// <summary>
    /// Grader for one exercise. Its fields accumulate the report and Check never clears them, so
    /// each instance supports a single Check call.
    /// </summary>
    class question_153003
    {
        /// <summary>
        /// Running sum of ScorePoint.getUserScore over the points. The totals set below are 4, 7,
        /// 5, 7, 7, 7, 7, 8, 4, 4 and then five 8s, which add up to 100.
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// File name handed to Common.OpenDoc alongside the user path; the answer constant below
        /// holds the same name.
        /// </summary>
        private const string user_file = "PPT.pptx";
        private const string answer_file = "PPT.pptx";
        /// <summary>
        /// Filled by Common.OpenDoc through its ref argument. Check tests it for null to decide
        /// whether to go on.
        /// </summary>
        private PresentationDocument user_doc;
        private PresentationDocument answer_doc;

        /// <summary>
        /// Final report object, written only by the last steps of Check. Each lambda declares its
        /// own local results, which shadows this field.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per scoring point that reached data.Add without throwing; its count becomes
        /// the report's Count.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Error strings yielded by Common.OpenDoc for either file, reported under OpenDocErrors.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Messages from each ScorePoint, plus one 评分点N异常! line carrying the exception message for
        /// each point whose block threw.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// Returns a constant status string; nothing here depends on document content.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Opens the user document first, and only if that succeeded, the answer document; the
        /// scoring points run only when both are open. The report always carries Score, Count and
        /// Style, and carries data, OpenDocErrors and WrongInfo only when they are non-empty. For
        /// example, if the user file cannot be opened, the report holds the OpenDoc errors, Score
        /// 0, Count 0 and Style Table.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // OpenDoc returns an enumerable of error messages and sets user_doc through ref; each
            // message it yields is kept.
            foreach (string error in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(error);
            }
            // A null here means the user document did not open, so nothing is graded and nothing
            // needs closing.
            if (user_doc != null)
            {
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(error);
                }
                // Scoring needs both documents, because every CheckPrs call below receives
                // user_doc and answer_doc together.
                if (answer_doc != null)
                {
                    // One variable is reused for every lambda-based point (1.5 to 1.8 and 1.11 to
                    // 1.15). Each CheckOpenXmlElementProperties call receives whichever lambda was
                    // assigned just before it, so a new lambda must be assigned ahead of its own
                    // point.
                    GetPrs.GetPropertiesDelegate func;
                    try
                    {
                        // Point 1.1 asks CheckPrs for an Equal comparison of the slide master
                        // theme name with 环境保护. The ScorePoint is then configured with its
                        // description, total, message template and marking mode before its result,
                        // score and messages are read.
                        ScorePoint sp = new ScorePoint("1.1", CheckPrs.CheckThemeNameOfSlideMaster(ref user_doc, ref answer_doc, "环境保护", CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT.pptx中，应存在一个名为“环境保护”的幻灯片母版");
                        sp.setSolution("");
                        sp.setTotalScore(4);
                        sp.setWrongInfoTemplet("当前未新建一个幻灯片母版并重命名为“环境保护”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        // A plain double sum. When a point throws earlier in its block, the catch
                        // skips this line and the point adds nothing.
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        // Any exception in this block ends the point at the step that threw, so
                        // the later steps, such as the data entry or the score addition, do not
                        // run. The label 1.1 identifies the point in WrongInfo.
                        wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Twelve layout names, passed to CheckHasFormat together with the master
                        // name 环境保护 and the flag false. How the names and the flag are applied is
                        // decided inside CheckHasFormat.
                        List<string> exceptLayout = new List<string>() {
                            "标题幻灯片",
                            "标题和内容",
                            "节标题",
                            "空白",
                            "标题和竖排文字",
                            "竖排标题与文本",
                            "标题和文本",
                            "两栏内容",
                            "比较",
                            "仅标题",
                            "内容与标题",
                            "图片与标题"
                        };
                        ScorePoint sp = new ScorePoint("1.2", CheckPrs.CheckHasFormat(ref user_doc, ref answer_doc, "环境保护", exceptLayout, false, CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT.pptx中，应仅存在“标题幻灯片”、“标题和内容”、“节标题”、“空白”、“标题和竖排文字”和“竖排标题与文本”6个默认版式");
                        sp.setSolution("");
                        sp.setTotalScore(7);
                        sp.setWrongInfoTemplet("当前未删除多余的版式");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        List<string> needToCheck = new List<string>() {
                            "标题和SmartArt图形"
                        };
                        // The same CheckHasFormat call as 1.2, but with the single name
                        // 标题和SmartArt图形.
                        ScorePoint sp = new ScorePoint("1.3", CheckPrs.CheckHasFormat(ref user_doc, ref answer_doc, "环境保护", needToCheck, false, CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT.pptx中，应存在一个名为“标题和SmartArt图形”的版式");
                        sp.setSolution("");
                        sp.setTotalScore(5);
                        sp.setWrongInfoTemplet("当前未新建一个名为“标题和SmartArt图形”的版式");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Targets master 环境保护 and layout 标题和SmartArt图形, and names only the
                        // property sp_nvSpPr_nvPr_ph_type. The two empty strings, the SmartArt
                        // list and the count 1 are passed as they stand.
                        ScorePoint sp = new ScorePoint("1.4", CheckPrs.CheckShapePropertiesInSlideLayout(ref user_doc, ref answer_doc, new List<string>() { "环境保护" }, "标题和SmartArt图形", "", "", new List<string> { "SmartArt" }, 1, new List<string> { "sp_nvSpPr_nvPr_ph_type" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT.pptx中，“标题和SmartArt图形”版式的标题占位符下方应存在SmartArt占位符");
                        sp.setSolution("");
                        sp.setTotalScore(7);
                        sp.setWrongInfoTemplet("当前“标题和SmartArt图形”版式中没有SmartArt占位符");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + ex.Message + ")");
                    }
                    {
                        // Extractor for 1.5. It flattens the title and body text styles of master
                        // 环境保护 and returns the ea typeface for title level 1 and body levels 1 to
                        // 5, six keys in all. When the master is absent it returns an empty
                        // object, so two documents without that master both produce the same empty
                        // result.
                        func = (ref PresentationDocument doc) =>
                        {
                            JObject results = new JObject();

                            JObject presetForResult = new JObject();
                            // Looks the master up by a list of theme names; ref is passed because
                            // the helper's signature takes the document by reference.
                            SlideMaster targetMaster = Common.GetSlideMaster(ref doc, new List<string>() { "环境保护" });
                            if (targetMaster != null)
                            {
                                // Each element's local name (titleStyle, bodyStyle) is passed as
                                // the key prefix, which is why the keys read below start with
                                // those words. Both calls write into the same presetForResult.
                                Common.GetAllAttributes(targetMaster.TextStyles.TitleStyle, targetMaster.TextStyles.TitleStyle.LocalName, ref presetForResult);
                                Common.GetAllAttributes(targetMaster.TextStyles.BodyStyle, targetMaster.TextStyles.BodyStyle.LocalName, ref presetForResult);

                                // A key that GetAllAttributes did not produce reads as null from
                                // the JObject indexer and is still added, so the key set stays
                                // fixed at six whatever the document holds.
                                results.Add("titleStyle_lvl1pPr_defRPr_ea_typeface", presetForResult["titleStyle_lvl1pPr_defRPr_ea_typeface"]);
                                results.Add("bodyStyle_lvl1pPr_defRPr_ea_typeface", presetForResult["bodyStyle_lvl1pPr_defRPr_ea_typeface"]);
                                results.Add("bodyStyle_lvl2pPr_defRPr_ea_typeface", presetForResult["bodyStyle_lvl2pPr_defRPr_ea_typeface"]);
                                results.Add("bodyStyle_lvl3pPr_defRPr_ea_typeface", presetForResult["bodyStyle_lvl3pPr_defRPr_ea_typeface"]);
                                results.Add("bodyStyle_lvl4pPr_defRPr_ea_typeface", presetForResult["bodyStyle_lvl4pPr_defRPr_ea_typeface"]);
                                results.Add("bodyStyle_lvl5pPr_defRPr_ea_typeface", presetForResult["bodyStyle_lvl5pPr_defRPr_ea_typeface"]);
                            }

                            return results;
                        };
                        try
                        {
                            // Passes func with null as the property list and Equal mode. The
                            // lambda decides which keys exist, so it alone defines what 1.5
                            // grades.
                            ScorePoint sp = new ScorePoint("1.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, func, null, CheckPrs.CheckMode.Equal));
                            sp.setDescription("PPT.pptx中，幻灯片中所有中文字体应设置为“微软雅黑”");
                            sp.setSolution("");
                            sp.setTotalScore(7);
                            sp.setWrongInfoTemplet("当前幻灯片中的中文字体未全部设置为“微软雅黑”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (var item in sp.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.5异常!(" + ex.Message + ")");
                        }

                        // Extractor for 1.6: the same master lookup and style flattening as 1.5,
                        // but it reads the latin typeface keys for the same six style levels.
                        func = (ref PresentationDocument doc) =>
                        {
                            JObject results = new JObject();

                            JObject presetForResult = new JObject();
                            SlideMaster targetMaster = Common.GetSlideMaster(ref doc, new List<string>() { "环境保护" });
                            if (targetMaster != null)
                            {
                                Common.GetAllAttributes(targetMaster.TextStyles.TitleStyle, targetMaster.TextStyles.TitleStyle.LocalName, ref presetForResult);
                                Common.GetAllAttributes(targetMaster.TextStyles.BodyStyle, targetMaster.TextStyles.BodyStyle.LocalName, ref presetForResult);

                                results.Add("titleStyle_lvl1pPr_defRPr_latin_typeface", presetForResult["titleStyle_lvl1pPr_defRPr_latin_typeface"]);
                                results.Add("bodyStyle_lvl1pPr_defRPr_latin_typeface", presetForResult["bodyStyle_lvl1pPr_defRPr_latin_typeface"]);
                                results.Add("bodyStyle_lvl2pPr_defRPr_latin_typeface", presetForResult["bodyStyle_lvl2pPr_defRPr_latin_typeface"]);
                                results.Add("bodyStyle_lvl3pPr_defRPr_latin_typeface", presetForResult["bodyStyle_lvl3pPr_defRPr_latin_typeface"]);
                                results.Add("bodyStyle_lvl4pPr_defRPr_latin_typeface", presetForResult["bodyStyle_lvl4pPr_defRPr_latin_typeface"]);
                                results.Add("bodyStyle_lvl5pPr_defRPr_latin_typeface", presetForResult["bodyStyle_lvl5pPr_defRPr_latin_typeface"]);
                            }

                            return results;
                        };
                        try
                        {
                            // The same scoring flow as 1.5, now using the latin-typeface extractor
                            // just assigned.
                            ScorePoint sp = new ScorePoint("1.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, func, null, CheckPrs.CheckMode.Equal));
                            sp.setDescription("PPT.pptx中，幻灯片中所有西文字体应设置为“Calibri”");
                            sp.setSolution("");
                            sp.setTotalScore(7);
                            sp.setWrongInfoTemplet("当前幻灯片中的西文字体未全部设置为“Calibri”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (var item in sp.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.6异常!(" + ex.Message + ")");
                        }

                        // Extractor for 1.7. It flattens only the body style and reads the level-1
                        // solid fill sRGB value.
                        func = (ref PresentationDocument doc) =>
                        {
                            JObject results = new JObject();

                            JObject presetForResult = new JObject();
                            SlideMaster targetMaster = Common.GetSlideMaster(ref doc, new List<string>() { "环境保护" });
                            if (targetMaster != null)
                            {
                                Common.GetAllAttributes(targetMaster.TextStyles.BodyStyle, targetMaster.TextStyles.BodyStyle.LocalName, ref presetForResult);
                                // The key is added only when present. A document whose level-1
                                // fill is absent or not an srgbClr therefore returns an empty
                                // object rather than a key holding null.
                                if (presetForResult["bodyStyle_lvl1pPr_defRPr_solidFill_srgbClr_val"] != null)
                                {
                                    results.Add("bodyStyle_lvl1pPr_defRPr_solidFill_srgbClr_val", presetForResult["bodyStyle_lvl1pPr_defRPr_solidFill_srgbClr_val"]);

                                }

                            }

                            return results;
                        };
                        try
                        {
                            ScorePoint sp = new ScorePoint("1.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, func, null, CheckPrs.CheckMode.Equal));
                            sp.setDescription("PPT.pptx中，所有幻灯片中一级文本的颜色应设置为标准蓝色");
                            sp.setSolution("");
                            sp.setTotalScore(7);
                            sp.setWrongInfoTemplet("当前一级文本的颜色未全部设置为标准蓝色");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (var item in sp.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.7异常!(" + ex.Message + ")");
                        }

                        // Extractor for 1.8. It finds the picture bullet on body level 1 of master
                        // 环境保护 and returns a hash of its image.
                        func = (ref PresentationDocument doc) =>
                        {
                            JObject results = new JObject();

                            JObject presetForResult = new JObject();
                            SlideMaster targetMaster = Common.GetSlideMaster(ref doc, new List<string>() { "环境保护" });
                            // Null-conditional chain: a missing master, text styles, body style or
                            // level-1 properties leaves pictureBullet null and the result empty.
                            BodyStyle bodyStyle = targetMaster?.TextStyles?.BodyStyle;
                            PictureBullet pictureBullet = bodyStyle?.Level1ParagraphProperties?.Elements<PictureBullet>().FirstOrDefault();

                            if (pictureBullet != null)
                            {
                                // The blip's embed attribute is a relationship id. GetPartById
                                // resolves it against the master part, because the bullet is
                                // defined in the master's XML, and the cast expects that part to
                                // be an ImagePart.
                                string imageId = pictureBullet.Blip.Embed.ToString();
                                ImagePart bulletImagePart = (ImagePart)targetMaster.SlideMasterPart.GetPartById(imageId);
                                // Common.GetImageHash turns the image part into the compared
                                // value.
                                results.Add("image_hash", Common.GetImageHash(bulletImagePart));
                            }

                            return results;
                        };
                        try
                        {
                            // CheckImage mode is chosen for this image hash; the other
                            // lambda-based points all use Equal.
                            ScorePoint sp = new ScorePoint("1.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, func, null, CheckPrs.CheckMode.CheckImage));
                            sp.setDescription("PPT.pptx中，所有幻灯片中项目符号应替换为图片Bullet.png");
                            sp.setSolution("");
                            sp.setTotalScore(8);
                            sp.setWrongInfoTemplet("当前幻灯片中的项目符号未全部替换为图片Bullet.png");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (var item in sp.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.8异常!(" + ex.Message + ")");
                        }

                        try
                        {
                            // Points 1.9 and 1.10 both inspect the 标题幻灯片 layout of master 环境保护
                            // through CheckBackgroundPropertiesInFormat, each naming one property:
                            // image_hash here, and the blip alphaModFix amt in 1.10.
                            ScorePoint sp = new ScorePoint("1.9", CheckPrs.CheckBackgroundPropertiesInFormat(ref user_doc, ref answer_doc, new List<string>() { "环境保护" }, "标题幻灯片", new List<string>() { "image_hash" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("PPT.pptx中，应将图片“Background.jpg”设置为“标题幻灯片”版式的背景");
                            sp.setSolution("");
                            sp.setTotalScore(4);
                            sp.setWrongInfoTemplet("当前“标题幻灯片”版式的背景未设置为图片“Background.jpg”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (var item in sp.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.9异常!(" + ex.Message + ")");
                        }

                        try
                        {
                            ScorePoint sp = new ScorePoint("1.10", CheckPrs.CheckBackgroundPropertiesInFormat(ref user_doc, ref answer_doc, new List<string>() { "环境保护" }, "标题幻灯片", new List<string>() { "bg_bgPr_blipFill_blip_alphaModFix_amt" }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("PPT.pptx中，背景“Background.jpg”透明度65%");
                            sp.setSolution("");
                            sp.setTotalScore(4);
                            sp.setWrongInfoTemplet("当前“标题幻灯片”版式中的背景图片的透明度未设置为65%");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (var item in sp.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.10异常!(" + ex.Message + ")");
                        }

                        // Extractor for 1.11. For each of seven layouts in master 环境保护, it joins
                        // six gradient-fill background attributes into one string stored under the
                        // layout name.
                        func = (ref PresentationDocument doc) =>
                        {
                            JObject results = new JObject();
                            List<string> exceptLayout = new List<string>() {
                                "标题幻灯片",
                                "标题和内容",
                                "节标题",
                                "空白",
                                "标题和竖排文字",
                                "竖排标题与文本",
                                "标题和SmartArt图形"
                            };

                            foreach (string layoutName in exceptLayout)
                            {
                                // Recreated for every layout, so values read from one layout never
                                // carry into the next.
                                JObject presetForResult = new JObject();
                                // A layout that GetSlideLayout cannot find adds no key at all. A
                                // found layout without its own background adds an empty string,
                                // and both cases differ from a layout that has a gradient.
                                SlideLayout targetSlideLayout = Common.GetSlideLayout(ref doc, new List<string>() { "环境保护" }, layoutName);

                                if (targetSlideLayout != null)
                                {
                                    if (targetSlideLayout.CommonSlideData?.Background != null)
                                    {
                                        Common.GetAllAttributes(targetSlideLayout.CommonSlideData.Background, targetSlideLayout.CommonSlideData.Background.LocalName, ref presetForResult);
                                        // Values are joined without separators, and a missing one
                                        // contributes nothing. For example, scheme colour accent5
                                        // with no lumMod or lumOff, path circle, l 50000 and t
                                        // 50000 gives accent5circle5000050000.
                                        string result = "";
                                        result += presetForResult["bg_bgPr_gradFill_gsLst_gs0_schemeClr_val"] != null ? presetForResult["bg_bgPr_gradFill_gsLst_gs0_schemeClr_val"].ToString() : "";
                                        result += presetForResult["bg_bgPr_gradFill_gsLst_gs0_schemeClr_lumMod_val"] != null ? presetForResult["bg_bgPr_gradFill_gsLst_gs0_schemeClr_lumMod_val"].ToString() : "";
                                        result += presetForResult["bg_bgPr_gradFill_gsLst_gs0_schemeClr_lumOff_val"] != null ? presetForResult["bg_bgPr_gradFill_gsLst_gs0_schemeClr_lumOff_val"].ToString() : "";
                                        // These three lines fall back to "" through a ternary
                                        // before ToString, which gives the same empty contribution
                                        // for a missing key as the lines above.
                                        result += (presetForResult["bg_bgPr_gradFill_path_path"] != null ? presetForResult["bg_bgPr_gradFill_path_path"] : "")?.ToString();
                                        result += (presetForResult["bg_bgPr_gradFill_path_fillToRect_l"] != null ? presetForResult["bg_bgPr_gradFill_path_fillToRect_l"] : "")?.ToString();
                                        result += (presetForResult["bg_bgPr_gradFill_path_fillToRect_t"] != null ? presetForResult["bg_bgPr_gradFill_path_fillToRect_t"] : "")?.ToString();
                                        results.Add(layoutName, result);
                                    }
                                    else
                                    {
                                        results.Add(layoutName, "");
                                    }
                                }
                            }
                            return results;
                        };
                        try
                        {
                            ScorePoint sp = new ScorePoint("1.11", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, func, null, CheckPrs.CheckMode.Equal));
                            sp.setDescription("PPT.pptx中，应将除标题幻灯片外其他版式的背景为渐变填充“顶部聚光灯-个性色5”");
                            sp.setSolution("");
                            sp.setTotalScore(8);
                            sp.setWrongInfoTemplet("当前除标题幻灯片外的其他版式的背景未设置为渐变填充“顶部聚光灯-个性色5”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (var item in sp.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.11异常!(" + ex.Message + ")");
                        }

                        // Extractor for 1.12. For each of seven layouts, it records the hash of
                        // the picture GetPrs finds, using the numeric arguments 0, 0, 12192000 and
                        // 6858000 and a null list.
                        func = (ref PresentationDocument doc) =>
                        {
                            JObject results = new JObject();
                            List<string> exceptLayout = new List<string>() {
                                "标题幻灯片",
                                "标题和内容",
                                "节标题",
                                "空白",
                                "标题和竖排文字",
                                "竖排标题与文本",
                                "标题和SmartArt图形"
                            };
                            foreach (string layoutName in exceptLayout)
                            {
                                // The layout is looked up by name within master 环境保护. The cast on
                                // null selects the overload that takes a List<string>.
                                JObject picture = GetPrs.GetPicturePropertiesInSlideLayout(ref doc, new List<string>() { "环境保护" }, layoutName, 0, 0, 12192000, 6858000, (List<string>)null);
                                // If the layout yields no image_hash, the master is searched with
                                // the same arguments. A picture placed on the master therefore
                                // counts for every listed layout.
                                if (picture["image_hash"] == null)
                                {
                                    picture = GetPrs.GetPicturePropertiesInSlideMaster(ref doc, new List<string>() { "环境保护" }, 0, 0, 12192000, 6858000, null);
                                }
                                if (picture["image_hash"] != null)
                                {
                                    // A layout with no picture in either place adds no key.
                                    results.Add(layoutName, picture["image_hash"]);
                                }
                            }
                            return results;
                        };
                        try
                        {
                            ScorePoint sp = new ScorePoint("1.12", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, func, null, CheckPrs.CheckMode.Equal));
                            sp.setDescription("PPT.pptx中，应为除标题幻灯片外其他版式的幻灯片插入图片“Pic.jpg”");
                            sp.setSolution("");
                            sp.setTotalScore(8);
                            sp.setWrongInfoTemplet("当前除标题幻灯片外的其他版式中未插入图片“Pic.jpg”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (var item in sp.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.12异常!(" + ex.Message + ")");
                        }

                        // Extractor for 1.13, covering six layouts with 标题幻灯片 left out. It uses
                        // the same layout-then-master picture lookup and returns the hash and the
                        // clrChange target alpha value of that picture.
                        func = (ref PresentationDocument doc) =>
                        {
                            JObject results = new JObject();
                            List<string> exceptLayout = new List<string>() {
                                "标题和内容",
                                "节标题",
                                "空白",
                                "标题和竖排文字",
                                "竖排标题与文本",
                                "标题和SmartArt图形"
                            };

                            foreach (string layoutName in exceptLayout)
                            {
                                JObject picture = GetPrs.GetPicturePropertiesInSlideLayout(ref doc, new List<string>() { "环境保护" }, layoutName, 0, 0, 12192000, 6858000, (List<string>)null);

                                if (picture["image_hash"] == null)
                                {
                                    picture = GetPrs.GetPicturePropertiesInSlideMaster(ref doc, new List<string>() { "环境保护" }, 0, 0, 12192000, 6858000, null);
                                }
                                if (picture["image_hash"] != null)
                                {
                                    // The hash goes under the name plus _image_hash and the alpha
                                    // under the bare name. JObject.Add throws on a duplicate key,
                                    // and both values belong to the same layout.
                                    results.Add(layoutName + "_image_hash", picture["image_hash"]);
                                }
                                // The alpha key appears only when the picture's clrChange target
                                // colour carries an alpha value.
                                if (picture["pic_blipFill_blip_clrChange_clrTo_srgbClr_alpha_val"] != null)
                                {
                                    results.Add(layoutName, picture["pic_blipFill_blip_clrChange_clrTo_srgbClr_alpha_val"]);
                                }
                            }
                            return results;
                        };
                        try
                        {
                            ScorePoint sp = new ScorePoint("1.13", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, func, null, CheckPrs.CheckMode.Equal));
                            sp.setDescription("PPT.pptx中，插入的图片“Pic.jpg”应设置为背景色透明");
                            sp.setSolution("");
                            sp.setTotalScore(8);
                            sp.setWrongInfoTemplet("当前除标题幻灯片外其他版式中的图片“Pic.jpg”未设置背景色透明");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (var item in sp.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.13异常!(" + ex.Message + ")");
                        }

                        // Extractor for 1.14. It uses the same six layouts and picture lookup, and
                        // adds a true flag for each layout whose picture's right and bottom edges
                        // meet the slide's edges.
                        func = (ref PresentationDocument doc) =>
                        {
                            JObject results = new JObject();

                            List<string> exceptLayout = new List<string>() {
                                "标题和内容",
                                "节标题",
                                "空白",
                                "标题和竖排文字",
                                "竖排标题与文本",
                                "标题和SmartArt图形"
                            };
                            foreach (string layoutName in exceptLayout)
                            {
                                JObject picture = GetPrs.GetPicturePropertiesInSlideLayout(ref doc, new List<string>() { "环境保护" }, layoutName, 0, 0, 12192000, 6858000, (List<string>)null);
                                if (picture["image_hash"] == null)
                                {
                                    picture = GetPrs.GetPicturePropertiesInSlideMaster(ref doc, new List<string>() { "环境保护" }, 0, 0, 12192000, 6858000, null);
                                }
                                if (picture["image_hash"] != null)
                                {
                                    results.Add(layoutName + "_image_hash", picture["image_hash"]);
                                }
                                // The slide size is read from the presentation part on every pass.
                                // Cx and Cy are parsed through their text form into int.
                                Presentation presentation = doc.PresentationPart.Presentation;
                                SlideSize slideSize = presentation.SlideSize;
                                int slide_width = int.Parse(slideSize.Cx.ToString());
                                int slide_height = int.Parse(slideSize.Cy.ToString());
                                // A picture without these xfrm values adds no flag for its layout.
                                if (picture["pic_spPr_xfrm_off_x"] != null && picture["pic_spPr_xfrm_ext_cx"] != null)
                                {
                                    // pic_x1 is the right edge (x offset plus width) and pic_y2
                                    // the bottom edge (y offset plus height), in the same units as
                                    // the slide size.
                                    int pic_x1 = int.Parse(picture["pic_spPr_xfrm_off_x"].ToString()) + int.Parse(picture["pic_spPr_xfrm_ext_cx"].ToString());
                                    int pic_y2 = int.Parse(picture["pic_spPr_xfrm_off_y"].ToString()) + int.Parse(picture["pic_spPr_xfrm_ext_cy"].ToString());

                                    // Edges within 1 unit of the slide size count as aligned. For
                                    // example, a slide width of 12192000 with x 9000000 and width
                                    // 3192000 gives a right edge of 12192000 and a difference of
                                    // 0. A misaligned picture adds no key rather than false.
                                    if ((Math.Abs(slide_width - pic_x1) < 2) && (Math.Abs( slide_height - pic_y2) < 2))
                                    {
                                        results.Add(layoutName, true);
                                    }
                                }
                            }
                            return results;
                        };
                        try
                        {
                            ScorePoint sp = new ScorePoint("1.14", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, func, null, CheckPrs.CheckMode.Equal));
                            sp.setDescription("PPT.pptx中，插入的图片“Pic.jpg”应设置为对齐幻灯片的右侧和下部");
                            sp.setSolution("同上。");
                            sp.setTotalScore(8);
                            sp.setWrongInfoTemplet("当前除标题幻灯片外其他版式中的图片“Pic.jpg”未设置对齐幻灯片的右侧和下部");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (var item in sp.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.14异常!(" + ex.Message + ")");
                        }

                        // Extractor for 1.15. It uses the same six layouts and picture-hash
                        // lookup, and adds for each layout the number of shapes that come before
                        // the first picture in the layout's shape tree.
                        func = (ref PresentationDocument doc) =>
                        {
                            JObject results = new JObject();

                            List<string> exceptLayout = new List<string>() {
                                "标题和内容",
                                "节标题",
                                "空白",
                                "标题和竖排文字",
                                "竖排标题与文本",
                                "标题和SmartArt图形"
                            };
                            foreach (string layoutName in exceptLayout)
                            {
                                JObject picture = GetPrs.GetPicturePropertiesInSlideLayout(ref doc, new List<string>() { "环境保护" }, layoutName, 0, 0, 12192000, 6858000, (List<string>)null);
                                if (picture["image_hash"] == null)
                                {
                                    picture = GetPrs.GetPicturePropertiesInSlideMaster(ref doc, new List<string>() { "环境保护" }, 0, 0, 12192000, 6858000, null);
                                }
                                if (picture["image_hash"] != null)
                                {
                                    results.Add(layoutName + "_image_hash", picture["image_hash"]);
                                }

                                SlideLayout targetSlideLayout = Common.GetSlideLayout(ref doc, new List<string>() { "环境保护" }, layoutName);
                                // The value stays -1 when the layout is missing. A layout with no
                                // picture ends at its shape count minus one.
                                int zIndex = -1;
                                if (targetSlideLayout != null)
                                {
                                    // Children are visited in document order, which in a shape
                                    // tree is drawing order from back to front, so earlier
                                    // elements sit lower.
                                    foreach (OpenXmlElement childNode in targetSlideLayout.CommonSlideData.ShapeTree.Elements())
                                    {
                                        // Children are matched by the end of the runtime type
                                        // name. A Picture adds one and stops the walk, and any
                                        // name ending in Shape, including GroupShape and
                                        // ConnectionShape, adds one. Other children, such as the
                                        // group shape properties, count nothing. Example: Shape,
                                        // Shape, Picture gives -1+1+1+1 = 2, and a Picture first
                                        // gives 0.
                                        if (childNode.GetType().ToString().EndsWith("Picture"))
                                        {
                                            zIndex += 1;
                                            break;
                                        }
                                        else if (childNode.GetType().ToString().EndsWith("Shape") || childNode.GetType().ToString().EndsWith("GroupShape"))
                                        {
                                            zIndex += 1;
                                        }
                                    }
                                }
                                // Every listed layout gets a key here, even when the layout was
                                // not found.
                                results.Add(layoutName, zIndex);
                            }
                            return results;
                        };
                        try
                        {
                            ScorePoint sp = new ScorePoint("1.15", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, func, null, CheckPrs.CheckMode.Equal));
                            sp.setDescription("PPT.pptx中，插入的图片“Pic.jpg”应设置为置于底层，不遮挡其他内容");
                            sp.setSolution("同上。");
                            sp.setTotalScore(8);
                            sp.setWrongInfoTemplet("当前除标题幻灯片外其他版式中的图片“Pic.jpg”未置于底层");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (var item in sp.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.15异常!(" + ex.Message + ")");
                        }


                        // Closed and nulled inside the block that used it, after the last scoring
                        // point.
                        answer_doc.Close();
                        answer_doc = null;
                    }
                }
                // The user document is closed whether or not the answer document opened.
                user_doc.Close();
                user_doc = null;
            }
            // Count below is data.Count, so a point that threw before data.Add is absent from both
            // data and Count. With all fifteen points succeeding, Count is 15.
            if (data.HasValues)
                results.Add("data", data);
            if (openDocErrors.Any())
                results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                results.Add("WrongInfo", wrongInfo);
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            results.Add("Style", "Table");
            return results;
        }
    }
}
