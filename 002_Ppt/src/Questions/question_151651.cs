/*
 * Grades a PowerPoint exercise by opening three user presentations, each paired with an answer
 * file of the same name, and scoring seven points on dates, slide numbers, footers and
 * slide-number placement. For each file pair, Check opens the user copy first and opens the answer
 * copy only if that worked. It then runs that file's score points and closes both documents. Each
 * score point builds a ScorePoint from a CheckPrs comparison, may swap its wrong-info text after
 * scanning the user data, and adds its result, score and messages to the shared fields. The point
 * values add up to 100 (14+10+24+14+14+10+14), and the final JObject reports data, errors,
 * messages, score and count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Office2010.PowerPoint;
using DocumentFormat.OpenXml.Office2016.Drawing.Command;
using DocumentFormat.OpenXml.Office.CustomUI;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;
using A = DocumentFormat.OpenXml.Drawing;
using Shape = DocumentFormat.OpenXml.Presentation.Shape;
using Newtonsoft.Json.Linq;
using System.Drawing.Imaging;
namespace Ppt.Questions
{
    /// <summary>
    /// Holds the state of one grading run. The arrays and score only grow, and results.Add throws
    /// on a key that already exists, so an instance can run Check only once.
    /// </summary>
    class question_151651
    {
        /// <summary>
        /// Final output object, filled only at the end of Check after every file pair is done.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per score point that finished without an exception; its count becomes "Count".
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Messages from Common.OpenDoc for any user or answer file that could not be opened.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Failure texts from each score point plus the exception messages of any point that threw.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Sum of user scores. A point that throws adds nothing, so an exception costs the whole
        /// value of that point.
        /// </summary>
        double totalScore = 0;

        /// <summary>
        /// User and answer files share a name and are told apart only by the folder passed to
        /// Common.OpenDoc.
        /// </summary>
        const string user_file1 = "PPT1.pptx";
        const string answer_file1 = "PPT1.pptx";

        const string user_file2 = "物理课件.pptx";
        const string answer_file2 = "物理课件.pptx";

        const string user_file3 = "PPT2.pptx";
        const string answer_file3 = "PPT2.pptx";

        /// <summary>
        /// A null document means not open. Each block closes its documents and sets them back to
        /// null after grading.
        /// </summary>
        PresentationDocument user_doc1 = null;
        PresentationDocument answer_doc1 = null;
        PresentationDocument user_doc2 = null;
        PresentationDocument answer_doc2 = null;
        PresentationDocument user_doc3 = null;
        PresentationDocument answer_doc3 = null;

        /// <summary>
        /// Returns a fixed status string without looking at any file.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs the three file blocks in order. A block whose user or answer file does not open
        /// adds no entries to data, so Count shows how many points actually ran.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            //==========打开用户文件+答案文件===========
            foreach (var openDocError in Common.OpenDoc(user_file_path, user_file1, ref user_doc1))
            {
                openDocErrors.Add(openDocError);
            }

            // Grading goes on only if OpenDoc set the reference; otherwise points 1.1 and 1.2 are
            // skipped and the next file pair is tried.
            if (user_doc1 != null)
            {
                // The answer file is opened only after the user file is open, so a missing user
                // file does not also produce answer-file errors.
                foreach (var openDocError in Common.OpenDoc(answer_file_path, answer_file1, ref answer_doc1))
                {
                    openDocErrors.Add(openDocError);
                }

                if (answer_doc1 != null)
                {
                    //==========评分开始===========

                    //评分点1.1 PPT1.pptx，为幻灯片设置自动更新的日期、日期格式为XXXX年XX月XX日
                    try
                    {
                        // The lambda builds one JObject for whatever document it is given;
                        // CheckOpenXmlElementProperties receives it together with both documents.
                        ScorePoint sp1_1 = new ScorePoint("1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc1, ref answer_doc1, (ref PresentationDocument doc) =>
                        {
                            JObject obj = new JObject();
                            // Slides 2 to 13 are scanned; slide 1 is left out.
                            List<int> slideIndexNeeded = new List<int>() { 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13 };
                            foreach (var i in slideIndexNeeded)
                            {
                                // A slide the document lacks comes back null and is skipped, so it
                                // adds no key.
                                var slidePart = Common.GetSlidePart(ref doc, i); //获取当前幻灯片对象
                                if (slidePart != null)
                                {
                                    // Takes the first shape whose non-visual name contains the
                                    // word for date; this is how the date placeholder is found.
                                    Shape date_ftr = slidePart.Slide?.CommonSlideData?.ShapeTree?.Elements<Shape>()
                                        .Where(s => s.NonVisualShapeProperties.NonVisualDrawingProperties.Name.ToString().Contains("日期")).FirstOrDefault();
                                    // Only the first text field inside that shape is looked at.
                                    var field = date_ftr?.TextBody?.Descendants<Field>()?.FirstOrDefault();
                                    // Only a field of type "datetime2" counts. A slide with any
                                    // other date field, or none, gets no key at all rather than a
                                    // false value; for example, a "datetime1" field adds nothing.
                                    if (field?.Type != null && field.Type.ToString() == "datetime2")
                                    {
                                        obj.Add(i.ToString(), true);
                                    }
                                }
                            }
                            // Keys are slide numbers as strings, such as "5", each set to true.
                            return obj;
                        }));

                        sp1_1.setDescription("PPT1.pptx中，为幻灯片设置自动更新的日期、日期格式为XXXX年XX月XX日");
                        sp1_1.setSolution("");
                        // Worth 14 of the 100 points.
                        sp1_1.setTotalScore(14);
                        sp1_1.setWrongInfoTemplet("当前第{key}张幻灯片未设置自动更新的日期、日期格式为XXXX年XX月XX日");
                        // Every score point in this file uses this same marking mode.
                        sp1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1_1.getResult());
                        totalScore += sp1_1.getUserScore();
                        foreach (var info in sp1_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        // On an exception, the point adds no data entry and no score, only this
                        // message tagged with its number.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }

                    //评分点1.2 PPT1.pptx，标题幻灯片不包含幻灯片编号
                    try
                    {
                        // Checks the slide-number placeholder on slides 1 and 2, expecting the
                        // keys 1_sp and 2_sp in the result.
                        ScorePoint sp1_2 = new ScorePoint("1.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc1, ref answer_doc1, new List<int>() { 1, 2 }, "", "sldNum", new List<string>() { "编号" }, 1, new List<string>() { "1_sp", "2_sp", }));

                        sp1_2.setDescription("PPT1.pptx中，标题幻灯片不包含幻灯片编号");
                        sp1_2.setSolution("");
                        sp1_2.setTotalScore(10);
                        sp1_2.setWrongInfoTemplet("当前标题幻灯片未设置不包含幻灯片编号");
                        sp1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1_2.getResult());
                        totalScore += sp1_2.getUserScore();
                        foreach (var info in sp1_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }
                    //关闭答案文件
                    answer_doc1.Close();
                    answer_doc1 = null;
                }

                //关闭用户文件
                user_doc1.Close();
                user_doc1 = null;
            }


            //==========打开用户文件+答案文件===========
            foreach (var openDocError in Common.OpenDoc(user_file_path, user_file2, ref user_doc2))
            {
                openDocErrors.Add(openDocError);
            }

            if (user_doc2 != null)
            {
                foreach (var openDocError in Common.OpenDoc(answer_file_path, answer_file2, ref answer_doc2))
                {
                    openDocErrors.Add(openDocError);
                }

                if (answer_doc2 != null)
                {
                    //评分点2.1 物理课件.pptx，为幻灯片设置幻灯片编号（标题幻灯片不包含幻灯片编号）
                    try
                    {
                        // Only slides 1, 4 and 7 are sampled for the slide-number placeholder,
                        // with slide 1 as the title slide.
                        ScorePoint sp2_1 = new ScorePoint("2.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc2, ref answer_doc2, new List<int>() { 1, 4, 7 }, "", "sldNum", null, 1, new List<string>() { "1_sp", "4_sp", "7_sp" }));

                        sp2_1.setDescription("物理课件.pptx中，为幻灯片设置幻灯片编号（标题幻灯片不包含幻灯片编号）");
                        sp2_1.setSolution("");
                        // Worth 24 points, the largest of the seven.
                        sp2_1.setTotalScore(24);
                        sp2_1.setWrongInfoTemplet("当前幻灯片未设置编号，或者标题幻灯片未设置不包含幻灯片编号");
                        sp2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        // Scans the user data in key order and replaces the generic message with
                        // the first specific problem found; break keeps only that first one.
                        foreach (var prop in sp2_1.getUserData())
                        {
                            if (prop.Key.EndsWith("_sp"))
                            {
                                // A value of "False" marks a slide without a slide number. That is
                                // a fault on slides 4 and 7 but the required state on title slide
                                // 1.
                                if (prop.Key != "1_sp" && prop.Value.ToString() == "False")
                                {
                                    // The slide number comes from the key; for example, "7_sp"
                                    // becomes "7".
                                    sp2_1.setWrongInfoTemplet("当前第" + prop.Key.Replace("_sp", "") + "张幻灯片未设置幻灯片编号");
                                    break;
                                }
                                else if (prop.Key == "1_sp" && prop.Value.ToString() != "False")
                                {
                                    sp2_1.setWrongInfoTemplet("当前标题幻灯片设置了幻灯片编号");
                                    break;
                                }
                            }
                        }

                        data.Add(sp2_1.getResult());
                        totalScore += sp2_1.getUserScore();
                        foreach (var info in sp2_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }

                    //评分点2.2 物理课件.pptx，为幻灯片设置页脚，页脚内容为“第一章 物态及其变化”
                    try
                    {
                        // Same slides and keys as 2.1, but the footer placeholder is checked
                        // instead.
                        ScorePoint sp2_2 = new ScorePoint("2.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc2, ref answer_doc2, new List<int>() { 1, 4, 7 }, "", "ftr", null, 1, new List<string>() { "1_sp", "4_sp", "7_sp" }));

                        sp2_2.setDescription("物理课件.pptx中，为幻灯片设置页脚，页脚内容为“第一章 物态及其变化”");
                        sp2_2.setSolution("");
                        sp2_2.setTotalScore(14);
                        sp2_2.setWrongInfoTemplet("当前幻灯片页脚未设置正确，或者第1张幻灯片的页脚未设置为不显示");
                        sp2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        // Same first-problem scan as 2.1; here any value other than "False" is the
                        // footer text itself.
                        foreach (var prop in sp2_2.getUserData())
                        {
                            if (prop.Key.EndsWith("_sp"))
                            {
                                // Slides 4 and 7 need a footer whose text equals the chapter title
                                // exactly, while slide 1 must have none.
                                if (prop.Key != "1_sp")
                                {
                                    if (prop.Value.ToString() == "False")
                                    {
                                        sp2_2.setWrongInfoTemplet("当前第" + prop.Key.Replace("_sp", "") + "张幻灯片未设置页脚内容");
                                        break;
                                    }
                                    else if (prop.Value.ToString() != "第一章 物态及其变化")
                                    {
                                        // A footer with other text, such as only the chapter
                                        // number, is reported with its actual text quoted.
                                        sp2_2.setWrongInfoTemplet("当前第" + prop.Key.Replace("_sp", "") + "张幻灯片的页脚内容为“" + prop.Value.ToString() + "”");
                                        break;
                                    }
                                }
                                else
                                {
                                    // On the title slide, any value besides "False" means a footer
                                    // is shown.
                                    if (prop.Value.ToString() != "False")
                                    {
                                        sp2_2.setWrongInfoTemplet("当前标题幻灯片设置了页脚");
                                        break;
                                    }
                                }
                            }
                        }

                        data.Add(sp2_2.getResult());
                        totalScore += sp2_2.getUserScore();
                        foreach (var info in sp2_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }
                    //关闭答案文件
                    answer_doc2.Close();
                    answer_doc2 = null;
                }

                //关闭用户文件
                user_doc2.Close();
                user_doc2 = null;
            }

            //==========打开用户文件+答案文件===========
            foreach (var openDocError in Common.OpenDoc(user_file_path, user_file3, ref user_doc3))
            {
                openDocErrors.Add(openDocError);
            }

            if (user_doc3 != null)
            {
                foreach (var openDocError in Common.OpenDoc(answer_file_path, answer_file3, ref answer_doc3))
                {
                    openDocErrors.Add(openDocError);
                }

                if (answer_doc3 != null)
                {
                    //评分点3.1 PPT2.pptx中，第2~10张幻灯片编号应依次为1~9
                    try
                    {
                        // Slides 2 to 10, with one expected key per slide.
                        ScorePoint sp3_1 = new ScorePoint("3.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc3, ref answer_doc3, new List<int>() { 2, 3, 4, 5, 6, 7, 8, 9, 10 }, "", "sldNum", null, 1, new List<string>() { "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "7_sp", "8_sp", "9_sp", "10_sp" }));

                        sp3_1.setDescription("PPT2.pptx中，第2~10张幻灯片编号应依次为1~9");
                        sp3_1.setSolution("");
                        // Worth 14 points.
                        sp3_1.setTotalScore(14);
                        sp3_1.setWrongInfoTemplet("当前第2~10张幻灯片编号未设置正确");
                        sp3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        // Only a "False" value, meaning a missing number, gets a per-slide
                        // message; every other failure keeps the generic text.
                        foreach (var prop in sp3_1.getUserData())
                        {
                            if (prop.Key.EndsWith("_sp") && prop.Value.ToString() == "False")
                            {
                                sp3_1.setWrongInfoTemplet("当前第" + prop.Key.Replace("_sp", "") + "张幻灯片未设置幻灯片编号");
                                break;
                            }
                        }

                        data.Add(sp3_1.getResult());
                        totalScore += sp3_1.getUserScore();
                        foreach (var info in sp3_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }

                    //评分点3.2 PPT2.pptx中，标题幻灯片不包含幻灯片编号
                    try
                    {
                        ScorePoint sp3_2 = new ScorePoint("3.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc3, ref answer_doc3, new List<int>() { 1, 2 }, "", "sldNum", new List<string>() { "编号" }, 1, new List<string>() { "1_sp", "2_sp", }));

                        sp3_2.setDescription("PPT2.pptx中，标题幻灯片不包含幻灯片编号");
                        sp3_2.setSolution("");
                        sp3_2.setTotalScore(10);
                        sp3_2.setWrongInfoTemplet("当前第1张幻灯片未设置不显示幻灯片编号");
                        sp3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        // Reads only the title slide's key. The indexer returns null when the key
                        // is absent, and the null test guards that case.
                        JObject userProp = sp3_2.getUserData();
                        // Anything but "False" for slide 1 means its number is shown, which
                        // selects a slightly reworded message.
                        if (userProp["1_sp"] != null && userProp["1_sp"].ToString() != "False")
                        {
                            sp3_2.setWrongInfoTemplet("当前第1张幻灯片未设置不包含幻灯片编号");
                        }

                        data.Add(sp3_2.getResult());
                        totalScore += sp3_2.getUserScore();
                        foreach (var info in sp3_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                    }

                    //评分点3.3 PPT2.pptx中，编号显示在幻灯片底部正中
                    try
                    {
                        // For each of slides 2 to 10, builds up to three keys for the slide-number
                        // shape: text alignment, horizontal centering and bottom placement.
                        ScorePoint sp3_3 = new ScorePoint("3.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc3, ref answer_doc3, (ref PresentationDocument doc) =>
                        {
                            JObject obj = new JObject();
                            // Scratch object for the flattened attributes of one shape; it is
                            // cleared between the slide read and the master read.
                            JObject allProps = new JObject();
                            // Slide width and height in EMU, used as the reference for the
                            // centering and bottom tests.
                            SlideSize size = doc.PresentationPart.Presentation.SlideSize;
                            // Sizes are parsed from their text form into int.
                            int cx = int.Parse(size.Cx.ToString());
                            int cy = int.Parse(size.Cy.ToString());
                            // Null entries are skipped below but still advance the index.
                            List<SlidePart> sps = Common.GetSlidePart(ref doc, new List<int>() { 2, 3, 4, 5, 6, 7, 8, 9, 10 });
                            // Keys use the position in the list, not the slide number: slide 2
                            // gives keys starting with "1_" and slide 10 with "9_".
                            int index = 1;
                            foreach (SlidePart sp in sps)
                            {
                                if (sp != null)
                                {
                                    // Looks up the slide's own sldNum shape.
                                    var sldNum = Common.GetShape(sp.Slide, "", "sldNum");
                                    if (sldNum != null)
                                    {
                                        // Attributes come back under keys built from the element
                                        // path, such as sp_spPr_xfrm_off_x for the x offset.
                                        Common.GetAllAttributes(sldNum, sldNum.LocalName, ref allProps);

                                        //获取algn属性
                                        if (allProps["sp_txBody_p0_pPr_algn"] != null)
                                        {
                                            // Alignment is taken from the properties of the
                                            // slide's first paragraph.
                                            obj.Add(index.ToString() + "_algn", allProps["sp_txBody_p0_pPr_algn"].ToString());
                                        }

                                        //获取水平出现位置
                                        if (allProps["sp_spPr_xfrm_off_x"] != null && allProps["sp_spPr_xfrm_ext_cx"] != null)
                                        {
                                            // Offsets and extents are parsed as int EMU values.
                                            int X = int.Parse(allProps["sp_spPr_xfrm_off_x"].ToString());
                                            int CX = int.Parse(allProps["sp_spPr_xfrm_ext_cx"].ToString());
                                            // Centered means equal gaps on both sides, so cx - 2X
                                            // - CX must be within 10 EMU of zero. For example, cx
                                            // 9144000, CX 2895600 and X 3124200 give 9144000 -
                                            // 6248400 - 2895600 = 0, so "ctr" is stored.
                                            if (Math.Abs(cx - X - X - CX) <= 10)
                                            {
                                                obj.Add(index.ToString() + "_anchor_h", "ctr");
                                            }
                                        }

                                        //获取垂直出现位置
                                        if (allProps["sp_spPr_xfrm_off_y"] != null && allProps["sp_spPr_xfrm_ext_cy"] != null)
                                        {
                                            int Y = int.Parse(allProps["sp_spPr_xfrm_off_y"].ToString());
                                            int CY = int.Parse(allProps["sp_spPr_xfrm_ext_cy"].ToString());
                                            // Bottom means the top edge is below 6000000 EMU and
                                            // the shape ends inside the slide. For example, cy
                                            // 6858000, Y 6356350 and CY 365125 end at 6721475, so
                                            // "b" is stored.
                                            if (Y > 6000000 && (Y + CY <= cy))
                                            {
                                                obj.Add(index.ToString() + "_anchor_v", "b");
                                            }
                                        }

                                        // Cleared so the master read below starts empty and slide
                                        // values cannot mix with master ones.
                                        allProps.RemoveAll();
                                    }
                                    else
                                    {
                                        // A slide with no sldNum shape ends the scan. The keys
                                        // built so far are returned, and later slides add none.
                                        return obj;
                                    }

                                    //在母版里获取属性
                                    if (obj[index.ToString() + "_algn"] == null || obj[index.ToString() + "_anchor_h"] == null)
                                    {
                                        // Goes from the slide through its layout to the master and
                                        // takes the master's sldNum shape.
                                        Shape shape = Common.GetShape(sp.SlideLayoutPart.SlideMasterPart.SlideMaster, "", "sldNum");
                                        if (shape != null)
                                        {
                                            Common.GetAllAttributes(shape, shape.LocalName, ref allProps);

                                            //在母版里获取algn属性
                                            if (allProps["sp_txBody_lstStyle_lvl1pPr_algn"] != null && obj[index.ToString() + "_algn"] == null)
                                            {
                                                obj.Add(index.ToString() + "_algn", allProps["sp_txBody_lstStyle_lvl1pPr_algn"].ToString());
                                            }

                                            //在母版里获取水平出现位置
                                            if (obj[index.ToString() + "_anchor_h"] == null)
                                            {
                                                if (allProps["sp_spPr_xfrm_off_x"] != null && allProps["sp_spPr_xfrm_ext_cx"] != null)
                                                {
                                                    int X = int.Parse(allProps["sp_spPr_xfrm_off_x"].ToString());
                                                    int CX = int.Parse(allProps["sp_spPr_xfrm_ext_cx"].ToString());
                                                    if (Math.Abs(cx - X - X - CX) <= 10)
                                                    {
                                                        obj.Add(index.ToString() + "_anchor_h", "ctr");
                                                    }
                                                }
                                            }

                                            //在母版里获取垂直出现位置
                                            if (obj[index.ToString() + "_anchor_v"] == null)
                                            {
                                                if (allProps["sp_spPr_xfrm_off_y"] != null && allProps["sp_spPr_xfrm_ext_cy"] != null)
                                                {
                                                    int Y = int.Parse(allProps["sp_spPr_xfrm_off_y"].ToString());
                                                    int CY = int.Parse(allProps["sp_spPr_xfrm_ext_cy"].ToString());
                                                    if (Y > 6000000 && (Y + CY <= cy))
                                                    {
                                                        obj.Add(index.ToString() + "_anchor_v", "b");
                                                    }
                                                }
                                            }
                                        }

                                    }

                                }
                                // Advances for every list entry, including null parts, so
                                // positions stay in step with the list.
                                index++;
                            }
                            return obj;
                        }));

                        sp3_3.setDescription("PPT2.pptx中，编号显示在幻灯片底部正中");
                        sp3_3.setSolution("");
                        sp3_3.setTotalScore(14);
                        sp3_3.setWrongInfoTemplet("当前幻灯片编号未显示在底部正中");
                        sp3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        // Names the first key whose value breaks its rule. The number in the
                        // message is the list position from the lambda; for example, "1" stands
                        // for slide 2.
                        foreach (var prop in sp3_3.getUserData())
                        {
                            if (prop.Key.Contains("algn"))
                            {
                                // Alignment must be "ctr".
                                if (prop.Value.ToString() != "ctr")
                                {
                                    sp3_3.setWrongInfoTemplet("当前第" + prop.Key.Replace("_algn", "") + "张幻灯片的编号未显示在底部正中");
                                    break;
                                }
                            }
                            else if (prop.Key.Contains("anchor_h"))
                            {
                                if (prop.Value.ToString() != "ctr")
                                {
                                    sp3_3.setWrongInfoTemplet("当前第" + prop.Key.Replace("_anchor_h", "") + "张幻灯片的编号未显示在底部正中");
                                    break;
                                }
                            }
                            else if (prop.Key.Contains("anchor_v"))
                            {
                                if (prop.Value.ToString() != "b")
                                {
                                    sp3_3.setWrongInfoTemplet("当前第" + prop.Key.Replace("_anchor_v", "") + "张幻灯片的编号未显示在底部正中");
                                    break;
                                }
                            }
                        }

                        // Added only after the message may have been replaced, so the result
                        // carries the specific text.
                        data.Add(sp3_3.getResult());
                        totalScore += sp3_3.getUserScore();
                        foreach (var info in sp3_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + e.Message + ")");
                    }
                    //关闭答案文件
                    answer_doc3.Close();
                    answer_doc3 = null;
                }

                //关闭用户文件
                user_doc3.Close();
                user_doc3 = null;
            }

            // "data" is added only when at least one point finished; if no file pair opened, there
            // is no "data" key.
            if (data.HasValues)
            {
                results.Add("data", data);
            }

            // The error and message arrays likewise appear only when they are not empty.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }

            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }

            // Score and Count are always present, so a run with no open files returns Score 0 and
            // Count 0.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);

            // Fixed display hint for the caller.
            results.Add("Style", "Table");
            return results;
        }
    }
}
