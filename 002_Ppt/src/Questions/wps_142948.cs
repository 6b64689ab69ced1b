/*
 * Grades a submitted presentation against an answer presentation on 18 scoring points and returns
 * the outcome as a JObject. Check opens both documents through Common.OpenDoc, then runs each
 * point in its own try block. A point uses either a dedicated CheckPrs comparison or
 * CheckPrs.CheckOpenXmlElementProperties, which is handed both documents plus a local delegate
 * that turns one document into a JObject of properties. Each completed point appends its result to
 * data, adds its user score to totalScore and copies its messages into wrongInfo. A thrown
 * exception becomes one message, and the next point still runs. These fields are packed into
 * results only after both documents are closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using Paragraph = DocumentFormat.OpenXml.Drawing.Paragraph;
using DocumentFormat.OpenXml.Drawing;
using Ppt;
using Shape = DocumentFormat.OpenXml.Presentation.Shape;
using Picture = DocumentFormat.OpenXml.Presentation.Picture;
using SlideLayout = DocumentFormat.OpenXml.Presentation.SlideLayout;
using TableRow = DocumentFormat.OpenXml.Drawing.TableRow;
using TableCell = DocumentFormat.OpenXml.Drawing.TableCell;
using FillRectangle = DocumentFormat.OpenXml.Drawing.FillRectangle;
using RunProperties = DocumentFormat.OpenXml.Drawing.RunProperties;

namespace Ppt.Questions
{
    /// <summary>
    /// Check appends to the fields below without clearing them first, so a second call on the same
    /// instance builds on the entries left by the first.
    /// </summary>
    class wps_142948
    {
        /// <summary>
        /// Returned object. It stays empty until the last step of Check, which adds the non-empty
        /// collections, the score, the count and the style.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// Holds one getResult entry per scoring point whose block finished without throwing; its
        /// size becomes the reported Count.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Collects the messages yielded by Common.OpenDoc while opening the user file and, if that
        /// one opened, the answer file.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Holds each point's getWrongInfo messages, plus one 评分点x.y异常 line for each point whose
        /// block threw.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over the completed points. The setTotalScore values
        /// configured below add up to 20 across the 18 points.
        /// </summary>
        double totalScore = 0;

        /// <summary>
        /// Returns a constant string; it reads no field and is independent of Check.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// The result always carries Score, Count and Style, and carries data, OpenDocErrors and
        /// WrongInfo only when they hold entries. When the user document does not open, no point is
        /// graded, and the result is Score 0 and Count 0 with only the open errors.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The same file name is handed to Common.OpenDoc alongside each of the two paths.
            string user_file = "WPS演示.pptx";
            string answer_file = "WPS演示.pptx";
            PresentationDocument user_doc = null;
            PresentationDocument answer_doc = null;

            // OpenDoc yields messages and sets the document through the ref argument. The messages
            // are only collected; the null check afterwards alone decides whether grading goes on.
            foreach (var item in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(item);
            }

            if (user_doc != null)
            {
                // The answer document is opened only after the user document opened, so a user
                // file that fails to open produces no answer-side messages.
                foreach (var item in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(item);
                }

                if (answer_doc != null)
                {
                    #region 评分点1.1
                    // Builds the properties for point 1.1: the title placeholder entries of the
                    // listed slides, merged with the body placeholder paragraphs re-keyed by
                    // outline level. The slide indices -1 and -2 are passed exactly as written.
                    GetPrs.GetPropertiesDelegate GetPrs_0 = (ref PresentationDocument doc) =>
                    {
                        JObject property = GetPrs.GetShapeProperties(ref doc, new List<int>() { 1, 2, 3, 4, 5, 6, 7, 8, -1, -2 }, "", "title", new List<string>() { "标题", "Title" }, 1, new List<string>() { "1_sp", "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "7_sp", "8_sp", "-1_sp", "-2_sp" });
                        // The body read passes null where the title read passes its key list; only
                        // the paragraph-text keys from this read are kept below.
                        JObject temp1 = GetPrs.GetShapeProperties(ref doc, new List<int>() { 1, 2, 3, 4, 5, 6, 7, -1, -2 }, "", "body", new List<string>() { "文本", "内容", "Content", "Text" }, 1, null);
                        // The \z anchor ends the match at the end of the key, so "3_sp_txBody_p2"
                        // matches, while "3_sp_txBody_p2_pPr_lvl" and any longer key built on it
                        // do not.
                        Regex paragraphKey = new Regex("_sp_txBody_p[0-9]+\\z");
                        foreach (var item in temp1)
                        {
                            if (paragraphKey.IsMatch(item.Key))
                            {
                                // A paragraph with no level entry counts as level 0. Example:
                                // "3_sp_txBody_p2" with "3_sp_txBody_p2_pPr_lvl" = "1" is added as
                                // "3_sp_txBody_p2_lvl1". A level of "2" or deeper adds nothing, so
                                // such paragraphs drop out of the comparison.
                                if (temp1[item.Key + "_pPr_lvl"] == null || temp1[item.Key + "_pPr_lvl"].ToString() == "0")
                                {
                                    property.Add(item.Key + "_lvl0", item.Value);
                                }
                                else if (temp1[item.Key + "_pPr_lvl"].ToString() == "1")
                                {
                                    property.Add(item.Key + "_lvl1", item.Value);
                                }
                            }
                        }

                        return property;
                    };

                    try
                    {
                        // Every point follows this pattern. It constructs the ScorePoint from its
                        // id and a CheckPrs comparison, and sets the description, solution, total
                        // score, wrong-info template and marking mode. Only then does it read
                        // getResult, getUserScore and getWrongInfo.
                        ScorePoint ScorePoint1_1 = new ScorePoint("1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetPrs_0));

                        ScorePoint1_1.setDescription("PPT.pptx中，应根据素材中提供的大纲内容新建10张幻灯片");
                        // Every point leaves the solution text empty.
                        ScorePoint1_1.setSolution("");
                        ScorePoint1_1.setTotalScore(3);
                        ScorePoint1_1.setWrongInfoTemplet("当前演示文稿的内容未设置正确");

                        // All 18 points use this same marking mode.
                        ScorePoint1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(ScorePoint1_1.getResult());
                        totalScore += ScorePoint1_1.getUserScore();
                        foreach (var wrong in ScorePoint1_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        // A point that throws adds nothing to data or totalScore, so Count drops
                        // by one and this message is the only trace of it.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }
                    #endregion


                    #region 评分点2.1
                    try
                    {
                        // CheckSlideLayout is given the slide list {1}, and its result feeds the
                        // ScorePoint directly, without a local delegate.
                        ScorePoint ScorePoint2_1 = new ScorePoint("2.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 1 }));

                        ScorePoint2_1.setDescription("第1张幻灯片中，版式应设为“标题幻灯片”");
                        ScorePoint2_1.setSolution("");
                        ScorePoint2_1.setTotalScore(0.6);
                        // Points 2.1 and 3.1 share this template with a {userValue} placeholder.
                        // Points 5.1, 5.3 and 5.4 use {key}, and the rest use no placeholder.
                        ScorePoint2_1.setWrongInfoTemplet("当前版式为“{userValue}”");

                        ScorePoint2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(ScorePoint2_1.getResult());
                        totalScore += ScorePoint2_1.getUserScore();
                        foreach (var wrong in ScorePoint2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    #endregion


                    #region 评分点2.2
                    // First reads the slide-layout picture for slide 1. It falls back to the slide
                    // itself only when that read yields no image_hash, so a picture placed on
                    // either level counts, and the layout one wins when both exist. Both reads use
                    // the same four bounds.
                    GetPrs.GetPropertiesDelegate GetPrs_1 = (ref PresentationDocument doc) =>
                    {
                        var property = GetPrs.GetPicturePropertiesInSlideLayout(ref doc, 1, 4800000, 4000000, 12552000, 7218000, new List<string>() { "image_hash" });
                        if (property["image_hash"] == null)
                        {

                            // Replaces the whole property object, so nothing from the layout read
                            // survives into the result.
                            property = GetPrs.GetPicturePropertiesInSlide(ref doc, 1, 4800000, 4000000, 12552000, 7218000, new List<string>() { "image_hash" });
                        }
                        return property;
                    };
                    try
                    {
                        ScorePoint ScorePoint2_2 = new ScorePoint("2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetPrs_1));

                        ScorePoint2_2.setDescription("第1张幻灯片中，右下角应插入图片1.png");
                        ScorePoint2_2.setSolution("");
                        ScorePoint2_2.setTotalScore(1);
                        ScorePoint2_2.setWrongInfoTemplet("当前幻灯片的右下角未存在图片“图片1.png”");

                        ScorePoint2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(ScorePoint2_2.getResult());
                        totalScore += ScorePoint2_2.getUserScore();
                        foreach (var wrong in ScorePoint2_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }
                    #endregion


                    #region 评分点2.3
                    // Collects one animation preset ID each for the title, subtitle and picture of
                    // slide 1. It reports "timing" = true only when all three IDs exist and
                    // differ; otherwise the object stays empty.
                    GetPrs.GetPropertiesDelegate GetPrs_2 = (ref PresentationDocument doc) =>
                    {
                        JObject property = new JObject();
                        string presetClass1 = "";
                        string presetClass2 = "";
                        string presetClass3 = "";

                        // Each element is read twice, first through the InFormat reader and then
                        // through the plain one. A value from the second read overwrites the
                        // first, so the first survives only when the second finds no presetID.
                        JObject temp = GetPrs.GetShapeAnimationsInFormatR(ref doc, 1, "", "ctrTitle", new List<string>() { "标题","Title" }, 1, 1, new List<int>() { 1 });
                        if(temp["1_cTn_presetID"] != null)
                        {
                        presetClass1 = temp["1_cTn_presetID"].ToString();
                        }

                        temp = GetPrs.GetShapeAnimationsR(ref doc, 1, "", "ctrTitle", new List<string>() { "标题","Title" }, 1, 1, new List<int>() { 1 },true);
                        if (temp["1_cTn_presetID"] != null)
                        {
                            presetClass1 = temp["1_cTn_presetID"].ToString();
                        }

                        temp = GetPrs.GetShapeAnimationsInFormatR(ref doc, 1, "", "subTitle", new List<string>() { "副标题","文本" }, 1, 1, new List<int>() { 1 });
                        if (temp["1_cTn_presetID"] != null)
                        {
                            presetClass2 = temp["1_cTn_presetID"].ToString();
                        }

                        temp = GetPrs.GetShapeAnimationsR(ref doc, 1, "", "subTitle", new List<string>() { "副标题","文本" }, 1, 1, new List<int>() { 1 },true);
                        if (temp["1_cTn_presetID"] != null)
                        {
                            presetClass2 = temp["1_cTn_presetID"].ToString();
                        }

                        // The picture reads use the bounds -360000, -360000, 12552000, 7218000,
                        // the same four values that point 2.4 uses.
                        temp = GetPrs.GetPictureAnimationsInFormatR(ref doc, 1, -360000, -360000, 12552000, 7218000, 1, 1, new List<int>() { 1 });
                        if (temp["1_cTn_presetID"] != null)
                        {
                            presetClass3 = temp["1_cTn_presetID"].ToString();
                        }

                        temp = GetPrs.GetPictureAnimationsR(ref doc, 1, -360000, -360000, 12552000, 7218000, 1, 1, new List<int>() { 1 });
                        if (temp["1_cTn_presetID"] != null)
                        {
                            presetClass3 = temp["1_cTn_presetID"].ToString();
                        }

                        // Example: title "10", subtitle "2" and picture "16" add timing, while
                        // title "10" with subtitle "10", or any empty ID, does not. All three
                        // pairwise tests are needed because two inequalities do not imply the
                        // third.
                        if (presetClass1.Length > 0 && presetClass2.Length > 0 && presetClass3.Length > 0 && presetClass1 != presetClass2 && presetClass2 != presetClass3 && presetClass1 != presetClass3)
                        {
                            property.Add("timing", true);
                        }

                        return property;
                    };

                    try
                    {
                        ScorePoint ScorePoint2_3 = new ScorePoint("2.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetPrs_2));

                        ScorePoint2_3.setDescription("第1张幻灯片中，应依次为标题、副标题和图片设置不同的动画效果");
                        ScorePoint2_3.setSolution("");
                        ScorePoint2_3.setTotalScore(2);
                        ScorePoint2_3.setWrongInfoTemplet("当前标题、副标题和图片未设置不同的动画效果");

                        ScorePoint2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(ScorePoint2_3.getResult());
                        totalScore += ScorePoint2_3.getUserScore();
                        foreach (var wrong in ScorePoint2_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                    }
                    #endregion


                    #region 评分点2.4
                    // Marks the picture, subtitle and title of slide 1 under keys "0", "1" and "2"
                    // when one of their two reads returns more than one entry. Both reads of each
                    // pair run before the test, but the plain read only matters when the InFormat
                    // read has at most one entry.
                    GetPrs.GetPropertiesDelegate GetPrs_3 = (ref PresentationDocument doc) =>
                    {
                        JObject property = new JObject();
                        var temp1 = GetPrs.GetPictureAnimationsInFormat(ref doc, 1, -360000, -360000, 12552000, 7218000, 1, 1, new List<int>() { 1 });
                        var temp2 = GetPrs.GetPictureAnimations(ref doc, 1, -360000, -360000, 12552000, 7218000, 1, 1, new List<int>() { 1 });
                        // A result with a single entry does not qualify, so an empty or one-key
                        // object leaves that key out of property.
                        if (temp1.Count > 1)
                        {
                            property.Add("0", true);
                        }
                        else if (temp2.Count > 1)
                        {
                            property.Add("0", true);
                        }

                        var temp3 = GetPrs.GetShapeAnimationsInFormat(ref doc, 1, "", "subTitle", new List<string>() { "副标题","文本" }, 1, 1, new List<int>() { 2 }, true);
                        var temp4 = GetPrs.GetShapeAnimations(ref doc, 1, "", "subTitle", new List<string>() { "副标题","文本" }, 1, 1, new List<int>() { 1, 2 }, true);
                        if (temp3.Count > 1)
                        {
                            property.Add("1", true);
                        }
                        else if (temp4.Count > 1)
                        {
                            property.Add("1", true);
                        }

                        var temp5 = GetPrs.GetShapeAnimationsInFormat(ref doc, 1, "", "ctrTitle", new List<string>() { "标题","Title" }, 1, 1, new List<int>() { -1 }, true);
                        var temp6 = GetPrs.GetShapeAnimations(ref doc, 1, "", "ctrTitle", new List<string>() { "标题","Title" }, 1, 1, new List<int>() { -1 }, true);
                        if (temp5.Count > 1)
                        {
                            property.Add("2", true);
                        }
                        else if (temp6.Count > 1)
                        {
                            property.Add("2", true);
                        }
                        return property;
                    };
                    try
                    {
                        ScorePoint ScorePoint2_4 = new ScorePoint("2.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetPrs_3));

                        ScorePoint2_4.setDescription("第1张幻灯片中，动画出现顺序应为图片、副标题、标题");
                        ScorePoint2_4.setSolution("");
                        ScorePoint2_4.setTotalScore(1);
                        ScorePoint2_4.setWrongInfoTemplet("当前标题、副标题和图片的动画顺序不正确");
                        ScorePoint2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(ScorePoint2_4.getResult());
                        totalScore += ScorePoint2_4.getUserScore();
                        foreach (var wrong in ScorePoint2_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                    }
                    #endregion


                    #region 评分点2.5
                    // Takes "1_bldP_bld" for the subtitle from the InFormat read, then lets the
                    // plain read overwrite it when that read has the key. When neither read has
                    // it, the object is empty.
                    GetPrs.GetPropertiesDelegate GetPrs_4 = (ref PresentationDocument doc) =>
                    {
                        JObject property = new JObject();

                        var temp = GetPrs.GetShapeAnimationsInFormatR(ref doc, 1, "", "subTitle", new List<string>() { "副标题","文本" }, 1, 1, new List<int>() { 1 });
                        if (temp["1_bldP_bld"] != null)
                        {
                            property["1_bldP_bld"] = temp["1_bldP_bld"];
                        }

                        temp = GetPrs.GetShapeAnimationsR(ref doc, 1, "", "subTitle", new List<string>() { "副标题","文本" }, 1, 1, new List<int>() { 1 }, true);
                        if (temp["1_bldP_bld"] != null)
                        {
                            property["1_bldP_bld"] = temp["1_bldP_bld"];
                        }

                        return property;
                    };

                    try
                    {
                        ScorePoint ScorePoint2_5 = new ScorePoint("2.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetPrs_4));

                        ScorePoint2_5.setDescription("第1张幻灯片中，副标题应作为一个对象发送");
                        ScorePoint2_5.setSolution("");
                        ScorePoint2_5.setTotalScore(0.8);
                        ScorePoint2_5.setWrongInfoTemplet("当前副标题的动画未作为一个对象发送");

                        ScorePoint2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(ScorePoint2_5.getResult());
                        totalScore += ScorePoint2_5.getUserScore();
                        foreach (var wrong in ScorePoint2_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常!(" + e.Message + ")");
                    }
                    #endregion


                    #region 评分点3.1
                    try
                    {
                        ScorePoint ScorePoint3_1 = new ScorePoint("3.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 3 }));

                        ScorePoint3_1.setDescription("第3张幻灯片中，版式应为“两栏内容”");
                        ScorePoint3_1.setSolution("");
                        ScorePoint3_1.setTotalScore(0.6);
                        ScorePoint3_1.setWrongInfoTemplet("当前版式为“{userValue}”");

                        ScorePoint3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(ScorePoint3_1.getResult());
                        totalScore += ScorePoint3_1.getUserScore();
                        foreach (var wrong in ScorePoint3_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }
                    #endregion


                    #region 评分点3.2
                    GetPrs.GetPropertiesDelegate GetPrs_5 = (ref PresentationDocument doc) =>
                    {
                        // No GetPrs reader writes an OLE key, so "3_oleObj" gets here the file name that
                        // slide 3's first p:oleObj points at: its linked file, else its embedded part.
                        JObject property = new JObject();
                        // A missing slide 3 gives a null slidePart, which leads to a null oleId
                        // and an empty target instead of an exception.
                        SlidePart slidePart = Common.GetSlidePart(ref doc, 3);
                        string oleId = slidePart?.Slide.Descendants<OleObject>().FirstOrDefault()?.Id?.Value;
                        // The ?? chain sits entirely inside the false branch of the conditional,
                        // because ?: binds more loosely than ??. Both lookups therefore run only
                        // when an id exists.
                        string target = oleId == null ? "" : slidePart.ExternalRelationships.Where(r => r.Id == oleId).Select(r => r.Uri.ToString()).FirstOrDefault()
                            ?? slidePart.Parts.Where(p => p.RelationshipId == oleId).Select(p => p.OpenXmlPart.Uri.ToString()).FirstOrDefault() ?? "";
                        // Unescaping happens before the split, and both slash kinds are split on,
                        // so either path style ends in its last segment. For example,
                        // "/ppt/embeddings/oleObject1.bin" yields "oleObject1.bin", while an empty
                        // target yields "".
                        property.Add("3_oleObj", Uri.UnescapeDataString(target).Split('/', '\\').Last());
                        // An empty name, or one containing "copy", is replaced by false. Remove
                        // must come first because JObject.Add throws on an existing key.
                        if (property["3_oleObj"].ToString().Length < 1 || System.IO.Path.GetFileName(property["3_oleObj"].ToString()).Contains("copy"))
                        {
                            property.Remove("3_oleObj");
                            property.Add("3_oleObj", false);
                        }

                        return property;
                    };

                    try
                    {
                        ScorePoint ScorePoint3_2 = new ScorePoint("3.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetPrs_5));

                        ScorePoint3_2.setDescription("第3张幻灯片中，在右侧的文本框中应插入“业务报告签发稿纸.xlsx”中的表格");
                        ScorePoint3_2.setSolution("");
                        ScorePoint3_2.setTotalScore(2.5);
                        ScorePoint3_2.setWrongInfoTemplet("当前幻灯片中未插入Excel文档“业务报告签发稿纸.xlsx”");
                        ScorePoint3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(ScorePoint3_2.getResult());
                        totalScore += ScorePoint3_2.getUserScore();
                        foreach (var wrong in ScorePoint3_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                    }
                    #endregion


                    #region 评分点4.1
                    GetPrs.GetPropertiesDelegate GetPrs_6 = (ref PresentationDocument doc) =>
                    {
                        // Reads the title and body placeholders of slides 8, 9 and 10 into two
                        // objects that share the "N_sp" keys, so the body entries must be renamed
                        // before they are merged below.
                        JObject property = GetPrs.GetShapeProperties(ref doc, new List<int>() { 8, 9, 10 }, "", "title", new List<string>() { "Title" }, 1, new List<string>() { "8_sp", "9_sp", "10_sp" });
                        JObject temp1 = GetPrs.GetShapeProperties(ref doc, new List<int>() { 8, 9, 10 }, "", "body", new List<string>() { "内容", "文本", "Content", "Text" }, 1, new List<string>() { "8_sp", "9_sp", "10_sp" });
                        // When slide 9's body contains the expected sentence anywhere, it is
                        // replaced by exactly that sentence, so extra text around it still
                        // compares equal. Without the sentence, the raw body is kept.
                        if (temp1["9_sp"] != null && temp1["9_sp"].ToString().Contains("（四）业务档案保管的基本方法和要求加强库房温湿度控制档案以竖放为宜加强业务档案存放次序的维护和管理加强业务档案的定期检查、清点存放在有保管条件的地方"))
                        {
                            temp1["9_sp"] = "（四）业务档案保管的基本方法和要求加强库房温湿度控制档案以竖放为宜加强业务档案存放次序的维护和管理加强业务档案的定期检查、清点存放在有保管条件的地方";
                        }
                        foreach (var item in temp1)
                        {
                            // Appending "_body" keeps each body entry from clashing with the
                            // title's key: "9_sp" becomes "9_sp_body". Trim drops leading and
                            // trailing whitespace before the comparison.
                            property.Add(item.Key + "_body", item.Value.ToString().Trim());
                        }
                        return property;
                    };

                    try
                    {
                        ScorePoint ScorePoint4_1 = new ScorePoint("4.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetPrs_6));

                        ScorePoint4_1.setDescription("应将第8张幻灯片拆分成3张");
                        ScorePoint4_1.setSolution("");
                        ScorePoint4_1.setTotalScore(1);
                        ScorePoint4_1.setWrongInfoTemplet("当前第8张幻灯片未正确拆分");
                        ScorePoint4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(ScorePoint4_1.getResult());
                        totalScore += ScorePoint4_1.getUserScore();
                        foreach (var wrong in ScorePoint4_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                    }
                    #endregion


                    #region 评分点4.2
                    GetPrs.GetPropertiesDelegate GetPrs_7 = (ref PresentationDocument doc) =>
                    {
                        // The notes read for the range 9 to 9 are looked up under key "9". If they
                        // contain the sentence, the value becomes true, so additional note text is
                        // tolerated; otherwise the raw text stays and is compared as is.
                        JObject property = GetPrs.GetNotes(ref doc, 9, 9);
                        if (property["9"] != null && property["9"].ToString().Contains("业务档案保管需要做好的八防工作：防火、防水、防潮、防霉、防虫、防光、防尘、防盗"))
                        {
                            property["9"] = true;
                        }

                        return property;
                    };

                    try
                    {
                        ScorePoint ScorePoint4_2 = new ScorePoint("4.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetPrs_7));

                        ScorePoint4_2.setDescription("第9张幻灯片中，应添加备注“业务档案保管……防盗”");
                        ScorePoint4_2.setSolution("");
                        ScorePoint4_2.setTotalScore(0.8);
                        ScorePoint4_2.setWrongInfoTemplet("当前第9张幻灯片的备注内容未设置正确");

                        ScorePoint4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(ScorePoint4_2.getResult());
                        totalScore += ScorePoint4_2.getUserScore();
                        foreach (var wrong in ScorePoint4_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }
                    #endregion


                    #region 评分点5.1
                    // For slides 1 to 10, finds a picture within fixed bounds on the slide, then
                    // on its layout, then on its master, and stores its hash as "{i}_image_hash".
                    // It also stores as "{i}_layer" how many shape elements come before the first
                    // Picture element in the shape tree where that search ended.
                    GetPrs.GetPropertiesDelegate GetPrs_8 = (ref PresentationDocument doc) =>
                    {
                        JObject property = new JObject();

                        for (int i = 1; i <= 10; i++)
                        {
                            // A slide index with no slide returns null and contributes no keys at
                            // all.
                            SlidePart sp = Common.GetSlidePart(ref doc, i);

                            if (sp != null)
                            {
                                JObject temp = GetPrs.GetPicturePropertiesInSlide(ref doc, i, -36000, -36000, 2400000, 2400000, new List<string>() { "image_hash" });
                                // sTree follows the search. It starts at the slide's tree and
                                // moves to the layout tree or the master tree only when the
                                // previous level produced nothing. The layer count below therefore
                                // measures the level where the picture was found, or the master
                                // when none was found.
                                OpenXmlElement sTree = sp.Slide.CommonSlideData.ShapeTree;
                                if (!temp.HasValues)
                                {
                                    sTree = sp.SlideLayoutPart.SlideLayout.CommonSlideData.ShapeTree;

                                    SlideLayout sLayout = sp.SlideLayoutPart.SlideLayout;
                                    // GetPicture gets the same bounds as the slide read. The embed
                                    // id is resolved against the layout's own part because
                                    // relationship ids are scoped to the part that holds the
                                    // picture.
                                    Picture pic = Common.GetPicture(sLayout, -36000, -36000, 2400000, 2400000, 1);
                                    if (pic?.BlipFill?.Blip?.Embed != null)
                                    {
                                        string embedString = pic.BlipFill.Blip.Embed.ToString();

                                        // A part of another type under that id makes this cast
                                        // throw.
                                        ImagePart image = (ImagePart)sLayout.SlideLayoutPart.GetPartById(embedString);

                                        temp.Add("image_hash", Common.GetImageHash(image));

                                    }
                                }

                                if (!temp.HasValues)
                                {
                                    // Reached only when neither the slide nor its layout gave a
                                    // hash; the master is then searched the same way, and its own
                                    // part resolves the embed id.
                                    sTree = sp.SlideLayoutPart.SlideMasterPart.SlideMaster.CommonSlideData.ShapeTree;
                                    SlideMaster sldMaster = sp.SlideLayoutPart.SlideMasterPart.SlideMaster;
                                    Picture pic = Common.GetPicture(sldMaster, -36000, -36000, 2400000, 2400000, 1);
                                    if (pic?.BlipFill?.Blip?.Embed != null)
                                    {
                                        string embedString = pic.BlipFill.Blip.Embed.ToString();

                                        ImagePart image = (ImagePart)sldMaster.SlideMasterPart.GetPartById(embedString);

                                        temp.Add("image_hash", Common.GetImageHash(image));

                                    }
                                }

                                // A hash from any of the three levels lands under the same
                                // "{i}_image_hash" key, so the level it came from is not recorded.
                                if (temp["image_hash"] != null)
                                {
                                    property.Add(i.ToString() + "_image_hash", temp["image_hash"]);
                                }

                                // layer starts at -1 and grows by one for each Shape-like element
                                // up to and including the first Picture. A picture first in the
                                // tree gives 0, and [Shape, Shape, Picture] gives 2. The tree's
                                // own group property elements end in "Properties" and are not
                                // counted. With no Picture at all, the result is the number of
                                // Shape-like elements minus one.
                                int layer = -1;
                                foreach (OpenXmlElement oe in sTree.Elements())
                                {
                                    if (oe.GetType().ToString().EndsWith("Picture"))
                                    {
                                        layer++;
                                        break;
                                    }
                                    else if (oe.GetType().ToString().EndsWith("Shape") || oe.GetType().ToString().EndsWith("GroupShape"))
                                    {
                                        layer++;
                                    }
                                }

                                // The layer key is added for every existing slide, even when no
                                // picture was found at any level.
                                property.Add(i.ToString() + "_layer", layer);
                            }
                        }
                        return property;
                    };

                    try
                    {
                        ScorePoint ScorePoint5_1 = new ScorePoint("5.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetPrs_8));

                        ScorePoint5_1.setDescription("每张幻灯片中，左上角应添加图片Logo1.png，且将其置于底层");
                        ScorePoint5_1.setSolution("");
                        ScorePoint5_1.setTotalScore(1);
                        ScorePoint5_1.setWrongInfoTemplet("当前第{key}张幻灯片的左上角未添加图片“Logo1.png”，或者未置于底层");

                        ScorePoint5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(ScorePoint5_1.getResult());
                        totalScore += ScorePoint5_1.getUserScore();
                        // The messages are rewritten without the key suffixes, so a message
                        // containing "3_layer" shows "3". The rewritten list replaces the
                        // ScorePoint's own list after its result has already been added to data.
                        JArray temp = new JArray();
                        foreach (string wrong in ScorePoint5_1.getWrongInfo())
                        {
                            var dum = wrong.Replace("_image_hash", "").Replace("_layer", "");
                            wrongInfo.Add(dum);
                            temp.Add(dum);

                        }
                        ScorePoint5_1.setWrongInfo(temp);


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }
                    #endregion


                    #region 评分点5.2
                    GetPrs.GetPropertiesDelegate GetPrs_9 = (ref PresentationDocument doc) =>
                    {
                        // The date placeholder is read with the same "1_sp" key as the slide
                        // number. Its value is stored as "1_sp_dt" so both fit in one object, and
                        // it is added only when present.
                        JObject property = GetPrs.GetShapeProperties(ref doc, new List<int> { 1 }, "", "sldNum", new List<string>() { "幻灯片编号", "Slide Number" }, 1, new List<string> { "1_sp" });
                        JObject temp1 = GetPrs.GetShapeProperties(ref doc, new List<int> { 1 }, "", "dt", new List<string>() { "日期", "Date" }, 1, new List<string> { "1_sp" });
                        if (temp1["1_sp"] != null)
                        {
                            property.Add("1_sp_dt", temp1["1_sp"]);
                        }

                        return property;
                    };

                    try
                    {
                        ScorePoint ScorePoint5_2 = new ScorePoint("5.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetPrs_9));

                        ScorePoint5_2.setDescription("标题幻灯片中，应不包含幻灯片编号和自动更新的日期");
                        ScorePoint5_2.setSolution("");
                        ScorePoint5_2.setTotalScore(0.5);
                        ScorePoint5_2.setWrongInfoTemplet("当前标题幻灯片设置了编号或日期");

                        ScorePoint5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(ScorePoint5_2.getResult());
                        totalScore += ScorePoint5_2.getUserScore();
                        foreach (var wrong in ScorePoint5_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + e.Message + ")");
                    }
                    #endregion


                    #region 评分点5.3
                    try
                    {
                        // Covers nine slides, 2 to 10, each keyed "N_sp". The messages below lose
                        // every "_sp", so "7_sp" reads as "7".
                        ScorePoint ScorePoint5_3 = new ScorePoint("5.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 2, 3, 4, 5, 6, 7, 8, 9, 10 }, "", "sldNum", new List<string>() { "幻灯片编号", "Slide Number" }, 1, new List<string>() { "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "7_sp", "8_sp", "9_sp", "10_sp" }));

                        ScorePoint5_3.setDescription("其他幻灯片中，应包含幻灯片编号");
                        ScorePoint5_3.setSolution("");
                        ScorePoint5_3.setTotalScore(0.8);
                        ScorePoint5_3.setWrongInfoTemplet("当前第{key}张幻灯片未设置幻灯片编号");

                        ScorePoint5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(ScorePoint5_3.getResult());
                        totalScore += ScorePoint5_3.getUserScore();
                        JArray dum = new JArray();
                        foreach (String temp in ScorePoint5_3.getWrongInfo())
                        {
                            var shorten = temp.Replace("_sp", "");

                            dum.Add(shorten);
                            wrongInfo.Add(shorten);
                        }
                        ScorePoint5_3.setWrongInfo(dum);



                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + e.Message + ")");
                    }
                    #endregion


                    #region 评分点5.4
                    try
                    {
                        // The keys name the field type of the first paragraph of each date
                        // placeholder. The messages strip that suffix and keep only the slide
                        // number, so "4_sp_txBody_p0_fld_type" becomes "4".
                        ScorePoint ScorePoint5_4 = new ScorePoint("5.4", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 2, 3, 4, 5, 6, 7, 8, 9, 10 }, "", "dt", new List<string>() { "日期", "Date" }, 1, new List<string>() { "2_sp_txBody_p0_fld_type", "3_sp_txBody_p0_fld_type", "4_sp_txBody_p0_fld_type", "5_sp_txBody_p0_fld_type", "6_sp_txBody_p0_fld_type", "7_sp_txBody_p0_fld_type", "8_sp_txBody_p0_fld_type", "9_sp_txBody_p0_fld_type", "10_sp_txBody_p0_fld_type" }));

                        ScorePoint5_4.setDescription("其他幻灯片中，应包含自动更新的日期、日期格式为XXXX年XX月XX日");
                        ScorePoint5_4.setSolution("");
                        ScorePoint5_4.setTotalScore(1);
                        ScorePoint5_4.setWrongInfoTemplet("当前第{key}张幻灯片的日期未设置正确");

                        ScorePoint5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(ScorePoint5_4.getResult());
                        totalScore += ScorePoint5_4.getUserScore();
                        JArray dum = new JArray();
                        foreach (String temp in ScorePoint5_4.getWrongInfo())
                        {
                            var shorten = temp.Replace("_sp_txBody_p0_fld_type", "");

                            dum.Add(shorten);
                            wrongInfo.Add(shorten);
                        }
                        ScorePoint5_4.setWrongInfo(dum);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4异常!(" + e.Message + ")");
                    }
                    #endregion


                    #region 评分点6.1
                    try
                    {
                        // Points 6.1 to 6.3 each pass a single section index, 1, 2 and 3 in turn,
                        // to CheckSectionSetting.
                        ScorePoint ScorePoint6_1 = new ScorePoint("6.1", CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int>() { 1 }));

                        ScorePoint6_1.setDescription("第1-3张幻灯片为第1节，节名应为“档案管理概述”");
                        ScorePoint6_1.setSolution("");
                        ScorePoint6_1.setTotalScore(0.8);
                        ScorePoint6_1.setWrongInfoTemplet("当前演示文稿的第一节未设置正确");

                        ScorePoint6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(ScorePoint6_1.getResult());
                        totalScore += ScorePoint6_1.getUserScore();
                        foreach (var wrong in ScorePoint6_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + e.Message + ")");
                    }
                    #endregion


                    #region 评分点6.2
                    try
                    {
                        ScorePoint ScorePoint6_2 = new ScorePoint("6.2", CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int>() { 2 }));

                        ScorePoint6_2.setDescription("第4-7张幻灯片为第2节，节名应为“归档和整理”");
                        ScorePoint6_2.setSolution("");
                        ScorePoint6_2.setTotalScore(0.8);
                        ScorePoint6_2.setWrongInfoTemplet("当前演示文稿的第二节未设置正确");

                        ScorePoint6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(ScorePoint6_2.getResult());
                        totalScore += ScorePoint6_2.getUserScore();
                        foreach (var wrong in ScorePoint6_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + e.Message + ")");
                    }
                    #endregion


                    #region 评分点6.3
                    try
                    {
                        ScorePoint ScorePoint6_3 = new ScorePoint("6.3", CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int>() { 3 }));

                        ScorePoint6_3.setDescription("第8-12张幻灯片为第3节，节名应为“档案保管和销毁”");
                        ScorePoint6_3.setSolution("");
                        ScorePoint6_3.setTotalScore(0.8);
                        ScorePoint6_3.setWrongInfoTemplet("当前演示文稿的第三节未设置正确");

                        ScorePoint6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(ScorePoint6_3.getResult());
                        totalScore += ScorePoint6_3.getUserScore();
                        foreach (var wrong in ScorePoint6_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + e.Message + ")");
                    }
                    #endregion


                    #region 评分点6.4
                    try
                    {
                        // CheckTransition receives 1 and 12 as its two int arguments, and its
                        // result feeds the ScorePoint unchanged.
                        ScorePoint ScorePoint6_4 = new ScorePoint("6.4", CheckPrs.CheckTransition(ref user_doc, ref answer_doc, 1, 12));

                        ScorePoint6_4.setDescription("PPT.pptx中，应分别为每节应用不同的切换方式");
                        ScorePoint6_4.setSolution("");
                        ScorePoint6_4.setTotalScore(1);
                        ScorePoint6_4.setWrongInfoTemplet("当前演示文稿的不同节未设置不同的切换方式，或者演示文稿的分节未设置正确");

                        ScorePoint6_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(ScorePoint6_4.getResult());
                        totalScore += ScorePoint6_4.getUserScore();
                        foreach (var wrong in ScorePoint6_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.4异常!(" + e.Message + ")");
                    }
                    #endregion

                    // Every point catches its own exceptions, so both documents close here after
                    // all 18 points. The answer document exists only inside this branch and closes
                    // first.
                    answer_doc.Close();
                }

                user_doc.Close();
            }

            // Empty collections are left out of the result rather than added as empty arrays.
            if (data.HasValues) { results.Add("data", data); }
            if (openDocErrors.Any()) { results.Add("OpenDocErrors", openDocErrors); }
            if (wrongInfo.Any()) { results.Add("WrongInfo", wrongInfo); }

            // Score, Count and Style are always present. Count is the number of points that
            // completed, at most 18.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            results.Add("Style", "Table");

            return results;
        }
    }
}
