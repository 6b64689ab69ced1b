/*
 * Grades a submitted presentation by running 38 fixed score points against the user's document and
 * a reference answer document, and returns a JSON report. Check opens both files through
 * Common.OpenDoc. It then builds each ScorePoint from a CheckPrs call: either a ready-made check,
 * or CheckOpenXmlElementProperties fed with a local delegate that reads one document and returns a
 * JObject. Every point appends its result to data, adds its user score to totalScore and adds its
 * messages to wrongInfo; all three are instance fields shared by the whole run. The single
 * delegate variable is reassigned before each custom point, so a point must come after the
 * assignment of its own delegate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Drawing = DocumentFormat.OpenXml.Drawing;

namespace Ppt.Questions
{
    /// <summary>
    /// Holds one grading run. Check only appends to the result collections below and never clears
    /// them. A second Check on the same instance would add the Score key again, and JObject.Add
    /// throws on an existing property name, so each instance serves one call.
    /// </summary>
    class question_143569
    {
        /// <summary>
        /// The final report. Check fills it only after every score point has run, adding data,
        /// OpenDocErrors and WrongInfo when they have content, and Score, Count and Style always.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// Holds one entry per score point that finished without throwing, in the order the points
        /// run. Its Count becomes the report's Count, which is 38 when no point throws.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Collects the messages yielded by Common.OpenDoc for either document. They are written to
        /// the report only when there is at least one.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects the lines from each point's getWrongInfo, plus one line for each point that
        /// threw, of the form 评分点&lt;id&gt;异常!(&lt;message&gt;), meaning that score point
        /// &lt;id&gt; raised an exception.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over the completed points. The totals set on the 38 points
        /// add up to 20: 2 for 1.1, 0.6 for 2.1, 0.2 each for 8.3 and 10.2, and 0.5 for each of the
        /// other 34.
        /// </summary>
        double totalScore = 0;
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// Both names go to Common.OpenDoc together with their own path, so the user side and the
        /// answer side expect the same file name.
        /// </summary>
        private const string user_file = "PPT.pptx";
        private const string answer_file = "PPT.pptx";
        /// <summary>
        /// Filled by ref through Common.OpenDoc. A null value afterwards means that side could not
        /// be opened, and every check that needs it is skipped.
        /// </summary>
        PresentationDocument user_doc;
        PresentationDocument answer_doc;

        
        /// <summary>
        /// Runs every score point against the user and answer documents and returns the assembled
        /// report. When either document fails to open, no point runs, and the report holds only the
        /// open errors, Score 0, Count 0 and Style.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
           
            
            // The user document is opened first. Its errors are collected whether or not the open
            // succeeds.
            foreach (string openDocError in Common.OpenDoc(user_file_path, user_file, ref user_doc))
                openDocErrors.Add(openDocError);

            // The answer document is opened only when the user document is available, so a failed
            // user file produces no answer-side errors.
            if (user_doc != null)
            {

                
                // Answer-side open errors join the same list as user-side ones, so the list alone
                // does not tell which file failed.
                foreach (string openDocError in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                    openDocErrors.Add(openDocError);
                // All points need both documents, because each CheckPrs call takes the pair by
                // ref.
                if (answer_doc != null)
                {

                    // Each point sits in its own try. An exception in one check records a message
                    // and the remaining points still run; the point that threw adds nothing to
                    // data or totalScore.
                    try
                    {
                        // Checks the slide count in GreaterOrEqual mode with a threshold of 8.
                        // Apart from the CheckImage mode at 9.2, it is the only point here that is
                        // not compared in Equal mode.
                        ScorePoint p1_1 = new ScorePoint("1.1", CheckPrs.CheckSlideCount(ref user_doc, ref answer_doc, 8, CheckPrs.CheckMode.GreaterOrEqual));
                        p1_1.setDescription("PPT.pptx中，应存在8张幻灯片");
                        p1_1.setSolution("");
                        p1_1.setTotalScore(2);
                        // The braces mark a placeholder that is handed to ScorePoint unfilled; the
                        // layout and theme templates further down use the same form.
                        p1_1.setWrongInfoTemplet("当前存在{userValue}张幻灯片");
                        p1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // If getResult throws, the catch records the message, and the point adds
                        // neither a data entry nor score.
                        data.Add(p1_1.getResult());
                        totalScore += p1_1.getUserScore();
                        // Wrong-info lines are appended after the point's data entry and score, so
                        // wrongInfo follows the same order as the points.
                        foreach (string r in p1_1.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.1异常!(" + e.Message + ")"); }
                    // The delegate type takes one document by ref and returns a JObject. This
                    // variable is reassigned before each custom point below, so each
                    // CheckOpenXmlElementProperties call uses the lambda assigned most recently
                    // before it.
                    GetPrs.GetPropertiesDelegate deleg = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        // Queries fonts on slides 1 to 8 with the title-related arguments. The
                        // keys it returns are reused unchanged in the result.
                        foreach (KeyValuePair<string, JToken> kvp in GetPrs.GetFont(ref doc, new List<int> { 1, 2, 3, 4, 5, 6, 7, 8 }, "", "title", new List<string> { "标题", "Title" }, 1))
                        {
                            // Only keys whose font differs from the literal 宋体 are emitted, each
                            // with the value true. When every returned font matches, the result is
                            // an empty JObject. For example, a slide 3 title in another font
                            // yields one key for that title.
                            if (kvp.Value.ToString() != "宋体")
                            {
                                result.Add(kvp.Key, true);
                            }
                        }
                        // The result lists only offending entries, never matching ones.
                        return result;
                    };

                    try
                    {
                        // Passes null as the fourth argument and compares the delegate's output in
                        // Equal mode; the other custom points below are built the same way.
                        ScorePoint p2_1 = new ScorePoint("2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, deleg, null, CheckPrs.CheckMode.Equal));
                        p2_1.setDescription("PPT.pptx中，应删除导入文档的所有格式");
                        p2_1.setSolution("");
                        // This point is worth 0.6, one of three point values here that differ from
                        // 0.5.
                        p2_1.setTotalScore(0.6);
                        p2_1.setWrongInfoTemplet("当前未删除文本原有的格式");
                        p2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p2_1.getResult());
                        totalScore += p2_1.getUserScore();
                        foreach (string r in p2_1.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.1异常!(" + e.Message + ")"); }

                    try
                    {
                        // Theme check with an empty string argument. The theme named in the
                        // description is not passed in this call.
                        ScorePoint p2_2 = new ScorePoint("2.2", CheckPrs.CheckTheme(ref user_doc, ref answer_doc, "", CheckPrs.CheckMode.Equal));
                        p2_2.setDescription("PPT.pptx中，幻灯片的主题应设置为“蓝色.thmx”");
                        p2_2.setSolution("");
                        p2_2.setTotalScore(0.5);
                        p2_2.setWrongInfoTemplet("当前主题为“{userValue}”");
                        p2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p2_2.getResult());
                        totalScore += p2_2.getUserScore();
                        foreach (string r in p2_2.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.2异常!(" + e.Message + ")"); }

                    try
                    {
                        // Checks the layout of slide 1 only. The same false argument and Equal
                        // mode are used for the layout checks of slides 4, 5, 6, 7 and 8 below.
                        ScorePoint p3_1 = new ScorePoint("3.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 1 }, false, CheckPrs.CheckMode.Equal));
                        p3_1.setDescription("PPT.pptx中，第1张幻灯片的版式应设置为“标题幻灯片“版式");
                        p3_1.setSolution("");
                        p3_1.setTotalScore(0.5);
                        p3_1.setWrongInfoTemplet("当前版式为“{userValue}”");
                        p3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p3_1.getResult());
                        totalScore += p3_1.getUserScore();
                        foreach (string r in p3_1.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.1异常!(" + e.Message + ")"); }
                    // Resolves slide 1's background colour in two stages, layout first and slide
                    // second, into keys prefixed 1_.
                    deleg = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        JObject temp = new JObject();
                        // Gets the layout used by slide 1. A null layout skips the first stage.
                        SlideLayout sl = Common.GetSlideLayout(ref doc, 1);
                        if (sl != null)
                        {
                            // The ?. chain lets a layout without common slide data or a background
                            // skip this stage instead of throwing.
                            if (sl.CommonSlideData?.Background != null)
                            {
                                // Flattens the background element's attributes into temp, with
                                // keys rooted at bg. A solid RGB fill shows up as
                                // bg_bgPr_solidFill_srgbClr_val, and its alpha as
                                // bg_bgPr_solidFill_srgbClr_alpha_val.
                                Common.GetAllAttributes(sl.CommonSlideData.Background, "bg", ref temp);
                                if (temp["bg_bgPr_solidFill_srgbClr_val"] != null)
                                {
                                    // The key gets the 1_ prefix so that it matches the names
                                    // GetBackgroundPropertiesInSlide produces for slide 1; both
                                    // stages then write the same keys.
                                    result.Add("1_bg_bgPr_solidFill_srgbClr_val", temp["bg_bgPr_solidFill_srgbClr_val"]);
                                }
                                if (temp["bg_bgPr_solidFill_srgbClr_alpha_val"] != null)
                                {
                                    result.Add("1_bg_bgPr_solidFill_srgbClr_alpha_val", temp["bg_bgPr_solidFill_srgbClr_alpha_val"]);
                                }
                            }
                        }
                        temp.RemoveAll();
                        // Reads slide 1's own background through the slide-level getter; its
                        // values are applied next.
                        temp = GetPrs.GetBackgroundPropertiesInSlide(ref doc, new List<int> { 1 });
                        if (temp["1_bg_bgPr_solidFill_srgbClr_val"] != null)
                        {
                            // Uses the indexer rather than Add because the key may already hold
                            // the layout value, and JObject.Add would throw on it. A slide
                            // background therefore overrides the layout, and the layout value
                            // stands when the slide has none.
                            result["1_bg_bgPr_solidFill_srgbClr_val"] = temp["1_bg_bgPr_solidFill_srgbClr_val"];
                        }
                        if (temp["1_bg_bgPr_solidFill_srgbClr_alpha_val"] != null)
                        {
                            result["1_bg_bgPr_solidFill_srgbClr_alpha_val"] = temp["1_bg_bgPr_solidFill_srgbClr_alpha_val"];
                        } 
                        return result;
                    };

                    try
                    {
                        // Compares the two-stage background result in Equal mode. Keys that
                        // neither stage found are simply absent.
                        ScorePoint p3_2 = new ScorePoint("3.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, deleg, null, CheckPrs.CheckMode.Equal));
                        p3_2.setDescription("PPT.pptx中，第1张幻灯片的背景应设置为透明度50%的标准“浅蓝”色");
                        p3_2.setSolution("");
                        p3_2.setTotalScore(0.5);
                        p3_2.setWrongInfoTemplet("当前第1张幻灯片的背景未设置为透明度50%的标准“浅蓝”色");
                        p3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p3_2.getResult());
                        totalScore += p3_2.getUserScore();
                        foreach (string r in p3_2.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.2异常!(" + e.Message + ")"); }

                    try
                    {
                        // Checks a hyperlink on slide 2's body text. Points 4.1 to 4.5 differ only
                        // in the paragraph text searched for, and their descriptions name target
                        // slides 4 to 8 in that order.
                        ScorePoint p4_1 = new ScorePoint("4.1", CheckPrs.CheckHyperlink(ref user_doc, ref answer_doc,
                            2, "", "body", new List<string> { "内容", "文本", "Content" }, 1, "", new List<string> { "公司的过去、现在及未来" },
                            CheckPrs.CheckMode.Equal));
                        p4_1.setDescription("PPT.pptx中，第2张幻灯片的段落文本“公司的过去、现在及未来“应超链接到当前文档中的第4张幻灯片");
                        p4_1.setSolution("");
                        p4_1.setTotalScore(0.5);
                        p4_1.setWrongInfoTemplet("当前文本“公司的过去、现在及未来”的超链接未设置正确");
                        p4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p4_1.getResult());
                        totalScore += p4_1.getUserScore();
                        foreach (string r in p4_1.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点4.1异常!(" + e.Message + ")"); }

                    try
                    {
                        ScorePoint p4_2 = new ScorePoint("4.2", CheckPrs.CheckHyperlink(ref user_doc, ref answer_doc,
                            2, "", "body", new List<string> { "内容", "文本", "Content" }, 1, "", new List<string> { "公司的组织架构" },
                            CheckPrs.CheckMode.Equal));
                        p4_2.setDescription("PPT.pptx中，第2张幻灯片的段落文本“公司的组织架构“应超链接到当前文档中的第5张幻灯片");
                        p4_2.setSolution("");
                        p4_2.setTotalScore(0.5);
                        p4_2.setWrongInfoTemplet("当前文本“公司的组织架构”的超链接未设置正确");
                        p4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p4_2.getResult());
                        totalScore += p4_2.getUserScore();
                        foreach (string r in p4_2.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点4.2异常!(" + e.Message + ")"); }

                    try
                    {
                        ScorePoint p4_3 = new ScorePoint("4.3", CheckPrs.CheckHyperlink(ref user_doc, ref answer_doc,
                            2, "", "body", new List<string> { "内容", "文本", "Content" }, 1, "", new List<string> { "公司规章与制度" },
                            CheckPrs.CheckMode.Equal));
                        p4_3.setDescription("PPT.pptx中，第2张幻灯片的段落文本“公司规章与制度“应超链接到当前文档中的第6张幻灯片");
                        p4_3.setSolution("");
                        p4_3.setTotalScore(0.5);
                        p4_3.setWrongInfoTemplet("当前文本“公司规章与制度”的超链接未设置正确");
                        p4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p4_3.getResult());
                        totalScore += p4_3.getUserScore();
                        foreach (string r in p4_3.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点4.3异常!(" + e.Message + ")"); }

                    try
                    {
                        ScorePoint p4_4 = new ScorePoint("4.4", CheckPrs.CheckHyperlink(ref user_doc, ref answer_doc,
                            2, "", "body", new List<string> { "内容", "文本", "Content" }, 1, "", new List<string> { "工作与同事" },
                            CheckPrs.CheckMode.Equal));
                        p4_4.setDescription("PPT.pptx中，第2张幻灯片的段落文本“工作与同事”应超链接到当前文档中的第7张幻灯片");
                        p4_4.setSolution("");
                        p4_4.setTotalScore(0.5);
                        p4_4.setWrongInfoTemplet("当前文本“工作与同事”的超链接未设置正确");
                        p4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p4_4.getResult());
                        totalScore += p4_4.getUserScore();
                        foreach (string r in p4_4.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点4.4异常!(" + e.Message + ")"); }

                    try
                    {
                        ScorePoint p4_5 = new ScorePoint("4.5", CheckPrs.CheckHyperlink(ref user_doc, ref answer_doc,
                            2, "", "body", new List<string> { "内容", "文本", "Content" }, 1, "", new List<string> { "培训总结" },
                            CheckPrs.CheckMode.Equal));
                        p4_5.setDescription("PPT.pptx中，第2张幻灯片的段落文本“培训总结”应超链接到当前文档中的第8张幻灯片");
                        p4_5.setSolution("");
                        p4_5.setTotalScore(0.5);
                        p4_5.setWrongInfoTemplet("当前文本“培训总结”的超链接未设置正确");
                        p4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p4_5.getResult());
                        totalScore += p4_5.getUserScore();
                        foreach (string r in p4_5.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点4.5异常!(" + e.Message + ")"); }


                    try
                    {
                        // Locates the table on slide 3 by the bounding values and index 1. The key
                        // list names 16 cells, rows 1 to 8 times columns 1 and 2, in the form
                        // <row>_<col>tc.
                        ScorePoint p5_1 = new ScorePoint("5.1", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc,
                            3, "", -360000, -360000, 12552000, 7218000, 1, new List<string> { "1_1tc", "1_2tc", "2_1tc", "2_2tc", "3_1tc", "3_2tc", "4_1tc", "4_2tc", "5_1tc", "5_2tc", "6_1tc", "6_2tc", "7_1tc", "7_2tc", "8_1tc", "8_2tc" }, CheckPrs.CheckMode.Equal));
                        p5_1.setDescription("PPT.pptx中，第3张幻灯片应存在8行2列的表格");
                        p5_1.setSolution("");
                        p5_1.setTotalScore(0.5);
                        p5_1.setWrongInfoTemplet("当前幻灯片中的文本内容未转换为8行2列的表格");
                        p5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p5_1.getResult());
                        totalScore += p5_1.getUserScore();
                        foreach (string r in p5_1.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点5.1异常!(" + e.Message + ")"); }

                    // Emits true keys for conditions on slide 3's table: frame size, run font size
                    // and east-Asian typeface.
                    deleg = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        // Locates the table's graphic frame. When no frame is found, no size keys
                        // are added.
                        GraphicFrame frame = Common.GetGraphicFrameOfTable(ref doc, 3, "", -360000, -360000, 12552000, 9144000, 1);
                        if (frame != null)
                        {
                            // Reads the extents through their text form. int.Parse throws for
                            // values beyond int range, and the point's catch records that.
                            int cx = int.Parse(frame.Transform.Extents.Cx.ToString());
                            int cy = int.Parse(frame.Transform.Extents.Cy.ToString());
                            // Adds both cx and cy together when either value differs from exactly
                            // 10179050 by 2966720. A frame of exactly that size yields neither
                            // key.
                            if (cx != 10179050 || cy != 2966720)
                            {
                                result.Add("cx", true);
                                result.Add("cy", true);
                            }
                        }
                        // Gets the flattened table properties with no key filter; cell keys start
                        // with <row>_<col>tc.
                        JObject temp = GetPrs.GetTablePropertiesInSlide(ref doc, 3, "", -360000, -360000, 12552000, 7218000, 1, null);
                        // Scans the cells row by row, columns 1 and 2, and stops at the first cell
                        // that sets sz.
                        for (int i = 1; i <= 8; i++)
                        {
                            for (int j = 1; j < 3; j++)
                            {
                                // Looks at the first run of the first paragraph in each cell. For
                                // example, row 4 column 2 gives 4_2tc_txBody_p0, and the size key
                                // is 4_2tc_txBody_p0_r0_rPr_sz.
                                string prefix = i.ToString() + "_" + j.ToString() + "tc_txBody_p0";
                                // A missing size sets sz, and so does a size from 900 to 2800
                                // inclusive. For example, a first cell at 1800 sets sz there,
                                // while 16 cells all at 3200 leave sz absent.
                                if (temp[prefix + "_r0_rPr_sz"] == null)
                                {
                                    result["sz"] = true;
                                    break;
                                }
                                else if (int.Parse(temp[prefix + "_r0_rPr_sz"].ToString()) >= 900 && int.Parse(temp[prefix + "_r0_rPr_sz"].ToString()) <= 2800)
                                {
                                    result["sz"] = true;
                                    break;
                                }
                            }
                            // The inner break only leaves the column loop, so this check ends the
                            // row loop too. The JObject indexer returns null for a missing key.
                            if (result["sz"] != null)
                                break;
                        }
                        for (int i = 1; i <= 8; i++)
                        {
                            for (int j = 1; j < 3; j++)
                            {
                                string prefix = i.ToString() + "_" + j.ToString() + "tc_txBody_p0";
                                // Any first run that carries an east-Asian typeface attribute sets
                                // ea_typeface. The same two-level break stops at the first hit.
                                if (temp[prefix + "_r0_rPr_ea_typeface"] != null)
                                {
                                    result["ea_typeface"] = true;
                                    break;
                                }
                            }
                            if (result["ea_typeface"] != null)
                                break;
                        }
                        return result;
                    };

                    try
                    {
                        ScorePoint p5_2 = new ScorePoint("5.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, deleg, null, CheckPrs.CheckMode.Equal));
                        p5_2.setDescription("PPT.pptx中，第3张幻灯片表格的大小、字体及字号应做适当调整");
                        p5_2.setSolution("");
                        p5_2.setTotalScore(0.5);
                        p5_2.setWrongInfoTemplet("当前幻灯片中的表格大小、字体或字号未适当调整");
                        p5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p5_2.getResult());
                        totalScore += p5_2.getUserScore();
                        foreach (string r in p5_2.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点5.2异常!(" + e.Message + ")"); }
                    deleg = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        // Requests only the firstRow flag and the table style id.
                        JObject temp = GetPrs.GetTablePropertiesInSlide(ref doc, 3, "", -360000, -360000, 12552000, 7218000, 1, new List<string> { "tblPr_firstRow", "tblPr_tableStyleId" });

                        // A style id is flagged true only when it is present and differs from that
                        // GUID. A table with no style id adds no key.
                        if (temp["tblPr_tableStyleId"] != null && temp["tblPr_tableStyleId"].ToString() != "{5940675A-B579-460E-94D1-54222C63F5DA}")
                        {
                            result.Add("tblPr_tableStyleId", true);
                        }
                        // Always emits firstRow, using 0 when the attribute is absent, so an
                        // absent flag and an explicit 0 compare the same.
                        if (temp["tblPr_firstRow"] != null)
                        {
                            result.Add("tblPr_firstRow", temp["tblPr_firstRow"]);
                        }
                        else
                        {
                            result.Add("tblPr_firstRow", "0");
                        }
                        return result;
                    };

                    try
                    {
                        ScorePoint p5_3 = new ScorePoint("5.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, deleg, null, CheckPrs.CheckMode.Equal));
                        p5_3.setDescription("PPT.pptx中，第3张幻灯片中的表格应添加任意表格样式，表格样式不突出显示标题行");
                        p5_3.setSolution("");
                        p5_3.setTotalScore(0.5);
                        p5_3.setWrongInfoTemplet("当前表格未设置一种样式，或者未取消标题行");
                        p5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p5_3.getResult());
                        totalScore += p5_3.getUserScore();
                        foreach (string r in p5_3.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点5.3异常!(" + e.Message + ")"); }

                    try
                    {
                        // Checks the layout of slide 4.
                        ScorePoint p6_1 = new ScorePoint("6.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 4 }, false, CheckPrs.CheckMode.Equal));
                        p6_1.setDescription("PPT.pptx中，第4张幻灯片的版式应设置为“比较”版式");
                        p6_1.setSolution("");
                        p6_1.setTotalScore(0.5);
                        p6_1.setWrongInfoTemplet("当前版式为“{userValue}”");
                        p6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p6_1.getResult());
                        totalScore += p6_1.getUserScore();
                        foreach (string r in p6_1.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点6.1异常!(" + e.Message + ")"); }
                    // Judges the left placeholder by where its layout counterpart sits.
                    deleg = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        // Finds the shape on slide 4 whose text matches the given string,
                        // requesting its presence key and its placeholder index.
                        JObject temp = GetPrs.GetShapeProperties(ref doc, new List<int> { 4 }, "公司的主要业务", "", null, 1,
                            new List<string> { "4_sp", "4_sp_nvSpPr_nvPr_ph_idx" });
                        if (temp["4_sp"] != null)
                        {
                            result.Add("4_sp", (temp["4_sp"].ToString()));
                        }
                        // Placeholder shapes on slides commonly take their position from the
                        // layout placeholder with the same idx, so the position is read from the
                        // layout rather than from the slide.
                        if (temp["4_sp_nvSpPr_nvPr_ph_idx"] != null)
                        {
                            string index = temp["4_sp_nvSpPr_nvPr_ph_idx"].ToString();
                            SlideLayout sl = Common.GetSlideLayout(ref doc, 4);
                            if (sl != null)
                            {
                                // Matches on the placeholder index; only the first layout shape
                                // with that index is used.
                                Shape sp = sl.CommonSlideData.ShapeTree.Elements<Shape>().Where(sp_1 => (string)sp_1.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties?.PlaceholderShape?.Index == index).FirstOrDefault();
                                if (sp?.ShapeProperties.Transform2D != null)
                                {
                                    // An X offset below 6096000 adds off_x. For example, 457200
                                    // qualifies, while 6096000 itself does not.
                                    if (int.Parse(sp.ShapeProperties.Transform2D.Offset.X.ToString()) < 6096000)
                                    {
                                        result.Add("off_x", true);
                                    }
                                }
                            }
                        }
                        return result;
                    };

                    try
                    {
                        ScorePoint p6_2 = new ScorePoint("6.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, deleg, null, CheckPrs.CheckMode.Equal));
                        p6_2.setDescription("PPT.pptx中，第4张幻灯片左侧文本占位符的内容应设置为“公司的主要业务”内容");
                        p6_2.setSolution("");
                        p6_2.setTotalScore(0.5);
                        p6_2.setWrongInfoTemplet("当前左侧文本占位符的内容未设置为“公司的主要业务”");
                        p6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p6_2.getResult());
                        totalScore += p6_2.getUserScore();
                        foreach (string r in p6_2.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点6.2异常!(" + e.Message + ")"); }
                    // Uses the same lookup as the previous delegate for the other text, with the
                    // position test reversed.
                    deleg = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        JObject temp = GetPrs.GetShapeProperties(ref doc, new List<int> { 4 }, "公司创立", "", null, 1,
                            new List<string> { "4_sp", "4_sp_nvSpPr_nvPr_ph_idx" });
                        if (temp["4_sp"] != null)
                        {
                            result.Add("4_sp", (temp["4_sp"].ToString()));
                        }
                        if (temp["4_sp_nvSpPr_nvPr_ph_idx"] != null)
                        {
                            string index = temp["4_sp_nvSpPr_nvPr_ph_idx"].ToString();
                            SlideLayout sl = Common.GetSlideLayout(ref doc, 4);
                            if (sl != null)
                            {
                                Shape sp = sl.CommonSlideData.ShapeTree.Elements<Shape>().Where(sp_1 => (string)sp_1.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties?.PlaceholderShape?.Index == index).FirstOrDefault();
                                if (sp?.ShapeProperties.Transform2D != null)
                                {
                                    // Here the X offset must exceed 4572000; for example, 6096000
                                    // qualifies. A layout shape without a transform adds no key.
                                    if (int.Parse(sp.ShapeProperties.Transform2D.Offset.X.ToString()) > 4572000)
                                    {
                                        result.Add("off_x", true);
                                    }
                                }
                            }
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint p6_3 = new ScorePoint("6.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, deleg, null, CheckPrs.CheckMode.Equal));
                        p6_3.setDescription("PPT.pptx中，第4张幻灯片右侧文本占位符的内容应设置为“公司创立”内容");
                        p6_3.setSolution("");
                        p6_3.setTotalScore(0.5);
                        p6_3.setWrongInfoTemplet("当前右侧文本占位符的内容未设置为“公司创立”");
                        p6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p6_3.getResult());
                        totalScore += p6_3.getUserScore();
                        foreach (string r in p6_3.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点6.3异常!(" + e.Message + ")"); }
                    // Merges SmartArt layout and data values for the SmartArt on slide 4 found by
                    // the given bounds and index 1.
                    deleg = (ref PresentationDocument doc) =>
                    {
                        JObject result = GetPrs.GetSmartArtLayoutPart(ref doc, 4, 3600000, -360000, 12552000, 7218000, 1);
                        foreach (KeyValuePair<string, JToken> kvp in GetPrs.GetSmartArtData(ref doc, 4, 3600000, -360000, 12552000, 7218000, 1))
                        {
                            // Merges keys with Add, which throws if the data side returns a key
                            // the layout side already supplied; the catch then records the point
                            // as an exception.
                            result.Add(kvp.Key, kvp.Value);
                        }
                        return result;
                    };

                    try
                    {
                        ScorePoint p6_4 = new ScorePoint("6.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, deleg, null, CheckPrs.CheckMode.Equal));
                        p6_4.setDescription("PPT.pptx中，第4张幻灯片右侧内容占位符的内容应转换为“圆箭头流程”SmartArt图形");
                        p6_4.setSolution("");
                        p6_4.setTotalScore(0.5);
                        p6_4.setWrongInfoTemplet("当前右侧内容占位符的内容未转换成布局为“圆箭头流程”的SmartArt");
                        p6_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p6_4.getResult());
                        totalScore += p6_4.getUserScore();
                        foreach (string r in p6_4.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点6.4异常!(" + e.Message + ")"); }
                    // Flags colour and style only when they differ from the literals. A SmartArt
                    // that lacks the value adds no key.
                    deleg = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        JObject temp = GetPrs.GetSmartArtColor(ref doc, 4, 3600000, -360000, 12552000, 7218000, 1);
                        // temp is keyed by the slide number as a string, here 4.
                        if (temp["4"] != null && temp["4"].ToString() != "accent111200")
                        {
                            result.Add("4_color", true);
                        }
                        // Reuses temp for the style lookup after the colour result has been
                        // consumed.
                        temp = GetPrs.GetSmartArtStyle(ref doc, 4, 3600000, -360000, 12552000, 7218000, 1);
                        if (temp["4"] != null && temp["4"].ToString() != "simple10100")
                        {
                            result.Add("4_style", true);
                        }
                        return result;
                    };


                    try
                    {
                        ScorePoint p6_5 = new ScorePoint("6.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, deleg, null, CheckPrs.CheckMode.Equal));
                        p6_5.setDescription("PPT.pptx中，第4张幻灯片中的SmartArt图形的样式、颜色，应做适当更改");
                        p6_5.setSolution("");
                        p6_5.setTotalScore(0.5);
                        p6_5.setWrongInfoTemplet("当前SmartArt的样式、颜色未修改");
                        p6_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p6_5.getResult());
                        totalScore += p6_5.getUserScore();
                        foreach (string r in p6_5.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点6.5异常!(" + e.Message + ")"); }

                    try
                    {
                        ScorePoint p7_1 = new ScorePoint("7.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 5 }, false, CheckPrs.CheckMode.Equal));
                        p7_1.setDescription("PPT.pptx中，第5张幻灯片的版式应设置为“内容与标题”版式");
                        p7_1.setSolution("");
                        p7_1.setTotalScore(0.5);
                        p7_1.setWrongInfoTemplet("当前版式为“{userValue}”");
                        p7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p7_1.getResult());
                        totalScore += p7_1.getUserScore();
                        foreach (string r in p7_1.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点7.1异常!(" + e.Message + ")"); }
                    // Performs the same merge as the slide 4 delegate, for slide 5 with a left
                    // bound of 0.
                    deleg = (ref PresentationDocument doc) =>
                    {
                        JObject result = GetPrs.GetSmartArtLayoutPart(ref doc, 5, 0, -360000, 12552000, 7218000, 1);
                        foreach (KeyValuePair<string, JToken> kvp in GetPrs.GetSmartArtData(ref doc, 5, 0, -360000, 12552000, 7218000, 1))
                        {
                            result.Add(kvp.Key, kvp.Value);
                        }
                        return result;
                    };

                    try
                    {
                        ScorePoint p7_2 = new ScorePoint("7.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, deleg, null, CheckPrs.CheckMode.Equal));
                        p7_2.setDescription("PPT.pptx中，第5张幻灯片的左侧内容框中应根据右下方的文字创建一个布局为“组织结构图”的SmartArt（布局与“组织结构图样例.jpg”相同）");
                        p7_2.setSolution("");
                        p7_2.setTotalScore(0.5);
                        p7_2.setWrongInfoTemplet("当前左侧内容框中未创建一个布局为“组织结构图”的SmartArt");
                        p7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p7_2.getResult());
                        totalScore += p7_2.getUserScore();
                        foreach (string r in p7_2.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点7.2异常!(" + e.Message + ")"); }
                    // Checks colour and style for slide 5, emitting keys 5_color and 5_style under
                    // the same rule as for slide 4.
                    deleg = (ref PresentationDocument doc) =>
            {
                JObject result = new JObject();
                JObject temp = GetPrs.GetSmartArtColor(ref doc, 5, -360000, -360000, 12552000, 7218000, 1);
                if (temp["5"] != null && temp["5"].ToString() != "accent111200")
                {
                    result.Add("5_color", true);
                }
                temp = GetPrs.GetSmartArtStyle(ref doc, 5, -360000, -360000, 12552000, 7218000, 1);
                if (temp["5"] != null && temp["5"].ToString() != "simple10100")
                {
                    result.Add("5_style", true);
                }
                return result;
            };

                    try
                    {
                        ScorePoint p7_3 = new ScorePoint("7.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, deleg, null, CheckPrs.CheckMode.Equal));
                        p7_3.setDescription("PPT.pptx中，第5张幻灯片中的SmartArt图形应适当更改其颜色和样式");
                        p7_3.setSolution("");
                        p7_3.setTotalScore(0.5);
                        p7_3.setWrongInfoTemplet("当前SmartArt的颜色、样式未更改");
                        p7_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p7_3.getResult());
                        totalScore += p7_3.getUserScore();
                        foreach (string r in p7_3.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点7.3异常!(" + e.Message + ")"); }

                    try
                    {
                        // Requests animation keys for the first SmartArt animation on slide 5: the
                        // effect's transition and filter, plus two animated values from each of
                        // two animations.
                        ScorePoint p7_4 = new ScorePoint("7.4", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 5, "", new List<string> { "" }, 1, 1, new List<int> { 1 }, new List<string> { "1_animEffect_transition", "1_animEffect_filter", "1_anim0_tavLst_tav0_val_strVal_val", "1_anim0_tavLst_tav1_val_strVal_val", "1_anim1_tavLst_tav0_val_strVal_val", "1_anim1_tavLst_tav1_val_strVal_val" }, CheckPrs.CheckMode.Equal));
                        p7_4.setDescription("PPT.pptx中，第5张幻灯片的SmartArt图形应设置自底部飞入的动画效果");
                        p7_4.setSolution("");
                        p7_4.setTotalScore(0.5);
                        p7_4.setWrongInfoTemplet("当前SmartArt未添加自底部“飞入”的动画效果");
                        p7_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p7_4.getResult());
                        totalScore += p7_4.getUserScore();
                        foreach (string r in p7_4.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点7.4异常!(" + e.Message + ")"); }


                    try
                    {
                        // Uses the same locator arguments as 7.4 but requests only the build
                        // setting key.
                        ScorePoint p7_5 = new ScorePoint("7.5", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 5, "", new List<string> { "" }, 1, 1, new List<int> { 1 }, new List<string> { "1_bldGraphic_bldSub_bldDgm_bld" }, CheckPrs.CheckMode.Equal));
                        p7_5.setDescription("PPT.pptx中，第5张幻灯片的SmartArt图形的动画效果应设置为逐个按级别进入");
                        p7_5.setSolution("");
                        p7_5.setTotalScore(0.5);
                        p7_5.setWrongInfoTemplet("当前SmartArt的动画效果未设置“逐个按级别进入”");
                        p7_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p7_5.getResult());
                        totalScore += p7_5.getUserScore();
                        foreach (string r in p7_5.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点7.5异常!(" + e.Message + ")"); }

                    try
                    {
                        // Checks the layout of slide 6.
                        ScorePoint p8_1 = new ScorePoint("8.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 6 }, false, CheckPrs.CheckMode.Equal));
                        p8_1.setDescription("PPT.pptx中，第6张幻灯片的版式应设置为“两栏内容”版式");
                        p8_1.setSolution("");
                        p8_1.setTotalScore(0.5);
                        p8_1.setWrongInfoTemplet("当前版式为“{userValue}”");
                        p8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p8_1.getResult());
                        totalScore += p8_1.getUserScore();
                        foreach (string r in p8_1.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点8.1异常!(" + e.Message + ")"); }

                    try
                    {
                        // Checks a hyperlink on slide 6. Unlike 4.x, the text 员工守则 is also passed
                        // as the second argument, the third argument is empty, and the placeholder
                        // names list is shorter.
                        ScorePoint p8_2 = new ScorePoint("8.2", CheckPrs.CheckHyperlink(ref user_doc, ref answer_doc,
                            6, "员工守则", "", new List<string> { "Content", "文本" }, 1, "", new List<string> { "员工守则" },
                            CheckPrs.CheckMode.Equal));
                        p8_2.setDescription("PPT.pptx中，第6张幻灯片的左侧文本框中的文字“员工守则”应添加超链接，链接到Word素材文件“员工守则.docx”");
                        p8_2.setSolution("");
                        p8_2.setTotalScore(0.5);
                        p8_2.setWrongInfoTemplet("当前文本“员工守则”的超链接未设置正确");
                        p8_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p8_2.getResult());
                        totalScore += p8_2.getUserScore();
                        foreach (string r in p8_2.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点8.2异常!(" + e.Message + ")"); }

                    try
                    {
                        // Compares the presence key 6_sp for a shape on slide 6 whose text matches
                        // 公平, in a placeholder from the name list.
                        ScorePoint p8_3 = new ScorePoint("8.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 6 }, "公平", "", new List<string> { "内容" }, 1,
                            new List<string> { "6_sp" }, CheckPrs.CheckMode.Equal));
                        p8_3.setDescription("PPT.pptx中，第6张幻灯片中自“公平、公正、公开”开始至“违约责任”结束的所有内容应移动到右侧内容框中");
                        p8_3.setSolution("");
                        p8_3.setTotalScore(0.2);
                        p8_3.setWrongInfoTemplet("当前右侧占位符的内容未设置正确");
                        p8_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p8_3.getResult());
                        totalScore += p8_3.getUserScore();
                        foreach (string r in p8_3.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点8.3异常!(" + e.Message + ")"); }

                    try
                    {
                        // Uses the R variant of the animation check with nine keys, covering
                        // values from three animations and the effect's transition and filter.
                        ScorePoint p8_4 = new ScorePoint("8.4", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 6, "公平、公正、公开", "", new List<string> { "内容" }, 1, 1, new List<int> { 1 }, new List<string> { "1_anim0_tavLst_tav0_val_fltVal_val", "1_anim0_tavLst_tav1_val_strVal_val", "1_anim1_tavLst_tav0_val_fltVal_val", "1_anim1_tavLst_tav1_val_strVal_val", "1_anim2_cBhvr_attrNameLst_attrName", "1_anim2_tavLst_tav0_val_fltVal_val", "1_anim2_tavLst_tav1_val_fltVal_val", "1_animEffect_transition", "1_animEffect_filter" }, CheckPrs.CheckMode.Equal));
                        p8_4.setDescription("PPT.pptx中，第6张幻灯片的右侧内容框应设置“翻转式由远到近”的动画效果");
                        p8_4.setSolution("");
                        p8_4.setTotalScore(0.5);
                        p8_4.setWrongInfoTemplet("当前右侧内容框未设置“翻转式由远到近”的动画效果");
                        p8_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p8_4.getResult());
                        totalScore += p8_4.getUserScore();
                        foreach (string r in p8_4.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点8.4异常!(" + e.Message + ")"); }

                    // Combines the paragraph build setting with a click trigger on the left-hand
                    // shape.
                    deleg = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        // Uses the same locator as 8.4 but keeps only the bldP build value.
                        JObject temp = GetPrs.GetShapeAnimationsR(ref doc, 6, "公平、公正、公开", "", new List<string> { "内容" }, 1, 1, new List<int> { 1 });
                        if (temp["1_bldP_bld"] != null)
                        {
                            result.Add("1_bldP_bld", temp["1_bldP_bld"]);
                        }
                        // Gets the timing of slide 6. Without it, only the build key can appear.
                        Timing timing = Common.GetTiming(ref doc, 6);
                        if (timing != null)
                        {
                            // Reads only the first sequence node under the root parallel node. The
                            // ?. chain yields null at any missing level.
                            SequenceTimeNode sequenceTimeNode = timing.TimeNodeList?.ParallelTimeNode?.CommonTimeNode?.ChildTimeNodeList?.Elements<SequenceTimeNode>().FirstOrDefault();
                            StartConditionList startConditionList = sequenceTimeNode?.CommonTimeNode?.StartConditionList;
                            if (startConditionList != null)
                            {
                                // Examines only the first start condition of that sequence, and
                                // records its event as text.
                                Condition condition = startConditionList.Elements<Condition>().FirstOrDefault();
                                if (condition?.Event != null)
                                {
                                    result.Add("con_evt", condition.Event.ToString());
                                }
                                // A start condition that points at a shape id is how
                                // PresentationML ties a sequence to a click on that shape.
                                if (condition?.TargetElement?.ShapeTarget?.ShapeId != null)
                                {
                                    string shapeId = condition.TargetElement.ShapeTarget.ShapeId.ToString();
                                    temp = GetPrs.GetShapeProperties(ref doc, new List<int> { 6 }, "员工招聘", "", new List<string> { "文本", "Text" }, 1, new List<string> { "6_sp_nvSpPr_cNvPr_id" });
                                    // The trigger counts only when its shape id equals the cNvPr
                                    // id of the shape containing 员工招聘 on slide 6. A mismatch, or
                                    // no such shape, adds no key.
                                    if (temp["6_sp_nvSpPr_cNvPr_id"] != null && temp["6_sp_nvSpPr_cNvPr_id"].ToString() == shapeId)
                                    {
                                        result.Add("6_sp_nvSpPr_cNvPr_id", true);
                                    }
                                }
                            }
                            
                        }


                        return result;
                    };

                    try
                    {
                        ScorePoint p8_5 = new ScorePoint("8.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, deleg, null, CheckPrs.CheckMode.Equal));
                        p8_5.setDescription("PPT.pptx中，第6张幻灯片中应设置单击左边的内容框时，右侧的文本按段落逐段自动进入的动画效果");
                        p8_5.setSolution("");
                        p8_5.setTotalScore(0.5);
                        p8_5.setWrongInfoTemplet("当前幻灯片中未设置单击左边的内容框，右侧内容的动画按段落逐段自动进入");
                        p8_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p8_5.getResult());
                        totalScore += p8_5.getUserScore();
                        foreach (string r in p8_5.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点8.5异常!(" + e.Message + ")"); }

                    try
                    {
                        // Checks the layout of slide 7.
                        ScorePoint p9_1 = new ScorePoint("9.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 7 }, false, CheckPrs.CheckMode.Equal));
                        p9_1.setDescription("PPT.pptx中，第7张幻灯片的版式应设置为“图片与标题”版式");
                        p9_1.setSolution("");
                        p9_1.setTotalScore(0.5);
                        p9_1.setWrongInfoTemplet("当前版式为“{userValue}”");
                        p9_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p9_1.getResult());
                        totalScore += p9_1.getUserScore();
                        foreach (string r in p9_1.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点9.1异常!(" + e.Message + ")"); }



                    try
                    {
                        // Locates the picture on slide 7 by its bounds and compares its image hash
                        // in CheckImage mode.
                        ScorePoint p9_2 = new ScorePoint("9.2", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc,
                            7, 0, 0, 8534400, 6858000, new List<string> { "image_hash" }, CheckPrs.CheckMode.CheckImage));
                        p9_2.setDescription("PPT.pptx中，第7张幻灯片中左侧的图片框中应插入图片“工作.jpg”");
                        p9_2.setSolution("");
                        p9_2.setTotalScore(0.5);
                        p9_2.setWrongInfoTemplet("当前左侧图片框未插入图片“工作.jpg”");
                        p9_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p9_2.getResult());
                        totalScore += p9_2.getUserScore();
                        foreach (string r in p9_2.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点9.2异常!(" + e.Message + ")"); }

                    try
                    {
                        // Uses the same picture locator; the key is the artistic texturizer entry
                        // in the blip's extension list.
                        ScorePoint p9_3 = new ScorePoint("9.3", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc,
                            7, 0, 0, 8534400, 6858000, new List<string> { "pic_blipFill_blip_extLst_ext0_imgProps_imgLayer_imgEffect_artisticTexturizer" }, CheckPrs.CheckMode.Equal));
                        p9_3.setDescription("PPT.pptx中，第7张幻灯片中插入的图片“工作.jpg”，应设置纹理化艺术效果");
                        p9_3.setSolution("");
                        p9_3.setTotalScore(0.5);
                        p9_3.setWrongInfoTemplet("当前左侧图片未设置纹理化艺术效果");
                        p9_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p9_3.getResult());
                        totalScore += p9_3.getUserScore();
                        foreach (string r in p9_3.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点9.3异常!(" + e.Message + ")"); }

                    try
                    {
                        // Checks the layout of slide 8.
                        ScorePoint p10_1 = new ScorePoint("10.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 8 }, false, CheckPrs.CheckMode.Equal));
                        p10_1.setDescription("PPT.pptx中，第8张幻灯片的版式应设置为“节标题”版式");
                        p10_1.setSolution("");
                        p10_1.setTotalScore(0.5);
                        p10_1.setWrongInfoTemplet("当前版式为“{userValue}”");
                        p10_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p10_1.getResult());
                        totalScore += p10_1.getUserScore();
                        foreach (string r in p10_1.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点10.1异常!(" + e.Message + ")"); }

                    try
                    {
                        // Passes an empty text argument with the content and text placeholder
                        // names, and compares only the presence key 8_sp.
                        ScorePoint p10_2 = new ScorePoint("10.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 8 }, "", "", new List<string> { "内容", "文本" }, 1,
                            new List<string> { "8_sp" }, CheckPrs.CheckMode.Equal));
                        p10_2.setDescription("PPT.pptx中，第8张幻灯片中应删除标题下方的文本框");
                        p10_2.setSolution("");
                        p10_2.setTotalScore(0.2);
                        p10_2.setWrongInfoTemplet("当前幻灯片中的文本框未删除");
                        p10_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p10_2.getResult());
                        totalScore += p10_2.getUserScore();
                        foreach (string r in p10_2.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点10.2异常!(" + e.Message + ")"); }

                    // Fingerprints slide 9 by two of its shapes and the name of its theme.
                    deleg = (ref PresentationDocument doc) =>
                    {
                        JObject result = GetPrs.GetShapeProperties(ref doc, new List<int> { 9 }, "热烈欢迎", "", new List<string> { "矩形" }, 1, new List<string> { "9_sp" });
                        // Gives the second shape's keys a _1 suffix. Both lookups return 9_sp, and
                        // without the suffix JObject.Add would throw on the duplicate.
                        foreach (KeyValuePair<string, JToken> kvp in GetPrs.GetShapeProperties(ref doc, new List<int> { 9 }, "电话", "", new List<string> { "TextBox" }, 1, new List<string> { "9_sp" }))
                        {
                            result.Add(kvp.Key + "_1", kvp.Value);
                        }

                        // A null slide adds no theme key.
                        Slide to = Common.GetSlide(ref doc, 9);
                        if (to != null)
                        {
                            // Walks from the slide part to its layout, master and theme. A missing
                            // link throws, and the catch records it.
                            result.Add("9_theme", to.SlidePart.SlideLayoutPart.SlideMasterPart.ThemePart.Theme.Name.ToString());
                        }

                        return result;
                    };

                    try
                    {
                        ScorePoint p11_1 = new ScorePoint("11.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, deleg, null, CheckPrs.CheckMode.Equal));
                        p11_1.setDescription("PPT.pptx中，第9张幻灯片应设置为“结束片.pptx”中的幻灯片，以此作为本演示文稿的结束页（要求保留原有格式）");
                        p11_1.setSolution("");
                        p11_1.setTotalScore(0.5);
                        p11_1.setWrongInfoTemplet("当前第9张幻灯片未设置为“结束片.pptx”中的幻灯片");
                        p11_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p11_1.getResult());
                        totalScore += p11_1.getUserScore();
                        foreach (string r in p11_1.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点11.1异常!(" + e.Message + ")"); }


                    // Checks for the watermark on the master and whether the title layout shows
                    // master shapes.
                    deleg = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        // Chooses the master part with the name list passed. A null part leaves
                        // the result empty.
                        SlideMasterPart smp = Common.GetSlideMasterPart(ref doc, new List<string>() { "蓝色" });
                        if (smp != null)
                        {
                            // Any master shape whose text contains the watermark string adds sp.
                            if (smp.SlideMaster.CommonSlideData.ShapeTree.Elements<Shape>().Where(sp => sp.InnerText.Contains("新世界数码")).FirstOrDefault() != null)
                            {
                                result.Add("sp", true);
                            }
                            // Finds the layout named 标题幻灯片 (title slide) under this master; only
                            // the first match is used.
                            SlideLayoutPart slp = smp.SlideLayoutParts.Where(sLP => sLP.SlideLayout.CommonSlideData.Name.ToString() == "标题幻灯片").FirstOrDefault();

                            if (slp != null)
                            {
                                // Copies the showMasterSp value as text, and only when the
                                // attribute is written.
                                if (slp.SlideLayout.ShowMasterShapes != null)
                                {
                                    result.Add("showMasterSp", slp.SlideLayout.ShowMasterShapes.ToString());
                                }
                            }
                        }

                        return result;
                    };

                    try
                    {
                        ScorePoint p12_1 = new ScorePoint("12.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, deleg, null, CheckPrs.CheckMode.Equal));
                        p12_1.setDescription("PPT.pptx中，除第1张幻灯片和第9张幻灯片外，为其他所有幻灯片设置水印，水印内容应包含“新世界数码”");
                        p12_1.setSolution("");
                        p12_1.setTotalScore(0.5);
                        p12_1.setWrongInfoTemplet("当前第2-8张幻灯片未设置水印效果");
                        p12_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p12_1.getResult());
                        totalScore += p12_1.getUserScore();
                        foreach (string r in p12_1.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点12.1异常!(" + e.Message + ")"); }
                    // Checks rotation and text effects on the watermark shape in the master.
                    deleg = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        JObject temp = new JObject();
                        SlideMasterPart smp = Common.GetSlideMasterPart(ref doc, new List<string>() { "蓝色" });
                        if (smp != null)
                        {
                            // Takes the first master shape whose text contains the watermark
                            // string.
                            Shape sp = smp.SlideMaster.CommonSlideData.ShapeTree.Elements<Shape>().Where(tsp => tsp.InnerText.Contains("新世界数码")).FirstOrDefault();

                            if (sp != null)
                            {
                                // The LocalName of a p:sp element is sp, so keys are rooted at sp;
                                // for example, sp_spPr_xfrm_rot.
                                Common.GetAllAttributes(sp, sp.LocalName, ref temp);
                            }

                        }
                        // Any rotation attribute counts as true, whatever its value.
                        if (temp["sp_spPr_xfrm_rot"] != null)
                        {
                            result.Add("sp_spPr_xfrm_rot", true);
                        }

                        // Counts flattened first-run keys by kind of text effect: fill, outline
                        // and effect list.
                        int solidFill = 0;
                        int ln = 0;
                        int effectLst = 0;
                        foreach (KeyValuePair<string, JToken> kvp in temp)
                        {
                            // Substring matching counts the r0 keys of every paragraph. The
                            // else-if chain counts each key once, under the first pattern it
                            // contains.
                            if (kvp.Key.Contains("r0_rPr_solidFill"))
                                solidFill += 1;

                            else if (kvp.Key.Contains("r0_rPr_ln"))
                                ln += 1;
                            else if (kvp.Key.Contains("r0_rPr_effectLst"))
                                effectLst += 1;

                        }
                        // More than 3 such keys in total sets effectLst. For example, 2 fill keys,
                        // 1 outline key and 1 effect-list key give 4 and pass, while a total of 3
                        // does not.
                        if (solidFill + ln + effectLst > 3)
                        {
                            result.Add("effectLst", true);
                        }
                        return result;
                    };

                    try
                    {
                        ScorePoint p12_2 = new ScorePoint("12.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, deleg, null, CheckPrs.CheckMode.Equal));
                        p12_2.setDescription("PPT.pptx中，插入的文字水印，应采用一种艺术字效果，并旋转一定的角度");
                        p12_2.setSolution("");
                        p12_2.setTotalScore(0.5);
                        p12_2.setWrongInfoTemplet("当前水印文字“新世界数码”未设置艺术字效果，或者水印未旋转一定的角度");
                        p12_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p12_2.getResult());
                        totalScore += p12_2.getUserScore();
                        foreach (string r in p12_2.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点12.2异常!(" + e.Message + ")"); }

                    try
                    {
                        // Compares transitions across slides 1 to 9.
                        ScorePoint p13_1 = new ScorePoint("13.1", CheckPrs.CheckTransition(ref user_doc, ref answer_doc, 1, 9, CheckPrs.CheckMode.Equal));
                        p13_1.setDescription("PPT.pptx中，所有幻灯片均应设置相同的切换效果");
                        p13_1.setSolution("");
                        p13_1.setTotalScore(0.5);
                        p13_1.setWrongInfoTemplet("当前所有幻灯片未设置相同的切换方式");
                        p13_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p13_1.getResult());
                        totalScore += p13_1.getUserScore();
                        foreach (string r in p13_1.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点13.1异常!(" + e.Message + ")"); }

                    try
                    {
                        // Compares the auto-advance time for slides 1 to 9 against 5000, which the
                        // description gives as 5 seconds.
                        ScorePoint p13_2 = new ScorePoint("13.2", CheckPrs.CheckAutoSwitchTime(ref user_doc, ref answer_doc, 1, 9, 5000, CheckPrs.CheckMode.Equal));
                        p13_2.setDescription("PPT.pptx中，所有幻灯片的自动换片时间应设置为5秒");
                        p13_2.setSolution("");
                        p13_2.setTotalScore(0.5);
                        // This template uses a {key} placeholder rather than {userValue}.
                        p13_2.setWrongInfoTemplet("当前第{key}张幻灯片的自动换片时间未设置为5秒");
                        p13_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p13_2.getResult());
                        totalScore += p13_2.getUserScore();
                        foreach (string r in p13_2.getWrongInfo()) { wrongInfo.Add(r); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点13.2异常!(" + e.Message + ")"); }

                    // Closes the answer document inside its own null check, before the user
                    // document.
                    answer_doc.Close();
                }
                // Runs only when the user document opened, including when the answer document
                // failed to open.
                user_doc.Close();

            }
            // Adds data only when at least one point completed.
            if (data.HasValues)
                results.Add("data", data);
            // OpenDocErrors and WrongInfo appear only when non-empty, so a clean run has neither
            // key.
            if (openDocErrors.Any())
                results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                results.Add("WrongInfo", wrongInfo);
            // Score, Count and Style are always present. With no completed points, Score is 0 and
            // Count is 0.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            // Adds a constant style tag to every report.
            results.Add("Style", "Table");
            return results;
        }
    }
}
