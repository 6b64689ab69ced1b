/*
 * Grades three submitted PowerPoint files against three answer files on SmartArt tasks and returns
 * a single JSON result. Check opens each user file first. Only when that opened does it open the
 * matching answer file, run that file's score points in a fixed order, then close the answer
 * document before the user document. Each score point passes both documents to a CheckPrs
 * comparison, sometimes with a local delegate that pulls the values to compare out of a document.
 * The outcome goes through a ScorePoint. The instance fields collect results, scores and messages
 * across all three files until Check assembles its reply at the end.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Diagrams;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Office.Drawing;
using Color = System.Drawing.Color;
using Point = DocumentFormat.OpenXml.Drawing.Diagrams.Point;
using Shape = DocumentFormat.OpenXml.Office.Drawing.Shape;

namespace Ppt.Questions
{
    /// <summary>
    /// Holds one grading run's state: Check only reads and appends to the fields below and never
    /// clears them.
    /// </summary>
    class question_151596
    {
        /// <summary>
        /// Check adds its keys to this object once, at the end. A second Check on the same instance
        /// would add Score again, and JObject.Add throws on an existing property name, so each run
        /// needs a new instance.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Gets one entry per score point that finished without an exception; its length is
        /// reported as Count.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Collects the messages Common.OpenDoc returns for any of the six files; they are reported
        /// under OpenDocErrors.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Gets the wrong-info lines of each scored point plus one message for each point that
        /// threw.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of earned scores. The setTotalScore maxima below add up to 100: 10+10+10 for
        /// PPT1, 7+7+5+5+6 for PPT2 and 10+10+10+10 for PPT3.
        /// </summary>
        private double totalScore = 0;

        /// <summary>
        /// User and answer files share a name and are told apart only by the folder passed to
        /// Common.OpenDoc.
        /// </summary>
        const string user_file1 = "PPT1.pptx"; //从userPath下的user_file1进行获取
        const string answer_file1 = "PPT1.pptx"; //将需要提取的标准答案放到answerpath下的answer_file1来获取
        const string user_file2 = "PPT2.pptx";
        const string answer_file2 = "PPT2.pptx";
        const string user_file3 = "PPT3.pptx";
        const string answer_file3 = "PPT3.pptx";
        
        /// <summary>
        /// These are filled through ref by Common.OpenDoc. The null checks in Check decide whether
        /// a file is graded, and each document is closed inside the block that opened it.
        /// </summary>
        private PresentationDocument user_doc1;
        private PresentationDocument answer_doc1;
        private PresentationDocument user_doc2;
        private PresentationDocument answer_doc2;
        private PresentationDocument user_doc3;
        private PresentationDocument answer_doc3;

        /// <summary>
        /// Returns a fixed status string without looking at any file.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// SmartArt图形
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Open errors are kept, and grading of PPT1 goes on only if a user document came back.
            foreach (string err in Common.OpenDoc(user_file_path, user_file1, ref user_doc1))
                openDocErrors.Add(err);
            // If the user file did not open, the answer file is not opened either. No PPT1 point
            // then adds data, score or wrong info, so only the open errors show the gap.
            if (user_doc1 != null)
            {
                foreach (string err in Common.OpenDoc(answer_file_path, answer_file1, ref answer_doc1))
                    openDocErrors.Add(err);
                if (answer_doc1 != null)
                {
                    // 评分点1.1：PPT1.pptx中，第5张幻灯片中应插入布局为“垂直框列表”的SmartArt图形
                    try
                    {
                        ScorePoint sp = new ScorePoint("1.1", CheckPrs.CheckSmartArtLayoutPart(ref user_doc1, ref answer_doc1, 5, 0, 0, 12192000, 6858000, 1, mode: CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT1.pptx中，第5张幻灯片中应插入布局为“垂直框列表”的SmartArt图形");
                        sp.setSolution("");
                        sp.setTotalScore(10);
                        sp.setWrongInfoTemplet("当前未插入布局为“垂直框列表”的SmartArt图形");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The same three steps end every score point: store its result, add its
                        // earned score, copy its wrong-info lines. The surrounding try keeps one
                        // failing point from stopping the later ones.
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception err)
                    {
                        // The message carries the point id and the exception text. A point that
                        // threw therefore shows up only in WrongInfo, never in data, Score or
                        // Count.
                        wrongInfo.Add("评分点1.1异常!(" + err.Message + ")");
                    }
                    // 评分点1.2：PPT1.pptx中，SmartArt图形内的文字应与“文本内容.docx”文件保持一致
                    GetPrs.GetPropertiesDelegate funSmartArtData = (ref PresentationDocument doc) =>
                    {
                        // Reads the slide 5 SmartArt text as a JSON object, then replaces every
                        // value with its trimmed string form. Spaces at either end then don't
                        // break the Equal comparison; for example, "Sales " and "Sales" both
                        // become "Sales".
                        JObject json = GetPrs.GetSmartArtData(ref doc, 5, 0, 0, 12552000, 7218000, 1);
                        foreach (var json_pair in json)
                            json[json_pair.Key] = json_pair.Value.ToString().Trim();
                        return json;
                    };
                    try
                    {
                        // The delegate goes to CheckOpenXmlElementProperties with both documents,
                        // so the same extraction is applied to the user deck and the answer deck.
                        ScorePoint sp = new ScorePoint("1.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc1, ref answer_doc1, funSmartArtData, mode: CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT1.pptx中，SmartArt图形内的文字应与“文本内容.docx”文件保持一致");
                        sp.setSolution("同上。");
                        sp.setTotalScore(10);
                        sp.setWrongInfoTemplet("当前SmartArt的内容未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + err.Message + ")");
                    }
                    // 评分点1.3：PPT1.pptx中，第5张幻灯片中的SmartArt图形的颜色应设置为“彩色轮廓-个性色6”
                    try
                    {
                        ScorePoint sp = new ScorePoint("1.3", CheckPrs.CheckSmartArtColor(ref user_doc1, ref answer_doc1, 5, -360000, -360000, 12552000, 7218000, 1, "", mode: CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT1.pptx中，第5张幻灯片中的SmartArt图形的颜色应设置为“彩色轮廓-个性色6”");
                        sp.setSolution("同上。");
                        sp.setTotalScore(10);
                        sp.setWrongInfoTemplet("当前SmartArt图形的颜色未设置为“彩色轮廓-个性色6”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + err.Message + ")");
                    }
                    // The answer document is closed first, inside the block that opened it. Every
                    // point above catches its own exceptions, so this line is reached even when
                    // some of them failed.
                    answer_doc1.Close();
                }
                user_doc1.Close();
            }
            // PPT2 is handled on its own, so a PPT1 that failed to open doesn't keep PPT2 from
            // being graded.
            foreach (string err in Common.OpenDoc(user_file_path, user_file2, ref user_doc2))
                openDocErrors.Add(err);
            if (user_doc2 != null)
            {
                foreach (string err in Common.OpenDoc(answer_file_path, answer_file2, ref answer_doc2))
                    openDocErrors.Add(err);
                if (answer_doc2 != null)
                {
                    // 评分点2.1：PPT2.pptx中，第5张幻灯片中应将项目符号列表转换为“组织结构图”的SmartArt图形
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.1", CheckPrs.CheckSmartArtLayoutPart(ref user_doc2, ref answer_doc2, 5, 0, 0, 12192000, 6858000, 1, mode: CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，第5张幻灯片中应将项目符号列表转换为“组织结构图”的SmartArt图形");
                        sp.setSolution("");
                        sp.setTotalScore(7);
                        sp.setWrongInfoTemplet("当前项目符号列表未转换为布局为“组织结构图”的SmartArt图形");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + err.Message + ")");
                    }
                    // 评分点2.2：PPT2.pptx中，SmartArt图形内的文本“监事会”和“总经理”的级别应调整为“助理”
                    GetPrs.GetPropertiesDelegate funSmartArtData = (ref PresentationDocument doc) =>
                    {
                        JObject json = new JObject();
                        // Looks up the diagram data part on slide 5; when none is found the
                        // delegate returns an empty object.
                        DiagramDataPart dataPart = Common.GetSmartArtDataPart(ref doc, 5, 0, 0, 12192000, 9144000, 1);
                        if (dataPart != null)
                        {
                            PointList pointList = dataPart.DataModelRoot.PointList;
                            // Takes the first data point whose text contains the name. pt_type_1
                            // is added only when that point has a Type value, so the object holds
                            // zero, one or two keys.
                            var pts = pointList.Elements<Point>().Where(pt => pt.InnerText.Contains("监事会"));
                            if (pts.Any())
                            {
                                Point pt = pts.First();
                                if (pt.Type != null)
                                    json.Add("pt_type_1", pt.Type.ToString());
                            }
                            // Same lookup for the second name; its Type goes under pt_type_2 under
                            // the same condition.
                            pts = pointList.Elements<Point>().Where(pt => pt.InnerText.Contains("总经理"));
                            if (pts.Any())
                            {
                                Point pt = pts.First();
                                if (pt.Type != null)
                                    json.Add("pt_type_2", pt.Type.ToString());
                            }
                        }
                        return json;
                    };
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2, funSmartArtData, mode: CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，SmartArt图形内的文本“监事会”和“总经理”的级别应调整为“助理”");
                        sp.setSolution("同上。");
                        sp.setTotalScore(7);
                        sp.setWrongInfoTemplet("当前SmartArt图形内的“监事会”或“总经理”的级别未调整为“助理”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + err.Message + ")");
                    }

                    // 评分点2.3：PPT2.pptx中，SmartArt图形内的“采购部”形状下方应添加“北区”和“南区”两个形状
                    
                    try
                    {
                        // Passes slide 5 and a fixed list of three keys to CheckSmartArtData
                        // together with both documents.
                        ScorePoint sp = new ScorePoint("2.3", CheckPrs.CheckSmartArtData(ref user_doc2, ref answer_doc2, 5, 0, 0, 12552000, 7218000, 1, new List<string>(){"0_0_1", "0_0_1_0", "0_0_1_1"}, mode: CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，SmartArt图形内的“采购部”形状下方应添加“北区”和“南区”两个形状");
                        sp.setSolution("");
                        sp.setTotalScore(5);
                        sp.setWrongInfoTemplet("当前SmartArt图形内的“采购部”下方未添加“北区”和“南区”两个形状");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + err.Message + ")");
                    }
                    // 评分点2.4：PPT2.pptx中，SmartArt图形内“采购部”形状下方分支布局应为“标准”
                    funSmartArtData = (ref PresentationDocument doc) =>
                    {
                        JObject json = new JObject();
                        string str_pid = "";
                        DiagramDataPart dataPart = Common.GetSmartArtDataPart(ref doc, 5, 0, 0, 12192000, 9144000, 1);
                        if (dataPart != null)
                        {
                            DataModelRoot dataModelRoot = dataPart.DataModelRoot;
                            // Finds the first data point whose text contains the department name
                            // and keeps its model id as a string for matching below.
                            Point p = dataModelRoot?.PointList?.Elements<Point>().Where(point => point.InnerText.ToString().Contains("采购部")).FirstOrDefault();
                            str_pid = p.ModelId.ToString();
                            // Only points carrying a hierarchy branch layout variable are scanned.
                            // A match is a point whose PresentationElementId equals the model id
                            // found above, which ties the branch setting to that department's
                            // node.
                            foreach (var point in dataPart.DataModelRoot?.PointList?.Elements<Point>().Where(pt => pt.PropertySet?.PresentationLayoutVariables?.HierarchyBranch != null))
                            {
                                string str_presId = point.PropertySet.PresentationElementId.ToString();
                                if (str_presId != null && str_presId == str_pid)
                                {
                                    // Layout holds the branch value's text, or null when Val is
                                    // absent. If the user's node carries a different branch value
                                    // from the answer's, the Equal comparison of Layout fails.
                                    string str = point.PropertySet.PresentationLayoutVariables.HierarchyBranch.Val?.ToString();
                                    json.Add("Layout", str);
                                }
                            }
                        }
                        return json;
                    };
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2, funSmartArtData, mode: CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，SmartArt图形内“采购部”形状下方分支布局应为“标准”");
                        sp.setSolution("同上。");
                        sp.setTotalScore(5);
                        sp.setWrongInfoTemplet("当前“采购部”形状下方分支布局未设置为“标准”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + err.Message + ")");
                    }
                    // 评分点2.5：PPT2.pptx中，SmartArt图形的完成效果应与样例效果一致
                    funSmartArtData = (ref PresentationDocument doc) =>
                    {
                        JObject json = new JObject();
                        // Reads the first persisted layout drawing of slide 5; without a slide or
                        // a layout part the object stays empty.
                        SlidePart slidePart = Common.GetSlidePart(ref doc, 5);
                        if (slidePart != null)
                            if (slidePart.DiagramPersistLayoutParts != null)
                            {
                                DiagramPersistLayoutPart layoutPart = slidePart.DiagramPersistLayoutParts.FirstOrDefault();
                                if (layoutPart != null)
                                {
                                    // Offsets start at 0, so a missing shape or a missing offset
                                    // is treated as position (0, 0).
                                    int off_x1 = 0;
                                    int off_y1 = 0;
                                    int off_x2 = 0;
                                    int off_y2 = 0;
                                    // Each search walks all descendants of the drawing and takes
                                    // the first shape whose text contains the name.
                                    Shape s_orgb = layoutPart.Drawing?.Descendants<Shape>().Where(s => s.InnerText.Contains("总经理")).FirstOrDefault();
                                    Shape s_mg = layoutPart.Drawing?.Descendants<Shape>().Where(s => s.InnerText.Contains("监事会")).FirstOrDefault();
                                    if (s_orgb != null)
                                    {
                                        string x1 = s_orgb.ShapeProperties?.Transform2D?.Offset?.X?.ToString();
                                        string y1 = s_orgb.ShapeProperties?.Transform2D?.Offset?.Y?.ToString();
                                        if (x1 != null && y1 != null)
                                        {
                                            off_x1 = int.Parse(x1);
                                            off_y1 = int.Parse(y1);
                                        }
                                    }
                                    if (s_mg != null)
                                    {
                                        string x2 = s_mg.ShapeProperties?.Transform2D?.Offset?.X?.ToString();
                                        string y2 = s_mg.ShapeProperties?.Transform2D?.Offset?.Y?.ToString();
                                        if (x2 != null && y2 != null)
                                        {
                                            off_x2 = int.Parse(x2);
                                            off_y2 = int.Parse(y2);
                                        }
                                    }
                                    // A key is added only when its test passes, so a failed test
                                    // shows as a missing key rather than false. Example: x offsets
                                    // of 5000000 and 4000000 differ by 1000000, which exceeds
                                    // 360000, so off_x is added. The test is one-sided, so if the
                                    // first shape lies left of the second, off_x is never added.
                                    if (off_x1 - off_x2 > 360000)
                                        json.Add("off_x", true);
                                    // Example: y offsets of 2000005 and 2000000 differ by 5, which
                                    // is under 10, so off_y is added. If neither shape is found,
                                    // both y values stay 0 and off_y is still added; off_x is not,
                                    // since 0 does not exceed 360000.
                                    if (Math.Abs(off_y1 - off_y2) < 10)
                                        json.Add("off_y", true);
                                }
                            }
                        return json;
                    };
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2, funSmartArtData, mode: CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，SmartArt图形的完成效果应与样例效果一致");
                        sp.setSolution("同上。");
                        // Scored out of 6, which brings the PPT2 maxima to 30 together with 7, 7,
                        // 5 and 5.
                        sp.setTotalScore(6);
                        sp.setWrongInfoTemplet("当前SmartArt图形的完成效果与样例效果不一致");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点2.5异常!(" + err.Message + ")");
                    }
                    answer_doc2.Close();
                }
                user_doc2.Close();
            }
            // PPT3 follows the same open, grade and close pattern, independent of the first two
            // files.
            foreach (string err in Common.OpenDoc(user_file_path, user_file3, ref user_doc3))
                openDocErrors.Add(err);
            if (user_doc3 != null)
            {
                foreach (string err in Common.OpenDoc(answer_file_path, answer_file3, ref answer_doc3))
                    openDocErrors.Add(err);
                if (answer_doc3 != null)
                {
                    // 评分点3.1：PPT3.pptx中，第2张幻灯片中应将项目符号列表转换为“梯形列表”的SmartArt图形
                    try
                    {
                        ScorePoint sp = new ScorePoint("3.1", CheckPrs.CheckSmartArtLayoutPart(ref user_doc3, ref answer_doc3, 2, 0, 0, 12192000, 6858000, 1, mode: CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT3.pptx中，第2张幻灯片中应将项目符号列表转换为“梯形列表”的SmartArt图形");
                        sp.setSolution("");
                        sp.setTotalScore(10);
                        sp.setWrongInfoTemplet("当前项目符号列表未转换为布局为“梯形列表”的SmartArt图形");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + err.Message + ")");
                    }
                    // 评分点3.2：PPT3.pptx中，SmartArt图形内的3个形状的填充颜色应设置为与上方标题占位符填充色相同
                    GetPrs.GetPropertiesDelegate funSmartArtData = (ref PresentationDocument doc) =>
                    {
                        // The lists pair by index: the shape holding txtWords[i] is read under
                        // prefix i, and only the key beginning with that prefix is kept.
                        var keyWords = new List<string> { "0_spPr_solidFill_srgbClr_val", "1_spPr_solidFill_srgbClr_val", "2_spPr_solidFill_srgbClr_val" };
                        var txtWords = new List<string> { "退化假说", "细胞起源假说", "共同进化学说" };
                        JObject inner_json = new JObject();
                        SlidePart slidePart = Common.GetSlidePart(ref doc, 2);
                        JObject json_wps = new JObject();
                        if (slidePart.DiagramPersistLayoutParts.Any())
                        {
                            // Only direct children of the first layout drawing's shape tree are
                            // searched, unlike the descendant search in point 2.5.
                            var shapes = slidePart.DiagramPersistLayoutParts.First().Drawing.ShapeTree.Elements<Shape>();
                            for (int i = 0; i < txtWords.Count(); i++)
                            {
                                var tempShape = shapes.Where(s => s.InnerText.Contains(txtWords[i])).FirstOrDefault();
                                if (tempShape != null)
                                {
                                    // Adds the shape's attributes to json_wps under its index
                                    // prefix; a text with no matching shape leaves its key absent.
                                    Common.GetAllAttributes(tempShape, i.ToString(), ref json_wps);
                                }
                            }
                        }
                        // Copies just those fill-colour keys that exist, so the shapes' other
                        // attributes don't enter the comparison.
                        foreach (var kW in keyWords)
                            if (json_wps[kW] != null)
                                inner_json.Add(kW, json_wps[kW]);
                        return inner_json;
                    };
                    try
                    {
                        ScorePoint sp = new ScorePoint("3.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc3, ref answer_doc3, funSmartArtData, mode: CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT3.pptx中，SmartArt图形内的3个形状的填充颜色应设置为与上方标题占位符填充色相同");
                        sp.setSolution("");
                        sp.setTotalScore(10);
                        sp.setWrongInfoTemplet("当前SmartArt的3个形状的填充颜色未设置与上方标题占位符的填充色相同");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + err.Message + ")");
                    }
                    // 评分点3.3：PPT3.pptx中，第7张幻灯片中应将项目符号列表转换为“基本流程”的SmartArt图形
                    try
                    {
                        ScorePoint sp = new ScorePoint("3.3", CheckPrs.CheckSmartArtLayoutPart(ref user_doc3, ref answer_doc3, 7, 0, 0, 12192000, 6858000, 1, mode: CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT3.pptx中，第7张幻灯片中应将项目符号列表转换为“基本流程”的SmartArt图形");
                        sp.setSolution("");
                        sp.setTotalScore(10);
                        sp.setWrongInfoTemplet("当前项目符号列表未转换为布局为“基本流程”的SmartArt图形");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + err.Message + ")");
                    }
                    // 评分点3.4：PPT3.pptx中，第7张幻灯片中SmartArt图形的5个箭头应设置为“燕尾形”箭头
                    funSmartArtData = (ref PresentationDocument doc) =>
                    {
                        JObject inner_json = new JObject();
                        int arrow_count = 0;
                        // This delegate reads slide 7, whereas the one in 3.2 reads slide 2.
                        SlidePart slidePart = Common.GetSlidePart(ref doc, 7);
                        if (slidePart != null && slidePart.DiagramPersistLayoutParts.Any())
                        {
                            var shapes = slidePart.DiagramPersistLayoutParts.First().Drawing.ShapeTree.Elements<Shape>();
                            foreach (var shape in shapes)
                            {
                                // Takes the first preset geometry among the shape properties'
                                // direct children; shapes without one are not counted.
                                PresetGeometry presetGeometry = shape.ShapeProperties?.Elements<PresetGeometry>().FirstOrDefault();
                                if (presetGeometry?.Preset != null)
                                {
                                    // A shape counts when its preset text contains either name.
                                    // For example, five chevron shapes and three rectangles give
                                    // 5.
                                    if (presetGeometry.Preset.ToString().Contains("notchedRightArrow") || presetGeometry.Preset.ToString().Contains("chevron"))
                                        arrow_count++;
                                }
                            }
                        }
                        // arrow_count is added even when the slide or drawing is missing, as 0, so
                        // a count is present in both decks' objects.
                        inner_json.Add("arrow_count", arrow_count);
                        return inner_json;
                    };
                    try
                    {
                        ScorePoint sp = new ScorePoint("3.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc3, ref answer_doc3, funSmartArtData, mode: CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT3.pptx中，第7张幻灯片中SmartArt图形的5个箭头应设置为“燕尾形”箭头");
                        sp.setSolution("");
                        sp.setTotalScore(10);
                        sp.setWrongInfoTemplet("当前SmartArt的5个箭头未设置为“燕尾形”箭头");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + err.Message + ")");
                    }
                    answer_doc3.Close();
                }
                user_doc3.Close();
            }

            // data, OpenDocErrors and WrongInfo appear only when non-empty, while Score, Count and
            // Style are always added. Example: if two of the twelve points throw, Count is 10 and
            // both messages sit in WrongInfo.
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
