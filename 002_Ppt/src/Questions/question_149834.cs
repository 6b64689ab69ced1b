/*
 * Grades two PowerPoint files from a user folder against files of the same name in an answer
 * folder, and returns a JSON object with per-point results, file-opening errors, wrong-answer
 * messages and a total score. Check opens PPT1.pptx from both folders, runs eight score points on
 * the rounded-rectangle shapes of one slide, and closes both documents. It then does the same for
 * PPT2.pptx, with six score points on a freeform logo shape. Each score point either builds a
 * GetPropertiesDelegate that reads a JObject of properties from a document and hands it to
 * CheckPrs.CheckOpenXmlElementProperties, or names property keys for
 * CheckPrs.CheckShapePropertiesInSlide. The ScorePoint's result, score and messages then
 * accumulate in instance fields that are never reset, so each instance serves one Check call.
 */
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Presentation;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using Shape = DocumentFormat.OpenXml.Presentation.Shape;


namespace Ppt.Questions
{
    class question_149834
    {
        /// <summary>
        /// Returns a constant, so this question reports itself as available whatever files exist.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Built at the end of Check. JObject.Add throws when a property name already exists, so a
        /// second Check on the same instance throws at the unconditional "Score" entry.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Holds the result objects of the score points that finished without throwing, in order
        /// from 1.1 to 2.6. Its count becomes the "Count" entry, so a point that threw is not
        /// counted.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Error strings yielded by Common.OpenDoc for any of the four files. They are reported as
        /// "OpenDocErrors" only when there is at least one.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Receives each score point's own wrong-info messages, plus one text for every point that
        /// threw, built from the point id and the exception message.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over the points that completed. It starts at the default 0.0
        /// because nothing assigns it first.
        /// </summary>
        private double totalScore;

        /// <summary>
        /// Each user/answer pair has the same file name. The two files are told apart only by the
        /// folder passed to OpenDoc: user_file_path or answer_file_path.
        /// </summary>
        private const string user_file1 = "PPT1.pptx";
        private const string answer_file1 = "PPT1.pptx";
        private const string user_file2 = "PPT2.pptx";
        private const string answer_file2 = "PPT2.pptx";

        /// <summary>
        /// The documents are fields so they can be passed by ref to Common, CheckPrs and GetPrs.
        /// Each opened pair is closed and set back to null once its part has been graded.
        /// </summary>
        private DocumentFormat.OpenXml.Packaging.PresentationDocument user_doc1;
        private DocumentFormat.OpenXml.Packaging.PresentationDocument answer_doc1;
        private DocumentFormat.OpenXml.Packaging.PresentationDocument user_doc2;
        private DocumentFormat.OpenXml.Packaging.PresentationDocument answer_doc2;


        /// <summary>
        /// 评分方法
        /// </summary>
        /// <param name="user_file_path">用户文档完整路径</param>
        /// <param name="source_file_path">原始文档文件夹路径</param>
        /// <param name="answer_file_path">标准答案文件夹路径</param>
        /// <returns>dynamic object with all score data</returns>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Opening errors are collected without stopping the method. PPT1's points run only
            // when both the user and answer documents end up non-null, and PPT2 is opened
            // afterwards in every case.
            foreach (var strae in Common.OpenDoc(user_file_path, user_file1, ref user_doc1))
                openDocErrors.Add(strae);

            if (user_doc1 != null)
            {
                foreach (var strae in Common.OpenDoc(answer_file_path, answer_file1, ref answer_doc1))
                    openDocErrors.Add(strae);

                if (answer_doc1 != null)
                {
                    // Each score point assigns GPSD a new lambda. CheckOpenXmlElementProperties
                    // receives it together with both documents by ref, so the same
                    // property-reading code is applied to the user file and the answer file.
                    GetPrs.GetPropertiesDelegate GPSD;
                    GPSD = (ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc) =>
                    {
                        var pr = new JObject();

                        // Every PPT1 lambda works on the slide that Common.GetSlide returns for
                        // 11. If the slide is null, the Descendants call below throws, and the
                        // exception is recorded in the catch of this score point if it reaches
                        // there.
                        var sd = Common.GetSlide(ref doc, 11);

                        // Only slots 0 to 2 are ever written, because the filling loop runs only
                        // when exactly three shapes match.
                        int[] cx = new int[5];
                        int[] cy = new int[5];

                        // Descendants also reaches shapes nested inside groups. Shapes are matched
                        // by a name containing "圆角", not by geometry, so any shape with that text
                        // in its name counts and a renamed rounded rectangle does not.
                        var shp = sd.Descendants<Shape>().Where(s => s.NonVisualShapeProperties.NonVisualDrawingProperties.Name.ToString().Contains("圆角"));
                        // With no matching shape, pr stays empty. With a count other than 3, it
                        // holds only Count=false. Only with exactly 3 shapes does it hold an
                        // Extents entry.
                        if (shp.Any())
                        {
                            if (shp.Count() != 3)
                            {
                                pr.Add("Count", false);
                            }

                            else
                            {
                                for (int i = 0; i < shp.Count(); i++)
                                {
                                    var sp = shp.ElementAt(i);
                                    // When Transform2D or Extents is missing, the ?. chain yields
                                    // null and int.Parse throws, as it also does for a value
                                    // outside the int range. Either exception ends this lambda.
                                    cx[i] = int.Parse(sp.ShapeProperties?.Transform2D?.Extents?.Cx?.ToString());
                                    cy[i] = int.Parse(sp.ShapeProperties?.Transform2D?.Extents?.Cy?.ToString());
                                }
                                // Sizes must match exactly in EMU, with no tolerance. Widths
                                // 1800000 for all three and heights 720000, 720000, 720001 give
                                // Extents=false.
                                if (cx[0] == cx[1] && cx[0] == cx[2] && cy[0] == cy[1] && cy[0] == cy[2])
                                {
                                    pr.Add("Extents", true);
                                }
                                else
                                {
                                    pr.Add("Extents", false);
                                }
                            }
                        }
                        return pr;
                    };
                    try
                    {
                        // Point 1.1 is worth 10 and each of the other seven PPT1 points is worth
                        // 5, so PPT1's configured totals add up to 45.
                        var sp = new ScorePoint("1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc1, ref answer_doc1, GPSD));
                        sp.setDescription("PPT1.pptx中，编号为10的幻灯片中应插入“3个”同样大小的“圆角矩形”形状");
                        sp.setSolution("");
                        sp.setTotalScore(10);
                        sp.setWrongInfoTemplet("编号为10的幻灯片中未插入3个同样大小的“圆角矩形”形状");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());

                        totalScore += sp.getUserScore();
                        foreach (var wi in sp.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception e)
                    {
                        // A point that throws adds no data entry and no score, only this message.
                        // Grading then goes on with the next point.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }

                    
                    // Unlike 1.1, this lambda takes only direct children of the shape tree and
                    // selects them by the preset geometry "roundRect", so shape names and grouped
                    // shapes play no part here.
                    GPSD = (ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc) =>
                    {
                        var pr = new JObject();

                        var sd = Common.GetSlide(ref doc, 11);

                       // If the slide, its common data or its shape tree is absent, the chain
                       // yields null and pr is returned empty.
                       var shp = sd?.CommonSlideData?.ShapeTree?.Elements<Shape>()
                        .Where(sp => sp.ShapeProperties.Elements<PresetGeometry>().FirstOrDefault()?.Preset?.ToString() == "roundRect");

                        // Top alignment is taken as three equal Y offsets. pr receives
                        // v_align=true only in that case and is otherwise returned empty rather
                        // than holding a false entry.
                        if (shp != null && shp.Count() == 3)
                        {
                            List<int> voffx = new List<int>();
                            for (int i = 0; i < shp.Count(); i++)
                            {
                                var sp = shp.ElementAt(i);
                                // Offsets are compared exactly: 1000000, 1000000 and 1000050 fail
                                // the test.
                                voffx.Add(int.Parse(sp.ShapeProperties.Transform2D.Offset.Y.ToString()));
                            }
                            if(voffx[0]==voffx[1]&&voffx[0] == voffx[2])
                            {
                                pr.Add("v_align", true);
                            }
                        }
                         return pr;
                    };
                    try
                    {
                        var sp = new ScorePoint("1.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc1, ref answer_doc1, GPSD));
                        sp.setDescription("PPT1.pptx中，3个形状的对齐方式应设置为“顶端对齐”");
                        sp.setSolution("同上。");
                        sp.setTotalScore(5);
                        sp.setWrongInfoTemplet("幻灯片中的“圆角矩形”形状的个数错误，或者3个“圆角”形状未设置顶端对齐");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());

                        totalScore += sp.getUserScore();
                        foreach (var wi in sp.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }


                    // Checks horizontal distribution of the same three roundRect shapes that 1.2
                    // selects, again only when exactly three are found.
                    GPSD = (ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc) =>
                    {
                        var pr = new JObject();

                        var sd = Common.GetSlide(ref doc, 11);

                        var shp = sd?.CommonSlideData?.ShapeTree?.Elements<Shape>()
                       .Where(sp => sp.ShapeProperties.Elements<PresetGeometry>().FirstOrDefault()?.Preset?.ToString() == "roundRect");

                        if (shp != null && shp.Count() == 3)
                        {
                            // Stores X offset and width in pairs, so shape i occupies slots 2i and
                            // 2i+1, six entries in all.
                            List<int> vcx = new List<int>();
                            for (int i = 0; i < shp.Count(); i++)
                            {
                                var sp = shp.ElementAt(i);
                                vcx.Add(int.Parse(sp.ShapeProperties.Transform2D.Offset.X.ToString()));
                                vcx.Add(int.Parse(sp.ShapeProperties.Transform2D.Extents.Cx.ToString()));
                            }
                            // Sorts the three pairs by X offset, comparing slot 0 with slots 2 and
                            // 4 and then slot 2 with slot 4, and swapping each width along with
                            // its offset. For example, X values 300, 0, 150 become 0, 300, 150 at
                            // the first swap and 0, 150, 300 at the last.
                            for(int i = 0; i < 3; i+= 2)
                            {
                                for (int j= i+2;j<5;j+=2)
                                {
                                    if (vcx[j]<vcx[i])
                                    {
                                        int t = vcx[i];
                                        vcx[i] = vcx[j];
                                        vcx[j] = t;
                                        t = vcx[i+1];
                                        vcx[i+1] = vcx[j+1];
                                        // Horizontal distribution is judged from the gaps between
                                        // the shapes, not from the shape widths. After the pairs
                                        // are sorted, gap1 = x1 - x0 - cx0 and gap2 = x2 - x1 -
                                        // cx1, and the expression below is |gap1 - gap2|, an unsigned
                                        // difference. For example, x0=0, cx0=100, x1=150, cx1=100
                                        // and x2=300 give gap1=50 and gap2=50, a difference of 0,
                                        // so the check passes.
                                        vcx[j+1] = t;
                                    }
                                }
                            }
                            // The tolerance is under 100 EMU. h_algn is only ever added as true,
                            // so an uneven spacing leaves pr empty.
                            if (Math.Abs(vcx[2]-vcx[1]-vcx[0]-vcx[4]+vcx[3]+vcx[2]) < 100)
                            {
                                pr.Add("h_algn", true);
                            }

                        }

                        return pr;
                    };
                    try
                    {
                        var sp = new ScorePoint("1.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc1, ref answer_doc1, GPSD));
                        sp.setDescription("PPT1.pptx中，3个形状的对齐方式应设置为“横向分布”");
                        sp.setSolution("");
                        sp.setTotalScore(5);
                        sp.setWrongInfoTemplet("幻灯片中的“圆角矩形”形状的个数错误，或者3个“圆角矩形”形状未设置横向均匀分布");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());

                        totalScore += sp.getUserScore();
                        foreach (var wi in sp.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }


                    GPSD = (ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc) =>
                    {
                        var pr = new JObject();

                        var sd = Common.GetSlide(ref doc, 11);

                        int[] offx = new int[5];

                        // Uses the same name-based selection as 1.1. A count other than 3 gives
                        // Count=false and no text entry.
                        var shp = sd.Descendants<Shape>().Where(s => s.NonVisualShapeProperties.NonVisualDrawingProperties.Name.ToString().Contains("圆角"));
                        if (shp.Any())
                        {
                            if (shp.Count() != 3)
                            {
                                pr.Add("Count", false);
                            }
                            else
                            {
                                for (int i = 0; i < shp.Count(); i++)
                                {
                                    var sp = shp.ElementAt(i);
                                    offx[i] = int.Parse(sp.ShapeProperties?.Transform2D?.Offset?.X?.ToString());
                                }
                                // Finds the leftmost shape by smallest X offset. The strict
                                // comparison keeps the earliest index on ties, so offsets 300,
                                // 100, 200 give k=1, and 100, 100, 200 give k=0.
                                int t = offx[0];
                                int k = 0;
                                for (int i = 0; i < shp.Count(); i++)
                                {
                                    if (offx[i] - t < 0)
                                    {
                                        t = offx[i];
                                        k = i;
                                    }
                                }
                                var s = shp.ElementAt(k);
                                if (s != null)
                                {
                                    // The text is the concatenated inner text of the text body, or
                                    // null when the shape has no text body. Unlike 1.1 to 1.3,
                                    // this entry carries the text itself rather than a boolean.
                                    var text = s.TextBody?.InnerText?.ToString();
                                    pr.Add("text", text);
                                }
                            }
                        }

                        return pr;
                    };
                    try
                    {
                        var sp = new ScorePoint("1.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc1, ref answer_doc1, GPSD));
                        sp.setDescription("PPT1.pptx中，第1个形状中应输入文本“成立联合国”");
                        sp.setSolution("");
                        sp.setTotalScore(5);
                        sp.setWrongInfoTemplet("“第1个形状中未添加文本内容“成立联合国”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());

                        totalScore += sp.getUserScore();
                        foreach (var wi in sp.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }

                    
                    GPSD = (ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc) =>
                    {
                        var pr = new JObject();

                        var sd = Common.GetSlide(ref doc, 11);

                        int[] offx = new int[5];

                        // Uses the same selection as 1.4, but picks the shape whose X offset lies
                        // between the other two.
                        var shp = sd.Descendants<Shape>().Where(s => s.NonVisualShapeProperties.NonVisualDrawingProperties.Name.ToString().Contains("圆角"));
                        if (shp.Any())
                        {
                            if (shp.Count() != 3)
                            {
                                pr.Add("Count", false);
                            }
                            else
                            {
                                for (int i = 0; i < shp.Count(); i++)
                                {
                                    var sp = shp.ElementAt(i);
                                    offx[i] = int.Parse(sp.ShapeProperties?.Transform2D?.Offset?.X?.ToString());
                                }
                                // k tracks the largest X, m the smallest, and n is the first index
                                // that is neither, which gives the middle shape. Offsets 300, 100,
                                // 200 give k=0, m=1, n=2. With all three equal, k and m both stay
                                // 0 and n becomes 1.
                                int t = offx[0];
                                int u = offx[0];
                                int k = 0;
                                int m = 0;
                                int n = 0;
                                for (int i = 0; i < shp.Count(); i++)
                                {
                                    if (offx[i] - t > 0)
                                    {
                                        t = offx[i];
                                        k = i;
                                    }
                                    if (offx[i] - u < 0)
                                    {
                                        u = offx[i];
                                        m = i;
                                    }
                                }
                                // k and m cover at most two of the three indices, so this loop
                                // always finds an n to set before it ends.
                                for(int i=0;i<3;i++)
                                {
                                    if(i!=k&&i!=m)
                                    {
                                        n = i;
                                        break;
                                    }
                                }
                                var s = shp.ElementAt(n);
                                if (s != null)
                                {
                                    var text = s.TextBody?.InnerText?.ToString();
                                    pr.Add("text", text);
                                }
                            }
                        }

                        return pr;
                    };
                    try

                    {
                        var sp = new ScorePoint("1.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc1, ref answer_doc1, GPSD));
                        sp.setDescription("PPT1.pptx中，第2个形状中应输入文本“民族独立”");
                        sp.setSolution("");
                        sp.setTotalScore(5);
                        sp.setWrongInfoTemplet("第2个形状中未添加文本内容为“民族独立”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());

                        totalScore += sp.getUserScore();
                        foreach (var wi in sp.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
                    }


                    
                    GPSD = (ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc) =>
                    {
                        var pr = new JObject();

                        var sd = Common.GetSlide(ref doc, 11);

                        int[] offx = new int[5];

                        // Uses the same selection as 1.4, this time for the rightmost shape.
                        var shp = sd.Descendants<Shape>().Where(s => s.NonVisualShapeProperties.NonVisualDrawingProperties.Name.ToString().Contains("圆角"));
                        if (shp.Any())
                        {
                            if (shp.Count() != 3)
                            {
                                pr.Add("Count", false);
                            }
                            else
                            {
                                for (int i = 0; i < shp.Count(); i++)
                                {
                                    var sp = shp.ElementAt(i);
                                    offx[i] = int.Parse(sp.ShapeProperties?.Transform2D?.Offset?.X?.ToString());
                                }
                                // Picks the largest X offset, keeping the earliest index on ties,
                                // so offsets 300, 100, 200 give k=0.
                                int t = offx[0];
                                int k = 0;
                                for (int i = 0; i < shp.Count(); i++)
                                {
                                    if (offx[i] - t > 0)
                                    {
                                        t = offx[i];
                                        k = i;
                                    }
                                }
                                var s = shp.ElementAt(k);
                                if (s != null)
                                {
                                    var text = s.TextBody?.InnerText?.ToString();
                                    pr.Add("text", text);
                                }
                            }
                        }

                        return pr;
                    };
                    try
                    {
                        var sp = new ScorePoint("1.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc1, ref answer_doc1, GPSD));
                        sp.setDescription("PPT1.pptx中，第3个形状中应输入文本“两极阵营”");
                        sp.setSolution("");
                        sp.setTotalScore(5);
                        sp.setWrongInfoTemplet("第3个形状中未添加文本内容为“两极阵营”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());

                        totalScore += sp.getUserScore();
                        foreach (var wi in sp.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.6异常!(" + e.Message + ")");
                    }


                    GPSD = (ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc) =>
                    {
                        var pr = new JObject();

                        var sd = Common.GetSlide(ref doc, 11);

                        // Keys are numbered font_1, font_2 and so on, in the order qualifying runs
                        // are met across all matched shapes. A run lacking a typeface adds no key,
                        // so pr never holds a false entry, and with no qualifying run it is empty.
                        int n = 1;

                        var shp = sd.Descendants<Shape>()
                          .Where(s => s.NonVisualShapeProperties.NonVisualDrawingProperties.Name.ToString().Contains("圆角"));

                        foreach (var sp in shp)
                        {
                            // Every run-properties element inside the shape's text body is
                            // examined, across all its paragraphs.
                            var rPrs = sp.TextBody.Descendants<RunProperties>();
                            if (rPrs != null)
                            {
                                foreach (var item in rPrs)
                                {
                                    var Latin = item.Elements<LatinFont>().FirstOrDefault()?.Typeface?.ToString();
                                    var ea = item.Elements<EastAsianFont>().FirstOrDefault()?.Typeface?.ToString();
                                    // A run counts only when both its Latin and its East Asian
                                    // typeface are present and non-empty. A run with one of them
                                    // alone is skipped.
                                    if (!string.IsNullOrEmpty(Latin) && !string.IsNullOrEmpty(ea))
                                    {
                                        pr.Add("font_" + n.ToString(), true);
                                        n++;
                                    }
                                }
                            }
                        }

                        return pr;
                    };
                    try
                    {
                        var sp = new ScorePoint("1.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc1, ref answer_doc1, GPSD));
                        sp.setDescription("PPT1.pptx中，形状中的所有文本字体应做适当调整");
                        sp.setSolution("");
                        sp.setTotalScore(5);
                        sp.setWrongInfoTemplet("“圆角矩形”形状中文本字体未适当调整");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());

                        totalScore += sp.getUserScore();
                        foreach (var wi in sp.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + e.Message + ")");
                    }




                    GPSD = (ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc) =>
                    {
                        var pr = new JObject();

                        var sd = Common.GetSlide(ref doc, 11);

                        // Numbers keys the same way as 1.7: Color_1, Color_2 and so on, one for
                        // each run with a non-empty color value.
                        int n = 1;

                        var shp = sd.Descendants<Shape>()
                          .Where(s => s.NonVisualShapeProperties.NonVisualDrawingProperties.Name.ToString().Contains("圆角"));

                        foreach (var sp in shp)
                        {
                            var rPrs = sp.TextBody.Descendants<RunProperties>();
                            if (rPrs != null)
                            {
                                foreach (var item in rPrs)
                                {
                                    // Colors are searched anywhere inside the run properties. A
                                    // scheme color takes precedence, and an RGB color is looked at
                                    // only when the run has no scheme color at all.
                                    var color = item.Descendants<SchemeColor>().FirstOrDefault();
                                    var rgb = item.Descendants<RgbColorModelHex>().FirstOrDefault();
                                    if (color != null)
                                    {
                                        if (!string.IsNullOrEmpty((color.Val).ToString()))
                                        {
                                            pr.Add("Color_" + n.ToString(), true);
                                            n++;
                                        }

                                    }
                                    else if (rgb != null)
                                    {
                                        if (!string.IsNullOrEmpty((rgb.Val).ToString()))
                                        {
                                            pr.Add("Color_" + n.ToString(), true);
                                            n++;
                                        }

                                    }
                                }

                            }
                        }

                        return pr;
                    };
                    try
                    {
                        var sp = new ScorePoint("1.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc1, ref answer_doc1, GPSD));
                        sp.setDescription("PPT1.pptx中，形状中的所有文本颜色应做适当调整");
                        sp.setSolution("");
                        sp.setTotalScore(5);
                        sp.setWrongInfoTemplet("“圆角矩形”形状中文本颜色未适当调整");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());

                        totalScore += sp.getUserScore();
                        foreach (var wi in sp.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.8异常!(" + e.Message + ")");
                    }

                    // The answer document is closed and cleared before the user document.
                    answer_doc1.Close();
                    answer_doc1 = null;
                }

                user_doc1.Close();
                user_doc1 = null;


            }






            // PPT2 is graded with the same open-then-check pattern whether or not PPT1 was graded.
            // Its six points are configured at 15, 5, 5, 15, 5 and 10, totalling 55, so the two
            // parts together total 100.
            foreach (var strae in Common.OpenDoc(user_file_path, user_file2, ref user_doc2))
                openDocErrors.Add(strae);
            if (user_doc2 != null)
            {
                foreach (var strae in Common.OpenDoc(answer_file_path, answer_file2, ref answer_doc2))
                    openDocErrors.Add(strae);

                if (answer_doc2 != null)
                {
                   GetPrs.GetPropertiesDelegate GPSD;

                    //徽标图形，制作效果夜应当与示例图一致
                    GPSD = (ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc) =>
                    {
                        var pr = new JObject();

                        // Every PPT2 lambda uses the slide Common.GetSlide returns for 13, and
                        // only direct shape-tree children whose names contain "任意多边形".
                        var sd = Common.GetSlide(ref doc, 13);
                        var shp = sd.CommonSlideData.ShapeTree.Elements<Shape>()
                           .Where(s => s.NonVisualShapeProperties.NonVisualDrawingProperties.Name.ToString().Contains("任意多边形"));
                        if (shp.Any())
                        {
                            // Only the first matching shape is examined. pr receives Count, an
                            // integer count of ShapeGuide elements anywhere in its shape
                            // properties, and stays empty when there are none.
                            var lgs = shp.FirstOrDefault()?.ShapeProperties?.Descendants<ShapeGuide>();
                            if (lgs.Any())
                            {
                                pr.Add("Count", lgs.Count());
                            }
                        }
                        return pr;
                    };
                    try
                    {
                        // Worth 15, the highest value together with 2.4.
                        var sp = new ScorePoint("2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2, GPSD));
                        sp.setDescription("PPT2.pptx中，第13张幻灯片中应存在由一个“正圆形”和一个“太阳形”构成的徽标图形，制作效果应与示例图“结束页.png”一致");
                        sp.setSolution("");
                        sp.setTotalScore(15);
                        sp.setWrongInfoTemplet("第13张幻灯片不存在一个“正圆形”和一个“太阳形”构成的徽标图形，或与示例图不一致");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());

                        totalScore += sp.getUserScore();
                        foreach (var wi in sp.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常(" + e.Message + ")");
                    }

                    
                    try
                    {

                        // Points 2.2, 2.3, 2.4 and 2.6 pass comparison to
                        // CheckShapePropertiesInSlide with slide list {13}, two empty strings, the
                        // same name filter and the argument 1. They differ only in the property
                        // keys requested.
                        var sp = new ScorePoint("2.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc2, ref answer_doc2, new List<int>() { 13 }, "", "", new List<string>() { "任意多边形" }, 1, new List<string>() { "13_sp_spPr_xfrm_ext_cy" }));
                        sp.setDescription("PPT2.pptx中，徽标图形的“高度”应设置为“6厘米”");
                        sp.setSolution("");
                        sp.setTotalScore(5);
                        sp.setWrongInfoTemplet("第13张幻灯片的徽标的高度不是6厘米。");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());

                        totalScore += sp.getUserScore();
                        foreach (var wi in sp.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常(" + e.Message + ")");
                    }

                    
                    try
                    {

                        var sp = new ScorePoint("2.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc2, ref answer_doc2, new List<int>() { 13 }, "", "", new List<string>() { "任意多边形" }, 1, new List<string>() { "13_sp_spPr_xfrm_ext_cx" }));
                        sp.setDescription("PPT2.pptx中，徽标图形的“宽度”应设置为“6厘米”");
                        sp.setSolution("");
                        sp.setTotalScore(5);
                        sp.setWrongInfoTemplet("第13张幻灯片的徽标的宽度不是6厘米。");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());

                        totalScore += sp.getUserScore();
                        foreach (var wi in sp.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常(" + e.Message + ")");
                    }

                    
                    try
                    {

                        // This point passes three style keys in one list instead of one, and is
                        // worth 15.
                        var sp = new ScorePoint("2.4", CheckPrs.CheckShapePropertiesInSlide(ref user_doc2, ref answer_doc2, new List<int>() { 13 }, "", "", new List<string>() { "任意多边形" }, 1, new List<string>() { "13_sp_style_lnRef_schemeClr_val", "13_sp_style_fillRef_schemeClr_val", "13_sp_style_effectRef_schemeClr_val" }));
                        sp.setDescription("PPT2.pptx中，徽标图形应添加恰当的“形状样式”");
                        sp.setSolution("");
                        sp.setTotalScore(15);
                        sp.setWrongInfoTemplet("第13张幻灯片的徽标未设置与示例相同的样式。");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());

                        totalScore += sp.getUserScore();
                        foreach (var wi in sp.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常(" + e.Message + ")");
                    }


                    GPSD = (ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc) =>
                    {
                        JObject pr=new JObject();
                        JObject pr1 = new JObject();

                        // Reads the slide width in EMU from the presentation's SlideSize and
                        // parses it as int, like the shape values.
                        int w = int.Parse(doc.PresentationPart.Presentation.SlideSize.Cx.ToString());

                        // Reads width and X offset of the matching freeform shape on slide 13
                        // through GetShapeProperties. The keys given here are the keys used to
                        // look the values up in pr1.
                        pr1 = GetPrs.GetShapeProperties(ref doc, new List<int> { 13 }, "", "", new List<string> { "任意多边形" }, 1, new List<string>() {
                        "13_sp_spPr_xfrm_ext_cx",
                        "13_sp_spPr_xfrm_off_x"
                        });
                        if(pr1["13_sp_spPr_xfrm_ext_cx"] != null && pr1["13_sp_spPr_xfrm_off_x"] != null)
                        {
                           int te = int.Parse((pr1["13_sp_spPr_xfrm_ext_cx"]).ToString());
                           int ts = int.Parse((pr1["13_sp_spPr_xfrm_off_x"]).ToString());

                            // Horizontal centring means equal margins on both sides: ts equals w −
                            // ts − te, so w − te − 2·ts is near 0. For example, w=12192000,
                            // te=2160000 and ts=5016000 give 12192000 − 2160000 − 10032000 = 0,
                            // which is under the 10 EMU tolerance.
                            if(Math.Abs(w-te-ts-ts)<10)
                            {
                                pr.Add("algn", true);
                            }
                        }
                        

                        // The JObject indexer returns null for an absent key. pr therefore always
                        // ends with an algn entry, false when either value was missing or the
                        // margins differ, whereas the PPT1 lambdas leave pr empty in that case.
                        if(pr["algn"]== null)
                        {
                            pr.Add("algn", false);
                        }
                        return pr;
                    };

                    try
                    {
                        var sp = new ScorePoint("2.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2, GPSD));
                        sp.setDescription("PPT2.pptx中，徽标图形的“对齐”方式应设置为“水平居中”");
                        sp.setSolution("");
                        sp.setTotalScore(5);
                        sp.setWrongInfoTemplet("第13张幻灯片的徽标未设置水平居中对齐。");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());

                        totalScore += sp.getUserScore();
                        foreach (var wi in sp.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常(" + e.Message + ")");
                    }


                    //垂直位置”应设置为距幻灯片上侧边缘，垂直位置2.5厘米。
                    try
                    {

                        // Worth 10, the largest PPT2 point apart from 2.1 and 2.4.
                        var sp = new ScorePoint("2.6", CheckPrs.CheckShapePropertiesInSlide(ref user_doc2, ref answer_doc2, new List<int>() { 13 }, "", "", new List<string>() { "任意多边形" }, 1, new List<string>() { "13_sp_spPr_xfrm_off_y" }));
                        sp.setDescription("PPT2.pptx中，徽标图形的“垂直位置”应设置为距幻灯片上侧边缘“2.5厘米”");
                        sp.setSolution("");
                        sp.setTotalScore(10);
                        sp.setWrongInfoTemplet("第13张幻灯片的徽标未设置垂直距幻灯片上侧边缘2.5厘米。");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());

                        totalScore += sp.getUserScore();
                        foreach (var wi in sp.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6异常(" + e.Message + ")");
                    }


                    answer_doc2.Close();
                    answer_doc2 = null;
                }
                // The user document is closed even when the answer file could not be opened,
                // because this sits outside the answer-document check.
                user_doc2.Close();
                user_doc2 = null;
            }

            // data and the two message arrays are added only when non-empty, while Score, Count
            // and Style are always present. Score is the summed user score, and Count counts
            // points that produced a result, whether passed or failed.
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
