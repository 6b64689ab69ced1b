/*
 * Grades one presentation exercise by opening the student's files and the answer key, running 33
 * numbered score points and returning a JSON summary. Check opens the two section files first and
 * grades only their themes, closing each one before it moves on. It then opens the merged PPT.pptx
 * from the user and answer folders and runs the remaining points in order. Most points pass both
 * documents, plus a delegate that reads named values from a document, to a CheckPrs method, then
 * wrap the result in a ScorePoint. Each point's result, score and messages go into the shared
 * data, totalScore and wrongInfo fields, and Check returns them as one JObject.
 */
using Newtonsoft.Json.Linq;
using System.Linq;
using System;
using System.Collections.Generic;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;
using D = DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Spreadsheet;
using A = DocumentFormat.OpenXml.Drawing;
using Shape = DocumentFormat.OpenXml.Presentation.Shape;   //By default, the class 'Shape' in namespace 'Presentation'
using DocumentFormat.OpenXml.Vml.Presentation;
using System.Text.RegularExpressions;

namespace Ppt.Questions
{
    /// <summary>
    /// One grader for one exercise. All state is kept in instance fields that Check fills, so each
    /// Check call needs a fresh instance. A second call on the same object would reach
    /// results.Add("Score") with that name already present, and Newtonsoft's JObject.Add throws on
    /// a duplicate property name.
    /// </summary>
    internal class question_143546
    {
        #region statements

        private JObject results = new JObject();             //所有评分点执行的最外层JObject，包含总分Score和分类信息Data
        private JArray data = new JArray();                  //每个评分点的得分及错误信息
        private JArray openDocErrors = new JArray();         //打开文档错误信息
        private JArray wrongInfo = new JArray();             //错误信息提示
        /// <summary>
        /// Running sum of getUserScore over every score point that finished without an exception.
        /// The maximums set with setTotalScore are 1, 0.5 or 1.5 and add up to 20 over the 33
        /// points. All of these are exact binary fractions, so the sum has no rounding drift.
        /// </summary>
        private double totalScore = 0;

        /// <summary>
        /// File names joined with a folder path by Common.OpenDoc. The user and answer copies of
        /// the merged presentation share one name because they are looked up in different folders.
        /// </summary>
        private const string user_file = "PPT.pptx";
        private const string answer_file = "PPT.pptx";
        /// <summary>
        /// The two section files that the student merges. They are opened from the user folder
        /// only, because their theme checks pass the same document as both the user and the answer
        /// argument.
        /// </summary>
        private const string user_file1 = "第1-2节.pptx";
        private const string user_file2 = "第3-5节.pptx";

        /// <summary>
        /// Each document is set through a ref argument of Common.OpenDoc and stays null when
        /// opening fails. Every block below tests for null before use and closes its document when
        /// done.
        /// </summary>
        private PresentationDocument user_doc, answer_doc, user_doc1, user_doc2;

        #endregion statements

        #region methods


        /// <summary>
        /// Constant status string that callers can query. It does not touch any file or field.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs every score point and builds the result. Each point sits in its own try/catch, so
        /// one failing check adds a "评分点x.y异常!" message and the rest still run. A point that throws
        /// adds nothing to data, which lowers Count. If the user's PPT.pptx or the answer copy
        /// fails to open, points 2.1 to 9.3 are skipped completely: only the open errors and any
        /// 1.x results remain.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {

            #region changed

            // OpenDoc returns its error list, and Merge appends those errors whether or not
            // opening succeeded. Success is judged only by user_doc1 being non-null afterwards.
            openDocErrors.Merge(Common.OpenDoc(user_file_path, user_file1, ref user_doc1));
            if (user_doc1 != null)
            {
                try
                {
                    // Slides 1 to 4 of the first section file must carry the named theme. The same
                    // document goes in both ref slots, so the expected value comes from the
                    // literal name and not from an answer file.
                    ScorePoint sp1_1 = new ScorePoint("1.1", CheckPrs.CheckThemeOfSlide(ref user_doc1, ref user_doc1, new List<int>() { 1, 2, 3, 4 }, "五彩缤纷", CheckPrs.CheckMode.Equal));
                    sp1_1.setDescription("第1-2节.pptx中，应将幻灯片的主题设置为“五彩缤纷.thmx”");
                    sp1_1.setSolution("");
                    sp1_1.setTotalScore(1);
                    // {userValue} is filled in by ScorePoint with whatever theme name the check
                    // read from the user's file.
                    sp1_1.setWrongInfoTemplet("当前主题为“{userValue}”");
                    sp1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    // The same four steps follow every score point: store the result in data, add
                    // the earned score to the total, and copy each message into the shared
                    // wrongInfo array. A point whose check throws skips all four.
                    data.Add(sp1_1.getResult());
                    totalScore += sp1_1.getUserScore();
                    foreach (string info1_1 in sp1_1.getWrongInfo())
                        wrongInfo.Add(info1_1);
                }
                catch (Exception e1_1)
                {
                    // Only the exception message is kept, prefixed with the point number, so a
                    // grading run never stops because of one bad document.
                    wrongInfo.Add("评分点1.1异常!(" + e1_1.Message + ")");
                }
                // The section file is closed before the next one is opened, so at most one section
                // file is held open at a time.
                user_doc1.Close();
            }
            // Same steps as 1.1 for the second section file, with a different theme name and half
            // the weight.
            openDocErrors.Merge(Common.OpenDoc(user_file_path, user_file2, ref user_doc2));
            if (user_doc2 != null)
            {
                try
                {
                    ScorePoint sp1_2 = new ScorePoint("1.2", CheckPrs.CheckThemeOfSlide(ref user_doc2, ref user_doc2, new List<int>() { 1, 2, 3, 4 }, "视差", CheckPrs.CheckMode.Equal));
                    sp1_2.setDescription("第3-5节.pptx中，应将幻灯片的主题设置为“视差.thmx”");
                    sp1_2.setSolution("");
                    sp1_2.setTotalScore(0.5);
                    sp1_2.setWrongInfoTemplet("当前主题为“{userValue}”");
                    sp1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    data.Add(sp1_2.getResult());
                    totalScore += sp1_2.getUserScore();
                    foreach (string info1_2 in sp1_2.getWrongInfo())
                        wrongInfo.Add(info1_2);
                }
                catch (Exception e1_2)
                {
                    wrongInfo.Add("评分点1.2异常!(" + e1_2.Message + ")");
                }
                user_doc2.Close();
            }
            // The main exercise file. Every later point reads it, so points 2.1 onward exist only
            // inside this block.
            openDocErrors.Merge(Common.OpenDoc(user_file_path, "PPT.pptx", ref user_doc));
            if (user_doc != null)
            {
                // The answer key is opened only after the user's file has opened. When it is
                // missing, user_doc is still closed at the end of the outer block but no further
                // points are graded.
                openDocErrors.Merge(Common.OpenDoc(answer_file_path, "PPT.pptx", ref answer_doc));
                if (answer_doc != null)
                {
                    #region 第2小题
                    // Reads the title and body text of the slides that should come from the first
                    // section file. Because the delegate takes the document as a parameter, the
                    // same key names come out for the user file and the answer file, and
                    // CheckOpenXmlElementProperties receives both documents along with it.
                    GetPrs.GetPropertiesDelegate getInfo2_1 = delegate (ref PresentationDocument doc)
                    {
                        JObject prInfo = new JObject();
                        // Title placeholders of slides 1 to 3, stored under the names 1_sp, 2_sp
                        // and 3_sp. The body call just below reuses those same names.
                        JObject tempObject = GetPrs.GetShapeProperties(ref doc, new List<int>() { 1, 2, 3 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "1_sp", "2_sp", "3_sp" });
                        foreach (var tp in tempObject)
                        {
                            // The suffix keeps the title and body results apart. Without it, the
                            // body loop would try to Add 1_sp a second time, and JObject.Add
                            // throws on a duplicate name.
                            prInfo.Add(tp.Key + "_title", tp.Value);
                        }
                        tempObject = GetPrs.GetShapeProperties(ref doc, new List<int>() { 1, 2, 3 }, "", "body", new List<string>() { "副标题", "内容", "文本" }, 1, new List<string>() { "1_sp", "2_sp", "3_sp" });
                        foreach (var tp in tempObject)
                        {
                            prInfo.Add(tp.Key + "_body", tp.Value);
                        }
                        // Slide 4 is found by its title text instead of its position, so it is
                        // read wherever the merge placed it. When no slide has that title, the
                        // 4_sp keys are left out of the object.
                        Slide sd4 = Common.GetSlide(ref doc, "知识点一  熔化和凝固的概念");
                        if (sd4 != null)
                        {
                            // Matching either the Chinese or the English placeholder name covers
                            // files saved in either language.
                            Shape sp4_title = Common.GetShape(sd4, "", "title", new List<string>() { "标题", "Title" });
                            if (sp4_title != null)
                            {
                                prInfo.Add("4_sp_title", sp4_title.InnerText);
                            }
                            Shape sp4_body = Common.GetShape(sd4, "", "body", new List<string>() { "内容", "文本" });
                            if (sp4_body != null)
                            {
                                prInfo.Add("4_sp_body", sp4_body.InnerText);
                            }
                        }
                        return prInfo;
                    };
                    try
                    {
                        // With no key list, CheckOpenXmlElementProperties receives only the two
                        // documents and the delegate. The template has no placeholder, so every
                        // failure shows the same fixed message.
                        ScorePoint sp2_1 = new ScorePoint("2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getInfo2_1));
                        sp2_1.setDescription("应将“第1-2节.pptx”的所有幻灯片合并到“PPT.pptx”中（所有幻灯片均保留原有格式）");
                        sp2_1.setSolution("");
                        sp2_1.setTotalScore(0.5);
                        sp2_1.setWrongInfoTemplet("当前未合并“第1-2节.pptx”中的幻灯片");
                        sp2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp2_1.getResult());
                        totalScore += sp2_1.getUserScore();
                        foreach (string info2_1 in sp2_1.getWrongInfo())
                            wrongInfo.Add(info2_1);
                    }
                    catch (Exception e2_1)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e2_1.Message + ")");
                    }

                    // Collects the title and body text of the four slides from the second section
                    // file, each located by its own title. Each slide that cannot be found simply
                    // drops its keys.
                    GetPrs.GetPropertiesDelegate getInfo2_2 = delegate (ref PresentationDocument doc)
                    {
                        JObject prInfo = new JObject();
                        Slide sd5 = Common.GetSlide(ref doc, "知识点一  汽化");
                        if (sd5 != null)
                        {
                            Shape sp5_title = Common.GetShape(sd5, "", "title", new List<string>() { "标题", "Title" });
                            if (sp5_title != null)
                            {
                                prInfo.Add("5_sp_title", sp5_title.InnerText);
                            }
                            Shape sp5_body = Common.GetShape(sd5, "", "body", new List<string>() { "内容", "文本" });
                            if (sp5_body != null)
                            {
                                prInfo.Add("5_sp_body", sp5_body.InnerText);
                            }
                        }

                        Slide sd6 = Common.GetSlide(ref doc, "知识点一  升华");
                        if (sd6 != null)
                        {
                            Shape sp6_title = Common.GetShape(sd6, "", "title", new List<string>() { "标题", "Title" });
                            if (sp6_title != null)
                            {
                                prInfo.Add("6_sp_title", sp6_title.InnerText);
                            }
                            // This slide has two body placeholders, and the two lookups differ
                            // only in the text passed as the second argument. That gives the keys
                            // 6_sp_body0 and 6_sp_body1 separate sources.
                            Shape sp6_body0 = Common.GetShape(sd6, "知识点一  升华", "body", new List<string>() { "内容", "文本" });
                            if (sp6_body0 != null)
                            {
                                prInfo.Add("6_sp_body0", sp6_body0.InnerText);
                            }
                            Shape sp6_body1 = Common.GetShape(sd6, "物质从固态", "body", new List<string>() { "内容", "文本" });
                            if (sp6_body1 != null)
                            {
                                prInfo.Add("6_sp_body1", sp6_body1.InnerText);
                            }
                        }
                        Slide sd7 = Common.GetSlide(ref doc, "知识点三  液化");
                        if (sd7 != null)
                        {
                            Shape sp7_title = Common.GetShape(sd7, "", "title", new List<string>() { "标题", "Title" });
                            if (sp7_title != null)
                            {
                                prInfo.Add("7_sp_title", sp7_title.InnerText);
                            }
                            Shape sp7_body = Common.GetShape(sd7, "", "body", new List<string>() { "内容", "文本" });
                            if (sp7_body != null)
                            {
                                prInfo.Add("7_sp_body", sp7_body.InnerText);
                            }
                        }
                        Slide sd8 = Common.GetSlide(ref doc, "知识点一  自然界中的水循环");
                        if (sd8 != null)
                        {
                            Shape sp8_title = Common.GetShape(sd8, "", "title", new List<string>() { "标题", "Title" });
                            if (sp8_title != null)
                            {
                                prInfo.Add("8_sp_title", sp8_title.InnerText);
                            }
                            Shape sp8_body = Common.GetShape(sd8, "", "body", new List<string>() { "内容", "文本" });
                            if (sp8_body != null)
                            {
                                prInfo.Add("8_sp_body", sp8_body.InnerText);
                            }
                        }
                        return prInfo;
                    };
                    try
                    {
                        ScorePoint sp2_2 = new ScorePoint("2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getInfo2_2));
                        sp2_2.setDescription("应将“第3-5节.pptx”的所有幻灯片合并到“PPT.pptx”中（所有幻灯片均保留原有格式）");
                        sp2_2.setSolution("");
                        sp2_2.setTotalScore(0.5);
                        sp2_2.setWrongInfoTemplet("当前未合并“第3-5节.pptx”中的幻灯片");
                        sp2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp2_2.getResult());
                        totalScore += sp2_2.getUserScore();
                        foreach (string info2_2 in sp2_2.getWrongInfo())
                            wrongInfo.Add(info2_2);
                    }
                    catch (Exception e2_2)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e2_2.Message + ")");
                    }
                    #endregion

                    #region 第3小题

                    // Collects the picture bullets of first-level text as image hashes. For each
                    // paragraph it uses the paragraph's own bullet picture when one is set, and
                    // otherwise falls back to the inherited level-1 list style. An inherited
                    // bullet therefore counts the same as one set directly.
                    GetPrs.GetPropertiesDelegate getInfo3_1 = delegate (ref PresentationDocument doc)
                    {
                        JObject prInfo = new JObject();
                        // Only slide 3, and only the body shape matched by its title text. The
                        // flattened keys are prefixed with 3_sp_txBody.
                        JObject tempObject = GetPrs.GetShapeProperties(ref doc, new List<int>() { 3 }, "知识点一  物态及其变化", "body", new List<string>() { "内容", "Content" });

                        // The level-1 list-style bullet hash becomes the fallback. When the list
                        // style has none, the fallback stays an empty string, so a paragraph with
                        // no picture at all is recorded as an empty value rather than left out.
                        string defaultImageHash = "";
                        if (tempObject["3_sp_txBody_lstStyle_lvl1pPr_buBlip_blip_image_hash"] != null)
                        {
                            defaultImageHash = tempObject["3_sp_txBody_lstStyle_lvl1pPr_buBlip_blip_image_hash"].ToString();
                        }

                        // Paragraphs p0, p4 and p5 are the ones graded. Each of them always gets a
                        // key: either its own hash or the fallback.
                        if (tempObject["3_sp_txBody_p0_pPr_buBlip_blip_image_hash"] != null)
                        {
                            prInfo.Add("p0_pPr_buBlip_blip_image_hash", tempObject["3_sp_txBody_p0_pPr_buBlip_blip_image_hash"]);
                        }
                        else
                        {
                            prInfo.Add("p0_pPr_buBlip_blip_image_hash", defaultImageHash);
                        }
                        if (tempObject["3_sp_txBody_p4_pPr_buBlip_blip_image_hash"] != null)
                        {
                            prInfo.Add("p4_pPr_buBlip_blip_image_hash", tempObject["3_sp_txBody_p4_pPr_buBlip_blip_image_hash"]);
                        }
                        else
                        {
                            prInfo.Add("p4_pPr_buBlip_blip_image_hash", defaultImageHash);
                        }
                        if (tempObject["3_sp_txBody_p5_pPr_buBlip_blip_image_hash"] != null)
                        {
                            prInfo.Add("p5_pPr_buBlip_blip_image_hash", tempObject["3_sp_txBody_p5_pPr_buBlip_blip_image_hash"]);
                        }
                        else
                        {
                            prInfo.Add("p5_pPr_buBlip_blip_image_hash", defaultImageHash);
                        }

                        // The slide titled with the melting topic is found by text, and the second
                        // argument selects its body shape.
                        Slide slide4 = Common.GetSlide(ref doc, "知识点一  熔化和凝固的概念");
                        if (slide4 != null)
                        {
                            Shape sp = Common.GetShape(slide4, "熔化和凝固的概念", "body", new List<string>() { "Content", "内容" });
                            if (sp != null)
                            {
                                // tempObject still holds the slide 3 keys. Clearing it before
                                // GetAllAttributes refills it through ref keeps those old keys out
                                // of the blip scan below.
                                tempObject.RemoveAll();
                                Common.GetAllAttributes(sp, "sp", ref tempObject);
                                foreach (var tp in tempObject)
                                {
                                    // Only image references matter here. Each embed value is a
                                    // relationship id of this slide's part, and it is resolved to
                                    // the ImagePart and hashed. For example,
                                    // sp_txBody_p1_pPr_buBlip_blip_embed is stored as
                                    // sp_txBody_p1_pPr_buBlip_blip_image_hash. Comparing hashes
                                    // lets identical pictures match even when the two files number
                                    // their relationships differently.
                                    if (tp.Key.EndsWith("blip_embed"))
                                    {
                                        ImagePart imagePart = slide4.SlidePart.GetPartById(tp.Value.ToString()) as ImagePart;
                                        prInfo.Add(tp.Key.Replace("embed", "image_hash"), Common.GetImageHash(imagePart));
                                    }
                                }
                                // The same body placeholder on the slide's layout supplies the
                                // inherited bullet picture for paragraphs that set none of their
                                // own.
                                Shape sp2 = Common.GetShape(slide4.SlidePart.SlideLayoutPart.SlideLayout, "", "body", new List<string>() { "Content", "内容" });
                                if (sp2 != null)
                                {
                                    string defaultIH = "";
                                    tempObject.RemoveAll();
                                    Common.GetAllAttributes(sp2, "sp", ref tempObject);
                                    if (tempObject["sp_txBody_lstStyle_lvl1pPr_buBlip_blip_embed"] != null)
                                    {
                                        // The embed id found on the layout belongs to the layout
                                        // part's relationships. That is why it is resolved through
                                        // SlideLayoutPart and not through SlidePart.
                                        defaultIH = Common.GetImageHash(slide4.SlidePart.SlideLayoutPart.GetPartById(tempObject["sp_txBody_lstStyle_lvl1pPr_buBlip_blip_embed"].ToString()) as ImagePart);
                                    }
                                    // The layout hash is added only for paragraphs p0, p1 and p4
                                    // that had no explicit picture above. Explicit hashes are
                                    // never overwritten.
                                    if (prInfo["sp_txBody_p0_pPr_buBlip_blip_image_hash"] == null)
                                    {
                                        prInfo.Add("sp_txBody_p0_pPr_buBlip_blip_image_hash", defaultIH);
                                    }
                                    if (prInfo["sp_txBody_p1_pPr_buBlip_blip_image_hash"] == null)
                                    {
                                        prInfo.Add("sp_txBody_p1_pPr_buBlip_blip_image_hash", defaultIH);
                                    }
                                    if (prInfo["sp_txBody_p4_pPr_buBlip_blip_image_hash"] == null)
                                    {
                                        prInfo.Add("sp_txBody_p4_pPr_buBlip_blip_image_hash", defaultIH);
                                    }
                                }
                            }
                        }
                        return prInfo;
                    };
                    try
                    {
                        // The extra list names the six keys that getInfo3_1 can produce: three
                        // from slide 3 and three from the topic slide.
                        ScorePoint sp3_1 = new ScorePoint("3.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getInfo3_1, new List<string>() { "p0_pPr_buBlip_blip_image_hash", "p4_pPr_buBlip_blip_image_hash", "p5_pPr_buBlip_blip_image_hash", "sp_txBody_p0_pPr_buBlip_blip_image_hash", "sp_txBody_p1_pPr_buBlip_blip_image_hash", "sp_txBody_p4_pPr_buBlip_blip_image_hash" }));
                        sp3_1.setDescription("PPT.pptx中，“五彩缤纷.thmx”设计主题下的“标题和内容”版式的幻灯片中所有一级文本的项目符号应设置为图片“state.png”");
                        sp3_1.setSolution("");
                        sp3_1.setTotalScore(1);
                        sp3_1.setWrongInfoTemplet("当前一级文本的项目符号未设置为图片“state.png”");
                        sp3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp3_1.getResult());
                        totalScore += sp3_1.getUserScore();
                        foreach (string info3_1 in sp3_1.getWrongInfo())
                            wrongInfo.Add(info3_1);
                    }
                    catch (Exception e3_1)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e3_1.Message + ")");
                    }

                    // Collects the same title and body keys, from the same titled slides, as the
                    // 2.2 extractor does.
                    GetPrs.GetPropertiesDelegate getInfo3_2 = delegate (ref PresentationDocument doc)
                    {
                        JObject prInfo = new JObject();
                        Slide slide4 = Common.GetSlide(ref doc, "知识点一  汽化");
                        if (slide4 != null)
                        {
                            Shape sp = Common.GetShape(slide4, "", "title", new List<string>() { "标题", "Title" });
                            if (sp != null)
                            {
                                prInfo.Add("5_sp_title", sp.InnerText);
                            }
                            sp = Common.GetShape(slide4, "", "body", new List<string>() { "内容", "文本" });
                            if (sp != null)
                            {
                                prInfo.Add("5_sp_body", sp.InnerText);
                            }
                        }

                        slide4 = Common.GetSlide(ref doc, "知识点一  升华");
                        if (slide4 != null)
                        {
                            Shape sp = Common.GetShape(slide4, "", "title", new List<string>() { "标题", "Title" });
                            if (sp != null)
                            {
                                prInfo.Add("6_sp_title", sp.InnerText);
                            }
                            sp = Common.GetShape(slide4, "知识点一  升华", "body", new List<string>() { "内容", "文本" });
                            if (sp != null)
                            {
                                prInfo.Add("6_sp_body0", sp.InnerText);
                            }
                            sp = Common.GetShape(slide4, "物质从固态", "body", new List<string>() { "内容", "文本" });
                            if (sp != null)
                            {
                                prInfo.Add("6_sp_body1", sp.InnerText);
                            }
                        }


                        slide4 = Common.GetSlide(ref doc, "知识点三  液化");
                        if (slide4 != null)
                        {
                            Shape sp = Common.GetShape(slide4, "", "title", new List<string>() { "标题", "Title" });
                            if (sp != null)
                            {
                                prInfo.Add("7_sp_title", sp.InnerText);
                            }
                            sp = Common.GetShape(slide4, "", "body", new List<string>() { "内容", "文本" });
                            if (sp != null)
                            {
                                prInfo.Add("7_sp_body", sp.InnerText);
                            }
                        }
                        slide4 = Common.GetSlide(ref doc, "知识点一  自然界中的水循环");
                        if (slide4 != null)
                        {
                            Shape sp = Common.GetShape(slide4, "", "title", new List<string>() { "标题", "Title" });
                            if (sp != null)
                            {
                                prInfo.Add("8_sp_title", sp.InnerText);
                            }
                            sp = Common.GetShape(slide4, "", "body", new List<string>() { "内容", "文本" });
                            if (sp != null)
                            {
                                prInfo.Add("8_sp_body", sp.InnerText);
                            }
                        }
                        return prInfo;
                    };
                    try
                    {
                        ScorePoint sp3_2 = new ScorePoint("3.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getInfo3_2));
                        sp3_2.setDescription("PPT.pptx中，“五彩缤纷.thmx”设计主题下的“标题和内容”版式的幻灯片中所有二级文本应设置为蓝色的“箭头项目符号”");
                        sp3_2.setSolution("");
                        sp3_2.setTotalScore(0.5);
                        sp3_2.setWrongInfoTemplet("当前二级文本的项目符号未设置为蓝色的“箭头项目符号”");
                        sp3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp3_2.getResult());
                        totalScore += sp3_2.getUserScore();
                        foreach (string info3_2 in sp3_2.getWrongInfo())
                            wrongInfo.Add(info3_2);
                    }
                    catch (Exception e3_2)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e3_2.Message + ")");
                    }

                    #endregion

                    #region 第4小题


                    try
                    {
                        // Slide 2's layout is checked between the two documents. The boolean and
                        // the Equal mode are passed exactly as given.
                        ScorePoint sp4_1 = new ScorePoint("4.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 2 }, true, CheckPrs.CheckMode.Equal));
                        sp4_1.setDescription("PPT.pptx中，第2张幻灯片应应用同一主题下的“节标题”版式");
                        sp4_1.setSolution("");
                        sp4_1.setTotalScore(0.5);
                        sp4_1.setWrongInfoTemplet("当前版式未设置为同一主题下的“节标题”");
                        sp4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp4_1.getResult());

                        totalScore += sp4_1.getUserScore();
                        foreach (string info4_1 in sp4_1.getWrongInfo())
                            wrongInfo.Add(info4_1);
                    }
                    catch (Exception e4_1)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + e4_1.Message + ")");
                    }

                    // Checks where the slide 2 link on the given text points. The target is
                    // identified by the title of the slide it reaches, not by its number. The
                    // result is stored under the fixed key title, so the user and the answer match
                    // even when the target slide sits at a different position.
                    GetPrs.GetPropertiesDelegate getInfo4_2 = delegate (ref PresentationDocument doc)
                    {
                        JObject prInfo = new JObject();
                        // Hyperlink data for the body placeholder on slide 2 that contains the
                        // link text. Only the first entry whose key contains the topic words is
                        // used below.
                        JObject tempObject = GetPrs.GetHyperlink(ref doc, 2, "一、物态变化", "body", new List<string>() { "内容", "文本", "Content" }, 1, "");
                        string sdRelId = "";
                        foreach (var tp in tempObject)
                        {
                            if (tp.Key.Contains("物态变化"))
                            {
                                // Only the part after the last underscore is kept. For a value of
                                // a_b7 this gives b7.
                                sdRelId = tp.Value.ToString().Split('_').Last();
                                break;
                            }
                        }
                        // The first run of digits in that part is taken as a slide number: b7
                        // gives 7. When no key matched, or the part has no digits, sdId is empty
                        // and the delegate returns an empty object.
                        Regex regex = new Regex("[0-9]+");
                        string sdId = regex.Match(sdRelId).Value;
                        if (sdId.Length > 0)
                        {
                            int sdIndex = int.Parse(sdId);
                            // Reads the title of the target slide under the name sdId_sp.
                            // Continuing the example, slide 7's title is read as 7_sp.
                            tempObject = GetPrs.GetShapeProperties(ref doc, new List<int>() { sdIndex }, "", "title", new List<string>() { "标题", "Title" }, 1, new List<string>() { sdId + "_sp" });
                            if (tempObject[sdId + "_sp"] != null)
                            {
                                prInfo.Add("title", tempObject[sdId + "_sp"]);
                            }
                        }
                        return prInfo;
                    };
                    try
                    {
                        // Extractors 4.3 to 4.6 repeat this logic and change only the link text
                        // they search for.
                        ScorePoint sp4_2 = new ScorePoint("4.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getInfo4_2));
                        sp4_2.setDescription("PPT.pptx中，第2张幻灯片中的文本“一、物态变化、温度”应超链接到“本文档中的位置”中首张标题相同的幻灯片");
                        sp4_2.setSolution("");
                        sp4_2.setTotalScore(0.5);
                        sp4_2.setWrongInfoTemplet("当前文本“一、物态变化 、温度”的超链接未设置正确");
                        sp4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp4_2.getResult());

                        totalScore += sp4_2.getUserScore();
                        foreach (string info4_2 in sp4_2.getWrongInfo())
                            wrongInfo.Add(info4_2);
                    }
                    catch (Exception e4_2)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e4_2.Message + ")");
                    }

                    // Same steps as 4.2, searching for the link text on the second topic line.
                    GetPrs.GetPropertiesDelegate getInfo4_3 = delegate (ref PresentationDocument doc)
                    {
                        JObject prInfo = new JObject();
                        JObject tempObject = GetPrs.GetHyperlink(ref doc, 2, "二、熔化和凝固", "body", new List<string>() { "内容", "文本", "Content" }, 1, "");
                        string sdRelId = "";
                        foreach (var tp in tempObject)
                        {
                            if (tp.Key.Contains("熔化和凝固"))
                            {
                                sdRelId = tp.Value.ToString().Split('_').Last();
                                break;
                            }
                        }
                        Regex regex = new Regex("[0-9]+");
                        string sdId = regex.Match(sdRelId).Value;
                        if (sdId.Length > 0)
                        {
                            int sdIndex = int.Parse(sdId);
                            tempObject = GetPrs.GetShapeProperties(ref doc, new List<int>() { sdIndex }, "", "title", new List<string>() { "标题", "Title" }, 1, new List<string>() { sdId + "_sp" });
                            if (tempObject[sdId + "_sp"] != null)
                            {
                                prInfo.Add("title", tempObject[sdId + "_sp"]);
                            }
                        }
                        return prInfo;
                    };
                    try
                    {
                        ScorePoint sp4_3 = new ScorePoint("4.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getInfo4_3));
                        sp4_3.setDescription("PPT.pptx中，第2张幻灯片中的文本“二、熔化和凝固”应超链接到“本文档中的位置”中首张标题相同的幻灯片");
                        sp4_3.setSolution("");
                        sp4_3.setTotalScore(0.5);
                        sp4_3.setWrongInfoTemplet("当前文本“二、熔化和凝固”的超链接未设置正确");
                        sp4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp4_3.getResult());

                        totalScore += sp4_3.getUserScore();
                        foreach (string info4_3 in sp4_3.getWrongInfo())
                            wrongInfo.Add(info4_3);
                    }
                    catch (Exception e4_3)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + e4_3.Message + ")");
                    }

                    // Same steps as 4.2, for the third topic line.
                    GetPrs.GetPropertiesDelegate getInfo4_4 = delegate (ref PresentationDocument doc)
                    {
                        JObject prInfo = new JObject();
                        JObject tempObject = GetPrs.GetHyperlink(ref doc, 2, "三、汽化和液化", "body", new List<string>() { "内容", "文本", "Content" }, 1, "");
                        string sdRelId = "";
                        foreach (var tp in tempObject)
                        {
                            if (tp.Key.Contains("汽化和液化"))
                            {
                                sdRelId = tp.Value.ToString().Split('_').Last();
                                break;
                            }
                        }
                        Regex regex = new Regex("[0-9]+");
                        string sdId = regex.Match(sdRelId).Value;
                        if (sdId.Length > 0)
                        {
                            int sdIndex = int.Parse(sdId);
                            tempObject = GetPrs.GetShapeProperties(ref doc, new List<int>() { sdIndex }, "", "title", new List<string>() { "标题", "Title" }, 1, new List<string>() { sdId + "_sp" });
                            if (tempObject[sdId + "_sp"] != null)
                            {
                                prInfo.Add("title", tempObject[sdId + "_sp"]);
                            }
                        }
                        return prInfo;
                    };
                    try
                    {
                        ScorePoint sp4_4 = new ScorePoint("4.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getInfo4_4));
                        sp4_4.setDescription("PPT.pptx中，第2张幻灯片中的文本“三、汽化和液化”应超链接到“本文档中的位置”中首张标题相同的幻灯片");
                        sp4_4.setSolution("");
                        sp4_4.setTotalScore(0.5);
                        sp4_4.setWrongInfoTemplet("当前文本“三、汽化和液化”的超链接未设置正确");
                        sp4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp4_4.getResult());

                        totalScore += sp4_4.getUserScore();
                        foreach (string info4_4 in sp4_4.getWrongInfo())
                            wrongInfo.Add(info4_4);
                    }
                    catch (Exception e4_4)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + e4_4.Message + ")");
                    }

                    // Same steps as 4.2. The search text here has no numbering prefix, unlike the
                    // first three links.
                    GetPrs.GetPropertiesDelegate getInfo4_5 = delegate (ref PresentationDocument doc)
                    {
                        JObject prInfo = new JObject();
                        JObject tempObject = GetPrs.GetHyperlink(ref doc, 2, "升华和凝华", "body", new List<string>() { "内容", "文本", "Content" }, 1, "");
                        string sdRelId = "";
                        foreach (var tp in tempObject)
                        {
                            if (tp.Key.Contains("升华和凝华"))
                            {
                                sdRelId = tp.Value.ToString().Split('_').Last();
                                break;
                            }
                        }
                        Regex regex = new Regex("[0-9]+");
                        string sdId = regex.Match(sdRelId).Value;
                        if (sdId.Length > 0)
                        {
                            int sdIndex = int.Parse(sdId);
                            tempObject = GetPrs.GetShapeProperties(ref doc, new List<int>() { sdIndex }, "", "title", new List<string>() { "标题", "Title" }, 1, new List<string>() { sdId + "_sp" });
                            if (tempObject[sdId + "_sp"] != null)
                            {
                                prInfo.Add("title", tempObject[sdId + "_sp"]);
                            }
                        }
                        return prInfo;
                    };
                    try
                    {
                        ScorePoint sp4_5 = new ScorePoint("4.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getInfo4_5));
                        sp4_5.setDescription("PPT.pptx中，第2张幻灯片中的文本“四、升华和凝华”应超链接到“本文档中的位置”中首张标题相同的幻灯片");
                        sp4_5.setSolution("");
                        sp4_5.setTotalScore(0.5);
                        sp4_5.setWrongInfoTemplet("当前文本“四、升华和凝华”的超链接未设置正确");
                        sp4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp4_5.getResult());

                        totalScore += sp4_5.getUserScore();
                        foreach (string info4_5 in sp4_5.getWrongInfo())
                            wrongInfo.Add(info4_5);
                    }
                    catch (Exception e4_5)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + e4_5.Message + ")");
                    }

                    // Same steps as 4.2, for the last topic line.
                    GetPrs.GetPropertiesDelegate getInfo4_6 = delegate (ref PresentationDocument doc)
                    {
                        JObject prInfo = new JObject();
                        JObject tempObject = GetPrs.GetHyperlink(ref doc, 2, "生活和技术中的物态变化", "body", new List<string>() { "内容", "文本", "Content" }, 1, "");
                        string sdRelId = "";
                        foreach (var tp in tempObject)
                        {
                            if (tp.Key.Contains("生活和技术中的物态变化"))
                            {
                                sdRelId = tp.Value.ToString().Split('_').Last();
                                break;
                            }
                        }
                        Regex regex = new Regex("[0-9]+");
                        string sdId = regex.Match(sdRelId).Value;
                        if (sdId.Length > 0)
                        {
                            int sdIndex = int.Parse(sdId);
                            tempObject = GetPrs.GetShapeProperties(ref doc, new List<int>() { sdIndex }, "", "title", new List<string>() { "标题", "Title" }, 1, new List<string>() { sdId + "_sp" });
                            if (tempObject[sdId + "_sp"] != null)
                            {
                                prInfo.Add("title", tempObject[sdId + "_sp"]);
                            }
                        }
                        return prInfo;
                    };
                    try
                    {
                        ScorePoint sp4_6 = new ScorePoint("4.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getInfo4_6));
                        sp4_6.setDescription("PPT.pptx中，第2张幻灯片中的文本“五、生活和技术中的物态变化”应超链接到“本文档中的位置”中首张标题相同的幻灯片");
                        sp4_6.setSolution("");
                        sp4_6.setTotalScore(0.5);
                        sp4_6.setWrongInfoTemplet("当前文本“五、生活和技术中的物态变化”的超链接未设置正确");
                        sp4_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp4_6.getResult());

                        totalScore += sp4_6.getUserScore();
                        foreach (string info4_6 in sp4_6.getWrongInfo())
                            wrongInfo.Add(info4_6);
                    }
                    catch (Exception e4_6)
                    {
                        wrongInfo.Add("评分点4.6异常!(" + e4_6.Message + ")");
                    }


                    #endregion

                    #region 第5小题
                    // Reads the titles of slides 3 and 5 and the layouts of slides 3 to 5. The
                    // neighbouring titles tie down where the new slide 4 was inserted, and its
                    // layout is compared with the answer's.
                    GetPrs.GetPropertiesDelegate getInfo5_1_1 = delegate (ref PresentationDocument doc)
                    {
                        JObject prInfo = GetPrs.GetShapeProperties(ref doc, new List<int>() { 3, 5 }, "", "title", new List<string>() { "标题", "Title" }, 1, new List<string>() { "3_sp", "5_sp" });
                        JObject prInfo2 = GetPrs.GetSlideLayout(ref doc, new List<int>() { 3, 4, 5 }, false);
                        foreach (var tp in prInfo2)
                        {
                            // The layout keys are added to the title object. JObject.Add throws on
                            // a duplicate name, which would end as the 5.1.1 error message instead
                            // of a score.
                            prInfo.Add(tp.Key, tp.Value);
                        }
                        return prInfo;
                    };
                    try
                    {
                        ScorePoint sp5_1_1 = new ScorePoint("5.1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getInfo5_1_1));
                        sp5_1_1.setDescription("PPT.pptx中，第3张幻灯片后应新插入一张幻灯片（第4张幻灯片），新插入幻灯片的版式应设置为“标题和内容”");
                        sp5_1_1.setSolution("");
                        sp5_1_1.setTotalScore(0.5);
                        sp5_1_1.setWrongInfoTemplet("当前第3张幻灯片后未插入一张版式为“标题和内容”的幻灯片");
                        sp5_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp5_1_1.getResult());

                        totalScore += sp5_1_1.getUserScore();
                        foreach (string info5_1_1 in sp5_1_1.getWrongInfo())
                            wrongInfo.Add(info5_1_1);
                    }
                    catch (Exception e5_1_1)
                    {
                        wrongInfo.Add("评分点5.1.1异常!(" + e5_1_1.Message + ")");
                    }

                    try
                    {
                        // Only the title placeholder of slide 4 is compared. {userValue} in the
                        // message shows the title the student actually typed.
                        ScorePoint sp5_1_2 = new ScorePoint("5.1.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 4 }, "", "title", new List<string>() { "标题", "Title" }, 1, new List<string>() { "4_sp" }));
                        sp5_1_2.setDescription("PPT.pptx中，第4张幻灯片中标题占位符内应输入标题文字“物质的状态”");
                        sp5_1_2.setSolution("");
                        sp5_1_2.setTotalScore(0.5);
                        sp5_1_2.setWrongInfoTemplet("当前标题内容为“{userValue}”");
                        sp5_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp5_1_2.getResult());

                        totalScore += sp5_1_2.getUserScore();
                        foreach (string info5_1_2 in sp5_1_2.getWrongInfo())
                            wrongInfo.Add(info5_1_2);
                    }
                    catch (Exception e5_1_2)
                    {
                        wrongInfo.Add("评分点5.1.2异常!(" + e5_1_2.Message + ")");
                    }

                    try
                    {
                        // The numeric arguments are passed to the SmartArt layout check as they
                        // stand.
                        ScorePoint sp5_2_1 = new ScorePoint("5.2.1", CheckPrs.CheckSmartArtLayoutPart(ref user_doc, ref answer_doc, 4, 0, 0, 12192000, 6858000, 1));
                        sp5_2_1.setDescription("PPT.pptx中，第4张幻灯片中应存在布局为“循环列”中的“多向循环”的SmartArt图形");
                        sp5_2_1.setSolution("");
                        sp5_2_1.setTotalScore(1);
                        sp5_2_1.setWrongInfoTemplet("当前幻灯片中未插入布局为“多向循环”的SmartArt");
                        sp5_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp5_2_1.getResult());

                        totalScore += sp5_2_1.getUserScore();
                        foreach (string info5_2_1 in sp5_2_1.getWrongInfo())
                            wrongInfo.Add(info5_2_1);
                    }
                    catch (Exception e5_2_1)
                    {
                        wrongInfo.Add("评分点5.2.1异常!(" + e5_2_1.Message + ")");
                    }

                    // Reads the diagram's text for one node and its first child. The node text is
                    // reduced to the fixed word whenever it contains that word, so the words after
                    // it may differ. The child text is copied unchanged.
                    GetPrs.GetPropertiesDelegate getInfo5_2_2 = delegate (ref PresentationDocument doc)
                    {
                        JObject prInfo = new JObject();
                        JObject tempObject = GetPrs.GetSmartArtData(ref doc, 4, -360000, -360000, 12552000, 7218000, 1);
                        // When the node is missing, or lacks the word, no key is written. The key
                        // is then absent instead of holding a wrong value.
                        if (tempObject["0_0"] != null && tempObject["0_0"].ToString().Contains("固态")) prInfo["0_0"] = "固态";
                        if (tempObject["0_0_0"] != null) prInfo["0_0_0"] = tempObject["0_0_0"];
                        return prInfo;
                    };
                    try
                    {
                        ScorePoint sp5_2_2 = new ScorePoint("5.2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getInfo5_2_2));
                        sp5_2_2.setDescription("PPT.pptx中，第4张幻灯片中SmartArt图形中顶部上端形状内应存在文字“固态：像石头、钢铁等具有一定的形状和体积，不能流动”");
                        sp5_2_2.setSolution("");
                        sp5_2_2.setTotalScore(0.5);
                        sp5_2_2.setWrongInfoTemplet("当前SmartArt顶部形状的内容未设置正确");
                        sp5_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp5_2_2.getResult());

                        totalScore += sp5_2_2.getUserScore();
                        foreach (string info5_2_2 in sp5_2_2.getWrongInfo())
                            wrongInfo.Add(info5_2_2);
                    }
                    catch (Exception e5_2_2)
                    {
                        wrongInfo.Add("评分点5.2.2异常!(" + e5_2_2.Message + ")");
                    }

                    // Same steps as 5.2.2, reading the node under 0_2 and its child.
                    GetPrs.GetPropertiesDelegate getInfo5_2_3 = delegate (ref PresentationDocument doc)
                    {
                        JObject prInfo = new JObject();
                        JObject tempObject = GetPrs.GetSmartArtData(ref doc, 4, -360000, -360000, 12552000, 7218000, 1);
                        if (tempObject["0_2"] != null && tempObject["0_2"].ToString().Contains("气态")) prInfo["0_2"] = "气态";
                        if (tempObject["0_2_0"] != null) prInfo["0_2_0"] = tempObject["0_2_0"];
                        return prInfo;
                    };
                    try
                    {
                        ScorePoint sp5_2_3 = new ScorePoint("5.2.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getInfo5_2_3));
                        sp5_2_3.setDescription("PPT.pptx中，第4张幻灯片中SmartArt图形中左侧形状内应存在文字“气态：像空气等具有流动性，没有固定的形状和体积”");
                        sp5_2_3.setSolution("");
                        sp5_2_3.setTotalScore(0.5);
                        sp5_2_3.setWrongInfoTemplet("当前SmartArt左侧形状的内容未设置正确");
                        sp5_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp5_2_3.getResult());

                        totalScore += sp5_2_3.getUserScore();
                        foreach (string info5_2_3 in sp5_2_3.getWrongInfo())
                            wrongInfo.Add(info5_2_3);
                    }
                    catch (Exception e5_2_3)
                    {
                        wrongInfo.Add("评分点5.2.3异常!(" + e5_2_3.Message + ")");
                    }


                    // Same steps as 5.2.2, reading the node under 0_1 and its child.
                    GetPrs.GetPropertiesDelegate getInfo5_2_4 = delegate (ref PresentationDocument doc)
                    {
                        JObject prInfo = new JObject();
                        JObject tempObject = GetPrs.GetSmartArtData(ref doc, 4, -360000, -360000, 12552000, 7218000, 1);
                        if (tempObject["0_1"] != null && tempObject["0_1"].ToString().Contains("液态")) prInfo["0_1"] = "液态";
                        if (tempObject["0_1_0"] != null) prInfo["0_1_0"] = tempObject["0_1_0"];
                        return prInfo;
                    };
                    try
                    {
                        ScorePoint sp5_2_4 = new ScorePoint("5.2.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getInfo5_2_4));
                        sp5_2_4.setDescription("PPT.pptx中，第4张幻灯片中SmartArt图形中右侧形状内应存在文字“液态：像酒精、煤油等具有流动性，没有固定的形状”");
                        sp5_2_4.setSolution("");
                        sp5_2_4.setTotalScore(0.5);
                        sp5_2_4.setWrongInfoTemplet("当前SmartArt右侧形状的内容未设置正确");
                        sp5_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp5_2_4.getResult());

                        totalScore += sp5_2_4.getUserScore();
                        foreach (string info5_2_4 in sp5_2_4.getWrongInfo())
                            wrongInfo.Add(info5_2_4);
                    }
                    catch (Exception e5_2_4)
                    {
                        wrongInfo.Add("评分点5.2.4异常!(" + e5_2_4.Message + ")");
                    }

                    // Records a flag only when the diagram's colour value, and separately its
                    // style value, differ from the literal each is compared with. Any other scheme
                    // counts as changed, and a missing value sets no flag.
                    GetPrs.GetPropertiesDelegate getInfo5_3_1 = delegate (ref PresentationDocument doc)
                    {
                        JObject prInfo = new JObject();
                        JObject tempObject = GetPrs.GetSmartArtColor(ref doc, 4, -360000, -360000, 12552000, 7218000, 1);
                        if (tempObject["4"] != null && tempObject["4"].ToString() != "accent111200")
                        {
                            prInfo.Add("4_color", true);
                        }
                        tempObject = GetPrs.GetSmartArtStyle(ref doc, 4, -360000, -360000, 12552000, 7218000, 1);
                        if (tempObject["4"] != null && tempObject["4"].ToString() != "simple10100")
                        {
                            prInfo.Add("4_style", true);
                        }
                        return prInfo;
                    };
                    try
                    {
                        ScorePoint sp5_3_1 = new ScorePoint("5.3.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getInfo5_3_1));
                        sp5_3_1.setDescription("PPT.pptx中，第4张幻灯片中SmartArt图形的颜色和样式应做适当更改");
                        sp5_3_1.setSolution("");
                        sp5_3_1.setTotalScore(0.5);
                        sp5_3_1.setWrongInfoTemplet("当前SmartArt的颜色和样式未修改");
                        sp5_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp5_3_1.getResult());

                        totalScore += sp5_3_1.getUserScore();
                        foreach (string info5_3_1 in sp5_3_1.getWrongInfo())
                            wrongInfo.Add(info5_3_1);
                    }
                    catch (Exception e5_3_1)
                    {
                        wrongInfo.Add("评分点5.3.1异常!(" + e5_3_1.Message + ")");
                    }

                    // Finds each data point whose text names one of the three states and checks
                    // the shape drawn for it. The flag for that state is set only when the
                    // drawing's preset geometry is something other than roundRect.
                    GetPrs.GetPropertiesDelegate getInfo5_3_2 = delegate (ref PresentationDocument doc)
                    {
                        JObject prInfo = new JObject();
                        DiagramDataPart ddp = Common.GetSmartArtDataPart(ref doc, 4, -360000, -360000, 12552000, 9144000, 1);
                        if (ddp != null)
                        {
                            // A child text such as "固态：…" also contains the keyword, so several
                            // points can match one state. Setting the same flag to true more than
                            // once does no harm.
                            IEnumerable<D.Diagrams.Point> allPoint = ddp.DataModelRoot.PointList.Elements<D.Diagrams.Point>().Where((pt) => { return pt.InnerText.Contains("固态") || pt.InnerText.Contains("液态") || pt.InnerText.Contains("气态"); });
                            if (allPoint != null)
                            {
                                foreach (D.Diagrams.Point wantPoint in allPoint)
                                {
                                    string wantId = wantPoint.ModelId.ToString();
                                    // The drawing point is the one whose
                                    // PropertySet.PresentationElementId equals the text point's
                                    // ModelId and whose presentation name is node. Points with no
                                    // property set, or with missing values, are skipped.
                                    D.Diagrams.Point friendPoint = ddp.DataModelRoot.PointList.Elements<D.Diagrams.Point>().Where(tpt => tpt.PropertySet != null && tpt.PropertySet.PresentationElementId != null && (string)tpt.PropertySet.PresentationElementId == wantId && tpt.PropertySet.PresentationName != null && (string)tpt.PropertySet.PresentationName == "node").FirstOrDefault();
                                    if (friendPoint != null && friendPoint.ShapeProperties != null)
                                    {
                                        D.PresetGeometry pg = friendPoint.ShapeProperties.Elements<D.PresetGeometry>().FirstOrDefault();
                                        // A point with no preset geometry, or whose preset is
                                        // still roundRect, sets nothing. The missing flag then
                                        // separates it from an answer that changed the shape.
                                        if (pg != null && pg.Preset != null && pg.Preset.ToString() != "roundRect")
                                        {
                                            // The checks run in order, so text containing both 固态
                                            // and 液态 sets only the 固态 flag.
                                            if (wantPoint.InnerText.Contains("固态"))
                                                prInfo["固态"] = true;
                                            else if (wantPoint.InnerText.Contains("液态"))
                                                prInfo["液态"] = true;
                                            else if (wantPoint.InnerText.Contains("气态"))
                                                prInfo["气态"] = true;
                                        }
                                    }
                                }
                            }
                        }
                        return prInfo;
                    };
                    try
                    {
                        ScorePoint sp5_3_2 = new ScorePoint("5.3.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getInfo5_3_2));
                        sp5_3_2.setDescription("PPT.pptx中，第4张幻灯片中SmartArt图形内3个矩形形状应做适当改变");
                        sp5_3_2.setSolution("");
                        sp5_3_2.setTotalScore(0.5);
                        sp5_3_2.setWrongInfoTemplet("当前3个矩形的形状未修改");
                        sp5_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp5_3_2.getResult());

                        totalScore += sp5_3_2.getUserScore();
                        foreach (string info5_3_2 in sp5_3_2.getWrongInfo())
                            wrongInfo.Add(info5_3_2);
                    }
                    catch (Exception e5_3_2)
                    {
                        wrongInfo.Add("评分点5.3.2异常!(" + e5_3_2.Message + ")");
                    }

                    try
                    {
                        // Animation check on slide 4's diagram, matched by either name given for
                        // the graphic frame. It covers the six build steps listed, compared on the
                        // seven property keys, all of which are prefixed 1_.
                        ScorePoint sp5_4_1 = new ScorePoint("5.4.1", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 4, "", new List<string>() { "图示", "内容" }, 1, 1, new List<int>() { 1, 2, 3, 4, 5, 6 }, new List<string>() { "1_bldGraphic_bldSub_bldDgm_bld", "1_animEffect_transition", "1_animEffect_filter", "1_anim0_tavLst_tav0_val_strVal_val", "1_anim0_tavLst_tav1_val_strVal_val", "1_anim1_tavLst_tav0_val_strVal_val", "1_anim1_tavLst_tav1_val_strVal_val" }));
                        sp5_4_1.setDescription("PPT.pptx中，第4张幻灯片中SmartArt图形应设置沿图形的顺时针方向按照“固态→箭头→液态→箭头→气态→箭头”的顺序依次自右下方自动飞入的动画效果");
                        sp5_4_1.setSolution("");
                        sp5_4_1.setTotalScore(1.5);
                        sp5_4_1.setWrongInfoTemplet("当前SmartArt的动画效果未设置正确");
                        sp5_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp5_4_1.getResult());

                        totalScore += sp5_4_1.getUserScore();
                        foreach (string info5_4_1 in sp5_4_1.getWrongInfo())
                            wrongInfo.Add(info5_4_1);
                    }
                    catch (Exception e5_4_1)
                    {
                        wrongInfo.Add("评分点5.4.1异常!(" + e5_4_1.Message + ")");
                    }

                    #endregion

                    #region 第6小题

                    // Titles of slides 7 and 9 fix the slide inserted between them, and slide 8's
                    // layout is read for comparison. The keys are merged with Add in the same way
                    // as in 5.1.1.
                    GetPrs.GetPropertiesDelegate getInfo6_1 = delegate (ref PresentationDocument doc)
                    {
                        JObject prInfo = GetPrs.GetShapeProperties(ref doc, new List<int>() { 7, 9 }, "", "title", new List<string>() { "标题", "Title" }, 1, new List<string>() { "7_sp", "9_sp" });
                        JObject prInfo2 = GetPrs.GetSlideLayout(ref doc, new List<int>() { 8 }, false);
                        foreach (var tp in prInfo2)
                        {
                            prInfo.Add(tp.Key, tp.Value);
                        }
                        return prInfo;
                    };
                    try
                    {
                        ScorePoint sp6_1 = new ScorePoint("6.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getInfo6_1));
                        sp6_1.setDescription("PPT.pptx中，第7张幻灯片后应新插入一张幻灯片（第8张幻灯片），新插入幻灯片的版式应设置为“标题和内容”");
                        sp6_1.setSolution("");
                        sp6_1.setTotalScore(0.5);
                        sp6_1.setWrongInfoTemplet("当前第7张幻灯片后未插入一张版式为“标题和内容”的幻灯片");
                        sp6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp6_1.getResult());

                        totalScore += sp6_1.getUserScore();
                        foreach (string info6_1 in sp6_1.getWrongInfo())
                            wrongInfo.Add(info6_1);
                    }
                    catch (Exception e6_1)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + e6_1.Message + ")");
                    }

                    try
                    {
                        // Only the Chinese placeholder name is listed here, unlike the title
                        // lookup in 5.1.2.
                        ScorePoint sp6_2 = new ScorePoint("6.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 8 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "8_sp" }));
                        sp6_2.setDescription("PPT.pptx中，第8张幻灯片中标题占位符内应输入标题文字“蒸发和沸腾的异同点”");
                        sp6_2.setSolution("");
                        sp6_2.setTotalScore(0.5);
                        sp6_2.setWrongInfoTemplet("当前标题为“{userValue}”");
                        sp6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp6_2.getResult());

                        totalScore += sp6_2.getUserScore();
                        foreach (string info6_2 in sp6_2.getWrongInfo())
                            wrongInfo.Add(info6_2);
                    }
                    catch (Exception e6_2)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + e6_2.Message + ")");
                    }

                    try
                    {
                        // The cell list names 23 keys, from 1_2tc to 6_4tc. It leaves out 1_1tc,
                        // so that cell's content is not compared.
                        ScorePoint sp6_3 = new ScorePoint("6.3", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 8, "", -360000, -360000, 12552000, 7128000, 1,
                                                                                                                                                                  new List<string>() { "1_2tc", "1_3tc", "1_4tc", "2_1tc", "2_2tc", "2_3tc", "2_4tc", "3_1tc", "3_2tc", "3_3tc", "3_4tc", "4_1tc", "4_2tc", "4_3tc", "4_4tc", "5_1tc", "5_2tc", "5_3tc", "5_4tc", "6_1tc", "6_2tc", "6_3tc", "6_4tc" }));
                        sp6_3.setDescription("PPT.pptx中，第8张幻灯片中应存在一个表格");
                        sp6_3.setSolution("");
                        sp6_3.setTotalScore(0.5);
                        sp6_3.setWrongInfoTemplet("当前幻灯片中未正确插入表格");
                        sp6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp6_3.getResult());

                        totalScore += sp6_3.getUserScore();
                        foreach (string info6_3 in sp6_3.getWrongInfo())
                            wrongInfo.Add(info6_3);
                    }
                    catch (Exception e6_3)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + e6_3.Message + ")");
                    }



                    try
                    {
                        // The Has mode with a null key list passes the table animation point when
                        // the required animation is present, without naming specific properties.
                        ScorePoint sp6_4 = new ScorePoint("6.4", CheckPrs.CheckTableAnimationsInSlide(ref user_doc, ref answer_doc, 8, "", -360000, -360000, 12552000, 7218000, 1, 1, new List<int>() { 1 }, null, CheckPrs.CheckMode.Has));
                        sp6_4.setDescription("PPT.pptx中，第8张幻灯片中的表格应设置一种动画效果");
                        sp6_4.setSolution("");
                        sp6_4.setTotalScore(0.5);
                        sp6_4.setWrongInfoTemplet("当前表格未设置一种动画效果");
                        sp6_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp6_4.getResult());

                        totalScore += sp6_4.getUserScore();
                        foreach (string info6_4 in sp6_4.getWrongInfo())
                            wrongInfo.Add(info6_4);
                    }
                    catch (Exception e6_4)
                    {
                        wrongInfo.Add("评分点6.4异常!(" + e6_4.Message + ")");
                    }
                    #endregion

                    #region 第7小题

                    try
                    {
                        // Same layout comparison as 4.1, for slide 9.
                        ScorePoint sp7_1 = new ScorePoint("7.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 9 }, true, CheckPrs.CheckMode.Equal));
                        sp7_1.setDescription("PPT.pptx中，第9张幻灯片应应用同一主题下的“内容与标题”版式");
                        sp7_1.setSolution("");
                        sp7_1.setTotalScore(0.5);
                        sp7_1.setWrongInfoTemplet("当前版式未设置为同一主题下的“内容与标题”");
                        sp7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp7_1.getResult());

                        totalScore += sp7_1.getUserScore();
                        foreach (string info7_1 in sp7_1.getWrongInfo())
                            wrongInfo.Add(info7_1);
                    }
                    catch (Exception e7_1)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + e7_1.Message + ")");
                    }

                    try
                    {
                        // The text box is found by its text, and only the image hash of its
                        // picture fill is compared. Any file holding the same picture bytes
                        // matches.
                        ScorePoint sp7_2 = new ScorePoint("7.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 9 }, "物质从固态直接变为气态叫升华", "body",
                                                                                                                                                                                              new List<string>() { "文本" }, 1, new List<string>() { "9_sp_spPr_blipFill_blip_image_hash" }));
                        sp7_2.setDescription("PPT.pptx中，第9张幻灯片左下方的文本框应用图片“frost.png“填充”");
                        sp7_2.setSolution("");
                        sp7_2.setTotalScore(1);
                        sp7_2.setWrongInfoTemplet("当前第9张幻灯片左下角的文本框未用图片“frost.png”填充");
                        sp7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp7_2.getResult());

                        totalScore += sp7_2.getUserScore();
                        foreach (string info7_2 in sp7_2.getWrongInfo())
                            wrongInfo.Add(info7_2);
                    }
                    catch (Exception e7_2)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + e7_2.Message + ")");
                    }

                    try
                    {
                        // The same text box, compared on the presence of the reflection and
                        // soft-edge entries in its effect list.
                        ScorePoint sp7_3 = new ScorePoint("7.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 9 }, "物质从固态直接变为气态叫升华", "body",
                                                                                                                                                                                                     new List<string>() { "文本" }, 1, new List<string>() { "9_sp_spPr_effectLst_reflection", "9_sp_spPr_effectLst_softEdge" }));
                        sp7_3.setDescription("PPT.pptx中，第9张幻灯片中左下方的文本框的填充图片应设置映像和柔化边缘效果");
                        sp7_3.setSolution("");
                        sp7_3.setTotalScore(1);
                        sp7_3.setWrongInfoTemplet("当前第9张幻灯片左下角的文本框的填充图片未设置映像和柔化边缘效果");
                        sp7_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp7_3.getResult());

                        totalScore += sp7_3.getUserScore();
                        foreach (string info7_3 in sp7_3.getWrongInfo())
                            wrongInfo.Add(info7_3);
                    }
                    catch (Exception e7_3)
                    {
                        wrongInfo.Add("评分点7.3异常!(" + e7_3.Message + ")");
                    }
                    #endregion

                    #region 第8小题

                    // Slide numbers on slides 1 to 5 are read from their slide-number
                    // placeholders. Slide 1 is compared on its whole shape, and slides 2 to 5 on
                    // shape properties. For slides 6 to 10, only the presence of a slide-number
                    // placeholder on each slide's layout is recorded.
                    GetPrs.GetPropertiesDelegate getInfo8_1 = delegate (ref PresentationDocument doc)
                    {
                        JObject prInfo = GetPrs.GetShapeProperties(ref doc, new List<int>() { 1, 2, 3, 4, 5 }, "", "sldNum", new List<string>() { "页码", "Slide Number" }, 1, new List<string>() { "1_sp", "2_sp_spPr", "3_sp_spPr", "4_sp_spPr", "5_sp_spPr" });
                        foreach (var tp in prInfo)
                        {
                            // All spaces are removed from each value, so spacing alone never
                            // causes a mismatch.
                            prInfo[tp.Key] = tp.Value.ToString().Replace(" ", "");
                        }
                        // i runs from 6 to 10, which is five slides. A slide that is missing, or
                        // whose layout lacks the placeholder, adds no key.
                        for (int i = 6; i < 11; ++i)
                        {
                            Slide sd = Common.GetSlide(ref doc, i);
                            if (sd != null)
                            {
                                Shape sp = Common.GetShape(sd.SlidePart.SlideLayoutPart.SlideLayout, "", "sldNum", new List<string>() { "页码", "Slide Number" });
                                if (sp != null)
                                {
                                    prInfo.Add(i.ToString(), true);
                                }
                            }
                        }
                        return prInfo;
                    };
                    try
                    {
                        ScorePoint sp8_1 = new ScorePoint("8.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getInfo8_1));
                        sp8_1.setDescription("PPT.pptx中，除标题幻灯片外，为其他幻灯片添加编号");
                        sp8_1.setSolution("");
                        sp8_1.setTotalScore(0.5);
                        sp8_1.setWrongInfoTemplet("当前第{key}张幻灯片的幻灯片编号未设置正确");
                        sp8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp8_1.getResult());

                        totalScore += sp8_1.getUserScore();
                        // Property names are turned back into slide numbers for the {key}
                        // template. For example, 2_sp_spPr becomes 2Pr after removing _sp, then 2
                        // after removing Pr, giving "当前第2张…".
                        JArray temp = new JArray();
                        foreach (string info8_1 in sp8_1.getWrongInfo())
                        {
                            string infoTemp = info8_1.Replace("_sp", "").Replace("Pr", "");
                            temp.Add(infoTemp);
                            wrongInfo.Add(infoTemp);
                        }
                        // The cleaned messages replace the score point's own list, so it holds the
                        // same text as wrongInfo.
                        sp8_1.setWrongInfo(temp);
                    }
                    catch (Exception e8_1)
                    {
                        wrongInfo.Add("评分点8.1异常!(" + e8_1.Message + ")");
                    }

                    // Footer text of slides 1 to 5 and of the layouts of slides 6 to 10, all with
                    // spaces removed. For example, "第一章 物态及其变化" and "第一章物态及其变化" compare as equal.
                    GetPrs.GetPropertiesDelegate getInfo8_2 = delegate (ref PresentationDocument doc)
                    {
                        JObject prInfo = GetPrs.GetShapeProperties(ref doc, new List<int>() { 1, 2, 3, 4, 5 }, "", "ftr", new List<string>() { "页脚", "Footer" }, 1, new List<string>() { "1_sp", "2_sp", "3_sp", "4_sp", "5_sp" });
                        foreach (var tp in prInfo)
                        {
                            prInfo[tp.Key] = tp.Value.ToString().Replace(" ", "");
                        }
                        for (int i = 6; i < 11; ++i)
                        {
                            Slide sd = Common.GetSlide(ref doc, i);
                            if (sd != null)
                            {
                                Shape sp = Common.GetShape(sd.SlidePart.SlideLayoutPart.SlideLayout, "", "ftr", new List<string>() { "页脚", "Footer" });
                                if (sp != null)
                                {
                                    prInfo.Add(i.ToString(), sp.InnerText.Replace(" ", ""));
                                }
                            }
                        }
                        return prInfo;
                    };
                    try
                    {
                        ScorePoint sp8_2 = new ScorePoint("8.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getInfo8_2));
                        sp8_2.setDescription("PPT.pptx中，除标题幻灯片外，为其他幻灯片添加页脚，页脚内容应设置为“第一章 物态及其变化”");
                        sp8_2.setSolution("");
                        sp8_2.setTotalScore(0.5);
                        sp8_2.setWrongInfoTemplet("当前幻灯片的页脚内容未设置为“第一章 物态及其变化”");
                        sp8_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp8_2.getResult());

                        totalScore += sp8_2.getUserScore();
                        foreach (string info8_2 in sp8_2.getWrongInfo())
                            wrongInfo.Add(info8_2);
                    }
                    catch (Exception e8_2)
                    {
                        wrongInfo.Add("评分点8.2异常!(" + e8_2.Message + ")");
                    }
                    #endregion

                    #region 第9小题

                    try
                    {
                        // The slide range and the Equal mode are passed to the transition check as
                        // given.
                        ScorePoint sp9_1 = new ScorePoint("9.1", CheckPrs.CheckTransition(ref user_doc, ref answer_doc, 1, 5, CheckPrs.CheckMode.Equal));
                        sp9_1.setDescription("PPT.pptx中，应为第1张幻灯片到第5张幻灯片应用一种切换方式");
                        sp9_1.setSolution("");
                        sp9_1.setTotalScore(0.5);
                        sp9_1.setWrongInfoTemplet("当前第1到5张幻灯片未设置一种切换方式");
                        sp9_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp9_1.getResult());

                        totalScore += sp9_1.getUserScore();
                        foreach (string info9_1 in sp9_1.getWrongInfo())
                            wrongInfo.Add(info9_1);
                    }
                    catch (Exception e9_1)
                    {
                        wrongInfo.Add("评分点9.1异常!(" + e9_1.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp9_2 = new ScorePoint("9.2", CheckPrs.CheckTransition(ref user_doc, ref answer_doc, 5, 10, CheckPrs.CheckMode.Equal));
                        sp9_2.setDescription("PPT.pptx中，应为第6张幻灯片到第10张幻灯片应用另一种切换方式（应与前5张切换方式不同）");
                        sp9_2.setSolution("");
                        sp9_2.setTotalScore(0.5);
                        sp9_2.setWrongInfoTemplet("当前第6到10张幻灯片未设置一种切换方式");
                        sp9_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp9_2.getResult());

                        totalScore += sp9_2.getUserScore();
                        foreach (string info9_2 in sp9_2.getWrongInfo())
                            wrongInfo.Add(info9_2);
                    }
                    catch (Exception e9_2)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + e9_2.Message + ")");
                    }
                    try
                    {
                        // The range and the value 0 are passed to the auto-advance check as given.
                        // {key} in the message names the slide that failed.
                        ScorePoint sp9_3 = new ScorePoint("9.3", CheckPrs.CheckAutoSwitchTime(ref user_doc, ref answer_doc, 1, 10, 0, CheckPrs.CheckMode.Equal));
                        sp9_3.setDescription("PPT.pptx中，第2张幻灯片到第10张幻灯片的自动换片时间应设置为”00:03.00“（3秒）");
                        sp9_3.setSolution("");
                        sp9_3.setTotalScore(0.5);
                        sp9_3.setWrongInfoTemplet("当前第{key}张幻灯片的自动切换时间未设置正确");
                        sp9_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp9_3.getResult());

                        totalScore += sp9_3.getUserScore();
                        foreach (string info9_3 in sp9_3.getWrongInfo())
                            wrongInfo.Add(info9_3);
                    }
                    catch (Exception e9_3)
                    {
                        wrongInfo.Add("评分点9.3异常!(" + e9_3.Message + ")");
                    }

                    #endregion


                    // The answer key is closed only after every point that reads it has run. A
                    // point that threw has already been caught, so this line is always reached.
                    answer_doc.Close();
                }
                user_doc.Close();
            }

            #endregion

            // data, OpenDocErrors and WrongInfo appear in the result only when they are non-empty.
            // Score, Count and Style are always present, even when no document opened, and then
            // Score is 0 and Count is 0.
            if (data.HasValues) results.Add("data", data);
            if (openDocErrors.Any()) results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) results.Add("WrongInfo", wrongInfo);
            results.Add("Score", totalScore);
            // Count is the number of points that produced a result: at most 33, and fewer for each
            // point that threw or was skipped.
            results.Add("Count", data.Count);
            results.Add("Style", "Table");
            return results;
        }
        #endregion methods
    }
}
