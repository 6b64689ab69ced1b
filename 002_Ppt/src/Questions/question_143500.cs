/*
 * Grades a learner's PowerPoint file against an answer file for a lesson deck about cones, and
 * returns the outcome as a JSON report. Check opens the user document and then the answer document
 * through Common.OpenDoc, and it runs the 36 score points in a fixed order only when both have
 * opened. Each point either calls a ready-made CheckPrs comparison or builds a
 * GetPrs.GetPropertiesDelegate that reduces one feature of a document to a small JObject. The
 * outcome is wrapped in a ScorePoint whose result, user score and wrong-info lines are folded into
 * the instance fields. Every point has its own try/catch, so a failing point adds one error line
 * and the later points still run. The fields hold state for a single call, and a second Check on
 * the same instance would hit JObject.Add on report keys that already exist.
 */
namespace Ppt.Questions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DocumentFormat.OpenXml.Drawing;
    using DocumentFormat.OpenXml.Packaging;
    using DocumentFormat.OpenXml.Presentation;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Shape = DocumentFormat.OpenXml.Presentation.Shape;
    using Picture = DocumentFormat.OpenXml.Presentation.Picture;
    using GraphicFrame = DocumentFormat.OpenXml.Presentation.GraphicFrame;
    using PositiveSize2DType = DocumentFormat.OpenXml.Drawing.PositiveSize2DType;

    /// <summary>
    /// 制作“有趣的圆锥”幻灯片母版
    /// </summary>
    class question_143500
    {
        /// <summary>
        /// 初始化JSON类
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// 创建用于详细数据输出的空数组
        /// </summary>
        private JArray result = new JArray();
        /// <summary>
        /// 创建用于报错的空数组
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// 创建用于报错的空数组
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// 总分值初始为0
        /// </summary>
        double totalScore = 0;
        /// <summary>
        /// 初始化幻灯片
        /// </summary>
        PresentationDocument user_doc;
        /// <summary>
        /// Set by Common.OpenDoc through a ref argument. It stays null when the answer path fails
        /// to open, and in that case no score point runs. It is closed at the end of the answer
        /// branch in Check.
        /// </summary>
        PresentationDocument answer_doc;
        /// <summary>
        /// 指定源文件用于对比
        /// </summary>
        private const string user_file = "PPT.pptx";
        /// <summary>
        /// Both file-name constants hold the same string. Each is handed to Common.OpenDoc next to
        /// its matching path, and the score descriptions below refer to the same name.
        /// </summary>
        private const string answer_file = "PPT.pptx";
        /// <summary>
        /// 是否可用
        /// </summary>
        /// <returns></returns>
        public string Availability()
        {
            // Returns a fixed literal. Nothing in this class changes the answer.
            return "available";
        }
        /// <summary>
        /// Builds and returns a JObject holding an optional data array, optional OpenDocErrors and
        /// WrongInfo arrays, and the Score, Count and Style entries. The score points sit inside
        /// two nested null checks, so a document that fails to open gives Score 0 and Count 0 plus
        /// whatever OpenDoc reported. The delegates take the document by ref because CheckPrs is
        /// given user_doc and answer_doc by ref. The delegate bodies only read from the document.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Common.OpenDoc yields error strings and assigns the document through its ref
            // parameter. The errors are collected whatever the outcome. The null test that
            // follows, not the number of errors, decides whether grading goes on.
            foreach(string err in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(err);
            }
            // A null user document skips the answer file entirely, so any problem with the answer
            // path is never reported in that case.
            if (user_doc != null)
            {
                // The answer file is opened only after the user file succeeded. Its errors go into
                // the same openDocErrors array, so the report does not say which file they came
                // from.
                foreach (string err in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(err);
                }
                // From here to the end of the branch, each block repeats one pattern. A ScorePoint
                // is built, given its description, solution, weight, message template and marking
                // mode. Its result is added to data, its user score to totalScore, and its
                // wrong-info lines to wrongInfo.
                if (answer_doc != null)
                {
                    // Point 2.1.1 needs no delegate. CheckBackgroundPropertiesInFormat compares
                    // the background reference index, the scheme colour, and the two colour-map
                    // override entries of the layout named 空白 in both files.
                    try
                    {
                        // 评分点2.1.1
                        ScorePoint score = new ScorePoint(
                            "2.1.1",
                            CheckPrs.CheckBackgroundPropertiesInFormat(
                                ref user_doc,
                                ref answer_doc,
                                null,
                                "空白",
                                new List<string>
                                {
                                    "bg_bgRef_idx",
                                    "bg_bgRef_schemeClr_val",
                                    "clrMapOvr_overrideClrMapping_bg1",
                                    "clrMapOvr_overrideClrMapping_bg2"
                                },
                                CheckPrs.CheckMode.Equal
                                )
                            );
                        score.setDescription("PPT.pptx中，应将“空白”版式的背景样式设置为“样式4”");
                        score.setSolution("");
                        // Most points weigh 0.5. The exceptions are 0.8 for 4.1, 1 for each of
                        // 5.1, 5.3 and 9.2, and 0.6 for each of 5.2 and 5.4. Across all 36 points
                        // the weights add up to 20.
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前“空白”版式的背景样式未设置为“样式4”");
                        // Every point in this method passes this same marking mode, so each point
                        // is marked by the same rule and differs only in what its properties are.
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // getResult is added before the user score is summed. If a later call in
                        // this block threw, the point would already be counted in data and Count
                        // even though its score was missing from totalScore.
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        // getWrongInfo may yield several lines per point. They are appended in
                        // point order, so the WrongInfo array follows the order in which the
                        // points run.
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the exception message is kept. If the throw happens before
                        // result.Add, the point adds nothing to data, Score or Count, and this is
                        // how Count can end up below 36.
                        wrongInfo.Add("评分点2.1.1异常!(" + ex.Message + ")");
                    }

                    // 评分点2.2.1
                    GetPrs.GetPropertiesDelegate getPropertiesDelegate1 = new GetPrs.GetPropertiesDelegate(delegate (ref PresentationDocument doc)
                    {
                        // The delegate for 2.2.1 reduces the first rounded rectangle on the 空白
                        // layout to its size. Its returned object is all it contributes to the
                        // point. The object is empty when no matching shape or no transform is
                        // found.
                        JObject prs = new JObject();
                        // Looks the shape up by layout name 空白 with empty text filters and the
                        // kind names 圆角 and 矩形: 圆角. The last argument is the 1-based ordinal of
                        // the match, as the 8.1.1 loop shows by passing i + 1, so 1 takes the
                        // first match.
                        Shape userShape = Common.GetShapeInSlideLayout(ref doc, null, "空白", "", "", new List<string> { "圆角", "矩形: 圆角" }, 1);
                        // spPr and its xfrm are optional in PresentationML. A shape without its
                        // own xfrm produces no keys here rather than throwing on the Extents
                        // access.
                        if (userShape != null
                            && userShape.ShapeProperties != null
                            && userShape.ShapeProperties.Transform2D != null)
                        {
                            PositiveSize2DType size = userShape.ShapeProperties.Transform2D.Extents;

                            // EMU sizes at slide scale fit easily in an int, since 12,192,000 is
                            // far below 2,147,483,647. Parsing the text of the Int64 value
                            // therefore does not overflow for any sensible slide.
                            int cx = int.Parse(size.Cx.ToString());
                            int cy = int.Parse(size.Cy.ToString());
                            // Widths between 12,191,998 and 12,193,200 EMU are reported as exactly
                            // 12,192,000, the 13.333-inch width (at 914,400 EMU per inch) used
                            // throughout this file. This lets a rectangle stretched to the slide
                            // edges match even when it is slightly off. For example, cx =
                            // 12,192,500 is reported as 12,192,000, while cx = 12,100,000 adds no
                            // cx key at all.
                            if (cx >= 12191998 && cx <= 12193200)
                            {
                                prs.Add("cx", 12192000);
                            }
                            // The height goes out as read, with no tolerance. 15 cm is 5,400,000
                            // EMU at 360,000 EMU per centimetre.
                            prs.Add("cy", cy);
                        }
                        return prs;
                    });
                    try
                    {
                        // 评分点2.2.1
                        ScorePoint score = new ScorePoint(
                            "2.2.1",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                getPropertiesDelegate1,
                                null,
                                CheckPrs.CheckMode.Equal
                                )
                            );
                        score.setDescription("PPT.pptx中，“空白”版式中应插入和幻灯片等宽，高度为15厘米的圆角矩形");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前“空白”版式中未插入和幻灯片等宽、高度为15厘米的圆角矩形");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2.1异常!(" + ex.Message + ")");
                    }

                    // 评分点2.2.2
                    GetPrs.GetPropertiesDelegate getPropertiesDelegate2 = new GetPrs.GetPropertiesDelegate(delegate (ref PresentationDocument doc)
                    {
                        JObject prs = new JObject();
                        // Uses the presentation's own slide width rather than the 12,192,000
                        // constant, so the centring test follows whatever slide size the document
                        // declares.
                        int docWidth = int.Parse(doc.PresentationPart.Presentation.SlideSize.Cx.ToString());
                        Shape userShape = Common.GetShapeInSlideLayout(ref doc, null, "空白", "", "", new List<string> { "圆角", "矩形: 圆角" }, 1);

                        // The null-conditional chain is the same guard as in 2.2.1, written as one
                        // expression.
                        if (userShape?.ShapeProperties?.Transform2D != null)
                        {
                            int shapeWidth = int.Parse(userShape.ShapeProperties.Transform2D.Extents.Cx.ToString());
                            int shapeStartX = int.Parse(userShape.ShapeProperties.Transform2D.Offset.X.ToString());
                            // docWidth - x - x - width equals the right margin (docWidth - x -
                            // width) minus the left margin (x). The test therefore asks that the
                            // two margins agree within 3,600 EMU, which is 0.01 cm. Example: slide
                            // 12,192,000, shape 11,000,000 wide at x = 596,000 gives 12,192,000 -
                            // 596,000 - 596,000 - 11,000,000 = 0, so the flag is set. At x =
                            // 600,000 the result is -8,000 and the flag is not set.
                            if (Math.Abs(docWidth - shapeStartX - shapeStartX - shapeWidth) < 3600)
                            {
                                // Only a true flag is ever written. An off-centre shape produces
                                // an empty object rather than false.
                                prs.Add("h_algn", true);
                            }
                        }
                        return prs;
                    });
                    try
                    {
                        // 评分点2.2.2
                        ScorePoint score = new ScorePoint(
                            "2.2.2",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                getPropertiesDelegate2,
                                null,
                                CheckPrs.CheckMode.Equal
                                )
                            );
                        score.setDescription("PPT.pptx中，“空白”版式中插入的圆角矩形应设置为在幻灯片中“水平居中对齐”");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前圆角矩形未设置“水平居中对齐”");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2.2异常!(" + ex.Message + ")");
                    }

                    // 评分点2.2.3
                    try
                    {
                        // Compares only the rectangle's xfrm offset y between the two files, so
                        // its top edge must sit at the answer's offset. 2.9 cm is 1,044,000 EMU.
                        ScorePoint score = new ScorePoint(
                            "2.2.3",
                            CheckPrs.CheckShapePropertiesInSlideLayout(
                                ref user_doc,
                                ref answer_doc,
                                null,
                                "空白",
                                "",
                                "",
                                new List<string> { "圆角", "矩形: 圆角" },
                                1,
                                new List<string> { "sp_spPr_xfrm_off_y" },
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        score.setDescription("PPT.pptx中，“空白”版式中插入的圆角矩形应设置到幻灯片上边缘的距离为2.9厘米");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前“空白”版式中的圆角矩形到幻灯片上边缘的距离未设置为2.9厘米");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2.3异常!(" + ex.Message + ")");
                    }

                    // 评分点2.2.4
                    try
                    {
                        // Reads the scheme colour name and its lumMod value under
                        // spPr/solidFill/schemeClr. A fill given as srgbClr has no schemeClr
                        // element, so neither key exists for it. 深色15% is the usual 85% luminance,
                        // which is written as lumMod 85000 in thousandths of a percent.
                        ScorePoint score = new ScorePoint(
                            "2.2.4",
                            CheckPrs.CheckShapePropertiesInSlideLayout(
                                ref user_doc,
                                ref answer_doc,
                                null,
                                "空白",
                                "",
                                "",
                                new List<string> { "圆角", "矩形: 圆角" },
                                1,
                                new List<string> { "sp_spPr_solidFill_schemeClr_val", "sp_spPr_solidFill_schemeClr_lumMod_val" },
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        score.setDescription("PPT.pptx中，“空白”版式中插入的圆角矩形的填充颜色应设置为“白色，文字1，深色15%”");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前“空白”版式中的圆角矩形未设置填充颜色为“白色，文字1，深色15%”");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2.4异常!(" + ex.Message + ")");
                    }

                    // 评分点2.2.5
                    try
                    {
                        // The single key follows spPr/ln/noFill. That is the element PowerPoint
                        // writes when a shape's outline is set to no line.
                        ScorePoint score = new ScorePoint(
                            "2.2.5",
                            CheckPrs.CheckShapePropertiesInSlideLayout(
                                ref user_doc,
                                ref answer_doc,
                                null,
                                "空白",
                                "",
                                "",
                                new List<string> { "圆角", "矩形: 圆角" },
                                1,
                                new List<string> { "sp_spPr_ln_noFill" },
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        score.setDescription("PPT.pptx中，“空白”版式中插入的圆角矩形的边框应取消");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前“空白”版式中的圆角矩形未取消边框");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2.5异常!(" + ex.Message + ")");
                    }

                    // 评分点2.3.1
                    GetPrs.GetPropertiesDelegate getPropertiesDelegate3 = new GetPrs.GetPropertiesDelegate(delegate (ref PresentationDocument doc)
                    {
                        // The delegate for 2.3.1 checks the title 认识立体图形 on the 空白 layout. The
                        // result is a position judged against the slide quarters, plus the shape
                        // text and the East Asian typeface of its first run.
                        JObject prs = new JObject();
                        // A null kind list means the shape is matched by its text alone. Six keys
                        // are requested: the sp text, the four xfrm numbers, and the East Asian
                        // typeface of paragraph 0, run 0.
                        JObject shapePrs = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "空白", "认识立体图形", "", null, 1, new List<string> { "sp", "sp_spPr_xfrm_off_x", "sp_spPr_xfrm_ext_cx", "sp_spPr_xfrm_off_y", "sp_spPr_xfrm_ext_cy", "sp_txBody_p0_r0_rPr_ea_typeface" });

                        // The parses below run only when at least six entries came back. Fewer
                        // entries give an empty object instead of a failed int.Parse.
                        if (shapePrs.Count > 5)
                        {
                            int x = int.Parse(shapePrs["sp_spPr_xfrm_off_x"].ToString());
                            int cx = int.Parse(shapePrs["sp_spPr_xfrm_ext_cx"].ToString());
                            int y = int.Parse(shapePrs["sp_spPr_xfrm_off_y"].ToString());
                            int cy = int.Parse(shapePrs["sp_spPr_xfrm_ext_cy"].ToString());

                            // 6,096,000 and 3,429,000 are half of 12,192,000 and 6,858,000, so the
                            // two flags together mean the box lies wholly in the top-left quarter
                            // of a 16:9 slide. Example: x = 500,000 and cx = 3,000,000 give a
                            // right edge of 3,500,000, which is below 6,096,000.
                            if (x + cx < 6096000)
                            {
                                prs.Add("sp_spPr_xfrm_off_x", true);
                            }
                            // Tested separately from the x rule. A box in the left half but
                            // reaching too far down loses only the y flag, and with this point's
                            // marking mode one missing flag is enough to fail it.
                            if (y + cy < 3429000)
                            {
                                prs.Add("sp_spPr_xfrm_off_y", true);
                            }

                            // Trim drops surrounding whitespace, so a stray leading or trailing
                            // space does not change the compared text. Spaces inside the text
                            // still count.
                            prs.Add("sp", shapePrs["sp"].ToString().Trim());
                            // The typeface value is passed through as is. This key is where the
                            // required 黑体 font from the description is checked.
                            prs.Add("sp_txBody_p0_r0_rPr_ea_typeface", shapePrs["sp_txBody_p0_r0_rPr_ea_typeface"]);
                        }

                        return prs;
                    });
                    try
                    {
                        // 评分点2.3.1
                        ScorePoint score = new ScorePoint(
                            "2.3.1",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                getPropertiesDelegate3,
                                null,
                                CheckPrs.CheckMode.Equal
                                )
                            );
                        score.setDescription("PPT.pptx中，“空白”版式中适当位置应插入文本“认识立体图形”，字体应设置为“黑体”");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前“空白”版式左上角未插入文本“认识立体图形”，或者字体未设置为“黑体”");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3.1异常!(" + ex.Message + ")");
                    }

                    // 评分点2.3.2
                    GetPrs.GetPropertiesDelegate getPropertiesDelegate4 = new GetPrs.GetPropertiesDelegate(delegate (ref PresentationDocument doc)
                    {
                        JObject prs = new JObject();
                        // The same six keys as 2.3.1, for the shape whose text is 初识圆锥. Only the
                        // horizontal rule differs.
                        JObject shapePrs = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "空白", "初识圆锥", "", null, 1, new List<string> { "sp", "sp_spPr_xfrm_off_x", "sp_spPr_xfrm_ext_cx", "sp_spPr_xfrm_off_y", "sp_spPr_xfrm_ext_cy", "sp_txBody_p0_r0_rPr_ea_typeface" });

                        if (shapePrs.Count > 5)
                        {
                            int x = int.Parse(shapePrs["sp_spPr_xfrm_off_x"].ToString());
                            int cx = int.Parse(shapePrs["sp_spPr_xfrm_ext_cx"].ToString());
                            int y = int.Parse(shapePrs["sp_spPr_xfrm_off_y"].ToString());
                            int cy = int.Parse(shapePrs["sp_spPr_xfrm_ext_cy"].ToString());

                            // The left edge must be past 3,657,600 EMU, which is 4 inches. The
                            // right edge must be before 12,340,000, which is 148,000 EMU beyond
                            // the 12,192,000 slide width, so a box ending just past the slide edge
                            // still passes. Example: x = 4,000,000 and cx = 2,000,000 give a right
                            // edge of 6,000,000 and set the flag. x = 3,000,000 fails.
                            if (x > 3657600 && x + cx < 12340000)
                            {
                                prs.Add("sp_spPr_xfrm_off_x", true);
                            }
                            // The vertical rule matches 2.3.1: the bottom edge must lie above the
                            // slide's midline at 3,429,000 EMU.
                            if (y + cy < 3429000)
                            {
                                prs.Add("sp_spPr_xfrm_off_y", true);
                            }

                            prs.Add("sp", shapePrs["sp"].ToString().Trim());
                            prs.Add("sp_txBody_p0_r0_rPr_ea_typeface", shapePrs["sp_txBody_p0_r0_rPr_ea_typeface"]);
                        }

                        return prs;
                    });
                    try
                    {
                        // 评分点2.3.2
                        ScorePoint score = new ScorePoint(
                            "2.3.2",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                getPropertiesDelegate4,
                                null,
                                CheckPrs.CheckMode.Equal
                                )
                            );
                        score.setDescription("PPT.pptx中，“空白”版式中适当位置应插入文本“初识圆锥”，字体应设置为“黑体”");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前“空白”版式未插入文本“初识圆锥”，或者字体未设置为“黑体”");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3.2异常!(" + ex.Message + ")");
                    }

                    // 评分点2.3.3
                    GetPrs.GetPropertiesDelegate getPropertiesDelegate5 = new GetPrs.GetPropertiesDelegate(delegate (ref PresentationDocument doc)
                    {
                        JObject prs = new JObject();
                        // Identical to the 2.3.2 delegate except for the text searched for, so
                        // 初识圆锥, 圆锥的组成要素 and 练习与总结 share one position rule.
                        JObject shapePrs = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "空白", "圆锥的组成要素", "", null, 1, new List<string> { "sp", "sp_spPr_xfrm_off_x", "sp_spPr_xfrm_ext_cx", "sp_spPr_xfrm_off_y", "sp_spPr_xfrm_ext_cy", "sp_txBody_p0_r0_rPr_ea_typeface" });

                        if (shapePrs.Count > 5)
                        {
                            int x = int.Parse(shapePrs["sp_spPr_xfrm_off_x"].ToString());
                            int cx = int.Parse(shapePrs["sp_spPr_xfrm_ext_cx"].ToString());
                            int y = int.Parse(shapePrs["sp_spPr_xfrm_off_y"].ToString());
                            int cy = int.Parse(shapePrs["sp_spPr_xfrm_ext_cy"].ToString());

                            if (x > 3657600 && x + cx < 12340000)
                            {
                                prs.Add("sp_spPr_xfrm_off_x", true);
                            }
                            if (y + cy < 3429000)
                            {
                                prs.Add("sp_spPr_xfrm_off_y", true);
                            }

                            prs.Add("sp", shapePrs["sp"].ToString().Trim());
                            prs.Add("sp_txBody_p0_r0_rPr_ea_typeface", shapePrs["sp_txBody_p0_r0_rPr_ea_typeface"]);
                        }

                        return prs;
                    });
                    try
                    {
                        // 评分点2.3.3
                        ScorePoint score = new ScorePoint(
                            "2.3.3",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                getPropertiesDelegate5,
                                null,
                                CheckPrs.CheckMode.Equal
                                )
                            );
                        score.setDescription("PPT.pptx中，“空白”版式中适当位置应插入文本“圆锥的组成要素”，字体应设置为“黑体”");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前“空白”版式未插入文本“圆锥的组成要素”，或者字体未设置为“黑体”");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3.3异常!(" + ex.Message + ")");
                    }

                    // 评分点2.3.4
                    GetPrs.GetPropertiesDelegate getPropertiesDelegate6 = new GetPrs.GetPropertiesDelegate(delegate (ref PresentationDocument doc)
                    {
                        JObject prs = new JObject();
                        // The third text under the shared right-side rule. Any change to the
                        // thresholds in one of these three delegates has to be copied to the
                        // others to keep them consistent.
                        JObject shapePrs = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "空白", "练习与总结", "", null, 1, new List<string> { "sp", "sp_spPr_xfrm_off_x", "sp_spPr_xfrm_ext_cx", "sp_spPr_xfrm_off_y", "sp_spPr_xfrm_ext_cy", "sp_txBody_p0_r0_rPr_ea_typeface" });

                        if (shapePrs.Count > 5)
                        {
                            int x = int.Parse(shapePrs["sp_spPr_xfrm_off_x"].ToString());
                            int cx = int.Parse(shapePrs["sp_spPr_xfrm_ext_cx"].ToString());
                            int y = int.Parse(shapePrs["sp_spPr_xfrm_off_y"].ToString());
                            int cy = int.Parse(shapePrs["sp_spPr_xfrm_ext_cy"].ToString());

                            if (x > 3657600 && x + cx < 12340000)
                            {
                                prs.Add("sp_spPr_xfrm_off_x", true);
                            }
                            if (y + cy < 3429000)
                            {
                                prs.Add("sp_spPr_xfrm_off_y", true);
                            }

                            prs.Add("sp", shapePrs["sp"].ToString().Trim());
                            prs.Add("sp_txBody_p0_r0_rPr_ea_typeface", shapePrs["sp_txBody_p0_r0_rPr_ea_typeface"]);
                        }

                        return prs;
                    });
                    try
                    {
                        // 评分点2.3.4
                        ScorePoint score = new ScorePoint(
                            "2.3.4",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                getPropertiesDelegate6,
                                null,
                                CheckPrs.CheckMode.Equal
                                )
                            );
                        score.setDescription("PPT.pptx中，“空白”版式中适当位置应插入文本“练习与总结”，字体应设置为“黑体”");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前“空白”版式未插入文本“练习与总结”，或者字体未设置为“黑体”");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3.4异常!(" + ex.Message + ")");
                    }

                    // 评分点2.3.5
                    GetPrs.GetPropertiesDelegate getPropertiesDelegate7 = new GetPrs.GetPropertiesDelegate(delegate (ref PresentationDocument doc)
                    {
                        JObject prs = new JObject();
                        // First locates the 初识圆锥 box on the layout. Only its four geometry keys
                        // are requested, hence the Count > 3 guard. It then searches near that box
                        // for a shape whose text is the symbol ┊.
                        JObject shapePrs = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "空白", "初识圆锥", "", null, 1, new List<string> { "sp_spPr_xfrm_off_x", "sp_spPr_xfrm_ext_cx", "sp_spPr_xfrm_off_y", "sp_spPr_xfrm_ext_cy" });

                        if (shapePrs.Count > 3)
                        {
                            int x = int.Parse(shapePrs["sp_spPr_xfrm_off_x"].ToString());
                            int cx = int.Parse(shapePrs["sp_spPr_xfrm_ext_cx"].ToString());
                            int y = int.Parse(shapePrs["sp_spPr_xfrm_off_y"].ToString());
                            int cy = int.Parse(shapePrs["sp_spPr_xfrm_ext_cy"].ToString());

                            // The four numbers are derived from the text box: x, y minus half the
                            // height, x plus twice the width, and y plus twice the height. With x
                            // = 4,000,000, cx = 1,000,000, y = 500,000 and cy = 400,000 they are
                            // 4,000,000, 300,000, 6,000,000 and 1,300,000. Integer division
                            // truncates cy / 2 for odd heights.
                            Shape shape = Common.GetShapeInSlideLayout(
                                ref doc,
                                null,
                                "空白",
                                "┊",
                                x,
                                y - cy / 2,
                                x + cx + cx,
                                y + cy + cy,
                                1);
                            // When nothing matches near the box, no sp key is written and the
                            // object stays empty.
                            if (shape != null)
                            {
                                // InnerText joins the text of every run in the shape. A ┊ sitting
                                // in a box with other text therefore yields a longer string than a
                                // box holding the symbol alone.
                                prs.Add("sp", shape.InnerText);
                            }
                        }

                        return prs;
                    });
                    try
                    {
                        // 评分点2.3.5
                        ScorePoint score = new ScorePoint(
                            "2.3.5",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                getPropertiesDelegate7,
                                null,
                                CheckPrs.CheckMode.Equal
                                )
                            );
                        score.setDescription("PPT.pptx中，“空白”版式中文本“初识圆锥”后应插入符号“┊”，竖线符号字符代码为“250A”");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前文本“初识圆锥”后未插入符号“┊”");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3.5异常!(" + ex.Message + ")");
                    }

                    // 评分点2.3.6
                    GetPrs.GetPropertiesDelegate getPropertiesDelegate8 = new GetPrs.GetPropertiesDelegate(delegate (ref PresentationDocument doc)
                    {
                        JObject prs = new JObject();
                        // The same two-step search as 2.3.5, anchored on the 圆锥的组成要素 box instead.
                        JObject shapePrs = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "空白", "圆锥的组成要素", "", null, 1, new List<string> { "sp_spPr_xfrm_off_x", "sp_spPr_xfrm_ext_cx", "sp_spPr_xfrm_off_y", "sp_spPr_xfrm_ext_cy" });

                        if (shapePrs.Count > 3)
                        {
                            int x = int.Parse(shapePrs["sp_spPr_xfrm_off_x"].ToString());
                            int cx = int.Parse(shapePrs["sp_spPr_xfrm_ext_cx"].ToString());
                            int y = int.Parse(shapePrs["sp_spPr_xfrm_off_y"].ToString());
                            int cy = int.Parse(shapePrs["sp_spPr_xfrm_ext_cy"].ToString());

                            // The window is computed from this second text box's own geometry, so
                            // each ┊ symbol is looked for next to its own label.
                            Shape shape = Common.GetShapeInSlideLayout(
                                ref doc,
                                null,
                                "空白",
                                "┊",
                                x,
                                y - cy / 2,
                                x + cx + cx,
                                y + cy + cy,
                                1);
                            if (shape != null)
                            {
                                prs.Add("sp", shape.InnerText);
                            }
                        }

                        return prs;
                    });
                    try
                    {
                        // 评分点2.3.6
                        ScorePoint score = new ScorePoint(
                            "2.3.6",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                getPropertiesDelegate8,
                                null,
                                CheckPrs.CheckMode.Equal
                                )
                            );
                        score.setDescription("PPT.pptx中，“空白”版式中文本“圆锥的组成要素”后应插入符号“┊”，竖线符号字符代码为“250A”");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前文本“圆锥的组成要素”后未插入符号“┊”");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3.6异常!(" + ex.Message + ")");
                    }

                    // 评分点2.4.1
                    try
                    {
                        // Finds the 空白 layout shape whose text is 初识圆锥 and whose kind is 文本, then
                        // compares only its sp_hlink key. No slide number appears in the call. The
                        // expected link comes only from the two documents' sp_hlink keys.
                        ScorePoint score = new ScorePoint(
                            "2.4.1",
                            CheckPrs.CheckShapePropertiesInSlideLayout(
                                ref user_doc,
                                ref answer_doc,
                                null,
                                "空白",
                                "初识圆锥",
                                "",
                                new List<string> { "文本" },
                                1,
                                new List<string> { "sp_hlink" },
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        score.setDescription("PPT.pptx中，“空白”版式中文本“初识圆锥”的文本框应设置链接到第3张幻灯片的超链接");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前文本“初识圆锥”所在的文本框的超链接未设置正确");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4.1异常!(" + ex.Message + ")");
                    }

                    // 评分点2.4.2
                    try
                    {
                        // The same hyperlink comparison as 2.4.1, for the text box holding
                        // 圆锥的组成要素.
                        ScorePoint score = new ScorePoint(
                            "2.4.2",
                            CheckPrs.CheckShapePropertiesInSlideLayout(
                                ref user_doc,
                                ref answer_doc,
                                null,
                                "空白",
                                "圆锥的组成要素",
                                "",
                                new List<string> { "文本" },
                                1,
                                new List<string> { "sp_hlink" },
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        score.setDescription("PPT.pptx中，“空白”版式中文本“圆锥的组成要素”的文本框应设置链接到第5张幻灯片的超链接");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前文本“圆锥的组成要素”所在的文本框的超链接未设置正确");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4.2异常!(" + ex.Message + ")");
                    }

                    // 评分点2.4.3
                    try
                    {
                        // The same hyperlink comparison as 2.4.1, for the text box holding 练习与总结.
                        ScorePoint score = new ScorePoint(
                            "2.4.3",
                            CheckPrs.CheckShapePropertiesInSlideLayout(
                                ref user_doc,
                                ref answer_doc,
                                null,
                                "空白",
                                "练习与总结",
                                "",
                                new List<string> { "文本" },
                                1,
                                new List<string> { "sp_hlink" },
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        score.setDescription("PPT.pptx中，“空白”版式中文本“练习与总结”的文本框应设置链接到第9张幻灯片的超链接");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前文本“练习与总结”所在的文本框的超链接未设置正确");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4.3异常!(" + ex.Message + ")");
                    }

                    // 评分点2.5.1
                    GetPrs.GetPropertiesDelegate getPropertiesDelegate9 = new GetPrs.GetPropertiesDelegate(delegate (ref PresentationDocument doc)
                    {
                        // The delegate for 2.5.1 returns a single boolean under pic_spPr_xfrm. It
                        // is false if any picture on slide 3 reaches below a fixed line, and true
                        // otherwise.
                        JObject prs = new JObject();

                        // Only slide 3 is inspected. Pictures on other slides do not affect the
                        // flag.
                        Slide slide = Common.GetSlide(ref doc, 3);
                        if (slide != null)
                        {
                            // Descendants also reaches pictures nested inside group shapes, not
                            // only direct children of the shape tree.
                            foreach (Picture picture in slide.Descendants<Picture>())
                            {
                                Offset offset = picture.ShapeProperties?.Transform2D?.Offset;
                                Extents extents = picture.ShapeProperties?.Transform2D?.Extents;
                                // A picture without its own offset or extents is skipped and
                                // cannot cause a false result.
                                if (offset != null && extents != null)
                                {
                                    int y = int.Parse(offset.Y.ToString());
                                    int cy = int.Parse(extents.Cy.ToString());
                                    // 6,453,000 is 405,000 EMU (1.125 cm) above the 6,858,000
                                    // slide height used elsewhere. A picture with y = 5,000,000
                                    // and cy = 1,500,000 ends at 6,500,000 and sets false.
                                    if (y + cy > 6453000)
                                    {
                                        prs.Add("pic_spPr_xfrm", false);
                                        // The break stops at the first offending picture. It is
                                        // also needed because a second JObject.Add of the same key
                                        // would throw.
                                        break;
                                    }
                                }
                            }
                        }
                        // Reaching here without a false entry means true. This also covers a
                        // missing slide 3 and a slide with no pictures.
                        if (prs["pic_spPr_xfrm"] == null)
                        {
                            prs.Add("pic_spPr_xfrm", true);
                        }

                        return prs;
                    });
                    try
                    {
                        // 评分点2.5.1
                        ScorePoint score = new ScorePoint(
                            "2.5.1",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                getPropertiesDelegate9,
                                null,
                                CheckPrs.CheckMode.Equal
                                )
                            );
                        score.setDescription("PPT.pptx中，每张幻灯片的文字和图形内容应位于圆角矩形的背景形状之中");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前文字或图形内容的位置不正确");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.5.1异常!(" + ex.Message + ")");
                    }

                    // 评分点3.1
                    GetPrs.GetPropertiesDelegate getPropertiesDelegate10 = new GetPrs.GetPropertiesDelegate(delegate (ref PresentationDocument doc)
                    {
                        JObject prs = new JObject();

                        // pr is scratch space. GetAllAttributes flattens the matched shape's
                        // attributes into keys prefixed with its local name, sp, and only two
                        // derived flags are copied into prs.
                        JObject pr = new JObject();
                        Slide slide = Common.GetSlide(ref doc, 1);
                        if (slide != null)
                        {
                            // Takes the first shape on slide 1 whose text is 有趣的圆锥 and whose kind
                            // is Text.
                            var q = Common.GetShape(slide, "有趣的圆锥", "", new List<string> { "Text" }, 1);
                            if(q != null)
                            {
                                Common.GetAllAttributes(q, q.LocalName, ref pr);
                            }
                        }
                        // Any typeface whose name does not contain 宋体 counts. A first run that
                        // sets no East Asian typeface produces no key, so no flag.
                        if(pr["sp_txBody_p0_r0_rPr_ea_typeface"] != null && !pr["sp_txBody_p0_r0_rPr_ea_typeface"].ToString().Contains("宋体"))
                        {
                            prs["ea_typeface"] = true;
                        }
                        // Any explicit size on the first run sets the flag, whatever its value.
                        // Only whether a size is written is tested, not how large it is.
                        if (pr["sp_txBody_p0_r0_rPr_sz"] != null)
                        {
                            prs["sp_txBody_p0_r0_rPr_sz"] = true;
                        }

                        return prs;
                    });
                    try
                    {
                        // 评分点3.1
                        ScorePoint score = new ScorePoint(
                            "3.1",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                getPropertiesDelegate10,
                                null,
                                CheckPrs.CheckMode.Equal
                                )
                            );
                        score.setDescription("PPT.pptx中，第1张幻灯片中的“有趣的圆锥”的字体和字号应做适当调整");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前文本“有趣的圆锥”的字体和字号未改变");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")");
                    }

                    // 评分点3.2
                    GetPrs.GetPropertiesDelegate getPropertiesDelegate11 = new GetPrs.GetPropertiesDelegate(delegate (ref PresentationDocument doc)
                    {
                        JObject prs = new JObject();

                        JObject pr = new JObject();
                        // The same slide 1 shape as in 3.1, flattened again into a fresh scratch
                        // object.
                        Slide slide = Common.GetSlide(ref doc, 1);
                        if (slide != null)
                        {
                            var q = Common.GetShape(slide, "有趣的圆锥", "", new List<string> { "Text" }, 1);
                            if (q != null)
                            {
                                Common.GetAllAttributes(q, q.LocalName, ref pr);
                            }
                        }
                        // Each attribute key sets at most one flag because of the else-if chain,
                        // but different keys can set different flags. The flags are assigned
                        // through the indexer rather than Add, so repeated matches do no harm.
                        // Example: keys ending in rPr_ln_w, rPr_solidFill_srgbClr_val and
                        // effectLst_outerShdw_blurRad set ln, fill and shdw in turn.
                        foreach(var att in pr)
                        {
                            if (att.Key.Contains("rPr_ln")){
                                prs["ln"] = true;
                            }
                            else if (att.Key.Contains("rPr_solidFill") || att.Key.Contains("rPr_gradFill"))
                            {
                                // Either a solid or a gradient text fill satisfies the fill flag.
                                // Both produce the same true value, so the two fill types are not
                                // told apart.
                                prs["fill"] = true;
                            }
                            else if (att.Key.Contains("outerShdw") || att.Key.Contains("innerShdw"))
                            {
                                prs["shdw"] = true;
                            }
                        }

                        return prs;
                    });
                    try
                    {
                        // 评分点3.2
                        ScorePoint score = new ScorePoint(
                            "3.2",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                getPropertiesDelegate11,
                                null,
                                CheckPrs.CheckMode.Equal
                                )
                            );
                        score.setDescription("PPT.pptx中，第1张幻灯片中文本“有趣的圆锥”应设置艺术字填充、轮廓和阴影效果");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前文本“有趣的圆锥”未设置艺术字文本填充、轮廓、阴影效果");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + ex.Message + ")");
                    }

                    // 评分点4.1
                    GetPrs.GetPropertiesDelegate getPropertiesDelegate12 = new GetPrs.GetPropertiesDelegate(delegate (ref PresentationDocument doc)
                    {
                        // Reads the SmartArt layout keys for slide 2. The region numbers 0, 0,
                        // 12,192,000 and 6,858,000 match a full 16:9 slide, and the trailing 1
                        // takes the first match.
                        JObject prs = GetPrs.GetSmartArtLayoutPart(ref doc, 2, 0, 0, 12192000, 6858000, 1);

                        JObject data = GetPrs.GetSmartArtData(ref doc, 2, 0, 0, 12192000, 6858000, 1);

                        // The data keys are merged with JObject.Add, which throws on a name
                        // already present. The layout and data helpers must therefore produce
                        // disjoint key names, and a clash would show up as the 4.1 exception
                        // message.
                        foreach (var att in data)
                        {
                            prs.Add(att.Key, att.Value);
                        }

                        return prs;
                    });
                    try
                    {
                        // 评分点4.1
                        ScorePoint score = new ScorePoint(
                            "4.1",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                getPropertiesDelegate12,
                                null,
                                CheckPrs.CheckMode.Equal
                                )
                            );
                        score.setDescription("PPT.pptx中，第2张幻灯片中应存在“线型列表”布局的SmartArt图形");
                        score.setSolution("");
                        score.setTotalScore(0.8);
                        score.setWrongInfoTemplet("当前文本未转换成布局为“线型列表”的SmartArt");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + ex.Message + ")");
                    }

                    // 评分点5.1
                    GetPrs.GetPropertiesDelegate getPropertiesDelegate13 = new GetPrs.GetPropertiesDelegate(delegate (ref PresentationDocument doc)
                    {
                        JObject prs = new JObject();
                        // Looks on slide 1 for the first shape whose kind is 椭圆 or 流程图: 接点. The
                        // keys come back prefixed with the slide number from the list, hence 1_.
                        JObject shapePrs = GetPrs.GetShapeProperties(
                            ref doc,
                            new List<int> { 1 },
                            "",
                            "",
                            new List<string> { "椭圆", "流程图: 接点" },
                            1,
                            null);

                        // Only the top-bevel preset, width and height are copied, each only when
                        // present. A shape without a top bevel gives an empty object, and no size
                        // keys take part in this point.
                        if (shapePrs["1_sp_spPr_sp3d_bevelT_prst"] != null)
                        {
                            prs.Add("1_sp_spPr_sp3d_bevelT_prst", shapePrs["1_sp_spPr_sp3d_bevelT_prst"]);
                        }
                        if (shapePrs["1_sp_spPr_sp3d_bevelT_w"] != null)
                        {
                            prs.Add("1_sp_spPr_sp3d_bevelT_w", shapePrs["1_sp_spPr_sp3d_bevelT_w"]);
                        }
                        if (shapePrs["1_sp_spPr_sp3d_bevelT_h"] != null)
                        {
                            prs.Add("1_sp_spPr_sp3d_bevelT_h", shapePrs["1_sp_spPr_sp3d_bevelT_h"]);
                        }

                        return prs;
                    });
                    try
                    {
                        // 评分点5.1
                        ScorePoint score = new ScorePoint(
                            "5.1",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                getPropertiesDelegate13,
                                null,
                                CheckPrs.CheckMode.Equal
                                )
                            );
                        score.setDescription("PPT.pptx中，第1张幻灯片中应插入一个内置的形状形成的一个高度为300磅、宽度为150磅的圆锥");
                        score.setSolution("");
                        score.setTotalScore(1);
                        score.setWrongInfoTemplet("当前未插入一个内置形状形成的一个高度为300磅、宽度为150磅的圆锥");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + ex.Message + ")");
                    }

                    // 评分点5.2
                    GetPrs.GetPropertiesDelegate getPropertiesDelegate14 = new GetPrs.GetPropertiesDelegate(delegate (ref PresentationDocument doc)
                    {
                        JObject prs = new JObject();
                        // The same lookup and the same three keys as the 5.1 delegate. 5.1 and 5.2
                        // therefore judge identical data and differ only in weight and message.
                        JObject shapePrs = GetPrs.GetShapeProperties(
                            ref doc,
                            new List<int> { 1 },
                            "",
                            "",
                            new List<string> { "椭圆", "流程图: 接点" },
                            1,
                            null);

                        if (shapePrs["1_sp_spPr_sp3d_bevelT_prst"] != null)
                        {
                            prs.Add("1_sp_spPr_sp3d_bevelT_prst", shapePrs["1_sp_spPr_sp3d_bevelT_prst"]);
                        }
                        if (shapePrs["1_sp_spPr_sp3d_bevelT_w"] != null)
                        {
                            prs.Add("1_sp_spPr_sp3d_bevelT_w", shapePrs["1_sp_spPr_sp3d_bevelT_w"]);
                        }
                        if (shapePrs["1_sp_spPr_sp3d_bevelT_h"] != null)
                        {
                            prs.Add("1_sp_spPr_sp3d_bevelT_h", shapePrs["1_sp_spPr_sp3d_bevelT_h"]);
                        }

                        return prs;
                    });
                    try
                    {
                        // 评分点5.2
                        ScorePoint score = new ScorePoint(
                            "5.2",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                getPropertiesDelegate14,
                                null,
                                CheckPrs.CheckMode.Equal
                                )
                            );
                        score.setDescription("PPT.pptx中，第1张幻灯片中插入的圆锥的顶部的棱台效果为“角度”，并依据示例做适当调整");
                        score.setSolution("");
                        score.setTotalScore(0.6);
                        score.setWrongInfoTemplet("当前圆锥的顶部的棱台效果未设置为“角度”");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + ex.Message + ")");
                    }

                    // 评分点5.3
                    GetPrs.GetPropertiesDelegate getPropertiesDelegate15 = new GetPrs.GetPropertiesDelegate(delegate (ref PresentationDocument doc)
                    {
                        JObject prs = new JObject();
                        // The slide 2 counterpart of 5.1. The slide list {2} makes the keys carry
                        // the 2_ prefix tested below.
                        JObject shapePrs = GetPrs.GetShapeProperties(
                            ref doc,
                            new List<int> { 2 },
                            "",
                            "",
                            new List<string> { "椭圆", "流程图: 接点" },
                            1,
                            null);

                        // As on slide 1, each bevel key is copied only when present, so a missing
                        // bevel leaves the object without that key rather than holding null.
                        if (shapePrs["2_sp_spPr_sp3d_bevelT_prst"] != null)
                        {
                            prs.Add("2_sp_spPr_sp3d_bevelT_prst", shapePrs["2_sp_spPr_sp3d_bevelT_prst"]);
                        }
                        if (shapePrs["2_sp_spPr_sp3d_bevelT_w"] != null)
                        {
                            prs.Add("2_sp_spPr_sp3d_bevelT_w", shapePrs["2_sp_spPr_sp3d_bevelT_w"]);
                        }
                        if (shapePrs["2_sp_spPr_sp3d_bevelT_h"] != null)
                        {
                            prs.Add("2_sp_spPr_sp3d_bevelT_h", shapePrs["2_sp_spPr_sp3d_bevelT_h"]);
                        }
                        return prs;
                    });
                    try
                    {
                        // 评分点5.3
                        ScorePoint score = new ScorePoint(
                            "5.3",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                getPropertiesDelegate15,
                                null,
                                CheckPrs.CheckMode.Equal
                                )
                            );
                        score.setDescription("PPT.pptx中，第2张幻灯片中应插入一个内置的形状形成的一个高度为300磅、宽度为150磅的圆锥");
                        score.setSolution("");
                        score.setTotalScore(1);
                        score.setWrongInfoTemplet("当前未插入一个内置形状形成的一个高度为300磅、宽度为150磅的圆锥");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + ex.Message + ")");
                    }

                    // 评分点5.4
                    GetPrs.GetPropertiesDelegate getPropertiesDelegate16 = new GetPrs.GetPropertiesDelegate(delegate (ref PresentationDocument doc)
                    {
                        JObject prs = new JObject();
                        // The same data as 5.3 again, so 5.3 and 5.4 share one extraction as 5.1
                        // and 5.2 do.
                        JObject shapePrs = GetPrs.GetShapeProperties(
                            ref doc,
                            new List<int> { 2 },
                            "",
                            "",
                            new List<string> { "椭圆", "流程图: 接点" },
                            1,
                            null);

                        if (shapePrs["2_sp_spPr_sp3d_bevelT_prst"] != null)
                        {
                            prs.Add("2_sp_spPr_sp3d_bevelT_prst", shapePrs["2_sp_spPr_sp3d_bevelT_prst"]);
                        }
                        if (shapePrs["2_sp_spPr_sp3d_bevelT_w"] != null)
                        {
                            prs.Add("2_sp_spPr_sp3d_bevelT_w", shapePrs["2_sp_spPr_sp3d_bevelT_w"]);
                        }
                        if (shapePrs["2_sp_spPr_sp3d_bevelT_h"] != null)
                        {
                            prs.Add("2_sp_spPr_sp3d_bevelT_h", shapePrs["2_sp_spPr_sp3d_bevelT_h"]);
                        }
                        return prs;
                    });
                    try
                    {
                        // 评分点5.4
                        ScorePoint score = new ScorePoint(
                            "5.4",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                getPropertiesDelegate16,
                                null,
                                CheckPrs.CheckMode.Equal
                                )
                            );
                        score.setDescription("PPT.pptx中，第2张幻灯片中插入的圆锥的顶部的棱台效果为“角度”，并依据示例做适当调整");
                        score.setSolution("");
                        score.setTotalScore(0.6);
                        score.setWrongInfoTemplet("当前圆锥的顶部的棱台效果未设置为“角度”");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.4异常!(" + ex.Message + ")");
                    }

                    // 评分点6.1
                    GetPrs.GetPropertiesDelegate getPropertiesDelegate17 = new GetPrs.GetPropertiesDelegate(delegate (ref PresentationDocument doc)
                    {
                        JObject prs = new JObject();
                        // Takes the common slide data of slide 3 to reach its shape tree.
                        CommonSlideData slide = Common.GetSlide(ref doc, 3).CommonSlideData;
                        // Elements, not Descendants, limits the test to pictures that are direct
                        // children of the shape tree, so a picture inside a group is not seen. A
                        // qualifying picture needs an Office 2010 backgroundRemoval element
                        // somewhere below it. PowerPoint writes that element when Remove
                        // Background is applied.
                        if (slide.ShapeTree.Elements<Picture>().Where(p =>
                                {
                                    return p.Descendants<DocumentFormat.OpenXml.Office2010.Drawing.BackgroundRemoval>().Any();
                                })
                                .Any())
                        {
                            prs.Add("backgroundRemoval", true);
                        }

                        // An empty object means no background removal was found.
                        return prs;
                    });
                    try
                    {
                        // 评分点6.1
                        ScorePoint score = new ScorePoint(
                            "6.1",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                getPropertiesDelegate17,
                                null,
                                CheckPrs.CheckMode.Equal
                                )
                            );
                        score.setDescription("PPT.pptx中，第3张幻灯片中沙堆图片的白色背景应删除");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前沙堆图片的白色背景未删除");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + ex.Message + ")");
                    }

                    // 评分点7.1
                    try
                    {
                        // Looks for the first table on slide 6 within the full-slide region and
                        // checks the single key tblPr. This is the only point in the method that
                        // passes CheckMode.Has instead of Equal.
                        ScorePoint score = new ScorePoint(
                            "7.1",
                            CheckPrs.CheckTablePropertiesInSlide(
                                ref user_doc,
                                ref answer_doc,
                                6,
                                "",
                                0,
                                0,
                                12192000,
                                6858000,
                                1,
                                new List<string>
                                {
                                    "tblPr"
                                },
                                CheckPrs.CheckMode.Has
                            )
                        );
                        score.setDescription("PPT.pptx中，第6张幻灯片中应存在一个表格");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前第6张幻灯片中的文本未转换为表格");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + ex.Message + ")");
                    }

                    // 评分点7.2
                    try
                    {
                        // Twelve anchor keys cover a 4-row by 3-column grid with one-based
                        // row_column prefixes, for example 2_3tc for row 2, column 3. Vertical
                        // centring is stored as anchor ctr in tcPr. Cells beyond this grid take no
                        // part in the comparison.
                        ScorePoint score = new ScorePoint(
                            "7.2",
                            CheckPrs.CheckTablePropertiesInSlide(
                                ref user_doc,
                                ref answer_doc,
                                6,
                                "",
                                0,
                                0,
                                12192000,
                                6858000,
                                1,
                                new List<string>
                                {
                                    "1_1tc_tcPr_anchor",
                                    "1_2tc_tcPr_anchor",
                                    "1_3tc_tcPr_anchor",
                                    "2_1tc_tcPr_anchor",
                                    "2_2tc_tcPr_anchor",
                                    "2_3tc_tcPr_anchor",
                                    "3_1tc_tcPr_anchor",
                                    "3_2tc_tcPr_anchor",
                                    "3_3tc_tcPr_anchor",
                                    "4_1tc_tcPr_anchor",
                                    "4_2tc_tcPr_anchor",
                                    "4_3tc_tcPr_anchor"
                                },
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        score.setDescription("PPT.pptx中，第6张幻灯片中的表格中的单元格文本应设置垂直居中");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前表格中的单元格内容未全部设置垂直居中");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + ex.Message + ")");
                    }

                    // 评分点7.3
                    try
                    {
                        // Only four cells are sampled for the alignment of their first paragraph:
                        // (1,1), (2,2), (3,3) and (4,1). Other cells can differ without changing
                        // this point.
                        ScorePoint score = new ScorePoint(
                            "7.3",
                            CheckPrs.CheckTablePropertiesInSlide(
                                ref user_doc,
                                ref answer_doc,
                                6,
                                "",
                                0,
                                0,
                                12192000,
                                6858000,
                                1,
                                new List<string>
                                {
                                    "1_1tc_txBody_p0_pPr_algn",
                                    "2_2tc_txBody_p0_pPr_algn",
                                    "3_3tc_txBody_p0_pPr_algn",
                                    "4_1tc_txBody_p0_pPr_algn"
                                },
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        score.setDescription("PPT.pptx中，第6张幻灯片中的表格中的单元格文本应设置水平居中");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前表格中的单元格内容未全部设置水平居中");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.3异常!(" + ex.Message + ")");
                    }

                    // 评分点7.4
                    GetPrs.GetPropertiesDelegate getPropertiesDelegate18 = new GetPrs.GetPropertiesDelegate(delegate (ref PresentationDocument doc)
                    {
                        JObject prs = new JObject();
                        // The same table lookup as 7.1 to 7.3, but it returns the graphic frame so
                        // the cell XML can be walked directly.
                        GraphicFrame frame = Common.GetGraphicFrameOfTable(
                            ref doc,
                            6,
                            "",
                            0,
                            0,
                            12192000,
                            6858000,
                            1);
                        // When no table frame is found, the object stays empty.
                        if (frame != null)
                        {
                            // desc is the table-wide default: noFill when tblPr has a noFill
                            // child, otherwise the empty string. Every cell starts from this
                            // value.
                            string desc = "";
                            // First() throws InvalidOperationException when the frame contains no
                            // a:tbl.
                            Table table = frame.Descendants<Table>().First();
                            var rows = table.Elements<TableRow>();
                            if (table.TableProperties?.Elements<NoFill>().Any() == true)
                            {
                                desc = "noFill";
                            }
                            // rows and cells are lazy sequences. Count and ElementAt walk them
                            // again on each pass, which is harmless for a small table.
                            for (int i = 0; i < rows.Count(); i++)
                            {
                                var cells = rows.ElementAt(i).Elements<TableCell>();
                                for (int j = 0; j < cells.Count(); j++)
                                {
                                    // The keys here are zero-based row_column, unlike the
                                    // one-based prefixes in 7.2 and 7.3. Row 1, column 2 of the
                                    // grid becomes 0_1.
                                    prs.Add(i.ToString() + "_" + j.ToString(), desc);

                                    var cell = cells.ElementAt(j);
                                    var noFill = cell.TableCellProperties?.Elements<NoFill>().FirstOrDefault();
                                    var solidFIll = cell.TableCellProperties?.Elements<SolidFill>().FirstOrDefault();
                                    // A cell-level noFill wins. A solid fill given as a scheme or
                                    // RGB colour turns the cell to false, and any other solid
                                    // fill, or no fill at all, keeps the table default. Example:
                                    // with tblPr noFill, a cell without its own fill gives noFill.
                                    // The same cell in a table without that setting gives the
                                    // empty string.
                                    if (noFill != null)
                                    {
                                        prs[i + "_" + j] = "noFill";
                                    }
                                    else if (solidFIll != null)
                                    {
                                        if (solidFIll.Elements<SchemeColor>().Any() || solidFIll.Elements<RgbColorModelHex>().Any())
                                        {
                                            prs[i + "_" + j] = false;
                                        }
                                    }
                                }
                            }
                        }

                        return prs;
                    });
                    try
                    {
                        // 评分点7.4
                        ScorePoint score = new ScorePoint(
                            "7.4",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                getPropertiesDelegate18,
                                null,
                                CheckPrs.CheckMode.Equal
                                )
                            );
                        score.setDescription("PPT.pptx中，第6张幻灯片中的表格背景色应设置为“无填充”");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前表格的背景色未设置为“无填充”");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.4异常!(" + ex.Message + ")");
                    }

                    // 评分点7.5
                    GetPrs.GetPropertiesDelegate getPropertiesDelegate19 = new GetPrs.GetPropertiesDelegate(delegate (ref PresentationDocument doc)
                    {
                        JObject prs = new JObject();
                        // The same frame lookup as 7.4. Here each cell is reduced to a string
                        // listing its drawn sides.
                        GraphicFrame frame = Common.GetGraphicFrameOfTable(
                            ref doc,
                            6,
                            "",
                            0,
                            0,
                            12192000,
                            6858000,
                            1);
                        if (frame != null)
                        {
                            Table table = frame.Descendants<Table>().First();
                            var rows = table.Elements<TableRow>();

                            for (int i = 0; i < rows.Count(); i++)
                            {
                                var cells = rows.ElementAt(i).Elements<TableCell>();
                                for (int j = 0; j < cells.Count(); j++)
                                {
                                    var cell = cells.ElementAt(j);
                                    var tcpr = cell.TableCellProperties;
                                    string border = "";
                                    // A side counts as drawn when its line element exists in tcPr
                                    // and has no noFill child. A border coming only from a table
                                    // style is not seen, because only tcPr is inspected.
                                    if (tcpr.TopBorderLineProperties != null && !tcpr.TopBorderLineProperties.Elements<NoFill>().Any())
                                    {
                                        border += "t";
                                    }
                                    if (tcpr.RightBorderLineProperties != null && !tcpr.RightBorderLineProperties.Elements<NoFill>().Any())
                                    {
                                        border += "r";
                                    }
                                    if (tcpr.BottomBorderLineProperties != null && !tcpr.BottomBorderLineProperties.Elements<NoFill>().Any())
                                    {
                                        border += "b";
                                    }
                                    if (tcpr.LeftBorderLineProperties != null && !tcpr.LeftBorderLineProperties.Elements<NoFill>().Any())
                                    {
                                        border += "l";
                                    }
                                    // Row and column are joined with no separator, so row 1,
                                    // column 2 gives the key 12. With only inner borders, the
                                    // top-left cell of a 4×3 table yields rb, an inner cell trbl
                                    // and the bottom-right cell tl, because the letters are always
                                    // added in t, r, b, l order.
                                    prs.Add(i.ToString() + j.ToString(), border);
                                }
                            }
                        }

                        return prs;
                    });
                    try
                    {
                        // 评分点7.5
                        ScorePoint score = new ScorePoint(
                            "7.5",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                getPropertiesDelegate19,
                                null,
                                CheckPrs.CheckMode.Equal
                                )
                            );
                        score.setDescription("PPT.pptx中，第6张幻灯片中的表格应设置为只有内边框");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前表格未设置只有内边框");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.5异常!(" + ex.Message + ")");
                    }

                    // 评分点8.1.1
                    GetPrs.GetPropertiesDelegate getPropertiesDelegate20 = new GetPrs.GetPropertiesDelegate(delegate (ref PresentationDocument doc)
                    {
                        JObject prs = new JObject();
                        JObject pr = new JObject();

                        // Collects up to four shapes on slide 7, each the (i+1)-th match among the
                        // listed names or kinds. Each shape's attributes are flattened into pr
                        // under the prefixes 0_ to 3_. A missing shape leaves its prefix absent,
                        // and the size and spacing tests then write nothing.
                        for(int i = 0; i < 4; i++)
                        {
                            Shape shape = Common.GetShapeInSlide(
                                ref doc,
                                7,
                                "",
                                "",
                                new List<string> { "矩形: 棱台", "棱台", "顶点", "底面", "侧面", "高" },
                                i + 1);

                            if (shape != null)
                            {
                                Common.GetAllAttributes(shape, i.ToString(), ref pr);
                            }
                        }
                        // Widths must agree with their neighbour, in match order, within 10 EMU.
                        // Example: 1,800,000, 1,800,005, 1,800,009 and 1,800,012 pass, because
                        // each neighbouring pair differs by less than 10 even though the first and
                        // last differ by 12.
                        if(pr["0_spPr_xfrm_ext_cx"] != null && pr["1_spPr_xfrm_ext_cx"] != null && pr["2_spPr_xfrm_ext_cx"] != null && pr["3_spPr_xfrm_ext_cx"] != null)
                        {
                            int n1 = 0, n2 = 10, n3 = 20, n4 = 30;
                            List<int> values = new List<int>();

                            // int.TryParse stores 0 in the out variable when the text does not
                            // parse, so a non-numeric value takes part as 0.
                            int.TryParse(pr["0_spPr_xfrm_ext_cx"].ToString(), out n1);
                            int.TryParse(pr["1_spPr_xfrm_ext_cx"].ToString(), out n2);
                            int.TryParse(pr["2_spPr_xfrm_ext_cx"].ToString(), out n3);
                            int.TryParse(pr["3_spPr_xfrm_ext_cx"].ToString(), out n4);

                            if(Math.Abs(n1-n2)<10 && Math.Abs(n2-n3)<10 && Math.Abs(n3-n4)<10)
                            {
                                prs.Add("ext_cx", true);
                            }
                        }

                        // Heights follow the same neighbour-within-10-EMU rule as widths, under
                        // their own flag.
                        if (pr["0_spPr_xfrm_ext_cy"] != null && pr["1_spPr_xfrm_ext_cy"] != null && pr["2_spPr_xfrm_ext_cy"] != null && pr["3_spPr_xfrm_ext_cy"] != null)
                        {
                            int n1 = 0, n2 = 10, n3 = 20, n4 = 30;
                            int.TryParse(pr["0_spPr_xfrm_ext_cy"].ToString(), out n1);
                            int.TryParse(pr["1_spPr_xfrm_ext_cy"].ToString(), out n2);
                            int.TryParse(pr["2_spPr_xfrm_ext_cy"].ToString(), out n3);
                            int.TryParse(pr["3_spPr_xfrm_ext_cy"].ToString(), out n4);

                            if (Math.Abs(n1 - n2) < 10 && Math.Abs(n2 - n3) < 10 && Math.Abs(n3 - n4) < 10)
                            {
                                prs.Add("ext_cy", true);
                            }
                        }

                        // Gaps between top offsets must be exactly equal, with no tolerance, and
                        // the shapes are taken in match order. Offsets 1,000,000, 2,000,000,
                        // 3,000,000 and 4,000,000 give gaps of 1,000,000 each and set dist. The
                        // same values found as 1,000,000, 3,000,000, 2,000,000 and 4,000,000 give
                        // gaps of 2,000,000 and 1,000,000 and do not.
                        if(pr["0_spPr_xfrm_off_y"] != null && pr["1_spPr_xfrm_off_y"] != null && pr["2_spPr_xfrm_off_y"] != null && pr["3_spPr_xfrm_off_y"] != null)
                        {
                            List<int> values = new List<int>();
                            int n1 = 0, n2 = 10, n3 = 20, n4 = 30;

                            int.TryParse(pr["0_spPr_xfrm_off_y"].ToString(), out n1);
                            int.TryParse(pr["1_spPr_xfrm_off_y"].ToString(), out n2);
                            int.TryParse(pr["2_spPr_xfrm_off_y"].ToString(), out n3);
                            int.TryParse(pr["3_spPr_xfrm_off_y"].ToString(), out n4);
                            values.Add(n1);
                            values.Add(n2);
                            values.Add(n3);
                            values.Add(n4);
                            values.Sort();

                            if (Math.Abs(n1 - n2) == Math.Abs(n2 - n3) && Math.Abs(n3 - n2) == Math.Abs(n3 - n4))
                            {
                                prs.Add("dist", true);
                            }
                        }

                        return prs;
                    });
                    try
                    {
                        // 评分点8.1.1
                        ScorePoint score = new ScorePoint(
                            "8.1.1",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                getPropertiesDelegate20,
                                null,
                                CheckPrs.CheckMode.Equal
                                )
                            );
                        score.setDescription("PPT.pptx中，第7张幻灯片中应插入4个形状大小一样，且纵向等距分布的棱台形状");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前未插入4个形状大小都一样且纵向等距分布的棱台形状");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1.1异常!(" + ex.Message + ")");
                    }

                    // 评分点8.1.2
                    GetPrs.GetPropertiesDelegate getPropertiesDelegate21 = new GetPrs.GetPropertiesDelegate(delegate (ref PresentationDocument doc)
                    {
                        JObject prs = new JObject();
                        JObject pr = new JObject();

                        // Finds the first shape on slide 7 whose text is 顶点 among the listed kinds
                        // or names. Its drawing id is the value a trigger animation refers to.
                        Shape shape = Common.GetShapeInSlide(
                                ref doc,
                                7,
                                "顶点",
                                "",
                            new List<string> { "矩形: 棱台", "棱台", "顶点" },
                            1);

                        string shapeId = "";
                        if(shape != null)
                        {
                            // The id is kept as text so it can be compared with the spid of each
                            // spTgt found in the timing tree.
                            shapeId = shape.NonVisualShapeProperties.NonVisualDrawingProperties.Id.ToString();
                        }

                        // The null check that follows covers a slide 7 for which no timing tree is
                        // returned.
                        Timing timing = Common.GetTiming(ref doc, 7);

                        SequenceTimeNode eft = null;
                        if(shapeId.Length>0 && timing != null)
                        {
                            // A triggered animation is stored as a sequence whose start condition
                            // names the clicked shape under tgtEl/spTgt. The first sequence whose
                            // first target element points at this shape's id is taken, and break
                            // stops further matches. Only that condition's own attributes, such as
                            // its event, go into prs.
                            foreach (SequenceTimeNode se in timing.Descendants<SequenceTimeNode>())
                            {
                                if(se.CommonTimeNode.StartConditionList != null)
                                {
                                    var sc = se.CommonTimeNode.StartConditionList;
                                    var te = sc.Descendants<TargetElement>().FirstOrDefault();
                                    if(te != null && te.ShapeTarget.ShapeId.ToString() == shapeId)
                                    {
                                        eft = se;
                                        if (sc.Elements<Condition>().Any())
                                        {
                                            Common.GetCurrentElementAttributes(sc.Elements<Condition>().First(), "", ref prs);
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                        if(eft != null)
                        {
                            // The last ChildTimeNodeList under the sequence, in document order, is
                            // flattened into pr. It supplies the keys read below.
                            ChildTimeNodeList child = eft.Descendants<ChildTimeNodeList>().LastOrDefault();
                            if(child != null)
                            {
                                Common.GetAllAttributes(child, "", ref pr);
                            }
                        }
                        // Only these two keys are copied from the flattened child list. Each is
                        // optional, so a missing effect just leaves it out and the object holds
                        // only the condition attributes.
                        if(pr["_evt"] != null)
                        {
                            prs.Add("_evt", pr["_evt"]);
                        }
                        // The key name follows the set, to and strVal nesting, which is how an
                        // animation step records a string value such as a visibility change.
                        if (pr["_set_to_strVal_val"] != null)
                        {
                            prs.Add("_set_to_strVal_val", pr["_set_to_strVal_val"]);
                        }

                        return prs;
                    });
                    try
                    {
                        // 评分点8.1.2
                        ScorePoint score = new ScorePoint(
                            "8.1.2",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                getPropertiesDelegate21,
                                null,
                                CheckPrs.CheckMode.Equal
                                )
                            );
                        score.setDescription("PPT.pptx中，第7张幻灯片应设置单击形状“顶点”时，圆锥上方顶点对应的红圆点出现的动画触发效果");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前“顶点”形状的动画触发效果未设置正确");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1.2异常!(" + ex.Message + ")");
                    }

                    // 评分点8.2.1
                    GetPrs.GetPropertiesDelegate getPropertiesDelegate22 = new GetPrs.GetPropertiesDelegate(delegate (ref PresentationDocument doc)
                    {
                        JObject prs = new JObject();
                        JObject pr = new JObject();

                        // The same trigger lookup as 8.1.2, for the shape labelled 底面.
                        Shape shape = Common.GetShapeInSlide(
                                ref doc,
                                7,
                                "底面",
                                "",
                            new List<string> { "矩形: 棱台", "棱台", "底面" },
                            1);

                        string shapeId = "";
                        if(shape != null)
                        {
                            shapeId = shape.NonVisualShapeProperties.NonVisualDrawingProperties.Id.ToString();
                        }

                        Timing timing = Common.GetTiming(ref doc, 7);

                        SequenceTimeNode eft = null;
                        if(shapeId.Length>0 && timing != null)
                        {
                            foreach(SequenceTimeNode slt in timing.Descendants<SequenceTimeNode>())
                            {
                                if(slt.CommonTimeNode.StartConditionList != null)
                                {
                                    var sc = slt.CommonTimeNode.StartConditionList;
                                    var te = sc.Descendants<TargetElement>().FirstOrDefault();
                                    if (te != null && te.ShapeTarget.ShapeId.ToString() == shapeId)
                                    {
                                        eft = slt;
                                        if (sc.Elements<Condition>().Any())
                                        {
                                            Common.GetCurrentElementAttributes(sc.Elements<Condition>().First(), "", ref prs);
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                        if (eft != null)
                        {
                            ChildTimeNodeList child = eft.Descendants<ChildTimeNodeList>().LastOrDefault();
                            if (child != null)
                            {
                                Common.GetAllAttributes(child, "", ref pr);
                            }
                        }
                        if (pr["_evt"] != null)
                        {
                            prs.Add("_evt", pr["_evt"]);
                        }
                        if (pr["_set_to_strVal_val"] != null)
                        {
                            prs.Add("_set_to_strVal_val", pr["_set_to_strVal_val"]);
                        }

                        return prs;
                    });
                    try
                    {
                        // 评分点8.2.1
                        ScorePoint score = new ScorePoint(
                            "8.2.1",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                getPropertiesDelegate22,
                                null,
                                CheckPrs.CheckMode.Equal
                                )
                            );
                        score.setDescription("PPT.pptx中，第7张幻灯片应设置单击形状“底面”时，包含文本“底面是圆形”的圆形出现的动画触发效果");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前“底面”形状的动画触发效果未设置正确");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2.1异常!(" + ex.Message + ")");
                    }

                    // 评分点8.3.1
                    GetPrs.GetPropertiesDelegate getPropertiesDelegate23 = new GetPrs.GetPropertiesDelegate(delegate (ref PresentationDocument doc)
                    {
                        JObject prs = new JObject();
                        JObject pr = new JObject();

                        // The same trigger lookup as 8.1.2, for the shape labelled 侧面.
                        Shape shape = Common.GetShapeInSlide(
                                ref doc,
                                7,
                                "侧面",
                                "",
                            new List<string> { "矩形: 棱台", "棱台", "侧面" },
                            1);

                        string shapeId = "";
                        if(shape != null)
                        {
                            shapeId = shape.NonVisualShapeProperties.NonVisualDrawingProperties.Id.ToString();
                        }

                        Timing timing = Common.GetTiming(ref doc, 7);

                        SequenceTimeNode eft = null;
                        if(shapeId.Length>0 && timing != null)
                        {
                            foreach(SequenceTimeNode slt in timing.Descendants<SequenceTimeNode>())
                            {
                                if(slt.CommonTimeNode.StartConditionList != null)
                                {
                                    var sc = slt.CommonTimeNode.StartConditionList;
                                    var te = sc.Descendants<TargetElement>().FirstOrDefault();
                                    if (te != null && te.ShapeTarget.ShapeId.ToString() == shapeId)
                                    {
                                        eft = slt;
                                        if (sc.Elements<Condition>().Any())
                                        {
                                            Common.GetCurrentElementAttributes(sc.Elements<Condition>().First(), "", ref prs);
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                        if (eft != null)
                        {
                            ChildTimeNodeList child = eft.Descendants<ChildTimeNodeList>().LastOrDefault();
                            if (child != null)
                            {
                                Common.GetAllAttributes(child, "", ref pr);
                            }
                        }
                        if (pr["_evt"] != null)
                        {
                            prs.Add("_evt", pr["_evt"]);
                        }
                        if (pr["_set_to_strVal_val"] != null)
                        {
                            prs.Add("_set_to_strVal_val", pr["_set_to_strVal_val"]);
                        }

                        return prs;
                    });
                    try
                    {
                        // 评分点8.3.1
                        ScorePoint score = new ScorePoint(
                            "8.3.1",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                getPropertiesDelegate23,
                                null,
                                CheckPrs.CheckMode.Equal
                                )
                            );
                        score.setDescription("PPT.pptx中，第7张幻灯片应设置单击形状“侧面”时，包含文本“侧面是扇形”的扇形出现的动画触发效果");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前“侧面”形状的动画触发效果未设置正确");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.3.1异常!(" + ex.Message + ")");
                    }

                    // 评分点8.4.1
                    GetPrs.GetPropertiesDelegate getPropertiesDelegate24 = new GetPrs.GetPropertiesDelegate(delegate (ref PresentationDocument doc)
                    {
                        JObject prs = new JObject();
                        JObject pr = new JObject();

                        // The same trigger lookup as 8.1.2, for the shape labelled 高.
                        Shape shape = Common.GetShapeInSlide(
                                ref doc,
                                7,
                                "高",
                                "",
                            new List<string> { "矩形: 棱台", "棱台", "高" },
                            1);

                        string shapeId = "";
                        if(shape != null)
                        {
                            shapeId = shape.NonVisualShapeProperties.NonVisualDrawingProperties.Id.ToString();
                        }

                        Timing timing = Common.GetTiming(ref doc, 7);

                        SequenceTimeNode eft = null;
                        // An empty shapeId means the 高 shape was not found. The timing tree is
                        // then not searched and only an empty object can come back.
                        if(shapeId.Length>0 && timing != null)
                        {
                            foreach(SequenceTimeNode slt in timing.Descendants<SequenceTimeNode>())
                            {
                                if(slt.CommonTimeNode.StartConditionList != null)
                                {
                                    var sc = slt.CommonTimeNode.StartConditionList;
                                    var te = sc.Descendants<TargetElement>().FirstOrDefault();
                                    if (te != null && te.ShapeTarget.ShapeId.ToString() == shapeId)
                                    {
                                        eft = slt;
                                        if (sc.Elements<Condition>().Any())
                                        {
                                            Common.GetCurrentElementAttributes(sc.Elements<Condition>().First(), "", ref prs);
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                        if (eft != null)
                        {
                            ChildTimeNodeList child = eft.Descendants<ChildTimeNodeList>().LastOrDefault();
                            if (child != null)
                            {
                                Common.GetAllAttributes(child, "", ref pr);
                            }
                        }
                        if (pr["_evt"] != null)
                        {
                            prs.Add("_evt", pr["_evt"]);
                        }
                        if (pr["_set_to_strVal_val"] != null)
                        {
                            prs.Add("_set_to_strVal_val", pr["_set_to_strVal_val"]);
                        }

                        return prs;
                    });
                    try
                    {
                        // 评分点8.4.1
                        ScorePoint score = new ScorePoint(
                            "8.4.1",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                getPropertiesDelegate24,
                                null,
                                CheckPrs.CheckMode.Equal
                                )
                            );
                        score.setDescription("PPT.pptx中，第7张幻灯片应设置单击形状“高”时，圆锥中的横竖两条直线出现的动画触发效果");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前“高”形状的动画触发效果未设置正确");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.4.1异常!(" + ex.Message + ")");
                    }

                    // 评分点9.1.1
                    GetPrs.GetPropertiesDelegate getPropertiesDelegate25 = new GetPrs.GetPropertiesDelegate(delegate (ref PresentationDocument doc)
                    {
                        JObject prs = new JObject();

                        Slide slide = Common.GetSlide(ref doc, 8);
                        JObject pr = new JObject();
                        if (slide != null)
                        {
                            // Each lookup takes the first paragraph anywhere on slide 8 whose text
                            // contains the word, across all shapes. 高 is a single character, so
                            // any earlier paragraph containing it is picked first.
                            var prg = slide.Descendants<Paragraph>().Where(p=>p.InnerText.Contains("高")).FirstOrDefault();
                            var prg1 = slide.Descendants<Paragraph>().Where(p => p.InnerText.Contains("底面周长")).FirstOrDefault();
                            var prg2 = slide.Descendants<Paragraph>().Where(p => p.InnerText.Contains("表面积")).FirstOrDefault();
                            var prg3 = slide.Descendants<Paragraph>().Where(p => p.InnerText.Contains("体积")).FirstOrDefault();
                            if (prg != null){
                                if(prg.ParagraphProperties!=null)
                                {
                                    // GetAllAttributes flattens the paragraph properties under the
                                    // prefix pPr, so the bullet character ends up in
                                    // pPr_buChar_char.
                                    Common.GetAllAttributes(prg.ParagraphProperties, "pPr", ref pr);
                                }
                                if (pr["pPr_buChar_char"] != null)
                                {
                                    // The bullet character is stored under the search word itself.
                                    // That word is what stands in the result for the {key}
                                    // placeholder of this point's wrong-info template.
                                    prs["高"] = pr["pPr_buChar_char"];
                                }
                            }
                            // pr is shared scratch space. Clearing it between paragraphs stops one
                            // paragraph's bullet from being reported for the next paragraph when
                            // that one has no buChar.
                            pr.RemoveAll();
                            if (prg1 != null){
                                if (prg1.ParagraphProperties != null)
                                {
                                    Common.GetAllAttributes(prg1.ParagraphProperties, "pPr", ref pr);
                                }
                                if (pr["pPr_buChar_char"] != null)
                                {
                                    prs["底面周长"] = pr["pPr_buChar_char"];
                                }
                            }
                            pr.RemoveAll();
                            if (prg2 != null){
                                if (prg2.ParagraphProperties != null)
                                {
                                    Common.GetAllAttributes(prg2.ParagraphProperties, "pPr", ref pr);
                                }
                                if (pr["pPr_buChar_char"] != null)
                                {
                                    prs["表面积"] = pr["pPr_buChar_char"];
                                }
                            }
                            pr.RemoveAll();
                            if (prg3 != null){
                                if (prg3.ParagraphProperties != null)
                                {
                                    Common.GetAllAttributes(prg3.ParagraphProperties, "pPr", ref pr);
                                }
                                if (pr["pPr_buChar_char"] != null)
                                {
                                    prs["体积"] = pr["pPr_buChar_char"];
                                }
                            }
                        }

                        return prs;
                    });
                    try
                    {
                        // 评分点9.1.1
                        ScorePoint score = new ScorePoint(
                            "9.1.1",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                getPropertiesDelegate25,
                                null,
                                CheckPrs.CheckMode.Equal
                                )
                            );
                        score.setDescription("PPT.pptx中，第8张幻灯片中的文本内容应设置项目符号，符号的字符代码为“25B2”");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前文本{key}的项目符号未设置正确");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.1.1异常!(" + ex.Message + ")");
                    }

                    // 评分点9.2
                    GetPrs.GetPropertiesDelegate getPropertiesDelegate26 = new GetPrs.GetPropertiesDelegate(delegate (ref PresentationDocument doc)
                    {
                        JObject prs = new JObject();

                        Slide slide = Common.GetSlide(ref doc, 8);
                        if (slide != null)
                        {
                            // Descendants lists every paragraph on slide 8 in document order.
                            // ElementAt(1) is therefore the second paragraph of the whole slide,
                            // not necessarily the second line of one particular text box.
                            var q = slide.Descendants<Paragraph>();
                            if (q.Count() >= 2)
                            {
                                var p = q.ElementAt(1);
                                // Only an a14:m element that is a direct child of that paragraph
                                // is considered. Without one, the object stays empty.
                                if (p.Elements<DocumentFormat.OpenXml.Office2010.Drawing.TextMath>().Any())
                                {
                                    string str = p.Elements<DocumentFormat.OpenXml.Office2010.Drawing.TextMath>().First().OuterXml;
                                    string str2 = "";
                                    // The equation XML is reduced to a signature string. After
                                    // splitting on '>', each piece is text followed by the start
                                    // of the next tag. The part before '<' is text content, and a
                                    // tag piece ending in one of the tested names adds a marker.
                                    // Example: <m:e><m:t>r</m:t></m:e> splits into <m:e, <m:t,
                                    // r</m:t, </m:e and an empty piece, giving e + r + e = ere.
                                    foreach (string s in str.Split('>'))
                                    {
                                        str2 += s.Split('<').First();
                                        // The tests are ordinal-style EndsWith checks on the
                                        // piece, so a tag carrying attributes ends in a quote and
                                        // adds no marker. A piece ending in sup adds sSup, and one
                                        // ending in sSup adds sup. m:sSup ends in capital Sup and
                                        // so falls through to the last branch.
                                        if (s.EndsWith("rad"))
                                        {
                                            str2 += "rad";
                                        }
                                        else if (s.EndsWith("e"))
                                        {
                                            str2 += "e";
                                        }
                                        else if (s.EndsWith("sup"))
                                        {
                                            str2 += "sSup";
                                        }
                                        else if (s.EndsWith("sSup"))
                                        {
                                            str2 += "sup";
                                        }
                                    }
                                    // m holds the signature. No m key means no equation was found
                                    // in that paragraph.
                                    prs.Add("m", str2);
                                }
                            }
                        }

                        return prs;
                    });
                    try
                    {
                        // 评分点9.2
                        ScorePoint score = new ScorePoint(
                            "9.2",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                getPropertiesDelegate26,
                                null,
                                CheckPrs.CheckMode.Equal
                                )
                            );
                        score.setDescription("PPT.pptx中，第8张幻灯片中第2行文本开头应插入公式");
                        score.setSolution("");
                        score.setTotalScore(1);
                        score.setWrongInfoTemplet("当前第2行段落开头未插入公式");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string info in score.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + ex.Message + ")");
                    }
                    // The answer document is closed once every point has run. The catch around
                    // each point keeps exceptions from skipping this line.
                    answer_doc.Close();
                }
                // Closed after the answer branch, whether or not the answer file opened.
                user_doc.Close();
            }
            // data is added only when at least one point produced a result, so a run where a file
            // failed to open has no data key at all.
            if (result.HasValues)
            {
                results.Add("data", result);
            }
            // Each array is added only when it has entries. Consumers must therefore treat
            // OpenDocErrors and WrongInfo as optional keys.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Score sums getUserScore over the points that reached that call. The weights set
            // above total 20.
            results.Add("Score", totalScore);
            // Count is the number of entries in data. It can be below 36 when points threw before
            // result.Add, and it is 0 when either document failed to open.
            results.Add("Count", result.Count);
            // The same constant is written on every call, whatever the outcome.
            results.Add("Style", "Table");

            return results;
        }
    }
}
