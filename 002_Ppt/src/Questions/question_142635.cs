/*
 * Grades a submitted PowerPoint file against an answer file and returns a JSON report. Check opens
 * the user document and then the answer document through Common.OpenDoc, and jumps straight to the
 * Graded label if either one stays null. It then runs eighteen scoring points, each in its own try
 * block. Each point pairs a CheckPrs comparison of both documents with a ScorePoint that gives a
 * per-point result, a user score and wrong-info messages, and these go into the shared data,
 * totalScore and wrongInfo fields. If a block throws, a message is recorded and the next point
 * still runs. At the end both documents are closed and the report object is built from those
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using System.Xml.XPath;
using Shape = DocumentFormat.OpenXml.Presentation.Shape;
using Picture = DocumentFormat.OpenXml.Presentation.Picture;
using DocumentFormat.OpenXml.Office2010.Word;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml;
using Paragraph = DocumentFormat.OpenXml.Drawing.Paragraph;
using RunProperties = DocumentFormat.OpenXml.Drawing.RunProperties;

namespace Ppt.Questions
{
    /// <summary>
    /// Every scoring block in Check writes into the same instance fields, so the report is built
    /// from state that the whole Check call accumulates.
    /// </summary>
    class question_142635
    {
        /// <summary>
        /// Filled only after the Graded label. Keys are added only when their source has content,
        /// except Score, Count and Style.
        /// </summary>
        JObject results = new JObject(); //评分点结果
        /// <summary>
        /// Holds one entry per scoring point whose block finished without throwing. Its count
        /// becomes the Count value in the report.
        /// </summary>
        JArray data = new JArray();        //每个单项的得分情况
        /// <summary>
        /// Collects whatever Common.OpenDoc yields for either document. It is reported under
        /// OpenDocErrors only when non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();//云服务器打开文档失败reason
        /// <summary>
        /// Receives each ScorePoint's messages, plus one message for each scoring block that threw,
        /// built from the point id and the exception text.
        /// </summary>
        JArray wrongInfo = new JArray();    //错误原因
        /// <summary>
        /// Sum of getUserScore over the points that ran. The setTotalScore values of all eighteen
        /// points add up to 20.
        /// </summary>
        double totalScore = 0;               //总分
        /// <summary>
        /// The user and answer files use the same name; only the paths passed to Check differ.
        /// </summary>
        const string user_file = "PPT.pptx";
        const string answer_file = "PPT.pptx";
        /// <summary>
        /// Passed by ref to OpenDoc and to every CheckPrs and GetPrs call. A null value after
        /// opening means the open failed.
        /// </summary>
        PresentationDocument user_doc;
        PresentationDocument answer_doc;

        /**
        * 检查功能是否可用
        * 
        */
        public String Availability()
        {
            // Returns a fixed string without inspecting anything.
            return "available";
        }

        /// <summary>
        /// 评测核心功能
        /// </summary>
        /// <param name="user_file_path">用户文件路径</param>
        /// <param name="source_file_path">源码路径</param>
        /// <param name="answer_file_path">标准答案路径</param>
        /// <returns></returns>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            /* 检查文件是否能正常打开异常 */
            foreach (var error in Common.OpenDoc(user_file_path, user_file, ref user_doc)) openDocErrors.Add(error);
            // If the user document cannot be opened, the answer document is never opened and no
            // point runs, so the report carries Score 0 and Count 0.
            if (user_doc == null) goto Graded;
            // The answer document is opened only after the user document has opened.
            foreach (var error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc)) openDocErrors.Add(error);
            // If this jump is taken, user_doc is already open, and it is closed at Graded.
            if (answer_doc == null) goto Graded;


            /*—————————————————————————————————————————————*/
            /*                     ①创建相册                */
            /*—————————————————————————————————————————————*/
            //==第1小格==//
            try
            {
                // The lambda takes one PresentationDocument and returns a JObject of extracted
                // properties. It is handed to CheckOpenXmlElementProperties together with both
                // documents, with no key list and Equal mode.
                ScorePoint sp1 = new ScorePoint("1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                {
                    JObject temp = new JObject();
                    // Elements<Picture> returns only direct children of each slide's shape tree,
                    // so pictures nested inside group shapes are not collected. The result is a
                    // flat sequence of pictures across all slides.
                    var pics = doc.PresentationPart.SlideParts.Where(sp => sp.Slide.CommonSlideData.ShapeTree.Elements<Picture>().Any())
                                                                       .SelectMany(sp => sp.Slide.CommonSlideData.ShapeTree.Elements<Picture>());
                    foreach (var pic in pics)
                    {
                        // Pictures without a description attribute contribute nothing. Each
                        // description becomes a key set to true, so two pictures with the same
                        // description yield one key, and twelve distinct descriptions yield twelve
                        // keys.
                        if (pic.NonVisualPictureProperties.NonVisualDrawingProperties.Description != null)
                        {
                            string Name = pic.NonVisualPictureProperties.NonVisualDrawingProperties.Description.ToString();
                            temp[Name] = true;
                        }
                    }
                    // Empty when the presentation has no described pictures.
                    return temp;
                }, null, CheckPrs.CheckMode.Equal));
                // These setters all run before getResult, getUserScore and getWrongInfo are read
                // below.
                sp1.setDescription("PPT.pptx中，应创建相册幻灯片并包含“Photo(1).jpg～Photo(12).jpg”这12张图片");
                sp1.setSolution("");
                sp1.setTotalScore(0.5);
                sp1.setWrongInfoTemplet("当前演示文稿未包含12张图片");
                // Every point in this method uses this same marking mode.
                sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sp1.getResult());
                // Accumulates across all points. A block that throws before this line adds nothing
                // to the total.
                totalScore += sp1.getUserScore();
                foreach (string info in sp1.getWrongInfo()) wrongInfo.Add(info);
            }
            catch (Exception e) { wrongInfo.Add("评分点1.1异常!(" + e.Message + ")"); }

            //==第2小格==//
            try
            {
                ScorePoint sp2 = new ScorePoint("1.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                {
                    // Counts only slides whose shape tree has exactly four direct Picture
                    // children. For example, twelve pictures laid out four per slide give three
                    // such slides, while a slide with three or five pictures is not counted.
                    var sps = doc.PresentationPart.SlideParts.Where(sp => sp.Slide.CommonSlideData.ShapeTree.Elements<Picture>().Count() == 4);

                    JObject result = new JObject();
                    // sps is a deferred LINQ query, so Count() is what runs the filter over the
                    // slide parts.
                    result.Add("sld_cnt", sps.Count());
                    return result;
                }, null, CheckPrs.CheckMode.Equal));
                sp2.setDescription("PPT.pptx中，应设置为每张幻灯片“4张”图片");
                sp2.setSolution("");
                sp2.setTotalScore(0.5);
                sp2.setWrongInfoTemplet("当前未设置每张幻灯片包含4张图片");
                sp2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sp2.getResult());
                totalScore += sp2.getUserScore();
                foreach (string info in sp2.getWrongInfo()) wrongInfo.Add(info);
            }
            catch (Exception e) { wrongInfo.Add("评分点1.2异常!(" + e.Message + ")"); }

            //==第3小格==//
            try
            {
                ScorePoint sp3 = new ScorePoint("1.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                {
                    JObject result = new JObject();
                    // Slides without direct Picture children are skipped. The description is the
                    // key, as in point 1.1.
                    var sps = doc.PresentationPart.SlideParts.Where(sp => sp.Slide.CommonSlideData.ShapeTree.Elements<Picture>().Any());
                    foreach (var sp in sps)
                    {
                        var pics = sp.Slide.CommonSlideData.ShapeTree.Elements<Picture>();
                        foreach (var pic in pics)
                        {
                            if (pic.NonVisualPictureProperties.NonVisualDrawingProperties.Description != null)
                            {
                                string Name = pic.NonVisualPictureProperties.NonVisualDrawingProperties.Description.ToString();
                                string value = "";
                                // Takes the first EffectList directly under the picture's
                                // ShapeProperties. If ShapeProperties is null, the exception is
                                // caught below and reported as a 1.3 message.
                                DocumentFormat.OpenXml.Drawing.EffectList effectList = pic.ShapeProperties.Elements<DocumentFormat.OpenXml.Drawing.EffectList>().FirstOrDefault();
                                if (effectList != null)
                                {
                                    // Each null-conditional chain yields null for a missing
                                    // element, and string concatenation treats null as empty. A
                                    // shadow with a blur and colour but no alpha therefore gives
                                    // "outerShdw_blurRad:Xsrgbclr_val:Yalpha_val:" with the alpha
                                    // part blank.
                                    value += "outerShdw_blurRad:" + effectList.OuterShadow?.BlurRadius?.ToString();
                                    value += "srgbClr_val:" + effectList.OuterShadow?.RgbColorModelHex?.Val?.ToString();
                                    value += "alpha_val:" + effectList.OuterShadow?.RgbColorModelHex?.Elements<DocumentFormat.OpenXml.Drawing.Alpha>().FirstOrDefault()?.Val?.ToString();

                                }
                                // A picture with no effect list maps to an empty string. A later
                                // picture with the same description overwrites an earlier one.
                                result[Name] = value;
                            }
                        }

                    }
                    return result;
                }, null, CheckPrs.CheckMode.Equal));
                sp3.setDescription("PPT.pptx中，“相框形状”应设置为“居中矩形阴影”");
                sp3.setSolution("");
                sp3.setTotalScore(0.5);
                sp3.setWrongInfoTemplet("当前相框形状未设置正确");
                sp3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sp3.getResult());
                totalScore += sp3.getUserScore();
                foreach (string info in sp3.getWrongInfo()) wrongInfo.Add(info);
            }
            catch (Exception e) { wrongInfo.Add("评分点1.3异常!(" + e.Message + ")"); }

            /*—————————————————————————————————————————————*/
            /*                     ②应用主题                */
            /*—————————————————————————————————————————————*/
            //==第1小格==//
            try
            {
                // Compared with an empty string argument and Equal mode. The wrong-info template
                // refers to a {userValue} placeholder.
                ScorePoint sp1 = new ScorePoint("2.1", CheckPrs.CheckTheme(ref user_doc, ref answer_doc, "", CheckPrs.CheckMode.Equal));
                sp1.setDescription("应为“PPT.pptx”演示文稿应用主题“相册主题.pptx”");
                sp1.setSolution("");
                sp1.setTotalScore(1.6);
                sp1.setWrongInfoTemplet("当前主题为“{userValue}”");
                sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sp1.getResult());
                totalScore += sp1.getUserScore();
                foreach (string info in sp1.getWrongInfo()) wrongInfo.Add(info);
            }
            catch (Exception e) { wrongInfo.Add("评分点2.1异常!(" + e.Message + ")"); }
            /*—————————————————————————————————————————————*/
            /*                     ③幻灯片切换              */
            /*—————————————————————————————————————————————*/
            //==第1小格==//
            try
            {
                // Transition comparison between the two documents, using the literal arguments 1
                // and 5 as given.
                ScorePoint sp1 = new ScorePoint("3.1", CheckPrs.CheckTransition(ref user_doc, ref answer_doc, 1, 5, CheckPrs.CheckMode.Equal));
                sp1.setDescription("PPT.pptx中，每页幻灯片应设置不同的切换效果");
                sp1.setSolution("");
                sp1.setTotalScore(1.6);
                sp1.setWrongInfoTemplet("当前幻灯片未设置不同的切换效果");
                sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sp1.getResult());
                totalScore += sp1.getUserScore();
                foreach (string info in sp1.getWrongInfo()) wrongInfo.Add(info);
            }
            catch (Exception e) { wrongInfo.Add("评分点3.1异常!(" + e.Message + ")"); }
            /*—————————————————————————————————————————————*/
            /*                 ④应用幻灯片版式             */
            /*—————————————————————————————————————————————*/
            //==第1小格==//
            try
            {
                // Looks only at slide 2. The false flag and Equal mode are passed through as
                // given.
                ScorePoint sp1 = new ScorePoint("4.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 2 }, false, CheckPrs.CheckMode.Equal));
                sp1.setDescription("PPT.pptx中，第2页幻灯片的版式应设置为“标题和内容”");
                sp1.setSolution("");
                sp1.setTotalScore(0.6);
                sp1.setWrongInfoTemplet("当前版式为“{userValue}”");
                sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sp1.getResult());
                totalScore += sp1.getUserScore();
                foreach (string info in sp1.getWrongInfo()) wrongInfo.Add(info);
            }
            catch (Exception e) { wrongInfo.Add("评分点4.1异常!(" + e.Message + ")"); }

            //==第2小格==//
            try
            {
                // Targets a title shape on slide 2, matched against both the Chinese and English
                // placeholder names, and compares only the key "2_sp".
                ScorePoint sp1 = new ScorePoint("4.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                    new List<int>() { 2 }, "", "title", new List<string> { "标题", "Title" }, 1, new List<string> { "2_sp" }, CheckPrs.CheckMode.Equal));
                sp1.setDescription("PPT.pptx中，第2页幻灯片的标题占位符中应存在文本“摄影社团优秀作品赏析”");
                sp1.setSolution("同上。");
                sp1.setTotalScore(0.6);
                sp1.setWrongInfoTemplet("当前标题为“{userValue}”");
                sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sp1.getResult());
                totalScore += sp1.getUserScore();
                foreach (string info in sp1.getWrongInfo()) wrongInfo.Add(info);
            }
            catch (Exception e) { wrongInfo.Add("评分点4.2异常!(" + e.Message + ")"); }
            /*—————————————————————————————————————————————*/
            /*                 ⑤插入SmartArt               */
            /*—————————————————————————————————————————————*/
            //==第1小格==//
            try
            {
                ScorePoint sp1 = new ScorePoint("5.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                {
                    // Both GetPrs calls receive identical arguments, so the data entries are
                    // merged into the layout result for the same SmartArt on slide 2. JObject.Add
                    // throws on a duplicate key, which would send this point to its catch.
                    JObject result = GetPrs.GetSmartArtLayoutPart(ref doc, 2, 0, 0, 12192000, 6858000, 1);
                    foreach (var item in GetPrs.GetSmartArtData(ref doc, 2, 0, 0, 12192000, 6858000, 1)) result.Add(item.Key, item.Value);
                    return result;
                }, new List<string> { "layoutDef_catLst", "0_0", "0_1", "0_2" }, CheckPrs.CheckMode.Equal));
                sp1.setDescription("PPT.pptx中，第2页幻灯片中应存在一个“蛇形图片题注列表”的SmartArt对象，且对应文本内容为“湖光春色”、“冰消雪融”和“田园风光”");
                sp1.setSolution("");
                sp1.setTotalScore(2.0);
                sp1.setWrongInfoTemplet("当前未插入正确的SmartArt，或者SmartArt的内容未设置正确");
                sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sp1.getResult());
                totalScore += sp1.getUserScore();
                foreach (string info in sp1.getWrongInfo()) wrongInfo.Add(info);
            }
            catch (Exception e) { wrongInfo.Add("评分点5.1异常!(" + e.Message + ")"); }

            //==第2小格==//
            try
            {
                // Passes a different set of position and size arguments than point 5.1, and
                // compares only the three per-node image hash keys.
                ScorePoint sp1 = new ScorePoint("5.2", CheckPrs.CheckSmartArtData(ref user_doc, ref answer_doc,
                    2, -360000, -360000, 12552000, 7218000, 1,
                    new List<string> { "0_0_pres_image_hash", "0_1_pres_image_hash", "0_2_pres_image_hash" }, CheckPrs.CheckMode.Equal));
                sp1.setDescription("PPT.pptx中，应将“Photo (1).jpg”、“Photo (6).jpg”和“Photo (9).jpg”分别定义为第2页幻灯片中SmartArt对象的显示图片");
                sp1.setSolution("同上。");
                sp1.setTotalScore(1.5);
                sp1.setWrongInfoTemplet("当前SmartArt中的图片未设置正确");
                sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sp1.getResult());
                totalScore += sp1.getUserScore();
                foreach (string info in sp1.getWrongInfo()) wrongInfo.Add(info);
            }
            catch (Exception e) { wrongInfo.Add("评分点5.2异常!(" + e.Message + ")"); }
            /*—————————————————————————————————————————————*/
            /*                    ⑥设置动画                */
            /*—————————————————————————————————————————————*/
            //==第1小格==//
            try
            {
                ScorePoint sp1 = new ScorePoint("6.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                {
                    JObject temp = new JObject();
                    // Reads the animations of the SmartArt on slide 2, found by the given names,
                    // for build index 1.
                    JObject animations = GetPrs.GetSmartArtAnimations(ref doc, 2, "", new List<string> { "图示", "内容" }, 1, 1, new List<int> { 1 });
                    // A filter value that contains "wipe" is reduced to exactly "wipe", so this
                    // point checks only the effect kind. Any other filter value leaves the key
                    // out.
                    if (animations["1_animEffect_filter"] != null && animations["1_animEffect_filter"].ToString().Contains("wipe"))
                    {
                        temp.Add("1_animEffect_filter", "wipe");
                    }

                    // A missing transition key is simply omitted, so a document with no matching
                    // animation yields an empty object.
                    if (animations["1_animEffect_transition"] != null)
                    {
                        temp.Add("1_animEffect_transition", animations["1_animEffect_transition"]);
                    }

                    return temp;
                }, null, CheckPrs.CheckMode.Equal));
                sp1.setDescription("PPT.pptx中，第2页幻灯片中的SmartArt对象应添加“擦除”进入的动画效果");
                sp1.setSolution("");
                sp1.setTotalScore(1.5);
                sp1.setWrongInfoTemplet("当前SmartArt未设置“擦除”进入动画效果");
                sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sp1.getResult());
                totalScore += sp1.getUserScore();
                foreach (string info in sp1.getWrongInfo()) wrongInfo.Add(info);
            }
            catch (Exception e) { wrongInfo.Add("评分点6.1异常!(" + e.Message + ")"); }

            //==第2小格==//
            try
            {
                // Unlike 6.1, this point compares the raw transition and filter values, so the
                // full filter text counts here.
                ScorePoint sp1 = new ScorePoint("6.2", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc,
                    2, "", new List<string> { "图示", "内容" }, 1, 1, new List<int> { 1 },
                    new List<string> { "1_animEffect_transition", "1_animEffect_filter" }, CheckPrs.CheckMode.Equal));
                sp1.setDescription("PPT.pptx中，第2页幻灯片中的SmartArt对象添加的“擦除”进入动画效果的方向应设置为自左至右");
                sp1.setSolution("");
                sp1.setTotalScore(0.8);
                sp1.setWrongInfoTemplet("当前SmartArt的动画方向未设置为“自左侧”");
                sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sp1.getResult());
                totalScore += sp1.getUserScore();
                foreach (string info in sp1.getWrongInfo()) wrongInfo.Add(info);
            }
            catch (Exception e) { wrongInfo.Add("评分点6.2异常!(" + e.Message + ")"); }

            //==第3小格==//
            try
            {
                // Same animation lookup as 6.2, but only the build-by-element key is compared.
                ScorePoint sp1 = new ScorePoint("6.3", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc,
                    2, "", new List<string> { "图示", "内容" }, 1, 1, new List<int> { 1 },
                    new List<string> { "1_bldGraphic_bldSub_bldDgm_bld" }, CheckPrs.CheckMode.Equal));
                sp1.setDescription("PPT.pptx中，第2页幻灯片中的SmartArt对象应设置放映时对象元素可以逐个显示");
                sp1.setSolution("");
                sp1.setTotalScore(0.8);
                sp1.setWrongInfoTemplet("当前SmartArt的动画未设置“逐个”播放");
                sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sp1.getResult());
                totalScore += sp1.getUserScore();
                foreach (string info in sp1.getWrongInfo()) wrongInfo.Add(info);
            }
            catch (Exception e) { wrongInfo.Add("评分点6.3异常!(" + e.Message + ")"); }
            /*—————————————————————————————————————————————*/
            /*                 ⑦创建超链接                  */
            /*—————————————————————————————————————————————*/
            //==第1小格==//
            try
            {
                // Points 7.1 to 7.3 make the same call and differ only in the compared key, 0_0,
                // 0_1 or 0_2, one for each SmartArt node.
                ScorePoint sp1 = new ScorePoint("7.1", CheckPrs.CheckHyperlinkInSmartArt(ref user_doc, ref answer_doc,
                    2, 0, 0, 12552000, 7218000, 1, new List<string> { "0_0_hlink" }, CheckPrs.CheckMode.Equal));
                sp1.setDescription("PPT.pptx中，应为“湖光春色”标注形状设置超链接，使其单击时可跳转至第3页幻灯片");
                sp1.setSolution("");
                sp1.setTotalScore(1.5);
                sp1.setWrongInfoTemplet("当前SmartArt中包含文本“湖光春色”的标注形状未设置跳转至第3张幻灯片的超链接");
                sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sp1.getResult());
                totalScore += sp1.getUserScore();
                foreach (string info in sp1.getWrongInfo()) wrongInfo.Add(info);
            }
            catch (Exception e) { wrongInfo.Add("评分点7.1异常!(" + e.Message + ")"); }

            //==第2小格==//
            try
            {
                ScorePoint sp1 = new ScorePoint("7.2", CheckPrs.CheckHyperlinkInSmartArt(ref user_doc, ref answer_doc,
                     2, 0, 0, 12552000, 7218000, 1, new List<string> { "0_1_hlink" }, CheckPrs.CheckMode.Equal));

                sp1.setDescription("PPT.pptx中，应为“冰消雪融”标注形状设置超链接，使其单击时可跳转至第4页幻灯片");
                sp1.setSolution("");
                sp1.setTotalScore(1.5);
                sp1.setWrongInfoTemplet("当前SmartArt中包含文本“冰消雪融”的标注形状未设置跳转至第4张幻灯片的超链接");
                sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sp1.getResult());
                totalScore += sp1.getUserScore();
                foreach (string info in sp1.getWrongInfo()) wrongInfo.Add(info);
            }
            catch (Exception e) { wrongInfo.Add("评分点7.2异常!(" + e.Message + ")"); }

            //==第3小格==//
            try
            {
                ScorePoint sp1 = new ScorePoint("7.3", CheckPrs.CheckHyperlinkInSmartArt(ref user_doc, ref answer_doc,
                    2, 0, 0, 12552000, 7218000, 1, new List<string> { "0_2_hlink" }, CheckPrs.CheckMode.Equal));

                sp1.setDescription("PPT.pptx中，应为“田园风光”标注形状设置超链接，使其单击时可跳转至第5页幻灯片");
                sp1.setSolution("");
                sp1.setTotalScore(1.5);
                sp1.setWrongInfoTemplet("当前SmartArt中包含文本“田园风光”的标注形状未设置跳转至第5张幻灯片的超链接");
                sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sp1.getResult());
                totalScore += sp1.getUserScore();
                foreach (string info in sp1.getWrongInfo()) wrongInfo.Add(info);
            }
            catch (Exception e) { wrongInfo.Add("评分点7.3异常!(" + e.Message + ")"); }
            /*—————————————————————————————————————————————*/
            /*                 ⑧插入背景音乐                */
            /*—————————————————————————————————————————————*/
            //==第1小格==//
            try
            {
                // Looks for audio named "ELPHRG01" on slide 1 and compares only the media_embed
                // key.
                ScorePoint sp1 = new ScorePoint("8.1", CheckPrs.CheckAudioProperties(ref user_doc, ref answer_doc, 1, "ELPHRG01", new List<string> { "media_embed" }, CheckPrs.CheckMode.Equal));
                sp1.setDescription("PPT.pptx中，应将音频文件“ELPHRG01.wav”设置为背景音乐");
                sp1.setSolution("");
                sp1.setTotalScore(1.5);
                sp1.setWrongInfoTemplet("当前未插入音频文件“ELPHRG01.wav”");
                sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sp1.getResult());
                totalScore += sp1.getUserScore();
                foreach (string info in sp1.getWrongInfo()) wrongInfo.Add(info);
            }
            catch (Exception e) { wrongInfo.Add("评分点8.1异常!(" + e.Message + ")"); }

            //==第2小格==//
            try
            {
                // An overload taking a slide list and four flags. Here only the first flag is
                // true.
                ScorePoint sp1 = new ScorePoint("8.2", CheckPrs.CheckAudioProperties(ref user_doc, ref answer_doc, new List<int> { 1 }, true, false, false, false, CheckPrs.CheckMode.Equal));
                sp1.setDescription("PPT.pptx中，背景音乐应设置为幻灯片放映时即开始播放");
                sp1.setSolution("同上。");
                sp1.setTotalScore(0.5);
                sp1.setWrongInfoTemplet("当前未插入音频文件，或者音频文件未设置在幻灯片放映时即开始播放");
                sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sp1.getResult());
                totalScore += sp1.getUserScore();
                foreach (string info in sp1.getWrongInfo()) wrongInfo.Add(info);
            }
            catch (Exception e) { wrongInfo.Add("评分点8.2异常!(" + e.Message + ")"); }
            /*—————————————————————————————————————————————*/
            /*                  ⑨保存文件                   */
            /*—————————————————————————————————————————————*/
            try
            {
                // Called with 0 and Equal mode. The template shows the user's slide count.
                ScorePoint sp1 = new ScorePoint("9.1", CheckPrs.CheckSlideCount(ref user_doc, ref answer_doc, 0, CheckPrs.CheckMode.Equal));
                sp1.setDescription("应存在“PPT.pptx”演示文稿，且包含5页幻灯片");
                sp1.setSolution("");
                sp1.setTotalScore(1);
                sp1.setWrongInfoTemplet("当前幻灯片页数为“{userValue}”");
                sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sp1.getResult());
                totalScore += sp1.getUserScore();
                foreach (string info in sp1.getWrongInfo()) wrongInfo.Add(info);
            }
            catch (Exception e) { wrongInfo.Add("评分点9.1异常!(" + e.Message + ")"); }

        // Reached either by one of the early gotos or by falling through after point 9.1.
        Graded:
            /*——————————————————————————————————————————————*/
            /*                关闭用户文档及标准答案文档     */
            /*——————————————————————————————————————————————*/
            if (user_doc != null) user_doc.Close();
            if (answer_doc != null) answer_doc.Close();
            // HasValues is false when no point completed, so the data key is left out.
            if (data.HasValues) results.Add("data", data);
            if (openDocErrors.Any()) results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) results.Add("WrongInfo", wrongInfo);
            // Score and Count are added on every path, so a run that jumped here early reports 0
            // for both.
            results.Add("Score", totalScore);    //总得分
            results.Add("Count", data.Count);
            // A fixed Style value added to every report.
            results.Add("Style", "Table");
            return results;
        }
    }
}
