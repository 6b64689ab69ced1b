/*
 * Grades one submitted presentation against a reference presentation by running 47 independent
 * score points. The points cover the master background and logo, title fonts and colours, slide
 * layouts, WordArt, title-slide animations, picture hyperlinks, paragraph spacing and bullets, the
 * arrangement of three text boxes and two lines on slide 6, a diagram on slide 8, a text box and
 * picture on slide 10, and slide transitions. Check opens the user document first and opens the
 * reference only if that worked. It then builds one ScorePoint per check, either from a CheckPrs
 * comparison or from a GetPrs.GetPropertiesDelegate that extracts a JObject of chosen properties.
 * Each point's result, score and messages go into shared instance fields, and these are folded
 * into one JObject after both documents are closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Drawing;
using System.Windows.Media;

#region OpenXml
using DocumentFormat.OpenXml;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;
#endregion

namespace Ppt.Questions
{
    /// <summary>
    /// All grading state lives in instance fields that Check fills and never resets, so one
    /// instance serves one Check call. A second call on the same instance would add the keys data,
    /// Score, Count and Style to results a second time, and JObject.Add throws on a key that is
    /// already present.
    /// </summary>
    class wps_143407
    {
        //记录总分，未避免重复计算，设为全局函数
        private double totalScore = 0;

        //记录做题结果的JSON数组，用于保存测评结果
        private JObject results = new JObject();

        //记录分数的解释结果
        private JArray data = new JArray();

        //记录打开错误的JSON数组
        private JArray openDocErrors = new JArray();

        //记录错误的JSON数组，增加错误信息输出
        private JArray wrongInfo = new JArray();

        //user_file文件名
        private const string user_file = "WPP.pptx";

        //answer_file文件名
        private const string answer_file = "WPP.pptx";

        //Openxml中doc使用
        private PresentationDocument user_doc;
        /// <summary>
        /// Both documents are held in fields because every CheckPrs and GetPrs call below takes
        /// them by ref. user_doc is filled by Common.OpenDoc first. answer_doc is opened only when
        /// user_doc is non-null and is closed before user_doc, so the reference never outlives the
        /// submission inside Check.
        /// </summary>
        private PresentationDocument answer_doc;
        /// <summary>
        /// Returns a fixed status string without touching any field or document, so it can be
        /// called before Check or without it.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs the whole pass in a fixed order: open the user file, open the reference, evaluate
        /// every point from 1.1 to 9.4, close the reference, close the user file, then assemble
        /// results. Every checker receives user_doc and answer_doc by ref, so all points work on
        /// the same two opened documents.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            //尝试打开用户文件
            foreach (string e in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                // Every message OpenDoc yields is kept whether or not the document ends up usable.
                // Only the null test that follows decides whether grading goes on.
                openDocErrors.Add(e);
            }

            // When the user document is null, no point runs. The output then carries Score 0 and
            // Count 0, and the open errors are the only explanation in it.
            if (user_doc != null)
            {
                // 尝试打开正确答案文件，打开正确答案文件不应存在错误
                foreach (string e in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    // Reference-file messages go into the same array as user-file messages, so the
                    // output tells the two apart only by the text of each message.
                    openDocErrors.Add(e);
                }

                // If the reference cannot be opened, every point is skipped but user_doc is still
                // closed further down. The result again has Score 0 and Count 0.
                if (answer_doc != null)
                {
                    // Each point sits in its own try block. An exception from a checker, a
                    // delegate or ScorePoint is caught and turned into one WrongInfo line, and the
                    // next point still runs. A point that throws before data.Add leaves no entry
                    // in data and adds nothing to totalScore.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("1.1", CheckPrs.CheckBackgroundPropertiesInSlideMaster(ref user_doc, ref answer_doc, null, new List<string>
                        {
                            "image_hash"
                        }, CheckPrs.CheckMode.Equal));
                        // C# evaluates the CheckBackgroundPropertiesInSlideMaster call before the
                        // ScorePoint constructor runs, so the comparison is already done here. The
                        // setters that follow only shape how that stored comparison is described
                        // and weighted. Point 1.1 lists only image_hash, so the master background
                        // is judged on that one property.
                        point.setDescription("在WPP.pptx中，“背景.png”图片应为所有幻灯片的背景");
                        // Every point in this file sets an empty solution string.
                        point.setSolution("");
                        // The weights passed to setTotalScore across all 47 points add up to 20:
                        // 35 points at 0.4 and 12 at 0.5.
                        point.setTotalScore(0.4);
                        // This template is fixed text with no placeholder. The same message
                        // appears whichever listed property failed.
                        point.setWrongInfoTemplet("当前“背景.png”图片未设置为所有幻灯片的背景");
                        // All 47 points use this same marking mode, so a change here should be
                        // made in every block to keep the points consistent.
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            // Messages are copied one by one into the shared array, so WrongInfo
                            // keeps point order and then message order within each point.
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        // The message is built from the point ID and the exception text only. The
                        // stack trace is dropped, so the ID is the only pointer back to the
                        // failing block.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }

                    // Point 1.2.1 calls the master-picture checker with four numeric arguments and
                    // compares only image_hash. Point 4.2.1 calls the same checker with different
                    // numbers and the hlink property. The numbers are the only thing that tells
                    // the two calls which picture to look at.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("1.2.1", CheckPrs.CheckPicturePropertiesInSlideMaster(ref user_doc, ref answer_doc, null, 9000000, 0, 12300000, 2000000,
                            new List<string> //添加要进行对错判断的样式（必须是样式名，不可用是样式组的名称。如要比较字体颜色，用t，而不是fill；要比较字体粗细，用Weight而不是font）
                            {
                                "image_hash"
                            },
                            CheckPrs.CheckMode.Equal));
                        // The description is text shown to the user. It is not passed to the
                        // checker, so editing it does not change what is compared.
                        point.setDescription("在WPP.pptx中，幻灯片右上角应存在“光盘行动logo.png”图片");
                        point.setSolution("");
                        // A weight enters totalScore only through getUserScore further down in the
                        // block. Setting it after construction is enough because nothing is read
                        // from the point until getResult.
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前幻灯片右上角未插入“光盘行动logo.png”图片");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            // Same message copy as in every other point. The shared array is the
                            // only place the messages survive.
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        // A failure in the picture checker for 1.2.1 ends up here and costs only
                        // this point's 0.4.
                        wrongInfo.Add("评分点1.2.1异常!(" + e.Message + ")");
                    }
                    // Declared without a value. It is first assigned just before point 3.2.1 and
                    // then reassigned for every later delegate-based point. Point 1.2.2 uses its
                    // own local d1 instead. Each assignment replaces the previous delegate, so a
                    // new delegate must be assigned right before the ScorePoint that needs it.
                    GetPrs.GetPropertiesDelegate d;
                    // The delegate is defined inside the try, so an exception raised while the
                    // checker runs it lands in this block's catch, unless
                    // CheckOpenXmlElementProperties handles it itself.
                    try
                    {

                        // The delegate receives whichever document the checker hands it and reads
                        // the same things from either one. It reports whether the title-slide
                        // layout of the last slide master shows the master's shapes.
                        GetPrs.GetPropertiesDelegate d1 = delegate (ref PresentationDocument doc)
                        {
                            // Starts empty. Each early exit below returns this empty object, so a
                            // missing master or layout simply produces no key.
                            JObject result = new JObject();

                            // LastOrDefault takes the last master part in enumeration order. A
                            // deck with several masters is judged on that one master alone.
                            SlideMasterPart slideMasterPart = doc.PresentationPart.SlideMasterParts.LastOrDefault();
                            // A presentation with no slide master gives an empty result here
                            // instead of throwing.
                            if (slideMasterPart != null)
                            {
                                // Takes the first layout whose name contains the title-slide
                                // layout name. Contains also accepts a name with extra text around
                                // it. Layouts after the first match are ignored.
                                SlideLayoutPart slideLayoutPart = slideMasterPart.SlideLayoutParts
                                    .Where(slP => slP.SlideLayout.CommonSlideData.Name
                                        .ToString().Contains("标题幻灯片")).FirstOrDefault();

                                // No layout with that name leaves the result empty.
                                if (slideLayoutPart != null)
                                {
                                    // The attribute is read straight from the layout element.
                                    // Master and slide settings are not consulted.
                                    P.SlideLayout slideLayout = slideLayoutPart.SlideLayout;

                                    // The key appears only when the layout writes showMasterSp
                                    // explicitly. PresentationML treats an omitted attribute as
                                    // true, yet here omission means no key at all. The value is
                                    // compared as the string ToString produces.
                                    if (slideLayout.ShowMasterShapes != null)
                                        result.Add("showMasterShapes",
                                            slideLayout.ShowMasterShapes.ToString());
                                }
                            }

                            // Returns at most one key, showMasterShapes.
                            return result;
                        };

                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("1.2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, d1,
                            null, CheckPrs.CheckMode.Equal));
                        // Point 1.2.2 is graded on the single key from d1. An empty result from
                        // one document and a key from the other are what the checker receives to
                        // compare.
                        point.setDescription("在WPP.pptx中，标题幻灯片应隐藏背景图形");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前标题幻灯片未隐藏背景图形");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2.2异常!(" + e.Message + ")");
                    }

                    // Point 1.3.1 compares the East Asian and the Latin typeface of the level-1
                    // title style. Both listed keys must match, so a font applied to only one
                    // script does not satisfy it.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("1.3.1", CheckPrs.CheckTitleStyle(ref user_doc, ref answer_doc, null,
                            new List<string> //添加要进行对错判断的样式（必须是样式名，不可用是样式组的名称。如要比较字体颜色，用t，而不是fill；要比较字体粗细，用Weight而不是font）
                            {
                                "titleStyle_lvl1pPr_defRPr_ea_typeface",
                                "titleStyle_lvl1pPr_defRPr_latin_typeface"
                            },
                            CheckPrs.CheckMode.Equal));
                        // The description names a font, but only the two typeface properties
                        // listed above are compared.
                        point.setDescription("在WPP.pptx中，所有幻灯片的标题字体应修改为黑体");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前所有幻灯片的标题字体未修改为黑体");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3.1异常!(" + e.Message + ")");
                    }

                    // Points 1.3.2 to 1.3.6 are the same CheckColor call for slides 2, 4, 6, 8 and
                    // 10. It uses an empty text, the title type, and the names Title in two
                    // languages. Each slide scores 0.4 on its own, so one slide with a wrong
                    // colour costs only its own point.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("1.3.2", CheckPrs.CheckColor(ref user_doc, ref answer_doc, new List<int>
                        {
                            2
                        },
                        "",
                        "title",
                        new List<string>
                        {
                            "标题",
                            "Title"
                        }, 1, CheckPrs.CheckMode.Equal));
                        // The RGB triple in this text is not passed to CheckColor. What it
                        // compares comes only from the two documents passed to it.
                        point.setDescription("在WPP.pptx中，第2张幻灯片的标题字体颜色应为RGB值“红色248、绿色192、蓝色165”");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前第2张幻灯片的标题字体颜色未设置为RGB值“红色248、绿色192、蓝色165”");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3.2异常!(" + e.Message + ")");
                    }

                    // Same check as 1.3.2 with slide 4 in place of slide 2. Every other argument
                    // is identical.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("1.3.3", CheckPrs.CheckColor(ref user_doc, ref answer_doc, new List<int>
                        {
                            4
                        },
                        "",
                        "title",
                        new List<string>
                        {
                            "标题",
                            "Title"
                        }, 1, CheckPrs.CheckMode.Equal));
                        // The description and the template differ from 1.3.2 only in the slide
                        // number. Keep both in step with the list passed above.
                        point.setDescription("在WPP.pptx中，第4张幻灯片的标题字体颜色应为RGB值“红色248、绿色192、蓝色165”");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前第4张幻灯片的标题字体颜色未设置为RGB值“红色248、绿色192、蓝色165”");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3.3异常!(" + e.Message + ")");
                    }

                    // Same title-colour check for slide 6.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("1.3.4", CheckPrs.CheckColor(ref user_doc, ref answer_doc, new List<int>
                        {
                            6
                        },
                        "",
                        "title",
                        new List<string>
                        {
                            "标题",
                            "Title"
                        }, 1, CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，第6张幻灯片的标题字体颜色应为RGB值“红色248、绿色192、蓝色165”");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前第6张幻灯片的标题字体颜色未设置为RGB值“红色248、绿色192、蓝色165”");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3.4异常!(" + e.Message + ")");
                    }

                    // Same title-colour check for slide 8.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("1.3.5", CheckPrs.CheckColor(ref user_doc, ref answer_doc, new List<int>
                        {
                            8
                        },
                        "",
                        "title",
                        new List<string>
                        {
                            "标题",
                            "Title"
                        }, 1, CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，第8张幻灯片的标题字体颜色应为RGB值“红色248、绿色192、蓝色165”");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前第8张幻灯片的标题字体颜色未设置为RGB值“红色248、绿色192、蓝色165”");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3.5异常!(" + e.Message + ")");
                    }

                    // Same title-colour check for slide 10, the last of the five colour points.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("1.3.6", CheckPrs.CheckColor(ref user_doc, ref answer_doc, new List<int>
                        {
                            10
                        },
                        "",
                        "title",
                        new List<string>
                        {
                            "标题",
                            "Title"
                        }, 1, CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，第10张幻灯片的标题字体颜色应为RGB值“红色248、绿色192、蓝色165”");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前第10张幻灯片的标题字体颜色未设置为RGB值“红色248、绿色192、蓝色165”");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3.6异常!(" + e.Message + ")");
                    }

                    // Points 2.1 to 2.4 call CheckSlideLayout for slides 3, 5, 7 and 9 with the
                    // same false flag. Each slide's layout is a separate 0.4 point.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("2.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 3 }, false, CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，第3张幻灯片的版式应为“节标题”");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        // Unlike most templates, this one carries a {userValue} placeholder
                        // instead of fixed text, so the message can name the layout found in the
                        // user file.
                        point.setWrongInfoTemplet("当前第3张幻灯片的版式为“{userValue}”");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }

                    // Same layout check for slide 5.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("2.2", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 5 }, false, CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，第5张幻灯片的版式应为“节标题”");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前第5张幻灯片的版式为“{userValue}”");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }

                    // Same layout check for slide 7.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("2.3", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 7 }, false, CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，第7张幻灯片的版式应为“节标题”");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前第7张幻灯片的版式为“{userValue}”");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                    }

                    // Same layout check for slide 9. The four layout points together weigh 1.6.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("2.4", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 9 }, false, CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，第9张幻灯片的版式应为“节标题”");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前第9张幻灯片的版式为“{userValue}”");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                    }

                    // Point 3.1.1 finds the slide 1 shape by the given text, the ctrTitle type and
                    // the name Title. Every listed key starts with 1_ for slide 1 and with
                    // sp_txBody_p0_r0, so only the first run of the first paragraph is compared.
                    // The keys are its outline scheme colour and the scheme colours, with lumMod
                    // and lumOff, of three gradient stops.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("3.1.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>
                        {
                            1
                        },
                        "光盘",
                        "ctrTitle",
                        new List<string> { "标题" }, 1,
                        new List<string> //添加要进行对错判断的样式（必须是样式名，不可用是样式组的名称。如要比较字体颜色，用t，而不是fill；要比较字体粗细，用Weight而不是font）
                            {
                                "1_sp_txBody_p0_r0_rPr_ln_solidFill_schemeClr_val",
                                "1_sp_txBody_p0_r0_rPr_gradFill_gsLst_gs0_schemeClr_val",
                                "1_sp_txBody_p0_r0_rPr_gradFill_gsLst_gs1_schemeClr_val",
                                "1_sp_txBody_p0_r0_rPr_gradFill_gsLst_gs1_schemeClr_lumMod_val",
                                "1_sp_txBody_p0_r0_rPr_gradFill_gsLst_gs1_schemeClr_lumOff_val",
                                "1_sp_txBody_p0_r0_rPr_gradFill_gsLst_gs2_schemeClr_val",
                                "1_sp_txBody_p0_r0_rPr_gradFill_gsLst_gs2_schemeClr_lumMod_val",
                                "1_sp_txBody_p0_r0_rPr_gradFill_gsLst_gs2_schemeClr_lumOff_val"
                            },
                            CheckPrs.CheckMode.Equal));
                        // Worth 0.5, one of the twelve half-point checks. Later runs in the title
                        // can differ from the reference without affecting it.
                        point.setDescription("在WPP.pptx中，标题幻灯片主标题应修改为“渐变填充-金色，轮廓-着色4”的艺术字样式");
                        point.setSolution("");
                        point.setTotalScore(0.5);
                        point.setWrongInfoTemplet("当前标题幻灯片的主标题未设置“渐变填充-金色，轮廓-着色4”的艺术字样式");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1.1异常!(" + e.Message + ")");
                    }

                    // Point 3.1.2 applies the same first-run comparison to the subtitle. It checks
                    // the outline scheme colour plus the outer shadow's blur radius, RGB colour
                    // and alpha.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("3.1.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>
                        {
                            1
                        },
                        "珍惜粮食",
                        "subTitle",
                        new List<string> { "副标题" }, 1,
                        new List<string> //添加要进行对错判断的样式（必须是样式名，不可用是样式组的名称。如要比较字体颜色，用t，而不是fill；要比较字体粗细，用Weight而不是font）
                            {
                                "1_sp_txBody_p0_r0_rPr_ln_solidFill_schemeClr_val",
                                "1_sp_txBody_p0_r0_rPr_effectLst_outerShdw_blurRad",
                                "1_sp_txBody_p0_r0_rPr_effectLst_outerShdw_srgbClr_val",
                                "1_sp_txBody_p0_r0_rPr_effectLst_outerShdw_srgbClr_alpha_val"
                            },
                            CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，标题幻灯片副标题应修改为“填充-白色，轮廓-着色5，阴影”的艺术字样式");
                        point.setSolution("");
                        point.setTotalScore(0.5);
                        point.setWrongInfoTemplet("当前标题幻灯片的副标题未设置“填充-白色，轮廓-着色5，阴影”的艺术字样式");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1.2异常!(" + e.Message + ")");
                    }


                    // Extracts the slide 1 title's entrance animation for point 3.2.1. The same
                    // GetShapeAnimationsR arguments appear in 3.2.2 and 3.2.3, so all three points
                    // look at the same animation.
                    d = delegate (ref PresentationDocument doc)
                    {
                        // Keys are added only when present, so a title without the animation
                        // yields an empty object.
                        JObject result = new JObject();
                        // The argument list must stay identical to the one passed to
                        // CheckShapeAnimationsInSlideR in 3.2.2 and 3.2.3. Otherwise the effect
                        // type and its direction could be read from different animations.
                        JObject shapeAnimationProperties =
                            GetPrs.GetShapeAnimationsR(ref doc, 1, "", "ctrTitle", new List<string> { "标题" }, 1, 1, new List<int> { 1 }, true);

                        // Any filter containing barn is reported as plain barn. For example, the
                        // PresentationML filters barn(inVertical) and barn(outHorizontal) both
                        // become barn. This point therefore accepts the effect in any direction,
                        // and 3.2.2 grades the raw filter that carries the direction.
                        if (shapeAnimationProperties["1_animEffect_filter"] != null
                            && shapeAnimationProperties["1_animEffect_filter"].ToString().Contains("barn"))
                            result.Add("1_animEffect_filter", "barn");
                        // The transition value, in or out in the PresentationML animEffect
                        // element, is copied unchanged. So this point also requires it to match
                        // the reference.
                        if (shapeAnimationProperties["1_animEffect_transition"] != null)
                            result.Add("1_animEffect_transition", shapeAnimationProperties["1_animEffect_transition"]);

                        // Returns up to two keys: the normalised filter and the transition.
                        return result;
                    };

                    // Point 3.2.1 is graded only on what delegate d extracts. No property list is
                    // given, so null is passed for it.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("3.2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, d, null, CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，标题幻灯片主标题应添加动画为“进入”下的“劈裂”");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前标题幻灯片的主标题未添加“进入”下的“劈裂”动画");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.1异常!(" + e.Message + ")");
                    }
                    // Point 3.2.2 compares the raw 1_animEffect_filter of the same animation,
                    // direction included. A title with the right effect but another direction
                    // passes 3.2.1 and fails here.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("3.2.2", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 1,
                                           "", "ctrTitle", new List<string> { "标题" }, 1, 1,
                                           new List<int> { 1 },
                                           new List<string>
                                           {
                                               "1_animEffect_filter"
                                           },
                                           CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，标题幻灯片主标题动画方向为“中央向左右展开”");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前标题幻灯片的主标题动画的方向未设置为“中央向左右展开”");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.2异常!(" + e.Message + ")");
                    }

                    // Point 3.2.3 compares 1_cTn_nodeType, the node type PresentationML stores on
                    // an effect's time node to record how the effect starts.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("3.2.3", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 1,
                                             "", "ctrTitle", new List<string> { "标题" }, 1, 1,
                                             new List<int> { 1 },
                                             new List<string>
                                           {
                                               "1_cTn_nodeType"
                                           },
                                           CheckPrs.CheckMode.Equal));
                        // The start mode named in the text is not passed to the checker. The
                        // expected node type comes from the reference document.
                        point.setDescription("在WPP.pptx中，标题幻灯片主标题动画开始方式为“单击”");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前标题幻灯片的主标题动画开始方式未设置为“单击”");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.3异常!(" + e.Message + ")");
                    }

                    // Delegate for point 3.2.4. It applies the same normalisation to the slide 1
                    // subtitle, so any filter containing wipe, such as wipe(down), is reported as
                    // plain wipe.
                    d = delegate (ref PresentationDocument doc)
                    {
                        // Unlike the title delegate, this one adds no transition key, so only the
                        // effect type is graded here.
                        JObject result = new JObject();
                        JObject shapeAnimationProperties =
                            GetPrs.GetShapeAnimationsR(ref doc, 1, "", "subTitle", new List<string> { "副标题" }, 1, 1, new List<int> { 1 }, true);

                        // A subtitle with no animation, or with another effect, gives an empty
                        // object.
                        if (shapeAnimationProperties["1_animEffect_filter"] != null
                            && shapeAnimationProperties["1_animEffect_filter"].ToString().Contains("wipe"))
                            result.Add("1_animEffect_filter", "wipe");


                        return result;
                    };

                    // Point 3.2.4 reads the subtitle through delegate d. Point 3.2.5 then checks
                    // the direction.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("3.2.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, d, null, CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，标题幻灯片副标题应添加动画为“进入”下的“切入”");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前标题幻灯片的副标题未添加“进入”下的“切入”动画效果");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.4异常!(" + e.Message + ")");
                    }
                    // Point 3.2.5 compares the raw filter together with the string values of the
                    // first two entries, tav0 and tav1, in the animation's time-animated value
                    // list. All three must match the reference.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("3.2.5", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 1,
                                           "", "subTitle", new List<string> { "副标题" }, 1, 1,
                                           new List<int> { 1 },
                                           new List<string>
                                           {
                                               "1_animEffect_filter",
                                               "1_anim_tavLst_tav0_val_strVal_val",
                                               "1_anim_tavLst_tav1_val_strVal_val"
                                           },
                                           CheckPrs.CheckMode.Equal));
                        // Direction is judged from the three keys above. The wording here only
                        // labels the point.
                        point.setDescription("在WPP.pptx中，标题幻灯片副标题动画方向为“自底部”");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前标题幻灯片的副标题的动画方向未设置为“自底部”");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.5异常!(" + e.Message + ")");
                    }

                    // Point 3.2.6 compares the subtitle's node type in the same way 3.2.3 does for
                    // the title.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("3.2.6", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 1,
                                           "", "subTitle", new List<string> { "副标题" }, 1, 1,
                                           new List<int> { 1 },
                                           new List<string>
                                           {
                                               "1_cTn_nodeType"
                                           },
                                           CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，标题幻灯片副标题动画开始方式为“之前”");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前标题幻灯片的副标题的动画开始方式未设置为“之前”");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数点信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.6异常!(" + e.Message + ")");
                    }

                    // Points 4.1.1 to 4.1.4 each look for a picture on slide 2 and compare only
                    // 2_hlink. They differ only in their four numeric arguments, which are all
                    // that tells them apart. The descriptions number the pictures 01 to 04 and
                    // should follow the same order.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("4.1.1", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 2,
                            0, 0, 3600000, 6858000,
                            new List<string> //添加要进行对错判断的样式（必须是样式名，不可用是样式组的名称。如要比较字体颜色，用t，而不是fill；要比较字体粗细，用Weight而不是font）
                            {
                                "2_hlink"
                            },
                            CheckPrs.CheckMode.Equal));
                        // The target slide named here is not passed to the checker. The expected
                        // link comes from the reference picture.
                        point.setDescription("在WPP.pptx中，第2张幻灯片的第1张图片（01）应设置超链接至本文档中的第3张幻灯片");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前第2张幻灯片的第1张图片（01）未设置超链接至本文档中的第3张幻灯片");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1.1异常!(" + e.Message + ")");
                    }
                    // Same hyperlink check on slide 2 with the second set of numbers.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("4.1.2", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 2,
                            2160000, 0, 6120000, 6858000,
                            new List<string> //添加要进行对错判断的样式（必须是样式名，不可用是样式组的名称。如要比较字体颜色，用t，而不是fill；要比较字体粗细，用Weight而不是font）
                            {
                                "2_hlink"
                            },
                            CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，第2张幻灯片中的第2张图片（02）应设置超链接至本文档中的第5张幻灯片");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前第2张幻灯片中的第2张图片（02）未设置超链接至本文档中的第5张幻灯片");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1.2异常!(" + e.Message + ")");
                    }
                    // Same hyperlink check with the third set of numbers.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("4.1.3", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 2,
                            5400000, 0, 9120000, 6858000,
                            new List<string> //添加要进行对错判断的样式（必须是样式名，不可用是样式组的名称。如要比较字体颜色，用t，而不是fill；要比较字体粗细，用Weight而不是font）
                            {
                                "2_hlink"
                            },
                            CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，第2张幻灯片的第3张图片（03）应设置超链接至本文档中的第7张幻灯片");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前第2张幻灯片的第3张图片（03）未设置超链接至本文档中的第7张幻灯片");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1.3异常!(" + e.Message + ")");
                    }
                    // Same hyperlink check with the fourth set of numbers.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("4.1.4", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 2,
                            7920000, 0, 12192000, 6858000,
                            new List<string> //添加要进行对错判断的样式（必须是样式名，不可用是样式组的名称。如要比较字体颜色，用t，而不是fill；要比较字体粗细，用Weight而不是font）
                            {
                                "2_hlink"
                            },
                            CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，第2张幻灯片中的第4张图片（04）应设置超链接至本文档中的第9张幻灯片");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前第2张幻灯片中的第4张图片（04）未设置超链接至本文档中的第9张幻灯片");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1.4异常!(" + e.Message + ")");
                    }

                    // Point 4.2.1 uses the master-picture checker again. Its key is plain hlink,
                    // without the slide-number prefix that slide-level keys such as 2_hlink carry.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("4.2.1", CheckPrs.CheckPicturePropertiesInSlideMaster(ref user_doc, ref answer_doc, null, 4576000, 0, 12552000, 3600000,
                            new List<string> //添加要进行对错判断的样式（必须是样式名，不可用是样式组的名称。如要比较字体颜色，用t，而不是fill；要比较字体粗细，用Weight而不是font）
                            {
                                "hlink"
                            },
                            CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，幻灯片右上角“光盘行动logo.png”图片应设置超链接至本文档中的第2张幻灯片");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前幻灯片右上角“光盘行动logo.png”图片未设置超链接至本文档中的第2张幻灯片");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2.1异常!(" + e.Message + ")");
                    }

                    // Point 5.1.1 looks for a picture on slide 4 and compares only image_hash, as
                    // point 1.1 does for the master background.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("5.1.1", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 4,
                            3600000, 360000, 12200000, 6858000,
                            new List<string> //添加要进行对错判断的样式（必须是样式名，不可用是样式组的名称。如要比较字体颜色，用t，而不是fill；要比较字体粗细，用Weight而不是font）
                            {
                                "image_hash"
                            },
                            CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，第4张幻灯片右下角应存在“锄地.png”图片");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前第4张幻灯片右下角未插入“锄地.png”图片");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1.1异常!(" + e.Message + ")");
                    }

                    // Point 5.2.1 finds the slide 4 shape by its text alone, with an empty type
                    // and no names. It compares line spacing and space-after for paragraphs p0 and
                    // p1 only. In DrawingML, spcPct is in thousandths of a percent and spcPts in
                    // hundredths of a point, so 1.5 spacing is 150000 and 10 pt after is 1000.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("5.2.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>
                        {
                            4
                        },
                        "然而多年过去了",
                        "",
                        null, 1,
                        new List<string> //添加要进行对错判断的样式（必须是样式名，不可用是样式组的名称。如要比较字体颜色，用t，而不是fill；要比较字体粗细，用Weight而不是font）
                            {
                                //lnSpc中Pct为行距，spcAft中Pts为段后
                                "4_sp_txBody_p0_pPr_lnSpc_spcPct_val",
                                "4_sp_txBody_p0_pPr_spcAft_spcPts_val",
                                "4_sp_txBody_p1_pPr_lnSpc_spcPct_val",
                                "4_sp_txBody_p1_pPr_spcAft_spcPts_val",
                            },
                            CheckPrs.CheckMode.Equal));
                        // Any paragraph after the second is not compared, even if the text box
                        // holds more.
                        point.setDescription("在WPP.pptx中，第4张幻灯片的两段文本的段后间距应为“10磅”，行距为“1.5倍行距”");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前第4张幻灯片的两段文本的段后间距未设置为“10磅”，或者行距未设置为“1.5倍行距”");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2.1异常!(" + e.Message + ")");
                    }
                    // Point 5.2.2 uses the same shape lookup and compares the bullet character of
                    // the same two paragraphs. A bullet that uses a picture or numbering has no
                    // buChar, so its key is absent.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("5.2.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>
                        {
                            4
                        },
                        "然而多年过去了",
                        "",
                        null, 1,
                        new List<string> //添加要进行对错判断的样式（必须是样式名，不可用是样式组的名称。如要比较字体颜色，用t，而不是fill；要比较字体粗细，用Weight而不是font）
                            {
                                "4_sp_txBody_p0_pPr_buChar_char",
                                "4_sp_txBody_p1_pPr_buChar_char"
                            },
                            CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，第4张幻灯片的两段文本应设置小圆点样式的项目符号");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前第4张幻灯片的两段文本未设置小圆点样式的项目符号");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2.2异常!(" + e.Message + ")");
                    }

                    // Point 6.1.1 compares the preset geometry name of the slide 6 text box, found
                    // by its opening text. Only the prst value counts, not the adjustment values.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("6.1.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>
                        {
                            6
                        },
                        "近期各国收紧粮食出口的消息",
                        "",
                        null, 1,
                        new List<string> //添加要进行对错判断的样式（必须是样式名，不可用是样式组的名称。如要比较字体颜色，用t，而不是fill；要比较字体粗细，用Weight而不是font）
                            {
                                "6_sp_spPr_prstGeom_prst"
                            },
                            CheckPrs.CheckMode.Equal));
                        // Shape points 3.1.1, 3.1.2 and 6.1.1 carry 0.5. The other
                        // CheckShapePropertiesInSlide points here carry 0.4.
                        point.setDescription("在WPP.pptx中，第6张幻灯片中的“近期...的消息”的文本框应设置为“五边形”箭头的形状");
                        point.setSolution("");
                        point.setTotalScore(0.5);
                        point.setWrongInfoTemplet("当前第6张幻灯片中的“近期...的消息”的文本框未设置为“五边形”箭头的形状");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1.1异常!(" + e.Message + ")");
                    }

                    // Delegate for point 6.2.1. It reads three slide 6 text boxes, each found by
                    // its own opening text, and reports each one's shape data and vertical-text
                    // setting under a distinct key.
                    d = delegate (ref PresentationDocument doc)
                    {
                        // Starts empty. A box that is not found adds nothing, so a missing box
                        // shows up as missing keys.
                        JObject result = new JObject();

                        // 获取第一个文本框属性
                        JObject shapeProperties = GetPrs.GetShapeProperties(ref doc, new List<int> { 6 }, "世界第三大稻米出口国", "", null, 1, null);
                        // The value is copied under a new name ending in _left, _mid or _right.
                        // Without the renaming, the second JObject.Add of 6_sp would throw on the
                        // duplicate key.
                        if (shapeProperties["6_sp"] != null)
                            result.Add("6_sp_left", shapeProperties["6_sp"]);
                        // The vert attribute of bodyPr is copied only when present. An omitted
                        // vert means horizontal text in DrawingML, so such a box contributes no
                        // vertical key.
                        if (shapeProperties["6_sp_txBody_bodyPr_vert"] != null)
                            result.Add("6_sp_txBody_bodyPr_vert_left", shapeProperties["6_sp_txBody_bodyPr_vert"]);

                        // 获取第二个文本框属性
                        shapeProperties = GetPrs.GetShapeProperties(ref doc, new List<int> { 6 }, "据不完全统计", "", null, 1, null);
                        if (shapeProperties["6_sp"] != null)
                            result.Add("6_sp_mid", shapeProperties["6_sp"]);
                        if (shapeProperties["6_sp_txBody_bodyPr_vert"] != null)
                            result.Add("6_sp_txBody_bodyPr_vert_mid", shapeProperties["6_sp_txBody_bodyPr_vert"]);

                        // 获取第三个文本框属性
                        shapeProperties = GetPrs.GetShapeProperties(ref doc, new List<int> { 6 }, "联合国粮食及农业组织近日发出警告称", "", null, 1, null);
                        if (shapeProperties["6_sp"] != null)
                            result.Add("6_sp_right", shapeProperties["6_sp"]);
                        if (shapeProperties["6_sp_txBody_bodyPr_vert"] != null)
                            result.Add("6_sp_txBody_bodyPr_vert_right", shapeProperties["6_sp_txBody_bodyPr_vert"]);

                        // Up to six keys, two per box.
                        return result;
                    };

                    // Point 6.2.1 is graded on the six renamed keys. Both boxes' shape data and
                    // vertical settings are judged together.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("6.2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, d, null, CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，第6张幻灯片中3段内容文本应位于3个竖向文本框中");
                        point.setSolution("");
                        point.setTotalScore(0.5);
                        point.setWrongInfoTemplet("当前第6张幻灯片中3段内容文本未位于3个竖向文本框中");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2.1异常!(" + e.Message + ")");
                    }
                    // Delegate for point 6.2.2. It reports algn = true when the three boxes are
                    // spread with equal gaps within 1 mm, whichever of the two outer boxes is on
                    // the left. The keys are otherwise absent.
                    d = delegate (ref PresentationDocument doc)
                    {
                        JObject result = new JObject();

                        // Only direct children of the shape tree are searched. A box placed inside
                        // a group is not found.
                        IEnumerable<P.Shape> shapes = Common.GetSlidePart(ref doc, 6).Slide.CommonSlideData.ShapeTree.Elements<P.Shape>();

                        // Each box is found by the first shape whose text starts with a fixed
                        // phrase. If several match, the first in tree order wins.
                        P.Shape shape1 = shapes.Where<P.Shape>(sp => sp.InnerText.StartsWith("世界第三")).FirstOrDefault();
                        P.Shape shape2 = shapes.Where<P.Shape>(sp => sp.InnerText.StartsWith("据不完全")).FirstOrDefault();
                        P.Shape shape3 = shapes.Where<P.Shape>(sp => sp.InnerText.StartsWith("联合国粮食")).FirstOrDefault();
                        // The positions stay 0 unless all three boxes are found. In that case the
                        // test below is skipped and the result stays empty.
                        int px1 = 0;
                        int px2 = 0;
                        int px3 = 0;
                        int cx1 = 0;
                        int cx2 = 0;
                        int cx3 = 0;
                        if (shape1 != null && shape2 != null && shape3 != null)
                        {
                            // Offsets and widths are EMU values parsed from their string form. A
                            // box without its own xfrm makes these lines throw. Unless the checker
                            // handles that, the exception reaches the catch of point 6.2.2.
                            px1 = int.Parse(shape1.ShapeProperties.Transform2D.Offset.X + "");
                            px2 = int.Parse(shape2.ShapeProperties.Transform2D.Offset.X + "");
                            px3 = int.Parse(shape3.ShapeProperties.Transform2D.Offset.X + "");
                            cx1 = int.Parse(shape1.ShapeProperties.Transform2D.Extents.Cx + "");
                            cx2 = int.Parse(shape2.ShapeProperties.Transform2D.Extents.Cx + "");
                            cx3 = int.Parse(shape3.ShapeProperties.Transform2D.Extents.Cx + "");
                            // With box 1 on the left, equal gaps mean px2 − (px1 + cx1) = px3 −
                            // (px2 + cx2), which rearranges to px1 + px3 + cx1 = 2·px2 + cx2. The
                            // second test is the mirror case with box 3 on the left. The tolerance
                            // is 36000 EMU, 1 mm. For example, px1 = 0, cx1 = 1000000, px2 =
                            // 1500000, cx2 = 1000000 and px3 = 3000000 give 4000000 on both sides,
                            // so the test passes.
                            if (Math.Abs((px1 + px3 + cx1) - (2 * px2 + cx2)) < 36000 || Math.Abs((px1 + px3 + cx3) - (2 * px2 + cx2)) < 36000)
                            {
                                // Only true is ever added. Unequal gaps leave no key, and the
                                // comparison then sees a missing key.
                                result.Add("algn", true);
                            }
                        }
                        return result;
                    };

                    // Point 6.2.2 depends on the same three opening texts as 6.2.1.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("6.2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, d, null, CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，第6张幻灯片中3个竖向文本框应设置对齐方式为“横向分布”");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前第6张幻灯片中3个竖向文本框未设置对齐方式为“横向分布”");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2.2异常!(" + e.Message + ")");
                    }
                    // Delegate for point 6.2.3. It finds slide 6 connectors whose preset geometry
                    // is line and sorts each one into the gap before or after the middle box by
                    // its right edge.
                    d = delegate (ref PresentationDocument doc)
                    {
                        JObject result = new JObject();

                        SlidePart slide = Common.GetSlidePart(ref doc, 6);
                        IEnumerable<P.Shape> shapes = slide.Slide.CommonSlideData.ShapeTree.Elements<P.Shape>();
                        // Only connection shapes whose first preset geometry is named line count.
                        // Connectors using other presets, and plain shapes drawn as lines, are
                        // ignored.
                        IEnumerable<P.ConnectionShape> connNames = slide.Slide.CommonSlideData.ShapeTree.Elements<P.ConnectionShape>().Where<P.ConnectionShape>(csp => csp.ShapeProperties.Elements<A.PresetGeometry>().Any() && csp.ShapeProperties.Elements<A.PresetGeometry>().First().Preset.ToString() == "line");


                        // The box lookups are repeated from 6.2.2. Each delegate runs on its own,
                        // so none can reuse another's results.
                        P.Shape shape1 = shapes.Where<P.Shape>(sp => sp.InnerText.StartsWith("世界第三")).FirstOrDefault();
                        P.Shape shape2 = shapes.Where<P.Shape>(sp => sp.InnerText.StartsWith("据不完全")).FirstOrDefault();
                        P.Shape shape3 = shapes.Where<P.Shape>(sp => sp.InnerText.StartsWith("联合国粮食")).FirstOrDefault();

                        int px1 = 0;
                        int px2 = 0;
                        int px3 = 0;
                        int cx1 = 0;
                        int cx2 = 0;
                        int cx3 = 0;
                        if (shape1 != null && shape2 != null && shape3 != null)
                        {
                            px1 = int.Parse(shape1.ShapeProperties.Transform2D.Offset.X + "");
                            px2 = int.Parse(shape2.ShapeProperties.Transform2D.Offset.X + "");
                            px3 = int.Parse(shape3.ShapeProperties.Transform2D.Offset.X + "");
                            cx1 = int.Parse(shape1.ShapeProperties.Transform2D.Extents.Cx + "");
                            cx2 = int.Parse(shape2.ShapeProperties.Transform2D.Extents.Cx + "");
                            cx3 = int.Parse(shape3.ShapeProperties.Transform2D.Extents.Cx + "");

                            // For each line, e = px4 + cx4 is tested. The first bucket holds e
                            // within [right edge of box 1 − 1 mm, right edge of box 2], or the
                            // same range from box 3. The second bucket holds e within [right edge
                            // of box 2 − 1 mm, right edge of box 3 or box 1]. With boxes at
                            // 0–1000000, 1500000–2500000 and 3000000–4000000, a vertical line at
                            // 1250000 falls in the first bucket and one at 2750000 in the second.
                            foreach (P.ConnectionShape connName in connNames)
                            {
                                int px4 = int.Parse(connName.ShapeProperties.Transform2D.Offset.X + "");
                                int cx4 = int.Parse(connName.ShapeProperties.Transform2D.Extents.Cx + "");
                                if ((px4 + cx4 >= (px1 + cx1 - 36000)) && (px4 + cx4 <= (px2 + cx2)) ||
                                    (px4 + cx4 >= (px3 + cx3 - 36000)) && (px4 + cx4 <= (px2 + cx2)))
                                {
                                    // Written with the indexer, so two lines in the same gap still
                                    // give a single key instead of throwing.
                                    result["0_line"] = true;
                                }
                                else if ((px4 + cx4 >= (px2 + cx2 - 36000)) && (px4 + cx4 <= (px3 + cx3)) ||
                                    (px4 + cx4 >= (px2 + cx2 - 36000)) && (px4 + cx4 <= (px1 + cx1)))
                                {
                                    // else-if keeps each line to one bucket. A line matching the
                                    // first range never also sets 1_line.
                                    result["1_line"] = true;
                                }
                            }
                        }
                        // Two keys when both gaps hold a line, fewer otherwise. Lines outside both
                        // ranges add nothing.
                        return result;
                    };


                    // Point 6.2.3 is graded on the 0_line and 1_line keys.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("6.2.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, d, null, CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，第6张幻灯片中相邻文本框之间应存在一条“直线”形状（共2条）");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前第6张幻灯片中相邻文本框之间应存在一条“直线”形状（共2条）");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2.3异常!(" + e.Message + ")");
                    }
                    // Delegate for point 6.2.4. It uses the same bucketing as 6.2.3, but for each
                    // bucketed line it records height, outline width and whether the colour counts
                    // as white.
                    d = delegate (ref PresentationDocument doc)
                    {
                        JObject result = new JObject();

                        SlidePart slide = Common.GetSlidePart(ref doc, 6);
                        IEnumerable<P.Shape> shapes = slide.Slide.CommonSlideData.ShapeTree.Elements<P.Shape>();
                        IEnumerable<P.ConnectionShape> connNames = slide.Slide.CommonSlideData.ShapeTree.Elements<P.ConnectionShape>()
                            .Where<P.ConnectionShape>(csp => csp.ShapeProperties.Elements<A.PresetGeometry>().Any() && csp.ShapeProperties.Elements<A.PresetGeometry>().First().Preset.ToString() == "line");


                        P.Shape shape1 = shapes.Where<P.Shape>(sp => sp.InnerText.StartsWith("世界第三")).FirstOrDefault();
                        P.Shape shape2 = shapes.Where<P.Shape>(sp => sp.InnerText.StartsWith("据不完全")).FirstOrDefault();
                        P.Shape shape3 = shapes.Where<P.Shape>(sp => sp.InnerText.StartsWith("联合国粮食")).FirstOrDefault();

                        int px1 = 0;
                        int px2 = 0;
                        int px3 = 0;
                        int cx1 = 0;
                        int cx2 = 0;
                        int cx3 = 0;
                        if (shape1 != null && shape2 != null && shape3 != null)
                        {
                            px1 = int.Parse(shape1.ShapeProperties.Transform2D.Offset.X + "");
                            px2 = int.Parse(shape2.ShapeProperties.Transform2D.Offset.X + "");
                            px3 = int.Parse(shape3.ShapeProperties.Transform2D.Offset.X + "");
                            cx1 = int.Parse(shape1.ShapeProperties.Transform2D.Extents.Cx + "");
                            cx2 = int.Parse(shape2.ShapeProperties.Transform2D.Extents.Cx + "");
                            cx3 = int.Parse(shape3.ShapeProperties.Transform2D.Extents.Cx + "");

                            foreach (P.ConnectionShape connName in connNames)
                            {
                                int px4 = int.Parse(connName.ShapeProperties.Transform2D.Offset.X + "");
                                int cx4 = int.Parse(connName.ShapeProperties.Transform2D.Extents.Cx + "");

                                if ((px4 + cx4 >= (px1 + cx1 - 36000)) && (px4 + cx4 <= (px2 + cx2)) ||

                                    (px4 + cx4 >= (px3 + cx3 - 36000)) && (px4 + cx4 <= (px2 + cx2)))
                                {
                                    // Height is the line's cy extent as a string. 10 cm is 3600000
                                    // EMU. If two lines fall in this bucket, the later one in tree
                                    // order overwrites the earlier.
                                    result["0_height"] = connName.ShapeProperties.Transform2D.Extents.Cy + "";

                                    // Only the first outline element of the line's shape
                                    // properties is read.
                                    A.Outline lineFormat = connName.ShapeProperties.Elements<A.Outline>().FirstOrDefault();
                                    // The outline width is in EMU, where 1 pt is 12700. An omitted
                                    // width adds no key.
                                    if (lineFormat.Width != null)
                                    {
                                        result["0_width"] = lineFormat.Width + "";
                                    }
                                    // Colour is judged only for a solid fill. Gradient, pattern or
                                    // missing fills leave the colour key out.
                                    if (lineFormat.Elements<A.SolidFill>().Any())
                                    {
                                        //判断颜色，SchemeColor为主题色，RgbColorModelHex为RGB颜色
                                        A.SolidFill solidFill = lineFormat.Elements<A.SolidFill>().First();
                                        // A scheme colour is judged before any RGB colour. bg1 or
                                        // bg2 count as white and any other scheme colour gives
                                        // false.
                                        if (solidFill.SchemeColor != null)
                                        {
                                            //如果获取不到的话，这个写法以后可能会出问题。
                                            result["0_color"] = solidFill.SchemeColor.Val.ToString().Equals("bg1")
                                                    || solidFill.SchemeColor.Val.ToString().Equals("bg2");

                                        }
                                        else if (solidFill.RgbColorModelHex != null)
                                        {
                                            // An RGB colour counts as white only when its value is
                                            // exactly FFFFFF. Equals is case-sensitive, so ffffff
                                            // gives false.
                                            result["0_color"] = solidFill.RgbColorModelHex.Val.ToString().Equals("FFFFFF");
                                        }
                                    }
                                }
                                else if ((px4 + cx4 >= (px2 + cx2 - 36000)) && (px4 + cx4 <= (px3 + cx3)) ||
                                    (px4 + cx4 >= (px2 + cx2 - 36000)) && (px4 + cx4 <= (px1 + cx1)))
                                {
                                    // Same three measurements for a line in the second gap, stored
                                    // under the 1_ prefix.
                                    result["1_height"] = connName.ShapeProperties.Transform2D.Extents.Cy + "";

                                    A.Outline lineFormat = connName.ShapeProperties.Elements<A.Outline>().FirstOrDefault();
                                    if (lineFormat.Width != null)
                                    {
                                        result["1_width"] = lineFormat.Width + "";
                                    }
                                    if (lineFormat.Elements<A.SolidFill>().Any())
                                    {
                                        //判断颜色，SchemeColor为主题色，RgbColorModelHex为RGB颜色
                                        A.SolidFill solidFill = lineFormat.Elements<A.SolidFill>().First();
                                        if (solidFill.SchemeColor != null)
                                        {
                                            //如果获取不到的话，这个写法以后可能会出问题。
                                            result["1_color"] = solidFill.SchemeColor.Val.ToString().Equals("bg1")
                                                    || solidFill.SchemeColor.Val.ToString().Equals("bg2");

                                        }
                                        else if (solidFill.RgbColorModelHex != null)
                                        {
                                            result["1_color"] = solidFill.RgbColorModelHex.Val.ToString().Equals("FFFFFF");
                                        }
                                    }
                                }

                            }
                        }
                        // Up to six keys, three per gap. A line's colour key is a boolean, while
                        // height and width are strings.
                        return result;
                    };

                    // Point 6.2.4 compares these keys as extracted. Height and width are checked
                    // as exact strings, not within a tolerance.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("6.2.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, d, null, CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，第6张幻灯片中的两条直线形状应设置高度为“10cm”，宽度为“1磅”，颜色为“白色”");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前第6张幻灯片中的两条直线形状未设置高度为“10cm”，宽度为“1磅”，颜色为“白色”");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2.4异常!(" + e.Message + ")");
                    }
                    // Delegate for point 6.2.5. It reports align = true when the two bucketed
                    // lines share their top, or their bottom, within 180000 EMU (5 mm).
                    d = delegate (ref PresentationDocument doc)
                    {
                        JObject result = new JObject();
                        SlidePart slide = Common.GetSlidePart(ref doc, 6);
                        IEnumerable<P.Shape> shapes = slide.Slide.CommonSlideData.ShapeTree.Elements<P.Shape>();
                        IEnumerable<P.ConnectionShape> connNames = slide.Slide.CommonSlideData.ShapeTree.Elements<P.ConnectionShape>().Where<P.ConnectionShape>(csp => csp.ShapeProperties.Elements<A.PresetGeometry>().Any() && csp.ShapeProperties.Elements<A.PresetGeometry>().First().Preset.ToString() == "line");

                        P.Shape shape1 = shapes.Where<P.Shape>(sp => sp.InnerText.StartsWith("世界第三")).FirstOrDefault();
                        P.Shape shape2 = shapes.Where<P.Shape>(sp => sp.InnerText.StartsWith("据不完全")).FirstOrDefault();
                        P.Shape shape3 = shapes.Where<P.Shape>(sp => sp.InnerText.StartsWith("联合国粮食")).FirstOrDefault();

                        int px1 = 0;
                        int px2 = 0;
                        int px3 = 0;
                        int cx1 = 0;
                        int cx2 = 0;
                        int cx3 = 0;
                        if (shape1 != null && shape2 != null && shape3 != null)
                        {
                            px1 = int.Parse(shape1.ShapeProperties.Transform2D.Offset.X + "");
                            px2 = int.Parse(shape2.ShapeProperties.Transform2D.Offset.X + "");
                            px3 = int.Parse(shape3.ShapeProperties.Transform2D.Offset.X + "");
                            cx1 = int.Parse(shape1.ShapeProperties.Transform2D.Extents.Cx + "");
                            cx2 = int.Parse(shape2.ShapeProperties.Transform2D.Extents.Cx + "");
                            cx3 = int.Parse(shape3.ShapeProperties.Transform2D.Extents.Cx + "");

                            // The defaults put the missing line at 0 and 6858000, which are far
                            // apart. If a bucket stays empty, the top test fails unless the other
                            // line sits within 5 mm of that default.
                            int py_line0 = 0;
                            int py_line1 = 6858000;
                            int cy_line0 = 0;
                            int cy_line1 = 0;
                            foreach (P.ConnectionShape connName in connNames)
                            {
                                int px4 = int.Parse(connName.ShapeProperties.Transform2D.Offset.X + "");
                                int cx4 = int.Parse(connName.ShapeProperties.Transform2D.Extents.Cx + "");

                                if ((px4 + cx4 >= (px1 + cx1 - 36000)) && (px4 + cx4 <= (px2 + cx2)) ||

                                    (px4 + cx4 >= (px3 + cx3 - 36000)) && (px4 + cx4 <= (px2 + cx2)))
                                {
                                    // If several lines fall in one bucket, the last one in tree
                                    // order supplies the values.
                                    py_line0 = int.Parse(connName.ShapeProperties.Transform2D.Offset.Y + "");
                                    cy_line0 = int.Parse(connName.ShapeProperties.Transform2D.Extents.Cy + "");
                                }
                                else if ((px4 + cx4 >= (px2 + cx2 - 36000)) && (px4 + cx4 <= (px3 + cx3)) ||

                                    (px4 + cx4 >= (px2 + cx2 - 36000)) && (px4 + cx4 <= (px1 + cx1)))
                                {
                                    py_line1 = int.Parse(connName.ShapeProperties.Transform2D.Offset.Y + "");
                                    cy_line1 = int.Parse(connName.ShapeProperties.Transform2D.Extents.Cy + "");
                                }
                            }

                            // Tops compared first. For example, py_line0 = 1000000 and py_line1 =
                            // 1150000 differ by 150000, which is within 180000, so align is set.
                            if (Math.Abs(py_line0 - py_line1) <= 180000)
                            {
                                result.Add("align", true);
                            }
                            else if (Math.Abs((py_line1 + cy_line1) - (py_line0 + cy_line0)) < 180000)
                            {
                                // Otherwise the bottoms, offset plus height, are compared. Lines
                                // with different tops but equal ends still pass. This test uses a
                                // strict less-than, while the top test allows exactly 180000.
                                result.Add("align", true);
                            }
                        }
                        // At most one key. The else-if stops both branches from adding align,
                        // which JObject.Add would reject the second time.
                        return result;
                    };

                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("6.2.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, d, null, CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，应将第6张幻灯片中的两条直线形状进行适当的对齐");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前第6张幻灯片中的两条直线形状未适当对齐");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2.5异常!(" + e.Message + ")");
                    }
                    // Delegate for point 7.1. It combines the object GetSmartArtLayoutPart returns
                    // for slide 8 with one key per non-empty paragraph text in the diagram data.
                    d = delegate (ref PresentationDocument doc)
                    {
                        // The layout part's JObject becomes the result object itself, so the
                        // paragraph keys below are added into it.
                        JObject result = GetPrs.GetSmartArtLayoutPart(ref doc, 8, 0, 0, 12192000, 6858000, 1);

                        // The diagram data is located separately with its own numeric arguments. A
                        // null part leaves only the layout keys.
                        DiagramDataPart smartArtDataPart = Common.GetSmartArtDataPart(ref doc, 8, 0, 0, 12192000, 9144000, 1);


                        if (smartArtDataPart != null)
                        {
                            // Only points whose InnerText is not empty are kept, so structural
                            // points without text are skipped.
                            IEnumerable<A.Diagrams.Point> points = smartArtDataPart.DataModelRoot.PointList.Elements<A.Diagrams.Point>().Where(pnt => pnt.InnerText.Length > 0);
                            // Count and ElementAt re-enumerate the filtered sequence, but the loop
                            // visits each text point once in data-model order.
                            for (int i = 0; i < points.Count(); i++)
                            {
                                IEnumerable<A.Paragraph> paraglist = points.ElementAt(i).Descendants<A.Paragraph>();
                                // Every descendant paragraph of the point is checked, so a point
                                // holding several paragraphs contributes several keys.
                                for (int j = 0; j < paraglist.Count(); j++)
                                {
                                    A.Paragraph para = paraglist.ElementAt(j);
                                    if (para.InnerText.Trim().Length > 0)
                                    {
                                        // The key is the untrimmed paragraph text and is set
                                        // through the indexer, so repeated texts collapse into one
                                        // key. The texts must match the reference exactly, spaces
                                        // included.
                                        result[para.InnerText] = true;
                                    }

                                }
                            }
                        }
                        // Returns the layout keys plus the text keys. A diagram with the right
                        // layout but changed text does not match.
                        return result;
                    };

                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("7.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, d, null, CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，第8张幻灯片中三段文本应转换为“梯形列表”的智能图形");
                        point.setSolution("");
                        point.setTotalScore(0.5);
                        point.setWrongInfoTemplet("当前第8张幻灯片中三段文本未转换为“梯形列表”的智能图形");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + e.Message + ")");
                    }

                    // Delegate for point 7.2. It reports the direction variable of the first
                    // diagram point that defines one.
                    d = delegate (ref PresentationDocument doc)
                    {
                        JObject result = new JObject();
                        DiagramDataPart smartArtDataPart = Common.GetSmartArtDataPart(ref doc, 8, 0, 0, 12192000, 9144000, 1);
                        if (smartArtDataPart != null)
                        {
                            IEnumerable<A.Diagrams.Point> points = smartArtDataPart.DataModelRoot.PointList.Elements<A.Diagrams.Point>();
                            if (points.Any())
                            {
                                foreach (var pnt in points)
                                {
                                    // The null-conditional chain skips points without a property
                                    // set or layout variables instead of throwing.
                                    A.Diagrams.Direction point_dir = pnt.PropertySet?.PresentationLayoutVariables?.Elements<A.Diagrams.Direction>()?.FirstOrDefault();
                                    if (point_dir != null)
                                    {
                                        // The element's local name is the key and its value the
                                        // string. break stops at the first point that has one, so
                                        // later points are not considered.
                                        result.Add(point_dir.LocalName, point_dir.Val?.ToString());
                                        break;
                                    }
                                }
                            }
                        }
                        return result;
                    };

                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("7.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, d, null, CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，第8张幻灯片的智能图形方向应修改为“从右往左”");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前第8张幻灯片的智能图形方向未设置为“从右往左”");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
                    }



                    // Point 7.3 hands the colour comparison entirely to CheckSmartArtColor with
                    // the slide number, four numbers, a count and an empty string.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("7.3", CheckPrs.CheckSmartArtColor(ref user_doc, ref answer_doc, 8, -360000, -360000,12552000,7218000,1,
                                "", 
                                CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，第8张幻灯片的智能图形颜色应修改为预设的“彩色-第4个色值”");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前第8张幻灯片的智能图形颜色未设置为预设的“彩色-第4个色值”");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3异常!(" + e.Message + ")");
                    }

                    // Delegate for point 7.4. It reports the slide 8 diagram frame's cx and cy
                    // extents as strings. 25 cm is 9000000 EMU and 8 cm is 2880000.
                    d = delegate (ref PresentationDocument doc)
                    {
                        JObject result = new JObject();
                        // A missing frame, transform or extents gives null, and the result stays
                        // empty.
                        A.Extents smartArtExtents = Common.GetGraphicFrameOfSmartArt(ref doc, 8, 0, 0, 12192000, 6858000, 1)?.Transform?.Extents;
                        if (smartArtExtents != null)
                        {
                            // Exact string values are compared, so a frame that is a few EMU off
                            // does not match.
                            result.Add("cx", smartArtExtents.Cx.ToString());
                            result.Add("cy", smartArtExtents.Cy.ToString());
                        }
                        
                        return result;
                    };

                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("7.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, d, null, CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，应为第8张幻灯片的智能图形设置高度为“8cm”宽度为“25cm”");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前第8张幻灯片的智能图形未设置高度为“8cm”，宽度为“25cm”");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.4异常!(" + e.Message + ")");
                    }


                    // Delegate for point 8.1.1. It reports the four text insets of the first slide
                    // 10 shape whose text contains a fixed phrase.
                    d = delegate (ref PresentationDocument doc)
                    {
                        JObject result = new JObject();
                        // GetSlide null, for example in a deck with fewer slides, leaves the
                        // result empty.
                        P.Slide slide = Common.GetSlide(ref doc, 10);
                        if (slide != null)
                        {
                            IEnumerable<P.Shape> shapes = slide.CommonSlideData.ShapeTree.Elements<P.Shape>().
                                Where<P.Shape>(sp => sp.InnerText.Contains("养成良好的消费"));
                            if (shapes.Any())
                            {
                                P.Shape shape = shapes.First();
                                JObject jy = new JObject();
                                if (shape.TextBody != null)
                                    Common.GetAllAttributes(shape.TextBody, "", ref jy);
                                // An inset is copied only when written explicitly. DrawingML
                                // defaults an omitted inset to 91440 EMU for left and right and
                                // 45720 EMU for top and bottom, but an omitted inset produces no
                                // key here.
                                if (jy["_bodyPr_lIns"] != null)
                                    result.Add("_bodyPr_lIns", jy["_bodyPr_lIns"].ToString());
                                if (jy["_bodyPr_tIns"] != null)
                                    result.Add("_bodyPr_tIns", jy["_bodyPr_tIns"].ToString());
                                if (jy["_bodyPr_rIns"] != null)
                                    result.Add("_bodyPr_rIns", jy["_bodyPr_rIns"].ToString());
                                if (jy["_bodyPr_bIns"] != null)
                                    result.Add("_bodyPr_bIns", jy["_bodyPr_bIns"].ToString());
                            }
                        }
                        // Up to four string values in EMU.
                        return result;
                    };

                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("8.1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, d, null, CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，第10张幻灯片文本框的文字边距应修改为“宽边距”");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前第10张幻灯片文本框的文字边距未设置为“宽边距”");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1.1异常!(" + e.Message + ")");
                    }

                    // Point 8.1.2 compares the alpha of the box's solid RGB fill. DrawingML alpha
                    // is opacity in thousandths of a percent, so 40% transparency is an alpha of
                    // 60000. A scheme-colour fill has no srgbClr key.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("8.1.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>
                        {
                            10
                        },
                        "养成良好的消费",
                        "",
                        null, 1,
                        new List<string> //添加要进行对错判断的样式（必须是样式名，不可用是样式组的名称。如要比较字体颜色，用t，而不是fill；要比较字体粗细，用Weight而不是font）
                            {
                                "10_sp_spPr_solidFill_srgbClr_alpha_val"
                            },
                            CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，第10张幻灯片文本框的背景填充颜色应修改透明度为“40%”");
                        point.setSolution("");
                        point.setTotalScore(0.5);
                        point.setWrongInfoTemplet("当前第10张幻灯片文本框的背景填充颜色未设置透明度为“40%”");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1.2异常!(" + e.Message + ")");
                    }

                    // Point 8.2.1 compares the soft-edge radius of the slide 10 picture. Its key
                    // has no slide prefix. 25 pt is 317500 EMU.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("8.2.1", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 10,
                            0, 360000, 12192000, 6858000,
                            new List<string>
                            {
                                "pic_spPr_effectLst_softEdge_rad"
                            },
                            CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，第10张幻灯片的图片效果应修改为“柔化边缘25磅”");
                        point.setSolution("");
                        point.setTotalScore(0.5);
                        point.setWrongInfoTemplet("当前第10张幻灯片的图片效果未设置为“柔化边缘25磅”");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.2.1异常!(" + e.Message + ")");
                    }

                    //pic_position_io（img to back，图片在最下层）
                    d = delegate (ref PresentationDocument doc)
                    {
                        // Delegate for point 8.2.2. It decides whether the picture sits near the
                        // back of slide 10 by counting shapes drawn before it.
                        JObject result = new JObject();
                        P.Slide slide = Common.GetSlide(ref doc, 10);
                        // Counts shape-like elements met before the first picture. Shape tree
                        // order is drawing order, so earlier elements lie underneath later ones.
                        int shapeCount = 0;
                        if (slide != null)
                        {
                            // Only direct children of the shape tree are walked. A picture inside
                            // a group is never reached.
                            foreach (OpenXmlElement element in slide.CommonSlideData.ShapeTree.Elements<OpenXmlElement>())
                            {
                                // The test uses the type's full name. ConnectionShape and
                                // GroupShape also end in Shape, so they are counted too. The
                                // group's own property elements end differently and are not
                                // counted.
                                string typeName = element.GetType().ToString();
                                if (typeName.EndsWith("Shape") || typeName.EndsWith("GraphicFrame") || typeName.EndsWith("GroupShape"))
                                {
                                    shapeCount++;
                                }
                                else if (typeName.EndsWith("Picture"))
                                {
                                    // At most one shape may come before the picture. For example,
                                    // [Shape, Picture, Shape] gives a count of 1 and true, while
                                    // [Shape, Shape, Picture] gives 2 and false. A slide with no
                                    // picture adds no key.
                                    result.Add("layer", shapeCount <= 1);
                                    break;
                                }
                            }
                        }

                        return result;
                    };



                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("8.2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, d, null, CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，第10张幻灯片的图片应置于文本框下方，使其不遮挡文本");
                        point.setSolution("");
                        point.setTotalScore(0.5);
                        point.setWrongInfoTemplet("当前图片未置于文本框下方，使其不遮挡文本");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.2.2异常!(" + e.Message + ")");
                    }

                    // Point 9.1 asks CheckTransitionProperties for keys named by the bare slide
                    // numbers 4, 6, 8 and 10, one per slide, and compares them all.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("9.1", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc,
                            new List<int> { 4, 6, 8, 10 },
                            new List<string> //添加要进行对错判断的样式（必须是样式名，不可用是样式组的名称。如要比较字体颜色，用t，而不是fill；要比较字体粗细，用Weight而不是font）
                            {
                                "4",
                                "6",
                                "8",
                                "10"
                            },
                            CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，第4、6、8、10张幻灯片的切换方式应修改为“平滑”");
                        point.setSolution("");
                        point.setTotalScore(0.5);
                        point.setWrongInfoTemplet("当前第4、6、8、10张幻灯片的切换方式未设置为“平滑”");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.1异常!(" + e.Message + ")");
                    }

                    // Point 9.2 compares the transition duration keys of the same four slides.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("9.2", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc,
                            new List<int> { 4, 6, 8, 10 },
                            new List<string> //添加要进行对错判断的样式（必须是样式名，不可用是样式组的名称。如要比较字体颜色，用t，而不是fill；要比较字体粗细，用Weight而不是font）
                            {
                                "4_transition_dur",
                                "6_transition_dur",
                                "8_transition_dur",
                                "10_transition_dur"
                            },
                            CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，第4、6、8、10张幻灯片的切换速度应修改为“3秒”");
                        point.setSolution("");
                        point.setTotalScore(0.5);
                        point.setWrongInfoTemplet("当前第4、6、8、10张幻灯片的切换速度未设置为“3秒”");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Before the result is read, the template is replaced using the first user
                        // duration that is not 3000. This must run before getResult and
                        // getWrongInfo, which come after it.
                        foreach (KeyValuePair<string, JToken> e in point.getUserData())
                        {
                            if (e.Key.Contains("transition_dur") && e.Value.ToString() != "3000")
                            {
                                // The stored duration is in milliseconds. A value of 2000 becomes
                                // 2 and 2500 becomes 2.5 in the message, and the key
                                // 6_transition_dur becomes slide 6.
                                float tempSec = float.Parse(e.Value.ToString()) / 1000;
                                point.setWrongInfoTemplet("当前第" + e.Key.Replace("_transition_dur", "") + "张幻灯片的切换速度为“" + tempSec.ToString() + "秒”");
                                // Only the first differing slide is named, in the order
                                // getUserData yields its keys.
                                break;
                            }
                        }
                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
                    }

                    // Point 9.3 is the transition-type check for the six remaining slides 1, 2, 3,
                    // 5, 7 and 9.
                    try
                    {
                        //设置此评分点的详细分数点信息
                        ScorePoint point = new ScorePoint("9.3", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc,
                            new List<int> { 1, 2, 3, 5, 7, 9 },
                            new List<string> //添加要进行对错判断的样式（必须是样式名，不可用是样式组的名称。如要比较字体颜色，用t，而不是fill；要比较字体粗细，用Weight而不是font）
                            {
                                "1",
                                "2",
                                "3",
                                "5",
                                "7",
                                "9"
                            },
                            CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，第1、2、3、5、7、9张幻灯片的切换方式应修改为“随机”");
                        point.setSolution("");
                        point.setTotalScore(0.5);
                        // The template carries a {key} placeholder instead of a fixed slide list,
                        // so the message can name the slide that differs.
                        point.setWrongInfoTemplet("当前第{key}张幻灯片的切换方式未设置为“随机”");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.3异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Point 9.4 checks durations for the same six slides. Here the value that
                        // leaves the template untouched is 1500, 1.5 seconds.
                        ScorePoint point = new ScorePoint("9.4", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc,
                            new List<int> { 1, 2, 3, 5, 7, 9 },
                            new List<string> //添加要进行对错判断的样式（必须是样式名，不可用是样式组的名称。如要比较字体颜色，用t，而不是fill；要比较字体粗细，用Weight而不是font）
                            {
                                "1_transition_dur",
                                "2_transition_dur",
                                "3_transition_dur",
                                "5_transition_dur",
                                "7_transition_dur",
                                "9_transition_dur"
                            },
                            CheckPrs.CheckMode.Equal));
                        point.setDescription("在WPP.pptx中，第1、2、3、5、7、9张幻灯片的切换速度应修改为“1.5秒”");
                        point.setSolution("");
                        point.setTotalScore(0.5);
                        point.setWrongInfoTemplet("当前第1、2、3、5、7、9张幻灯片的切换速度未设置为“1.5秒”");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Same template rewrite as in 9.2. It names the first slide whose duration
                        // differs from 1500.
                        foreach (KeyValuePair<string, JToken> e in point.getUserData())
                        {
                            if (e.Key.Contains("transition_dur") && e.Value.ToString() != "1500")
                            {
                                // For example, a stored 3000 gives 3 in the message.
                                float tempSec = float.Parse(e.Value.ToString()) / 1000;
                                point.setWrongInfoTemplet("当前第" + e.Key.Replace("_transition_dur", "") + "张幻灯片的切换速度为“" + tempSec.ToString() + "秒”");
                                break;
                            }
                        }
                        //添加本评分点的详细分数信息到数据集
                        data.Add(point.getResult());
                        //计算小分点得分
                        totalScore += point.getUserScore();
                        //获取错误信息
                        foreach (var e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.4异常!(" + e.Message + ")");
                    }

                    // The reference is closed only after every point has run, since each point
                    // reads it through answer_doc.
                    answer_doc.Close();
                }
                // The user document is closed whether or not the reference opened.
                user_doc.Close();
            }

            // data is added only when at least one point finished, so callers must allow the key
            // to be missing.
            if (data.HasValues)
                results.Add("data", data);
            // The open errors appear only when one of the two OpenDoc calls yielded messages.
            if (openDocErrors.Any())
                results.Add("OpenDocErrors", openDocErrors);
            // Includes both checker messages and caught exceptions, in point order.
            if (wrongInfo.Any())
                results.Add("WrongInfo", wrongInfo);

            //计算总分数
            results.Add("Score", totalScore);
            // Count is the number of entries in data: 47 when every point finishes, fewer for each
            // point that threw before data.Add.
            results.Add("Count", data.Count);
            // A fixed display hint. It is the same for every run.
            results.Add("Style", "Table");

            // The caller receives Score, Count and Style in every case, plus data, OpenDocErrors
            // and WrongInfo when they hold anything.
            return results;
        }
    }
}
