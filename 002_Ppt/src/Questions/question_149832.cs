/*
 * Grades three presentations by opening each user file beside the answer file of the same name and
 * turning each comparison into a ScorePoint. Each file pair is handled in turn. The user copy is
 * opened first, the answer copy only if the user copy opened, and the checks run only when both
 * are open. Every check adds its result to data, its user score to totalScore and its messages to
 * wrongInfo. An exception inside one check is recorded as a message, so later checks still run.
 * All of this state builds up over one Check call and is packed into a single JObject at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using D = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Ppt.Questions
{
    /// <summary>
    /// Fields hold the state of one grading run and nothing resets them, so a second Check on the
    /// same instance would start from the first run's contents.
    /// </summary>
    class question_149832
    {
        /// <summary>
        /// Assembled only at the end of Check. It gets data, OpenDocErrors and WrongInfo only when
        /// they are non-empty, and always gets Score, Count and Style.
        /// </summary>
        JObject results = new JObject();
        JArray data = new JArray();
        /// <summary>
        /// Collects every message yielded by Common.OpenDoc, for both user and answer open attempts
        /// across all three file pairs.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Mixes two kinds of message: the wrong-info lines from finished score points and the
        /// exception lines written by the catch blocks.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// Sum of getUserScore over the points that finished without an exception; the set totals
        /// are 16 + 14 × 6 = 100.
        /// </summary>
        double totalScore = 0;

        /// <summary>
        /// User and answer names are identical; only the directory argument given to Common.OpenDoc
        /// tells the user copy from the answer copy.
        /// </summary>
        const String user_file1 = "PPT1.pptx";
        const String answer_file1 = "PPT1.pptx";

        const String user_file2 = "PPT2.pptx";
        const String answer_file2 = "PPT2.pptx";

        const String user_file3 = "PPT3.pptx";
        const String answer_file3 = "PPT3.pptx";

        /// <summary>
        /// Passed by ref to Common.OpenDoc and tested for null right after, so a document that
        /// failed to open stays null and its checks are skipped.
        /// </summary>
        PresentationDocument user_doc1, answer_doc1;
        PresentationDocument user_doc2, answer_doc2;
        PresentationDocument user_doc3, answer_doc3;

        /// <summary>
        /// Returns a fixed string regardless of any state.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The user document is opened before the answer, and the answer is tried only if the
            // user copy opened, so a missing user file adds no answer-open error.
            foreach (string error in Common.OpenDoc(user_file_path, user_file1, ref user_doc1))
            {
                openDocErrors.Add(error);
            }
            if (user_doc1 != null)
            {
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file1, ref answer_doc1))
                {
                    openDocErrors.Add(error);
                }
                if (answer_doc1 != null)
                {
                    try
                    {
                        // Handed to CheckOpenXmlElementProperties together with both documents, so
                        // the keys it builds must come out the same for either copy to be
                        // comparable.
                        GetPrs.GetPropertiesDelegate del = (ref PresentationDocument doc) =>
                        {
                            // Starts from the slide-1 title shape's properties. Later pieces are
                            // added into this object only when present, so a missing piece leaves
                            // its key absent rather than null.
                            JObject properties = GetPrs.GetShapeProperties(ref doc, new List<int> { 1 }, "圣方济各", "ctrTitle", new List<string> { "标题" }, 1, new List<string> { "1_sp" });

                            // From the slide-2 SmartArt result only the "0_1" entry is kept; any
                            // other keys it returns are dropped.
                            JObject element = GetPrs.GetSmartArtData(ref doc, 2, 0, 0, 12192000, 6858000, 1);
                            if (element["0_1"] != null)
                            {
                                properties.Add("0_1", element["0_1"]);
                            }

                            // Looks up a shape on slide 3 by its text and keeps only the "3_sp"
                            // entry.
                            element = GetPrs.GetShapeProperties(ref doc, new List<int> { 3 }, "“世界动物日”", "", null, 1, new List<string> { "3_sp" });
                            if (element["3_sp"] != null)
                            {
                                properties.Add("3_sp", element["3_sp"]);
                            }

                            // Reads the table on slide 4 and keeps only the "1_2tc" cell entry.
                            element = GetPrs.GetTablePropertiesInSlide(ref doc, 4, "", 0, 0, 12192000, 6858000, 1, new List<string> { "1_2tc" });
                            if (element["1_2tc"] != null)
                            {
                                properties.Add("1_2tc", element["1_2tc"]);
                            }

                            return properties;
                        };

                        // Point 1.1 is worth 16; every other point in this method is worth 14.
                        ScorePoint sp = new ScorePoint("1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc1, ref answer_doc1, del));
                        sp.setDescription("PPT1.pptx中，应将所有文本“法兰西斯”替换为“方济各”");
                        sp.setSolution("");
                        sp.setTotalScore(16);
                        sp.setWrongInfoTemplet("所有文本“法兰西斯”未全部替换为“方济各”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string error in sp.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        // The point id stays in the message so the failing check can be told apart
                        // in WrongInfo.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }

                    // The answer copy is closed inside its null guard, and the user copy is closed
                    // even when the answer never opened.
                    answer_doc1.Close();
                }
                user_doc1.Close();
            }

            foreach (string error in Common.OpenDoc(user_file_path, user_file2, ref user_doc2))
            {
                openDocErrors.Add(error);
            }
            if (user_doc2 != null)
            {
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file2, ref answer_doc2))
                {
                    openDocErrors.Add(error);
                }
                if (answer_doc2 != null)
                {
                    GetPrs.GetPropertiesDelegate del = (ref PresentationDocument doc) =>
                    {
                        JObject properties = new JObject();

                        // Reads the slide-3 body placeholder. Its level-1 list-style bullet
                        // picture hash becomes default_image, the value used by paragraphs that
                        // set no picture of their own.
                        JObject bullet_images = GetPrs.GetShapeProperties(ref doc, new List<int> { 3 }, "知识点一  物态及其变化", "body", new List<string> { "内容", "Content" });
                        string default_image = "";
                        if (bullet_images["3_sp_txBody_lstStyle_lvl1pPr_buBlip_blip_image_hash"] != null)
                        {
                            default_image = bullet_images["3_sp_txBody_lstStyle_lvl1pPr_buBlip_blip_image_hash"].ToString();
                        }

                        // Example: if p4 has no own buBlip but the list style has hash H, p4's
                        // entry becomes H. If neither exists it becomes the empty string, so an
                        // inherited bullet compares the same as an explicit one.
                        if (bullet_images["3_sp_txBody_p0_pPr_buBlip_blip_image_hash"] != null)
                        {
                            properties.Add("p0_pPr_buBlip_blip_image_hash", bullet_images["3_sp_txBody_p0_pPr_buBlip_blip_image_hash"]);
                        }
                        else
                        {
                            properties.Add("p0_pPr_buBlip_blip_image_hash", default_image);
                        }
                        if (bullet_images["3_sp_txBody_p4_pPr_buBlip_blip_image_hash"] != null)
                        {
                            properties.Add("p4_pPr_buBlip_blip_image_hash", bullet_images["3_sp_txBody_p4_pPr_buBlip_blip_image_hash"]);
                        }
                        else
                        {
                            properties.Add("p4_pPr_buBlip_blip_image_hash", default_image);
                        }
                        if (bullet_images["3_sp_txBody_p5_pPr_buBlip_blip_image_hash"] != null)
                        {
                            properties.Add("p5_pPr_buBlip_blip_image_hash", bullet_images["3_sp_txBody_p5_pPr_buBlip_blip_image_hash"]);
                        }
                        else
                        {
                            properties.Add("p5_pPr_buBlip_blip_image_hash", default_image);
                        }

                        // A second slide is found by its title, and within it the body shape is
                        // found by its text, type and placeholder names.
                        P.Slide slide = Common.GetSlide(ref doc, "知识点一  熔化和凝固的概念");
                        if (slide != null)
                        {
                            P.Shape shape = Common.GetShape(slide, "熔化和凝固的概念", "body", new List<string> { "Content", "内容" });
                            if (shape != null)
                            {
                                // The same JObject is cleared and refilled with the flattened
                                // attributes of this shape, with keys prefixed by "sp".
                                bullet_images.RemoveAll();
                                Common.GetAllAttributes(shape, "sp", ref bullet_images);
                                foreach (KeyValuePair<string, JToken> kvp in bullet_images)
                                {
                                    // Each key ending in blip_embed holds a relationship id. It is
                                    // resolved through this slide's part to its ImagePart and
                                    // hashed, so user and answer are compared by picture content
                                    // rather than by id.
                                    if (kvp.Key.EndsWith("blip_embed"))
                                    {
                                        ImagePart imgp;
                                        imgp = slide.SlidePart.GetPartById(kvp.Value.ToString()) as ImagePart;
                                        // Example: "sp_txBody_p1_pPr_buBlip_blip_embed" is stored
                                        // as "sp_txBody_p1_pPr_buBlip_blip_image_hash". Replace
                                        // changes every "embed" in the key.
                                        properties.Add(kvp.Key.Replace("embed", "image_hash"), Common.GetImageHash(imgp));
                                    }
                                }

                                // The layout's body placeholder supplies the inherited bullet
                                // picture for paragraphs on this slide that set none.
                                P.Shape slide_layout_shape = Common.GetShape(slide.SlidePart.SlideLayoutPart.SlideLayout, "", "body", new List<string> { "Content", "内容" });
                                if (slide_layout_shape != null)
                                {
                                    default_image = "";
                                    bullet_images.RemoveAll();
                                    Common.GetAllAttributes(slide_layout_shape, "sp", ref bullet_images);
                                    if (bullet_images["sp_txBody_lstStyle_lvl1pPr_buBlip_blip_embed"] != null)
                                    {
                                        ImagePart imgp;
                                        // Relationship ids belong to the part that holds them, so
                                        // the layout's embed id is resolved through the
                                        // SlideLayoutPart, not the SlidePart.
                                        imgp = slide.SlidePart.SlideLayoutPart.GetPartById(bullet_images["sp_txBody_lstStyle_lvl1pPr_buBlip_blip_embed"].ToString()) as ImagePart;
                                        default_image = Common.GetImageHash(imgp);
                                    }
                                    // The layout hash is used only where the slide's own loop
                                    // added no value, so a picture set directly on p0, p1 or p4
                                    // wins over the inherited one.
                                    if (properties["sp_txBody_p0_pPr_buBlip_blip_image_hash"] == null)
                                    {
                                        properties.Add("sp_txBody_p0_pPr_buBlip_blip_image_hash", default_image);
                                    }
                                    if (properties["sp_txBody_p1_pPr_buBlip_blip_image_hash"] == null)
                                    {
                                        properties.Add("sp_txBody_p1_pPr_buBlip_blip_image_hash", default_image);
                                    }
                                    if (properties["sp_txBody_p4_pPr_buBlip_blip_image_hash"] == null)
                                    {
                                        properties.Add("sp_txBody_p4_pPr_buBlip_blip_image_hash", default_image);
                                    }
                                }
                            }
                        }

                        return properties;
                    };

                    try
                    {
                        // The six listed keys are exactly the ones the delegate gives fallback
                        // values. The per-paragraph keys the blip_embed loop adds for other
                        // paragraphs are not in this list.
                        ScorePoint sp = new ScorePoint("2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2, del, new List<string> 
                        {
                            "p0_pPr_buBlip_blip_image_hash",
                            "p4_pPr_buBlip_blip_image_hash",
                            "p5_pPr_buBlip_blip_image_hash",
                            "sp_txBody_p0_pPr_buBlip_blip_image_hash",
                            "sp_txBody_p1_pPr_buBlip_blip_image_hash",
                            "sp_txBody_p4_pPr_buBlip_blip_image_hash"
                        }));
                        sp.setDescription("PPT2.pptx中，应将“五彩缤纷.thmx”设计主题下“标题与内容”版式的幻灯片中所有一级文本的项目符号设置为图片state.png");
                        sp.setSolution("");
                        sp.setTotalScore(14);
                        sp.setWrongInfoTemplet("未将所有“标题与内容”版式的幻灯片的一级文本的符号设置为图片state.png");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string error in sp.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }

                    // The delegate variable is reused for point 2.2. The first lambda has already
                    // run, so reassigning it does not affect 2.1.
                    del = (ref PresentationDocument doc) =>
                    {
                        JObject properties = new JObject();

                        // Only level-2 list-style bullet settings of the slide-3 body shape are
                        // copied: size, font, character and colour. Each is copied only if
                        // present.
                        JObject arrow_bullets = GetPrs.GetShapeProperties(ref doc, new List<int> { 3 }, "知识点一  物态及其变化", "body", new List<string> { "内容", "Content" });
                        if (arrow_bullets["3_sp_txBody_lstStyle_lvl2pPr_buSzPct_val"] != null)
                        {
                            properties.Add("lvl2pPr_buSzPct_val", arrow_bullets["3_sp_txBody_lstStyle_lvl2pPr_buSzPct_val"]);
                        }
                        if (arrow_bullets["3_sp_txBody_lstStyle_lvl2pPr_buFont_typeface"] != null)
                        {
                            properties.Add("lvl2pPr_buFont_typeface", arrow_bullets["3_sp_txBody_lstStyle_lvl2pPr_buFont_typeface"]);
                        }
                        if (arrow_bullets["3_sp_txBody_lstStyle_lvl2pPr_buFont_pitchFamily"] != null)
                        {
                            properties.Add("lvl2pPr_buFont_pitchFamily", arrow_bullets["3_sp_txBody_lstStyle_lvl2pPr_buFont_pitchFamily"]);
                        }
                        if (arrow_bullets["3_sp_txBody_lstStyle_lvl2pPr_buFont_charset"] != null)
                        {
                            properties.Add("lvl2pPr_buFont_charset", arrow_bullets["3_sp_txBody_lstStyle_lvl2pPr_buFont_charset"]);
                        }
                        if (arrow_bullets["3_sp_txBody_lstStyle_lvl2pPr_buChar_char"] != null)
                        {
                            properties.Add("lvl2pPr_buChar_char", arrow_bullets["3_sp_txBody_lstStyle_lvl2pPr_buChar_char"]);
                        }
                        // Both colour forms are checked. Whichever of srgbClr or schemeClr the
                        // document uses is copied, so the key set depends on how the colour was
                        // written.
                        if (arrow_bullets["3_sp_txBody_lstStyle_lvl2pPr_buClr_srgbClr_val"] != null)
                        {
                            properties.Add("lvl2pPr_buClr_srgbClr_val", arrow_bullets["3_sp_txBody_lstStyle_lvl2pPr_buClr_srgbClr_val"]);
                        }
                        if (arrow_bullets["3_sp_txBody_lstStyle_lvl2pPr_buClr_schemeClr_val"] != null)
                        {
                            properties.Add("lvl2pPr_buClr_schemeClr_val", arrow_bullets["3_sp_txBody_lstStyle_lvl2pPr_buClr_schemeClr_val"]);
                        }

                        return properties;
                    };

                    try
                    {
                        ScorePoint sp = new ScorePoint("2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2, del));
                        sp.setDescription("PPT2.pptx中，应将“五彩缤纷.thmx”设计主题下“标题与内容”版式的幻灯片中所有二级文本设置为蓝色的“箭头项目符号”");
                        sp.setSolution("");
                        sp.setTotalScore(14);
                        sp.setWrongInfoTemplet("未将所有“标题与内容”版式的幻灯片的二级文本设置蓝色的“箭头项目符号”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string error in sp.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }

                    // Both PPT2 points share one open answer copy, so it is closed only after 2.2.
                    answer_doc2.Close();
                }
                user_doc2.Close();
            }

            foreach (string error in Common.OpenDoc(user_file_path, user_file3, ref user_doc3))
            {
                openDocErrors.Add(error);
            }
            if (user_doc3 != null)
            {
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file3, ref answer_doc3))
                {
                    openDocErrors.Add(error);
                }
                if (answer_doc3 != null)
                {
                    // 3.1
                    try
                    {
                        // Compares four master title-style keys: text outline colour, fill colour,
                        // and the outer shadow's colour and alpha. The third argument is null.
                        ScorePoint sp = new ScorePoint("3.1", CheckPrs.CheckTitleStyle(ref user_doc3, ref answer_doc3, null, new List<string>
                        {
                            "titleStyle_lvl1pPr_defRPr_ln_solidFill_schemeClr_val",
                            "titleStyle_lvl1pPr_defRPr_solidFill_srgbClr_val",
                            "titleStyle_lvl1pPr_defRPr_effectLst_outerShdw_srgbClr_val",
                            "titleStyle_lvl1pPr_defRPr_effectLst_outerShdw_srgbClr_alpha_val"
                        }));
                        sp.setDescription("PPT3.pptx中，应为幻灯片母版标题设置“填充-白色，轮廓-着色1，阴影”的艺术字样式");
                        sp.setSolution("");
                        sp.setTotalScore(14);
                        sp.setWrongInfoTemplet("母版标题占位符未应用“填充-白色，轮廓-着色1, 阴影”的艺术字样式");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string error in sp.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }

                    // 3.2
                    try
                    {
                        // Compares the master title-style east Asian typeface and bold flag,
                        // reading the same documents again in a separate try.
                        ScorePoint sp = new ScorePoint("3.2", CheckPrs.CheckTitleStyle(ref user_doc3, ref answer_doc3, null, new List<string>
                        {
                            "titleStyle_lvl1pPr_defRPr_ea_typeface",
                            "titleStyle_lvl1pPr_defRPr_b"
                        }));
                        sp.setDescription("PPT3.pptx中，应将幻灯片母版标题字体设置为微软雅黑，并加粗");
                        sp.setSolution("");
                        sp.setTotalScore(14);
                        sp.setWrongInfoTemplet("母版标题占位符的字体未设置为“微软雅黑”，或未加粗");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string error in sp.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                    }

                    // 3.3
                    try
                    {
                        // Compares the east Asian typeface of master body-style levels 1 through
                        // 5; every level is listed.
                        ScorePoint sp = new ScorePoint("3.3", CheckPrs.CheckBodyStyle(ref user_doc3, ref answer_doc3, null, new List<string>
                        {
                            "bodyStyle_lvl1pPr_defRPr_ea_typeface",
                            "bodyStyle_lvl2pPr_defRPr_ea_typeface",
                            "bodyStyle_lvl3pPr_defRPr_ea_typeface",
                            "bodyStyle_lvl4pPr_defRPr_ea_typeface",
                            "bodyStyle_lvl5pPr_defRPr_ea_typeface"
                        }));
                        sp.setDescription("PPT3.pptx中，应将幻灯片母版各级文本样式设置为“方正姚体”");
                        sp.setSolution("");
                        sp.setTotalScore(14);
                        sp.setWrongInfoTemplet("母版各级文本的字体未设置为“方正姚体”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string error in sp.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + e.Message + ")");
                    }

                    // 3.4
                    try
                    {
                        // Compares the scheme fill colour of master body-style levels 1 through 5.
                        ScorePoint sp = new ScorePoint("3.4", CheckPrs.CheckBodyStyle(ref user_doc3, ref answer_doc3, null, new List<string>
                        {
                            "bodyStyle_lvl1pPr_defRPr_solidFill_schemeClr_val",
                            "bodyStyle_lvl2pPr_defRPr_solidFill_schemeClr_val",
                            "bodyStyle_lvl3pPr_defRPr_solidFill_schemeClr_val",
                            "bodyStyle_lvl4pPr_defRPr_solidFill_schemeClr_val",
                            "bodyStyle_lvl5pPr_defRPr_solidFill_schemeClr_val"
                        }));
                        sp.setDescription("PPT3.pptx中，应将幻灯片母版各级文本样式的文字颜色设置为“蓝色，个性色1”");
                        sp.setSolution("");
                        sp.setTotalScore(14);
                        sp.setWrongInfoTemplet("母版各级文本的颜色未设置为“蓝色，个性色1”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string error in sp.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }

                    // All four PPT3 points share the open documents, so both are closed only after
                    // 3.4.
                    answer_doc3.Close();
                }
                user_doc3.Close();
            }

            // Keys are added only when there is something to report. An empty array leaves its key
            // out of the result entirely.
            if (data.HasValues)
            {
                results.Add("data", data);
            }
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }

            // Count is the number of points that produced a result, at most seven. Example: if
            // PPT2 fails to open, Count is 5 and the highest reachable Score is 16 + 14 × 4 = 72.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            results.Add("Style", "Table");
            return results;
        }
    }
}
