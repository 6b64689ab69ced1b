/*
 * Grades a submitted presentation by comparing it, property by property, with a reference answer
 * presentation, and returns a JSON summary with the score, per-point results and messages. Check
 * opens the user file first and the answer file second, and runs the scoring only when both open.
 * It then runs 79 independent score points. Each one hands both documents to a CheckPrs routine,
 * sometimes with a locally built extractor delegate. The ScorePoint result goes into data, its
 * user score is added to totalScore, and its messages are copied into wrongInfo. These collections
 * are instance fields that Check fills and never resets, so each grading run needs a fresh
 * instance.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Collections.Generic;

using Newtonsoft.Json.Linq;


using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing;


using DocumentFormat.OpenXml.Presentation;    
using DocumentFormat.OpenXml.Drawing.Diagrams;


namespace Ppt.Questions
{
    /// <summary>
    /// Grader for one exercise. All accumulators are instance fields that Check only appends to, so
    /// a second Check call on the same object would add to the earlier totals. It would also throw
    /// when it adds "Score" to results a second time, because JObject.Add rejects a duplicate
    /// property name.
    /// </summary>
    class wps_143087
    {
        /// <summary>
        /// Running sum of getUserScore from every score point that finished without throwing; a
        /// point that throws adds nothing here.
        /// </summary>
        double totalScore = 0.0;
        /// <summary>
        /// Expected file name handed to Common.OpenDoc together with the user path; the same
        /// constant is passed when the answer path is opened.
        /// </summary>
        const string user_file = "WPS演示.pptx";
        const string source_file = "WPS演示素材.pptx";
        const string answer_file = "WPS演示.pptx";

        /// <summary>
        /// Filled through ref by Common.OpenDoc. A null value after that call is how Check decides
        /// the file could not be opened. The same references are then passed by ref into every
        /// check routine and extractor delegate.
        /// </summary>
        PresentationDocument user_doc = null, source_doc = null, answer_doc = null;

        /// <summary>
        /// Final JSON object, assembled only after all score points have run.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One getResult entry per score point that completed; its length becomes the reported
        /// Count.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Messages produced while opening either file; reported under OpenDocErrors only when
        /// non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects both the messages a ScorePoint reports and the exception text of any score
        /// point that threw, in execution order.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// Returns a fixed status string with no checks, so callers can probe the grader without
        /// opening any file.
        /// </summary>
        public string Availability()
        {            
            return "available";         
        }


        /// <summary>
        /// Runs the whole grading pass. The order is fixed: open the user file, then the answer
        /// file only if the user file opened, then all scoring, then close both. If the user file
        /// fails, no score point runs and the result holds Score 0, Count 0 and whatever open
        /// errors were gathered. The answer file is never opened in that case. The source path
        /// parameter is accepted but not read here.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {

            //===============================================
            // 打开文档并进行基本的检查
            //===============================================

            // 用户文件检查
            foreach (string err in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                // Every message is kept even when the document still opens, so OpenDocErrors can
                // be non-empty alongside a full set of scores.
                openDocErrors.Add(err);
            }

            // 用户文件打开成功才继续
            if (user_doc != null)
            {
                // 答案文件检查
                foreach (string err in Common.OpenDoc(answer_file_path, user_file, ref answer_doc))
                {
                    // Reached only after the user file opened. A failure here still leaves the
                    // user document open until its Close call near the end.
                    openDocErrors.Add(err);
                }        

                // 答案文件打开成功才继续
                if (answer_doc != null)
                {


                    //===============================================
                    // 评分点1：文件格式
                    //===============================================
                    GetPrs.GetPropertiesDelegate getFileProperties = (ref PresentationDocument doc) =>
                    {
                        // Extractor used only for the file-existence point: a non-null document
                        // yields {"doc": true} and a null one yields {"doc": false}. Both
                        // references have already been checked for null before this block runs, so
                        // the delegate is not handed a null from Check itself.
                        JObject prs = new JObject();

                        // 检查文档是否可以被打开
                        if (doc != null)
                        {
                            prs.Add("doc", true);
                        }
                        else
                        {
                            prs.Add("doc", false);
                        }

                        return prs;
                    };

                    // Each score point sits in its own try block. An exception in one check adds
                    // nothing to data or totalScore, records a message instead, and lets the next
                    // point run.
                    try
                    {
                        // Passing null as the property list leaves the whole extracted object to
                        // the comparison, here just the single "doc" key.
                        ScorePoint scorePoint1_1 = new ScorePoint("1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getFileProperties, null, CheckPrs.CheckMode.Equal));
                        scorePoint1_1.setDescription("应将“WPS演示素材.pptx”文件另存为“WPS演示.pptx”");
                        scorePoint1_1.setSolution("");
                        scorePoint1_1.setTotalScore(0.2);
                        scorePoint1_1.setWrongInfoTemplet("当前未存在“WPS演示.pptx”");
                        // Every score point in this method is given this same marking mode, so
                        // changing it here alone makes this point behave differently from the
                        // rest.
                        scorePoint1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        // Result, score and messages are taken in this order after all setters
                        // have run, so the description, weight and template are in place before
                        // getResult and getUserScore are read.
                        data.Add(scorePoint1_1.getResult());
                        totalScore += scorePoint1_1.getUserScore();
                        foreach (string info in scorePoint1_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        // The prefix repeats the score point ID, so a failed point can be matched
                        // to its missing data entry by that ID.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }


                    //===============================================
                    // 评分点2：主题和版式
                    //===============================================

                    try
                    {
                        // Theme comparison with an empty string argument; the point is worth 0.3
                        // like the other theme-level points.
                        ScorePoint scorePoint2_1 = new ScorePoint("2.1", CheckPrs.CheckTheme(ref user_doc, ref answer_doc, "", CheckPrs.CheckMode.Equal));
                        scorePoint2_1.setDescription("WPS演示.pptx中，应为演示文稿应用主题“龙腾.thmx”");
                        scorePoint2_1.setSolution("");
                        scorePoint2_1.setTotalScore(0.3);
                        scorePoint2_1.setWrongInfoTemplet("当前幻灯片主题未设置为“龙腾.thmx”");
                        scorePoint2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint2_1.getResult());
                        totalScore += scorePoint2_1.getUserScore();
                        foreach (string info in scorePoint2_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }

                    // Builds a per-level map of the East Asian typeface for five text levels, seen
                    // through several slide layouts of the "龙腾" master. Layout values equal to
                    // "微软雅黑" are dropped. The final loop fills the gaps from the master body style
                    // and resolves theme font references, so the result holds concrete typeface
                    // names where possible.
                    GetPrs.GetPropertiesDelegate getDocTitleFont = (ref PresentationDocument doc) =>
                    {
                        JObject prs = new JObject();

                        // 获取主题中标题、正文对应的东亚字体（“mj-ea”、“mn-ea”）
                        string prop_majorEastAsiaFont = "";
                        string prop_minorEastAsiaFont = "";
                        // The master is looked up by name list; when it is not found, both theme
                        // font strings stay empty.
                        DocumentFormat.OpenXml.Presentation.SlideMaster slideMaster = Common.GetSlideMaster(ref doc, new List<string>() { "龙腾" });
                        if (slideMaster != null)
                        {
                            // The font scheme is reached through the master part's theme with no
                            // null checks along the way, so a master without a theme part or font
                            // scheme throws here.
                            DocumentFormat.OpenXml.Drawing.FontScheme fontScheme = slideMaster.SlideMasterPart.ThemePart.Theme.ThemeElements.FontScheme;
                            prop_majorEastAsiaFont = fontScheme.MajorFont.EastAsianFont.Typeface.ToString();
                            prop_minorEastAsiaFont = fontScheme.MinorFont.EastAsianFont.Typeface.ToString();
                        }

                        // Five keys for levels 1 to 5. The same names are read from every layout
                        // result below and then rewritten against the body style.
                        List<string> propNames = new List<string>() { "sp_txBody_lstStyle_lvl1pPr_defRPr_ea_typeface", "sp_txBody_lstStyle_lvl2pPr_defRPr_ea_typeface", "sp_txBody_lstStyle_lvl3pPr_defRPr_ea_typeface", "sp_txBody_lstStyle_lvl4pPr_defRPr_ea_typeface", "sp_txBody_lstStyle_lvl5pPr_defRPr_ea_typeface" };

                        // 标题页-副标题
                        JObject jo = GetPrs.GetShapePropertiesInSlideLayout(ref doc, new List<string>() { "龙腾" }, "标题幻灯片", "", "subTitle", new List<string>() { "副标题", "SubTitle" }, 1, null);
                        // A key is copied only when the layout sets a typeface other than "微软雅黑".
                        // The same key can be set again by a later layout, so the last layout with
                        // a differing value wins. For example, if two layouts give level 1 as "宋体"
                        // and then "楷体", prs keeps "楷体".
                        foreach (var p in propNames)
                        {
                            if (jo[p] != null && jo[p].ToString() != "微软雅黑")
                            {
                                prs[p] = jo[p];
                            }
                        }

                        // 内容页-内容和标题
                        jo = GetPrs.GetShapePropertiesInSlideLayout(ref doc, new List<string>() { "龙腾" }, "标题和内容", "", "body", new List<string>() { "内容", "文本" }, 1, null);
                        // Same filter for the body placeholder of the second layout; placeholder
                        // index 1 is requested in each lookup.
                        foreach (var p in propNames)
                        {
                            if (jo[p] != null && jo[p].ToString() != "微软雅黑")
                            {
                                prs[p] = jo[p];
                            }
                        }

                        // 内容页-标题和文本
                        jo = GetPrs.GetShapePropertiesInSlideLayout(ref doc, new List<string>() { "龙腾" }, "标题和文本", "", "body", new List<string>() { "内容", "文本" }, 1, null);
                        // Same filter again. The name list matches the one used for the previous
                        // layout, so either alias can locate the placeholder.
                        foreach (var p in propNames)
                        {
                            if (jo[p] != null && jo[p].ToString() != "微软雅黑")
                            {
                                prs[p] = jo[p];
                            }
                        }

                        // 竖排标题和文本页
                        jo = GetPrs.GetShapePropertiesInSlideLayout(ref doc, new List<string>() { "龙腾" }, "垂直排列标题与文本", "", "body", new List<string>() { "竖排文字" }, 1, null);
                        // Vertical-text layout, looked up with its own placeholder name.
                        foreach (var p in propNames)
                        {
                            if (jo[p] != null && jo[p].ToString() != "微软雅黑")
                            {
                                prs[p] = jo[p];
                            }
                        }

                        // 标题和竖排文字
                        jo = GetPrs.GetShapePropertiesInSlideLayout(ref doc, new List<string>() { "龙腾" }, "标题和竖排文字", "", "body", new List<string>() { "竖排文字" }, 1, null);
                        // Second vertical-text layout, filtered the same way.
                        foreach (var p in propNames)
                        {
                            if (jo[p] != null && jo[p].ToString() != "微软雅黑")
                            {
                                prs[p] = jo[p];
                            }
                        }

                        // 内容与标题
                        jo = GetPrs.GetShapePropertiesInSlideLayout(ref doc, new List<string>() { "龙腾" }, "内容与标题", "", "", new List<string>() { "内容" }, 1, null);
                        // From here the placeholder type argument is empty, so only the name list
                        // and the index pick the shape.
                        foreach (var p in propNames)
                        {
                            if (jo[p] != null && jo[p].ToString() != "微软雅黑")
                            {
                                prs[p] = jo[p];
                            }
                        }

                        // 两栏内容
                        jo = GetPrs.GetShapePropertiesInSlideLayout(ref doc, new List<string>() { "龙腾" }, "两栏内容", "", "", new List<string>() { "内容" }, 1, null);
                        // First content placeholder of the two-column layout.
                        foreach (var p in propNames)
                        {
                            if (jo[p] != null && jo[p].ToString() != "微软雅黑")
                            {
                                prs[p] = jo[p];
                            }
                        }

                        // Index 2 asks for the second placeholder matching "内容" in the same
                        // layout, so both columns are inspected.
                        jo = GetPrs.GetShapePropertiesInSlideLayout(ref doc, new List<string>() { "龙腾" }, "两栏内容", "", "", new List<string>() { "内容" }, 2, null);
                        foreach (var p in propNames)
                        {
                            if (jo[p] != null && jo[p].ToString() != "微软雅黑")
                            {
                                prs[p] = jo[p];
                            }
                        }

                        // 比较
                        jo = GetPrs.GetShapePropertiesInSlideLayout(ref doc, new List<string>() { "龙腾" }, "比较", "", "", new List<string>() { "内容" }, 1, null);
                        // First content placeholder of the comparison layout.
                        foreach (var p in propNames)
                        {
                            if (jo[p] != null && jo[p].ToString() != "微软雅黑")
                            {
                                prs[p] = jo[p];
                            }
                        }

                        // Second matching placeholder of the comparison layout, mirroring the
                        // two-column case.
                        jo = GetPrs.GetShapePropertiesInSlideLayout(ref doc, new List<string>() { "龙腾" }, "比较", "", "", new List<string>() { "内容" }, 2, null);
                        foreach (var p in propNames)
                        {
                            if (jo[p] != null && jo[p].ToString() != "微软雅黑")
                            {
                                prs[p] = jo[p];
                            }
                        }

                        // “微软雅黑”为英文名和中文名混合字体，默认改变主题格式中的每个级别的中文字体，需要判断一下某个级别是否改变了中文字体
                        jo = GetPrs.GetBodyStyle(ref doc, new List<string>() { "龙腾" }, new List<string>() { "bodyStyle_lvl1pPr_defRPr_ea_typeface", "bodyStyle_lvl2pPr_defRPr_ea_typeface", "bodyStyle_lvl3pPr_defRPr_ea_typeface", "bodyStyle_lvl4pPr_defRPr_ea_typeface", "bodyStyle_lvl5pPr_defRPr_ea_typeface" });
                        foreach (var p in propNames)
                        {
                            // 如果对应的属性为空，说明应用的是幻灯片版式“龙腾”的字体格式，即判断主题格式中每个级别的格式
                            if (prs[p] == null)
                            {
                                // The layout key is turned into the body style key by swapping the
                                // prefix. For example,
                                // "sp_txBody_lstStyle_lvl3pPr_defRPr_ea_typeface" becomes
                                // "bodyStyle_lvl3pPr_defRPr_ea_typeface", which is one of the five
                                // names requested just above.
                                var tmp = p.Replace("sp_txBody_lstStyle", "bodyStyle");
                                prs[p] = jo[tmp];
                            }
                            // 如果包含类型“mj-ea”，则说明该文本应用的是“标题”样式，更换成主题中标题字体的值
                            else if (prs[p].ToString().Contains("mj-ea"))
                            {
                                // The reference is replaced by the major East Asian font read from
                                // the theme. If the master was not found, it is replaced by an
                                // empty string.
                                prs[p] = prop_majorEastAsiaFont;
                            }
                            // 如果包含类型“mn-ea”，则说明该文本应用的是“正文”样式，更换成主题中正文字体的值
                            else if (prs[p].ToString().Contains("mn-ea"))
                            {
                                // Checked only when the value holds no "mj-ea" reference, so a
                                // value containing both is treated as the major font.
                                prs[p] = prop_minorEastAsiaFont;
                            }
                        }

                        // Keys left null by both the layouts and the body style still appear here.
                        // They are compared as such against the answer's value.
                        return prs;
                    };
                    try
                    {
                        // Compares the whole per-level typeface map from both documents, so a
                        // mismatch at any of the five levels is a mismatch for the point.
                        ScorePoint scorePoint2_2 = new ScorePoint("2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getDocTitleFont, null, CheckPrs.CheckMode.Equal));
                        scorePoint2_2.setDescription("WPS演示.pptx中，应将所有幻灯片中所有级别文本字体均修改为“微软雅黑”");
                        scorePoint2_2.setSolution("");
                        scorePoint2_2.setTotalScore(0.3);
                        scorePoint2_2.setWrongInfoTemplet("当前所有级别文本的字体未设置为“微软雅黑”");
                        scorePoint2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint2_2.getResult());
                        totalScore += scorePoint2_2.getUserScore();
                        foreach (string info in scorePoint2_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Body style text colour for levels 1 to 5 of the "龙腾" master, read as
                        // solid-fill RGB values from both documents.
                        ScorePoint scorePoint2_3 = new ScorePoint("2.3", CheckPrs.CheckBodyStyle(ref user_doc, ref answer_doc, new List<string>() { "龙腾" }, new List<string>() { "bodyStyle_lvl1pPr_defRPr_solidFill_srgbClr_val", "bodyStyle_lvl2pPr_defRPr_solidFill_srgbClr_val", "bodyStyle_lvl3pPr_defRPr_solidFill_srgbClr_val", "bodyStyle_lvl4pPr_defRPr_solidFill_srgbClr_val", "bodyStyle_lvl5pPr_defRPr_solidFill_srgbClr_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint2_3.setDescription("WPS演示.pptx中，应将所有幻灯片中所有级别文本的颜色均修改为深蓝色");
                        scorePoint2_3.setSolution("");
                        scorePoint2_3.setTotalScore(0.3);
                        scorePoint2_3.setWrongInfoTemplet("当前所有级别文本的字体颜色未设置为“深蓝色”");
                        scorePoint2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint2_3.getResult());
                        totalScore += scorePoint2_3.getUserScore();
                        foreach (string info in scorePoint2_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Same body style lookup as the colour point, but for the paragraph
                        // alignment attribute of each of the five levels.
                        ScorePoint scorePoint2_4 = new ScorePoint("2.4", CheckPrs.CheckBodyStyle(ref user_doc, ref answer_doc, new List<string>() { "龙腾" }, new List<string>() { "bodyStyle_lvl1pPr_algn", "bodyStyle_lvl2pPr_algn", "bodyStyle_lvl3pPr_algn", "bodyStyle_lvl4pPr_algn", "bodyStyle_lvl5pPr_algn" }, CheckPrs.CheckMode.Equal));
                        scorePoint2_4.setDescription("WPS演示.pptx中，应将所有幻灯片中所有级别文本的对齐方式均修改为两端对齐");
                        scorePoint2_4.setSolution("");
                        scorePoint2_4.setTotalScore(0.3);
                        scorePoint2_4.setWrongInfoTemplet("当前所有级别文本的对齐方式未设置为“两端对齐”");
                        scorePoint2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint2_4.getResult());
                        totalScore += scorePoint2_4.getUserScore();
                        foreach (string info in scorePoint2_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                    }



                    try
                    {
                        // Reads only the normAutofit property of the master body placeholder.
                        // English and Chinese aliases let the placeholder be found under either
                        // naming.
                        ScorePoint scorePoint2_5 = new ScorePoint("2.5", CheckPrs.CheckShapePropertiesInSlideMaster(ref user_doc, ref answer_doc, new List<string>() { "龙腾" }, "", "body", new List<string>() { "Content", "内容", "Text", "文本" }, 1, new List<string>() { "sp_txBody_bodyPr_normAutofit" }, CheckPrs.CheckMode.Equal));
                        scorePoint2_5.setDescription("WPS演示.pptx中，应为所有幻灯片中所有级别文本溢出文本框时设置自动缩排文字");
                        scorePoint2_5.setSolution("");
                        scorePoint2_5.setTotalScore(0.3);
                        scorePoint2_5.setWrongInfoTemplet("当前所有级别文本未设置“溢出时缩排文字”");
                        scorePoint2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint2_5.getResult());
                        totalScore += scorePoint2_5.getUserScore();
                        foreach (string info in scorePoint2_5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常!(" + e.Message + ")");
                    }





                    // Extracts the image hash of the title-slide layout picture inside a fixed
                    // region. If the layout has no picture there, it falls back to the master's
                    // picture in the same region.
                    GetPrs.GetPropertiesDelegate getPicLayoutProperties1 = (ref PresentationDocument doc) =>
                    {
                        JObject prs = new JObject();

                        JObject jo = new JObject();

                        // The layout lookup uses the region (0, 0, 12192000, 6858000) and no
                        // property filter.
                        jo = GetPrs.GetPicturePropertiesInSlideLayout(ref doc, new List<string>() { "龙腾" }, "标题幻灯片", 0, 0, 12192000, 6858000, null);

                        // 如果当前版式中没有图片，说明替换了版式的图片或者删除了版式中的图片，均换成 slide master 中的图片属性
                        if (jo["image_hash"] == null)
                        {
                            // Runs only when the layout result has no image_hash key. A picture
                            // that was removed from the layout is then judged by the master's
                            // picture instead.
                            jo = GetPrs.GetPicturePropertiesInSlideMaster(ref doc, new List<string>() { "龙腾" }, 0, 0, 12192000, 6858000, null);
                        }


                        // Only the hash is copied, so if neither layout nor master has a picture
                        // the extractor returns an empty object.
                        if (jo["image_hash"] != null)
                        {
                            prs.Add("image_hash", jo["image_hash"]);
                        }
                        return prs;
                    };
                    try
                    {
                        // Restricting the comparison to image_hash ignores any other key the
                        // extractor might return.
                        ScorePoint scorePoint2_6 = new ScorePoint("2.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPicLayoutProperties1, new List<string>() { "image_hash" }, CheckPrs.CheckMode.Equal));
                        scorePoint2_6.setDescription("WPS演示.pptx中，“标题幻灯片”版式右上方的图片应替换为“天坛.jpg”");
                        scorePoint2_6.setSolution("");
                        scorePoint2_6.setTotalScore(0.2);
                        scorePoint2_6.setWrongInfoTemplet("当前“标题幻灯片”版式中的图片未替换为“天坛.jpg”");
                        scorePoint2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint2_6.getResult());
                        totalScore += scorePoint2_6.getUserScore();
                        foreach (string info in scorePoint2_6.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6异常!(" + e.Message + ")");
                    }



                    //===============================================
                    // 评分点3：动画
                    //===============================================

                    try
                    {
                        // Layout check on slide 1 only. The list form allows several slides, and
                        // the boolean argument is false in every layout check in this method.
                        ScorePoint scorePoint3_1_1 = new ScorePoint("3.1.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 1 }, false, CheckPrs.CheckMode.Equal));
                        scorePoint3_1_1.setDescription("第1张幻灯片中，应用“标题幻灯片”版式");
                        scorePoint3_1_1.setSolution("");
                        scorePoint3_1_1.setTotalScore(0.3);
                        // The template carries the {userValue} token rather than a fixed layout
                        // name.
                        scorePoint3_1_1.setWrongInfoTemplet("当前版式为“{userValue}”");
                        scorePoint3_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint3_1_1.getResult());
                        totalScore += scorePoint3_1_1.getUserScore();
                        foreach (string info in scorePoint3_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Text colour of the subtitle placeholder on slide 1, found by type
                        // "subTitle" or by either name, first match.
                        ScorePoint scorePoint3_1_2 = new ScorePoint("3.1.2", CheckPrs.CheckColor(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "subTitle", new List<string>() { "副标题", "文本" }, 1, CheckPrs.CheckMode.Equal));
                        scorePoint3_1_2.setDescription("第1张幻灯片中，应将副标题的文本颜色设为标准黄色");
                        scorePoint3_1_2.setSolution("");
                        scorePoint3_1_2.setTotalScore(0.2);
                        scorePoint3_1_2.setWrongInfoTemplet("当前副标题的文本颜色未设置为标准黄色");
                        scorePoint3_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint3_1_2.getResult());
                        totalScore += scorePoint3_1_2.getUserScore();
                        foreach (string info in scorePoint3_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Picture animation read through the title-slide layout. The property
                        // names carry the same prefix as the requested animation index, so index 1
                        // is read as "1_cTn_presetID".
                        ScorePoint scorePoint3_1_3 = new ScorePoint("3.1.3", CheckPrs.CheckPictureAnimationsInFormat(ref user_doc, ref answer_doc, null, "标题幻灯片", 0, 0, 12192000, 5858000, 1, 1, new List<int>() { 1 }, new List<string>() { "1_cTn_presetID" }, CheckPrs.CheckMode.Equal));
                        scorePoint3_1_3.setDescription("第1张幻灯片中，天坛图片应设置“翻转式由远及近”进入动画");
                        scorePoint3_1_3.setSolution("");
                        scorePoint3_1_3.setTotalScore(0.2);
                        scorePoint3_1_3.setWrongInfoTemplet("当前标题幻灯片中的图片未设置“翻转式由远及近”进入动画");
                        scorePoint3_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint3_1_3.getResult());
                        totalScore += scorePoint3_1_3.getUserScore();
                        foreach (string info in scorePoint3_1_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1.3异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Same picture and index as the previous point, but compares the set
                        // behaviour's duration instead of the preset.
                        ScorePoint scorePoint3_1_4 = new ScorePoint("3.1.4", CheckPrs.CheckPictureAnimationsInFormat(ref user_doc, ref answer_doc, null, "标题幻灯片", 0, 0, 12192000, 5858000, 1, 1, new List<int>() { 1 }, new List<string>() { "1_set_cBhvr_cTn_dur" }, CheckPrs.CheckMode.Equal));
                        scorePoint3_1_4.setDescription("第1张幻灯片中，天坛图片动画的速度应为中速");
                        scorePoint3_1_4.setSolution("");
                        scorePoint3_1_4.setTotalScore(0.2);
                        scorePoint3_1_4.setWrongInfoTemplet("当前标题幻灯片中图片的“翻转式由远及近”进入动画的速度未设置为“中速”");
                        scorePoint3_1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint3_1_4.getResult());
                        totalScore += scorePoint3_1_4.getUserScore();
                        foreach (string info in scorePoint3_1_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1.4异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Index 2 selects the picture's second animation, so its keys take the
                        // "2_" prefix. Both the preset ID and the preset class must be compared.
                        ScorePoint scorePoint3_1_5 = new ScorePoint("3.1.5", CheckPrs.CheckPictureAnimationsInFormat(ref user_doc, ref answer_doc, null, "标题幻灯片", 0, 0, 12192000, 5858000, 1, 1, new List<int>() { 2 }, new List<string>() { "2_cTn_presetID", "2_cTn_presetClass" }, CheckPrs.CheckMode.Equal));
                        scorePoint3_1_5.setDescription("第1张幻灯片中，天坛图片应添加第二种动画“放大缩小”");
                        scorePoint3_1_5.setSolution("");
                        scorePoint3_1_5.setTotalScore(0.2);
                        scorePoint3_1_5.setWrongInfoTemplet("当前标题幻灯片中的图片未设置第二种动画“放大/缩小”");
                        scorePoint3_1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint3_1_5.getResult());
                        totalScore += scorePoint3_1_5.getUserScore();
                        foreach (string info in scorePoint3_1_5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1.5异常!(" + e.Message + ")");
                    }


                    // “标题幻灯片”标题的“飞入”动画
                    GetPrs.GetPropertiesDelegate getAnimation1 = (ref PresentationDocument doc) =>
                    {
                        JObject prs = new JObject();
                        JObject jo = new JObject();

                        // Short names matched by substring against the helper's longer keys. Both
                        // anim0 and anim1 variants are listed because the effect is read through
                        // two animate elements.
                        List<string> propNames = new List<string>() { "cTn_presetID", "cTn_nodeType", "anim0_cBhvr_cTn_dur", "anim1_cBhvr_cTn_dur", "anim0_tavLst_tav0_val_strVal_val", "anim0_tavLst_tav1_val_strVal_val", "anim1_tavLst_tav0_val_strVal_val", "anim1_tavLst_tav1_val_strVal_val" };
                        // Asks the "龙腾" title-slide layout for the title's animation at position
                        // 3. The par_cnt key in the result tells how many animations the layout
                        // itself holds.
                        jo = GetPrs.GetShapeAnimationsInFormat(ref doc, new List<string>() { "龙腾" }, "标题幻灯片", "", "ctrTitle", new List<string>() { "标题" }, 1, 1, new List<int>() { 3 }, true);

                        // Stays 0 when the helper returns no par_cnt. int.TryParse also resets it
                        // to 0 when the text is not a number.
                        int par_cnt = 0;
                        if (jo["par_cnt"] != null)
                        {
                            int.TryParse(jo["par_cnt"].ToString(), out par_cnt);
                        }

                        // 版式中的动画数不足时，到幻灯片中查找剩余序号的动画
                        if (3 - par_cnt > 0)
                        {
                            // Layout animations take the first positions, so the slide index is
                            // the remainder. With par_cnt 2, position 3 is slide animation 3 - 2 =
                            // 1. With par_cnt 0, the slide is asked for animation 3. With par_cnt
                            // 3 or more, the layout result is kept.
                            jo = GetPrs.GetShapeAnimations(ref doc, 1, "", "ctrTitle", new List<string>() { "标题", "Title" }, 1, 1, new List<int>() { 3 - par_cnt }, true);
                        }

                        // For each wanted name, the first key in jo's order that contains it as a
                        // substring wins, and the inner loop stops there. The order of jo's keys
                        // therefore decides which value is taken when several keys contain the
                        // same name.
                        foreach (var p in propNames)
                        {
                            foreach (var kvp in jo)
                            {
                                if (kvp.Key.Contains(p))
                                {
                                    prs[p] = kvp.Value;
                                    break;
                                }
                            }
                        }

                        // Names with no matching key are simply absent from the returned object.
                        return prs;
                    };
                    try
                    {
                        // Only the preset ID is compared, so this point checks the effect type and
                        // nothing else.
                        ScorePoint scorePoint3_2_1 = new ScorePoint("3.2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getAnimation1, new List<string>() { "cTn_presetID" }, CheckPrs.CheckMode.Equal));
                        scorePoint3_2_1.setDescription("第1张幻灯片中，应给标题设置“飞入”动画");
                        scorePoint3_2_1.setSolution("");
                        scorePoint3_2_1.setTotalScore(0.2);
                        scorePoint3_2_1.setWrongInfoTemplet("当前标题未设置“飞入”动画");
                        scorePoint3_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint3_2_1.getResult());
                        totalScore += scorePoint3_2_1.getUserScore();
                        foreach (string info in scorePoint3_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The preset ID is listed with both durations, so the comparison covers
                        // which effect was used as well as its speed.
                        ScorePoint scorePoint3_2_2 = new ScorePoint("3.2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getAnimation1, new List<string>() { "cTn_presetID", "anim0_cBhvr_cTn_dur", "anim1_cBhvr_cTn_dur" }, CheckPrs.CheckMode.Equal));
                        scorePoint3_2_2.setDescription("第1张幻灯片中，标题“飞入”动画的速度应为“慢速”");
                        scorePoint3_2_2.setSolution("");
                        scorePoint3_2_2.setTotalScore(0.2);
                        scorePoint3_2_2.setWrongInfoTemplet("当前标题“飞入”动画的速度未设置为“慢速”");
                        scorePoint3_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint3_2_2.getResult());
                        totalScore += scorePoint3_2_2.getUserScore();
                        foreach (string info in scorePoint3_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Direction is read from the four time-animate values of the two animate
                        // elements, together with the preset ID.
                        ScorePoint scorePoint3_2_3 = new ScorePoint("3.2.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getAnimation1, new List<string>() { "cTn_presetID", "anim0_tavLst_tav0_val_strVal_val", "anim0_tavLst_tav1_val_strVal_val", "anim1_tavLst_tav0_val_strVal_val", "anim1_tavLst_tav1_val_strVal_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint3_2_3.setDescription("第1张幻灯片中，标题“飞入”动画方向应为“自左侧”");
                        scorePoint3_2_3.setSolution("");
                        scorePoint3_2_3.setTotalScore(0.2);
                        scorePoint3_2_3.setWrongInfoTemplet("当前标题“飞入”动画的方向未设置为“自左侧”");
                        scorePoint3_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint3_2_3.getResult());
                        totalScore += scorePoint3_2_3.getUserScore();
                        foreach (string info in scorePoint3_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.3异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Start mode is taken from the node type of the animation's time node,
                        // paired with the preset ID.
                        ScorePoint scorePoint3_2_4 = new ScorePoint("3.2.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getAnimation1, new List<string>() { "cTn_presetID", "cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        scorePoint3_2_4.setDescription("第1张幻灯片中，标题“飞入”动画开始方式应为“之后”");
                        scorePoint3_2_4.setSolution("");
                        scorePoint3_2_4.setTotalScore(0.2);
                        scorePoint3_2_4.setWrongInfoTemplet("当前标题“飞入”动画的开始未设置为“之后”");
                        scorePoint3_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint3_2_4.getResult());
                        totalScore += scorePoint3_2_4.getUserScore();
                        foreach (string info in scorePoint3_2_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.4异常!(" + e.Message + ")");
                    }

                    // “标题幻灯片”副标题的“飞入”动画
                    GetPrs.GetPropertiesDelegate getAnimation2 = (ref PresentationDocument doc) =>
                    {
                        JObject prs = new JObject();
                        JObject jo = new JObject();

                        List<string> propNames = new List<string>() { "cTn_presetID", "cTn_nodeType", "anim0_cBhvr_cTn_dur", "anim1_cBhvr_cTn_dur", "anim0_tavLst_tav0_val_strVal_val", "anim0_tavLst_tav1_val_strVal_val", "anim1_tavLst_tav0_val_strVal_val", "anim1_tavLst_tav1_val_strVal_val" };
                        // Layout lookup for the subtitle; only "副标题" is given as a name alias
                        // here.
                        jo = GetPrs.GetShapeAnimationsInFormat(ref doc, new List<string>() { "龙腾" }, "标题幻灯片", "", "subTitle", new List<string>() { "副标题" }, 1, 1, new List<int>() { 4 }, true);

                        int par_cnt = 0;
                        if (jo["par_cnt"] != null)
                        {
                            int.TryParse(jo["par_cnt"].ToString(), out par_cnt);
                        }

                        // 版式中的动画数不足时，到幻灯片中查找剩余序号的动画
                        if (4 - par_cnt > 0)
                        {
                            // Example: if the layout holds 1 animation, the slide is asked for
                            // animation 4 - 1 = 3 of the subtitle.
                            jo = GetPrs.GetShapeAnimations(ref doc, 1, "", "subTitle", new List<string>() { "副标题" }, 1, 1, new List<int>() { 4 - par_cnt }, true);
                        }

                        foreach (var p in propNames)
                        {
                            foreach (var kvp in jo)
                            {
                                if (kvp.Key.Contains(p))
                                {
                                    prs[p] = kvp.Value;
                                    break;
                                }
                            }
                        }

                        return prs;
                    };


                    try
                    {
                        // Preset ID alone, as for the title's entry animation.
                        ScorePoint scorePoint3_2_5 = new ScorePoint("3.2.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getAnimation2, new List<string>() { "cTn_presetID" }, CheckPrs.CheckMode.Equal));
                        scorePoint3_2_5.setDescription("第1张幻灯片中，应给副标题设置“飞入”动画");
                        scorePoint3_2_5.setSolution("");
                        scorePoint3_2_5.setTotalScore(0.2);
                        scorePoint3_2_5.setWrongInfoTemplet("当前副标题未设置“飞入”进入动画");
                        scorePoint3_2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint3_2_5.getResult());
                        totalScore += scorePoint3_2_5.getUserScore();
                        foreach (string info in scorePoint3_2_5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.5异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Durations are compared here without the preset ID, unlike the title's
                        // speed point.
                        ScorePoint scorePoint3_2_6 = new ScorePoint("3.2.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getAnimation2, new List<string>() { "anim0_cBhvr_cTn_dur", "anim1_cBhvr_cTn_dur" }, CheckPrs.CheckMode.Equal));
                        scorePoint3_2_6.setDescription("第1张幻灯片中，副标题“飞入”动画的速度应为“慢速”");
                        scorePoint3_2_6.setSolution("");
                        scorePoint3_2_6.setTotalScore(0.2);
                        scorePoint3_2_6.setWrongInfoTemplet("当前副标题“飞入”进入动画的速度未设置为“慢速”");
                        scorePoint3_2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint3_2_6.getResult());
                        totalScore += scorePoint3_2_6.getUserScore();
                        foreach (string info in scorePoint3_2_6.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.6异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Direction of the subtitle's entry, using the same four value keys and
                        // the preset ID.
                        ScorePoint scorePoint3_2_7 = new ScorePoint("3.2.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getAnimation2, new List<string>() { "cTn_presetID", "anim0_tavLst_tav0_val_strVal_val", "anim0_tavLst_tav1_val_strVal_val", "anim1_tavLst_tav0_val_strVal_val", "anim1_tavLst_tav1_val_strVal_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint3_2_7.setDescription("第1张幻灯片中，副标题“飞入”动画方向应为“自右侧”");
                        scorePoint3_2_7.setSolution("");
                        scorePoint3_2_7.setTotalScore(0.2);
                        scorePoint3_2_7.setWrongInfoTemplet("当前副标题“飞入”进入动画的方向未设置为“自右侧”");
                        scorePoint3_2_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint3_2_7.getResult());
                        totalScore += scorePoint3_2_7.getUserScore();
                        foreach (string info in scorePoint3_2_7.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.7异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Node type alone, without the preset ID.
                        ScorePoint scorePoint3_2_8 = new ScorePoint("3.2.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getAnimation2, new List<string>() { "cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        scorePoint3_2_8.setDescription("第1张幻灯片中，副标题“飞入”动画开始方式应为“之前”");
                        scorePoint3_2_8.setSolution("");
                        scorePoint3_2_8.setTotalScore(0.2);
                        scorePoint3_2_8.setWrongInfoTemplet("当前副标题“飞入”进入动画的开始未设置为“之前”");
                        scorePoint3_2_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint3_2_8.getResult());
                        totalScore += scorePoint3_2_8.getUserScore();
                        foreach (string info in scorePoint3_2_8.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.8异常!(" + e.Message + ")");
                    }

                    // “标题幻灯片”标题的“飞出”动画
                    GetPrs.GetPropertiesDelegate getAnimation3 = (ref PresentationDocument doc) =>
                    {
                        JObject prs = new JObject();
                        JObject jo = new JObject();

                        List<string> propNames = new List<string>() { "cTn_presetID", "cond_delay", "anim0_cBhvr_cTn_dur", "anim1_cBhvr_cTn_dur", "cTn_nodeType", "anim0_tavLst_tav0_val_strVal_val", "anim0_tavLst_tav1_val_strVal_val", "anim1_tavLst_tav0_val_strVal_val", "anim1_tavLst_tav1_val_strVal_val" };
                        // The final false is passed to both the layout lookup and the slide lookup
                        // below.
                        jo = GetPrs.GetShapeAnimationsInFormat(ref doc, new List<string>() { "龙腾" }, "标题幻灯片", "", "ctrTitle", new List<string>() { "标题" }, 1, 1, new List<int>() { 5 }, false);

                        int par_cnt = 0;
                        if (jo["par_cnt"] != null)
                        {
                            int.TryParse(jo["par_cnt"].ToString(), out par_cnt);
                        }

                        // 版式中的动画数不足时，到幻灯片中查找剩余序号的动画
                        if (5 - par_cnt > 0)
                        {
                            // With par_cnt 3, position 5 becomes slide animation 2.
                            jo = GetPrs.GetShapeAnimations(ref doc, 1, "", "ctrTitle", new List<string>() { "标题", "Title" }, 1, 1, new List<int>() { 5 - par_cnt }, false);
                        }

                        foreach (var p in propNames)
                        {
                            foreach (var kvp in jo)
                            {
                                if (kvp.Key.Contains(p))
                                {
                                    prs[p] = kvp.Value;
                                    break;
                                }
                            }
                        }

                        return prs;
                    };


                    try
                    {
                        // Preset ID only for the title's exit animation.
                        ScorePoint scorePoint3_2_9 = new ScorePoint("3.2.9", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getAnimation3, new List<string>() { "cTn_presetID" }, CheckPrs.CheckMode.Equal));
                        scorePoint3_2_9.setDescription("第1张幻灯片中，应给标题添加“飞出”动画");
                        scorePoint3_2_9.setSolution("");
                        scorePoint3_2_9.setTotalScore(0.2);
                        scorePoint3_2_9.setWrongInfoTemplet("当前标题未设置“飞出”动画");
                        scorePoint3_2_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint3_2_9.getResult());
                        totalScore += scorePoint3_2_9.getUserScore();
                        foreach (string info in scorePoint3_2_9.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.9异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Direction keys only, with no preset ID in the list.
                        ScorePoint scorePoint3_2_10 = new ScorePoint("3.2.10", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getAnimation3, new List<string>() { "anim0_tavLst_tav0_val_strVal_val", "anim0_tavLst_tav1_val_strVal_val", "anim1_tavLst_tav0_val_strVal_val", "anim1_tavLst_tav1_val_strVal_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint3_2_10.setDescription("第1张幻灯片中，标题“飞出”动画效果方向应为“到左侧”");
                        scorePoint3_2_10.setSolution("");
                        scorePoint3_2_10.setTotalScore(0.2);
                        scorePoint3_2_10.setWrongInfoTemplet("当前标题的“飞出”动画的方向未设置为“到左侧”");
                        scorePoint3_2_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint3_2_10.getResult());
                        totalScore += scorePoint3_2_10.getUserScore();
                        foreach (string info in scorePoint3_2_10.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.10异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Node type only, for the start mode of the exit animation.
                        ScorePoint scorePoint3_2_11 = new ScorePoint("3.2.11", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getAnimation3, new List<string>() { "cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        scorePoint3_2_11.setDescription("第1张幻灯片中，标题“飞出”动画开始方式应为“之后”");
                        scorePoint3_2_11.setSolution("");
                        scorePoint3_2_11.setTotalScore(0.2);
                        scorePoint3_2_11.setWrongInfoTemplet("当前标题的“飞出”动画的开始未设置为“之后”");
                        scorePoint3_2_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint3_2_11.getResult());
                        totalScore += scorePoint3_2_11.getUserScore();
                        foreach (string info in scorePoint3_2_11.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.11异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Duration keys only, for the exit speed.
                        ScorePoint scorePoint3_2_12 = new ScorePoint("3.2.12", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getAnimation3, new List<string>() { "anim0_cBhvr_cTn_dur", "anim1_cBhvr_cTn_dur" }, CheckPrs.CheckMode.Equal));
                        scorePoint3_2_12.setDescription("第1张幻灯片中，标题“飞出”动画的速度应为“慢速”");
                        scorePoint3_2_12.setSolution("");
                        scorePoint3_2_12.setTotalScore(0.2);
                        scorePoint3_2_12.setWrongInfoTemplet("当前标题的“飞出”动画的速度未设置为“慢速”");
                        scorePoint3_2_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint3_2_12.getResult());
                        totalScore += scorePoint3_2_12.getUserScore();
                        foreach (string info in scorePoint3_2_12.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.12异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Only the start condition delay is compared.
                        ScorePoint scorePoint3_2_13 = new ScorePoint("3.2.13", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getAnimation3, new List<string>() { "cond_delay" }, CheckPrs.CheckMode.Equal));
                        scorePoint3_2_13.setDescription("第1张幻灯片中，标题“飞出”动画的延迟时间应为“1秒”");
                        scorePoint3_2_13.setSolution("");
                        scorePoint3_2_13.setTotalScore(0.2);
                        scorePoint3_2_13.setWrongInfoTemplet("当前标题的“飞出”动画的延迟未设置为“1秒”");
                        scorePoint3_2_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint3_2_13.getResult());
                        totalScore += scorePoint3_2_13.getUserScore();
                        foreach (string info in scorePoint3_2_13.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.13异常!(" + e.Message + ")");
                    }

                    // “标题幻灯片”副标题的“飞出”动画
                    GetPrs.GetPropertiesDelegate getAnimation4 = (ref PresentationDocument doc) =>
                    {
                        JObject prs = new JObject();
                        JObject jo = new JObject();

                        List<string> propNames = new List<string>() { "cTn_presetID", "cTn_nodeType", "anim0_cBhvr_cTn_dur", "anim1_cBhvr_cTn_dur", "anim0_tavLst_tav0_val_strVal_val", "anim0_tavLst_tav1_val_strVal_val", "anim1_tavLst_tav0_val_strVal_val", "anim1_tavLst_tav1_val_strVal_val", "cond_delay" };
                        // Layout lookup for the subtitle at position 6, with the final flag false.
                        jo = GetPrs.GetShapeAnimationsInFormat(ref doc, new List<string>() { "龙腾" }, "标题幻灯片", "", "subTitle", new List<string>() { "副标题" }, 1, 1, new List<int>() { 6 }, false);

                        int par_cnt = 0;
                        if (jo["par_cnt"] != null)
                        {
                            int.TryParse(jo["par_cnt"].ToString(), out par_cnt);
                        }

                        // 版式中的动画数不足时，到幻灯片中查找剩余序号的动画
                        if (6 - par_cnt > 0)
                        {
                            // Example: par_cnt 4 leaves slide animation 6 - 4 = 2.
                            jo = GetPrs.GetShapeAnimations(ref doc, 1, "", "subTitle", new List<string>() { "副标题" }, 1, 1, new List<int>() { 6 - par_cnt }, false);
                        }

                        foreach (var p in propNames)
                        {
                            foreach (var kvp in jo)
                            {
                                if (kvp.Key.Contains(p))
                                {
                                    prs[p] = kvp.Value;
                                    break;
                                }
                            }
                        }

                        return prs;
                    };
                    try
                    {
                        // Preset ID only for the subtitle's exit animation.
                        ScorePoint scorePoint3_2_14 = new ScorePoint("3.2.14", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getAnimation4, new List<string>() { "cTn_presetID" }, CheckPrs.CheckMode.Equal));
                        scorePoint3_2_14.setDescription("第1张幻灯片中，应给副标题添加“飞出”动画");
                        scorePoint3_2_14.setSolution("");
                        scorePoint3_2_14.setTotalScore(0.2);
                        scorePoint3_2_14.setWrongInfoTemplet("当前副标题未设置“飞出”动画");
                        scorePoint3_2_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint3_2_14.getResult());
                        totalScore += scorePoint3_2_14.getUserScore();
                        foreach (string info in scorePoint3_2_14.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.14异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Direction keys together with the preset ID.
                        ScorePoint scorePoint3_2_15 = new ScorePoint("3.2.15", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getAnimation4, new List<string>() { "cTn_presetID", "anim0_tavLst_tav0_val_strVal_val", "anim0_tavLst_tav1_val_strVal_val", "anim1_tavLst_tav0_val_strVal_val", "anim1_tavLst_tav1_val_strVal_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint3_2_15.setDescription("第1张幻灯片中，副标题“飞出”动画效果方向应为“到右侧”");
                        scorePoint3_2_15.setSolution("");
                        scorePoint3_2_15.setTotalScore(0.2);
                        scorePoint3_2_15.setWrongInfoTemplet("当前副标题的“飞出”动画的方向未设置为“到右侧”");
                        scorePoint3_2_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint3_2_15.getResult());
                        totalScore += scorePoint3_2_15.getUserScore();
                        foreach (string info in scorePoint3_2_15.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.15异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Node type only for the subtitle's exit start mode.
                        ScorePoint scorePoint3_2_16 = new ScorePoint("3.2.16", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getAnimation4, new List<string>() { "cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        scorePoint3_2_16.setDescription("第1张幻灯片中，副标题“飞出”动画开始方式应为“之前”");
                        scorePoint3_2_16.setSolution("");
                        scorePoint3_2_16.setTotalScore(0.2);
                        scorePoint3_2_16.setWrongInfoTemplet("当前副标题的“飞出”动画的开始未设置为“之前”");
                        scorePoint3_2_16.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint3_2_16.getResult());
                        totalScore += scorePoint3_2_16.getUserScore();
                        foreach (string info in scorePoint3_2_16.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.16异常!(" + e.Message + ")");
                    }


                    try
                    {
                        // Durations together with the preset ID.
                        ScorePoint scorePoint3_2_17 = new ScorePoint("3.2.17", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getAnimation4, new List<string>() { "cTn_presetID", "anim0_cBhvr_cTn_dur", "anim1_cBhvr_cTn_dur" }, CheckPrs.CheckMode.Equal));
                        scorePoint3_2_17.setDescription("第1张幻灯片中，副标题“飞出”动画的速度应为“慢速”");
                        scorePoint3_2_17.setSolution("");
                        scorePoint3_2_17.setTotalScore(0.2);
                        scorePoint3_2_17.setWrongInfoTemplet("当前副标题的“飞出”动画的速度未设置为“慢速”");
                        scorePoint3_2_17.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint3_2_17.getResult());
                        totalScore += scorePoint3_2_17.getUserScore();
                        foreach (string info in scorePoint3_2_17.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.17异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Delay together with the preset ID.
                        ScorePoint scorePoint3_2_18 = new ScorePoint("3.2.18", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getAnimation4, new List<string>() { "cTn_presetID", "cond_delay" }, CheckPrs.CheckMode.Equal));
                        scorePoint3_2_18.setDescription("第1张幻灯片中，副标题“飞出”动画的延迟时间应为“1秒”");
                        scorePoint3_2_18.setSolution("");
                        scorePoint3_2_18.setTotalScore(0.2);
                        scorePoint3_2_18.setWrongInfoTemplet("当前副标题的“飞出”动画的延迟未设置为“1秒”");
                        scorePoint3_2_18.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint3_2_18.getResult());
                        totalScore += scorePoint3_2_18.getUserScore();
                        foreach (string info in scorePoint3_2_18.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.18异常!(" + e.Message + ")");
                    }

                    // “标题幻灯片”标题的“中心旋转”动画
                    GetPrs.GetPropertiesDelegate getAnimation5 = (ref PresentationDocument doc) =>
                    {
                        JObject prs = new JObject();
                        JObject jo = new JObject();

                        List<string> propNames = new List<string>() { "cTn_presetID", "cTn_nodeType", "cond_delay", "anim0_cBhvr_cTn_dur", "anim1_cBhvr_cTn_dur" };
                        jo = GetPrs.GetShapeAnimationsInFormat(ref doc, new List<string>() { "龙腾" }, "标题幻灯片", "", "ctrTitle", new List<string>() { "标题" }, 1, 1, new List<int>() { 7 }, false);

                        int par_cnt = 0;
                        if (jo["par_cnt"] != null)
                        {
                            int.TryParse(jo["par_cnt"].ToString(), out par_cnt);
                        }

                        // 版式中的动画数不足时，到幻灯片中查找剩余序号的动画
                        if (7 - par_cnt > 0)
                        {
                            // Example: with par_cnt 0, slide animation 7 is requested. With
                            // par_cnt 7 or more, this lookup is skipped and the layout result
                            // stands.
                            jo = GetPrs.GetShapeAnimations(ref doc, 1, "", "ctrTitle", new List<string>() { "标题", "Title" }, 1, 1, new List<int>() { 7 - par_cnt }, false);
                        }

                        foreach (var p in propNames)
                        {
                            foreach (var kvp in jo)
                            {
                                if (kvp.Key.Contains(p))
                                {
                                    prs[p] = kvp.Value;
                                    break;
                                }
                            }
                        }

                        return prs;
                    };
                    try
                    {
                        // Preset ID only for the title's rotation animation.
                        ScorePoint scorePoint3_2_19 = new ScorePoint("3.2.19", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getAnimation5, new List<string>() { "cTn_presetID" }, CheckPrs.CheckMode.Equal));
                        scorePoint3_2_19.setDescription("第1张幻灯片中，应给标题添加“中心旋转”动画");
                        scorePoint3_2_19.setSolution("");
                        scorePoint3_2_19.setTotalScore(0.2);
                        scorePoint3_2_19.setWrongInfoTemplet("当前标题未设置“中心旋转”动画");
                        scorePoint3_2_19.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint3_2_19.getResult());
                        totalScore += scorePoint3_2_19.getUserScore();
                        foreach (string info in scorePoint3_2_19.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.19异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Node type only.
                        ScorePoint scorePoint3_2_20 = new ScorePoint("3.2.20", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getAnimation5, new List<string>() { "cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        scorePoint3_2_20.setDescription("第1张幻灯片中，标题“中心旋转”动画开始方式应为“之后”");
                        scorePoint3_2_20.setSolution("");
                        scorePoint3_2_20.setTotalScore(0.2);
                        scorePoint3_2_20.setWrongInfoTemplet("当前标题的“中心旋转”动画的开始未设置为“之后”");
                        scorePoint3_2_20.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint3_2_20.getResult());
                        totalScore += scorePoint3_2_20.getUserScore();
                        foreach (string info in scorePoint3_2_20.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.20异常!(" + e.Message + ")");
                    }


                    try
                    {
                        // Durations only.
                        ScorePoint scorePoint3_2_21 = new ScorePoint("3.2.21", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getAnimation5, new List<string>() { "anim0_cBhvr_cTn_dur", "anim1_cBhvr_cTn_dur" }, CheckPrs.CheckMode.Equal));
                        scorePoint3_2_21.setDescription("第1张幻灯片中，标题“中心旋转”动画的速度应为“非常慢”");
                        scorePoint3_2_21.setSolution("");
                        scorePoint3_2_21.setTotalScore(0.2);
                        scorePoint3_2_21.setWrongInfoTemplet("当前标题的“中心旋转”动画的速度未设置为“非常慢”");
                        scorePoint3_2_21.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint3_2_21.getResult());
                        totalScore += scorePoint3_2_21.getUserScore();
                        foreach (string info in scorePoint3_2_21.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.21异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Delay only.
                        ScorePoint scorePoint3_2_22 = new ScorePoint("3.2.22", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getAnimation5, new List<string>() { "cond_delay" }, CheckPrs.CheckMode.Equal));
                        scorePoint3_2_22.setDescription("第1张幻灯片中，标题“中心旋转”动画的延迟时间应为“2秒”");
                        scorePoint3_2_22.setSolution("");
                        scorePoint3_2_22.setTotalScore(0.2);
                        scorePoint3_2_22.setWrongInfoTemplet("当前标题的“中心旋转”动画的延迟未设置为“2秒”");
                        scorePoint3_2_22.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint3_2_22.getResult());
                        totalScore += scorePoint3_2_22.getUserScore();
                        foreach (string info in scorePoint3_2_22.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.22异常!(" + e.Message + ")");
                    }

                    // “标题幻灯片”副标题的“中心旋转”动画
                    GetPrs.GetPropertiesDelegate getAnimation6 = (ref PresentationDocument doc) =>
                    {
                        JObject prs = new JObject();
                        JObject jo = new JObject();

                        List<string> propNames = new List<string>() { "cTn_presetID", "cTn_nodeType", "cond_delay", "anim0_cBhvr_cTn_dur", "anim1_cBhvr_cTn_dur" };
                        jo = GetPrs.GetShapeAnimationsInFormat(ref doc, new List<string>() { "龙腾" }, "标题幻灯片", "", "subTitle", new List<string>() { "副标题" }, 1, 1, new List<int>() { 8 }, false);

                        int par_cnt = 0;
                        if (jo["par_cnt"] != null)
                        {
                            int.TryParse(jo["par_cnt"].ToString(), out par_cnt);
                        }

                        // 版式中的动画数不足时，到幻灯片中查找剩余序号的动画
                        if (8 - par_cnt > 0)
                        {
                            // Example: par_cnt 5 gives slide animation 8 - 5 = 3.
                            jo = GetPrs.GetShapeAnimations(ref doc, 1, "", "subTitle", new List<string>() { "副标题" }, 1, 1, new List<int>() { 8 - par_cnt }, false);
                        }

                        foreach (var p in propNames)
                        {
                            foreach (var kvp in jo)
                            {
                                if (kvp.Key.Contains(p))
                                {
                                    prs[p] = kvp.Value;
                                    break;
                                }
                            }
                        }

                        return prs;
                    };
                    try
                    {
                        // Preset ID only for the subtitle's rotation animation.
                        ScorePoint scorePoint3_2_23 = new ScorePoint("3.2.23", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getAnimation6, new List<string>() { "cTn_presetID" }, CheckPrs.CheckMode.Equal));
                        scorePoint3_2_23.setDescription("第1张幻灯片中，应给副标题添加“中心旋转”动画");
                        scorePoint3_2_23.setSolution("");
                        scorePoint3_2_23.setTotalScore(0.2);
                        scorePoint3_2_23.setWrongInfoTemplet("当前副标题未设置“中心旋转”动画");
                        scorePoint3_2_23.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint3_2_23.getResult());
                        totalScore += scorePoint3_2_23.getUserScore();
                        foreach (string info in scorePoint3_2_23.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.23异常!(" + e.Message + ")");
                    }


                    try
                    {
                        // Node type only.
                        ScorePoint scorePoint3_2_24 = new ScorePoint("3.2.24", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getAnimation6, new List<string>() { "cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        scorePoint3_2_24.setDescription("第1张幻灯片中，副标题“中心旋转”动画开始方式应为“之前”");
                        scorePoint3_2_24.setSolution("");
                        scorePoint3_2_24.setTotalScore(0.2);
                        scorePoint3_2_24.setWrongInfoTemplet("当前副标题的“中心旋转”动画的开始未设置为“之前”");
                        scorePoint3_2_24.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint3_2_24.getResult());
                        totalScore += scorePoint3_2_24.getUserScore();
                        foreach (string info in scorePoint3_2_24.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.24异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Durations only.
                        ScorePoint scorePoint3_2_25 = new ScorePoint("3.2.25", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getAnimation6, new List<string>() { "anim0_cBhvr_cTn_dur", "anim1_cBhvr_cTn_dur" }, CheckPrs.CheckMode.Equal));
                        scorePoint3_2_25.setDescription("第1张幻灯片中，副标题“中心旋转”动画的速度应为“非常慢”");
                        scorePoint3_2_25.setSolution("");
                        scorePoint3_2_25.setTotalScore(0.2);
                        scorePoint3_2_25.setWrongInfoTemplet("当前副标题的“中心旋转”动画的速度未设置为“非常慢”");
                        scorePoint3_2_25.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint3_2_25.getResult());
                        totalScore += scorePoint3_2_25.getUserScore();
                        foreach (string info in scorePoint3_2_25.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.25异常!(" + e.Message + ")");
                    }


                    try
                    {
                        // Delay only.
                        ScorePoint scorePoint3_2_26 = new ScorePoint("3.2.26", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getAnimation6, new List<string>() { "cond_delay" }, CheckPrs.CheckMode.Equal));
                        scorePoint3_2_26.setDescription("第1张幻灯片中，副标题“中心旋转”动画的延迟时间应为“2秒”");
                        scorePoint3_2_26.setSolution("");
                        scorePoint3_2_26.setTotalScore(0.2);
                        scorePoint3_2_26.setWrongInfoTemplet("当前副标题的“中心旋转”动画的延迟未设置为“2秒”");
                        scorePoint3_2_26.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint3_2_26.getResult());
                        totalScore += scorePoint3_2_26.getUserScore();
                        foreach (string info in scorePoint3_2_26.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.26异常!(" + e.Message + ")");
                    }



                    //===============================================
                    // 评分点4：表格
                    //===============================================

                    try
                    {
                        // First table inside the region on slide 2, matched by an empty name; only
                        // the style ID is compared.
                        ScorePoint scorePoint4_1 = new ScorePoint("4.1", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 2, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "tblPr_tableStyleId" },  CheckPrs.CheckMode.Equal));
                        scorePoint4_1.setDescription("第2张幻灯片中，应为表格应用“中度样式1-强调6”样式");
                        scorePoint4_1.setSolution("");
                        scorePoint4_1.setTotalScore(0.3);
                        scorePoint4_1.setWrongInfoTemplet("当前表格样式未设置为“中度样式1-强调6”");
                        scorePoint4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint4_1.getResult());
                        totalScore += scorePoint4_1.getUserScore();
                        foreach (string info in scorePoint4_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The same table, comparing the banded-row and banded-column flags
                        // together.
                        ScorePoint scorePoint4_2 = new ScorePoint("4.2", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 2, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "tblPr_bandRow", "tblPr_bandCol" }, CheckPrs.CheckMode.Equal));
                        scorePoint4_2.setDescription("第2张幻灯片中，应为表格设置隔行，隔列填充效果");
                        scorePoint4_2.setSolution("");
                        scorePoint4_2.setTotalScore(0.3);
                        scorePoint4_2.setWrongInfoTemplet("当前表格未设置隔行、隔列填充");
                        scorePoint4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint4_2.getResult());
                        totalScore += scorePoint4_2.getUserScore();
                        foreach (string info in scorePoint4_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }





                    //===============================================
                    // 评分点5：超链接
                    //===============================================

                    try
                    {
                        // Hyperlinks in the "历史沿革" body placeholder on slide 3, with a null
                        // property list. The template's {key} token refers to the text whose link
                        // differs.
                        ScorePoint scorePoint5_1 = new ScorePoint("5.1", CheckPrs.CheckHyperlink(ref user_doc, ref answer_doc, 3, "历史沿革", "body", new List<string>() { "文本", "Content" }, 1, "", null, CheckPrs.CheckMode.Equal));
                        scorePoint5_1.setDescription("第3张幻灯片中，应为每项目录内容添加超链接至本文档中相应的幻灯片");
                        scorePoint5_1.setSolution("");
                        scorePoint5_1.setTotalScore(0.5);
                        scorePoint5_1.setWrongInfoTemplet("当前文本“{key}”的超链接未设置正确");
                        scorePoint5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint5_1.getResult());
                        totalScore += scorePoint5_1.getUserScore();
                        foreach (string info in scorePoint5_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }


                    //===============================================
                    // 评分点6：背景
                    //===============================================

                    try
                    {
                        // Background of slide 3. Property names carry the slide number as prefix,
                        // so slide 3 gives "3_image_hash". The ID passed here is "5.2", and the
                        // same string labels the exception message.
                        ScorePoint scorePoint6_1 = new ScorePoint("5.2", CheckPrs.CheckBackgroundPropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 3 }, new List<string> { "3_bg_bgPr_blipFill_blip_alphaModFix_amt", "3_image_hash" }, CheckPrs.CheckMode.Equal));
                        scorePoint6_1.setDescription("第3张幻灯片中，应设置背景为图片“火车站.jpg”且透明度为85%");
                        scorePoint6_1.setSolution("");
                        scorePoint6_1.setTotalScore(0.3);
                        scorePoint6_1.setWrongInfoTemplet("当前幻灯片的背景未设置为“火车站.jpg”，或者背景图片的透明度未设置为“85%”");
                        scorePoint6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint6_1.getResult());
                        totalScore += scorePoint6_1.getUserScore();
                        foreach (string info in scorePoint6_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + e.Message + ")");
                    }

                    //===============================================
                    // 评分点7：智能图形
                    //===============================================
                    try
                    {
                        // Layout part of the first SmartArt inside the region on slide 4.
                        ScorePoint scorePoint7_1 = new ScorePoint("6.1", CheckPrs.CheckSmartArtLayoutPart(ref user_doc, ref answer_doc, 4, 0, 0, 12192000, 6858000, 1, CheckPrs.CheckMode.Equal));
                        scorePoint7_1.setDescription("第4张幻灯片中，应在空白处插入“连续块状流程”的智能图形");
                        scorePoint7_1.setSolution("");
                        scorePoint7_1.setTotalScore(0.3);
                        scorePoint7_1.setWrongInfoTemplet("当前未插入布局为“连续块状流程”的智能图形");
                        scorePoint7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint7_1.getResult());
                        totalScore += scorePoint7_1.getUserScore();
                        foreach (string info in scorePoint7_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + e.Message + ")");
                    }


                    // 检查内部包含的文本是否和“朝代更迭.png”中的一致，是否设置为了“竖排”文字
                    GetPrs.GetPropertiesDelegate getSmartArtProperties6_2 = (ref PresentationDocument doc) =>
                    {
                        JObject prs = new JObject();
                        // A null data part leaves node null through the ?. chain, and the
                        // extractor then returns an empty object.
                        DiagramDataPart dataPart = Common.GetSmartArtDataPart(ref doc, 4, 0, 0, 12192000, 9144000, 1);
                        // Only points with non-empty inner text are kept, which skips structural
                        // points that carry no text.
                        var node = dataPart?.DataModelRoot.PointList.Elements<DocumentFormat.OpenXml.Drawing.Diagrams.Point>().Where(p => p.InnerText.Length > 0);
                        if (node != null)
                        {
                            foreach (var n in node)
                            {
                                // Reads the text body's vertical attribute. A point without a text
                                // body would throw here.
                                if (n.TextBody.BodyProperties?.Vertical != null)
                                {
                                    // Keys are the trimmed texts. Two points with the same trimmed
                                    // text would make JObject.Add throw on the duplicate key.
                                    prs.Add(n.InnerText.Trim(), n.TextBody.BodyProperties.Vertical.ToString());
                                }
                            }
                        }

                        return prs;
                    };

                    try
                    {
                        // The whole map is compared, so a missing text, an extra text or a
                        // different orientation each produce a mismatch.
                        ScorePoint scorePoint7_2 = new ScorePoint("6.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getSmartArtProperties6_2, null, CheckPrs.CheckMode.Equal));
                        scorePoint7_2.setDescription("第4张幻灯片中，智能图形内文本内容应与”朝代更迭.png“一致，且文字排列方式为竖排");
                        scorePoint7_2.setSolution("");
                        scorePoint7_2.setTotalScore(0.5);
                        scorePoint7_2.setWrongInfoTemplet("当前智能图形中的文本内容不正确，或者不是竖排文字");
                        scorePoint7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint7_2.getResult());
                        totalScore += scorePoint7_2.getUserScore();
                        foreach (string info in scorePoint7_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + e.Message + ")");
                    }


                    try
                    {
                        // NotEqual mode: the user's SmartArt colour ID on slide 4 is compared
                        // against the given fixed value, and a matching value counts as unchanged.
                        ScorePoint scorePoint7_3 = new ScorePoint("6.3", CheckPrs.CheckSmartArtColor(ref user_doc, ref answer_doc, 4, -360000, -360000, 12552000, 7218000, 1, "accent111200", CheckPrs.CheckMode.NotEqual));
                        scorePoint7_3.setDescription("第4张幻灯片中，应适当更改智能图形的颜色");
                        scorePoint7_3.setSolution("");
                        scorePoint7_3.setTotalScore(0.3);
                        scorePoint7_3.setWrongInfoTemplet("当前智能图形的颜色未更改");
                        scorePoint7_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint7_3.getResult());
                        totalScore += scorePoint7_3.getUserScore();
                        foreach (string info in scorePoint7_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + e.Message + ")");
                    }


                    try
                    {
                        // Same NotEqual pattern for the SmartArt style ID.
                        ScorePoint scorePoint7_4 = new ScorePoint("6.4", CheckPrs.CheckSmartArtStyle(ref user_doc, ref answer_doc, 4, -360000, -360000, 12552000, 7218000, 1, "simple10100", CheckPrs.CheckMode.NotEqual));
                        scorePoint7_4.setDescription("第4张幻灯片中，应适当更改智能图形的样式");
                        scorePoint7_4.setSolution("");
                        scorePoint7_4.setTotalScore(0.3);
                        scorePoint7_4.setWrongInfoTemplet("当前智能图形的样式未更改");
                        scorePoint7_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint7_4.getResult());
                        totalScore += scorePoint7_4.getUserScore();
                        foreach (string info in scorePoint7_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.4异常!(" + e.Message + ")");
                    }





                    //===============================================
                    // 评分点8：混合内容页面
                    //===============================================
                    try
                    {
                        // Layout check on slide 5.
                        ScorePoint scorePoint8_1_1 = new ScorePoint("7.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 5 }, false, CheckPrs.CheckMode.Equal));
                        scorePoint8_1_1.setDescription("第5张幻灯片中，应用“两栏内容”版式");
                        scorePoint8_1_1.setSolution("");
                        scorePoint8_1_1.setTotalScore(0.3);
                        scorePoint8_1_1.setWrongInfoTemplet("当前幻灯片的版式为“{userValue}”");
                        scorePoint8_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint8_1_1.getResult());
                        totalScore += scorePoint8_1_1.getUserScore();
                        foreach (string info in scorePoint8_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Picture inside the region starting at (2400000, -360000) on slide 5;
                        // only its image hash is compared.
                        ScorePoint scorePoint8_2_1 = new ScorePoint("7.2", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 5, 2400000, -360000, 12192000, 6858000, new List<string>() { "image_hash" }, CheckPrs.CheckMode.Equal));
                        scorePoint8_2_1.setDescription("第5张幻灯片中，在右侧的内容框中应插入图片“行政区划图.jpg”");
                        scorePoint8_2_1.setSolution("");
                        scorePoint8_2_1.setTotalScore(0.2);
                        scorePoint8_2_1.setWrongInfoTemplet("当前右侧内容框未插入图片“行政区划图.jpg”");
                        scorePoint8_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint8_2_1.getResult());
                        totalScore += scorePoint8_2_1.getUserScore();
                        foreach (string info in scorePoint8_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
                    }

                    // Turns the picture's size and offset into two flags, set when the values
                    // differ from the fixed inserted-size and inserted-position numbers.
                    GetPrs.GetPropertiesDelegate getPicLayoutProperties2 = (ref PresentationDocument doc) =>
                    {
                        JObject prs = new JObject();

                        // The same region as the previous point is used, so both points look at
                        // the same picture.
                        JObject jo = GetPrs.GetPicturePropertiesInSlide(ref doc, 5, 2400000, -360000, 12192000, 6858000, new List<string>() { "pic_spPr_xfrm_ext_cx", "pic_spPr_xfrm_ext_cy", "pic_spPr_xfrm_off_x", "pic_spPr_xfrm_off_y", "image_hash" });
                        if (jo["pic_spPr_xfrm_ext_cx"] != null)
                        {
                            // 与插入时的原始大小不同，说明调整过大小
                            int extent_cx1 = int.Parse(jo["pic_spPr_xfrm_ext_cx"].ToString());
                            // Only the width key is null-checked. The height and both offsets are
                            // parsed directly, so the helper must return all four keys together,
                            // or int.Parse throws.
                            int extent_cy1 = int.Parse(jo["pic_spPr_xfrm_ext_cy"].ToString());
                            // Either dimension changing is enough. For example, width 2103120 with
                            // height 2000000 sets "extents". Width 2103120 with height 1795145
                            // leaves it out.
                            if (extent_cx1 != 2103120 || extent_cy1 != 1795145)
                            {
                                prs.Add("extents", true);
                            }

                            // 与插入时的原始位置不同，说明调整过位置
                            int offset_x1 = int.Parse(jo["pic_spPr_xfrm_off_x"].ToString());
                            int offset_y1 = int.Parse(jo["pic_spPr_xfrm_off_y"].ToString());
                            // For example, x 7837805 with y 3000000 sets "offset". Only the exact
                            // pair 7837805, 2802255 leaves it out.
                            if (offset_x1 != 7837805 || offset_y1 != 2802255)
                            {
                                prs.Add("offset", true);
                            }
                        }


                        // The result is one of {}, {extents}, {offset} or both, so the point
                        // compares which adjustments were made rather than the sizes themselves.
                        return prs;
                    };

                    try
                    {
                        // Null filter: the presence or absence of each of the two flags must agree
                        // with the answer.
                        ScorePoint scorePoint8_3 = new ScorePoint("7.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPicLayoutProperties2, null, CheckPrs.CheckMode.Equal));
                        scorePoint8_3.setDescription("第5张幻灯片中，应适当调整图片的大小和位置");
                        scorePoint8_3.setSolution("");
                        scorePoint8_3.setTotalScore(0.3);
                        scorePoint8_3.setWrongInfoTemplet("当前图片的大小和位置未适当调整");
                        scorePoint8_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint8_3.getResult());
                        totalScore += scorePoint8_3.getUserScore();
                        foreach (string info in scorePoint8_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3异常!(" + e.Message + ")");
                    }



                    //===============================================
                    // 评分点9：标题和竖排文字版式页面
                    //===============================================
                    try
                    {
                        // Layout check on slide 11.
                        ScorePoint scorePoint9_1_1 = new ScorePoint("7.4", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 11 }, false, CheckPrs.CheckMode.Equal));
                        scorePoint9_1_1.setDescription("第11张幻灯片中，应用“标题和竖排文字”版式");
                        scorePoint9_1_1.setSolution("");
                        scorePoint9_1_1.setTotalScore(0.2);
                        scorePoint9_1_1.setWrongInfoTemplet("当前幻灯片的版式为“{userValue}”");
                        scorePoint9_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint9_1_1.getResult());
                        totalScore += scorePoint9_1_1.getUserScore();
                        foreach (string info in scorePoint9_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.4异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Layout check on slide 12.
                        ScorePoint scorePoint9_1_2 = new ScorePoint("7.5", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 12 }, false, CheckPrs.CheckMode.Equal));
                        scorePoint9_1_2.setDescription("第12张幻灯片中，应用“标题和竖排文字”版式");
                        scorePoint9_1_2.setSolution("");
                        scorePoint9_1_2.setTotalScore(0.2);
                        scorePoint9_1_2.setWrongInfoTemplet("当前幻灯片的版式为“{userValue}”");
                        scorePoint9_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint9_1_2.getResult());
                        totalScore += scorePoint9_1_2.getUserScore();
                        foreach (string info in scorePoint9_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.5异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Layout check on slide 13.
                        ScorePoint scorePoint9_1_3 = new ScorePoint("7.6", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 13 }, false, CheckPrs.CheckMode.Equal));
                        scorePoint9_1_3.setDescription("第13张幻灯片中，应用“标题和竖排文字”版式");
                        scorePoint9_1_3.setSolution("");
                        scorePoint9_1_3.setTotalScore(0.2);
                        scorePoint9_1_3.setWrongInfoTemplet("当前幻灯片的版式为“{userValue}”");
                        scorePoint9_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint9_1_3.getResult());
                        totalScore += scorePoint9_1_3.getUserScore();
                        foreach (string info in scorePoint9_1_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.6异常!(" + e.Message + ")");
                    }


            





                    //===============================================
                    // 评分点10：混合智能页面
                    //===============================================


                    // 智能图形的布局及其中的文本
                    GetPrs.GetPropertiesDelegate getSmartArtProperties9_1 = (ref PresentationDocument doc) =>
                    {
                        // The layout part result becomes the object that is returned, so its keys
                        // sit beside the text keys added below.
                        JObject prs = GetPrs.GetSmartArtLayoutPart(ref doc, 16, 0, 0, 12192000, 6858000, 1);

                        // SmartArt data for the same slide, region and index.
                        JObject jo = GetPrs.GetSmartArtData(ref doc, 16, 0, 0, 12192000, 6858000, 1);

                        foreach (var item in jo)
                        {
                            // Entries whose key mentions "image" are skipped, and so are empty
                            // values, so only text values become keys.
                            if (!item.Key.Contains("image") && item.Value.ToString().Length > 0)
                            {
                                // The text value itself becomes the key. A text that repeats, or
                                // that equals an existing layout key, makes JObject.Add throw.
                                prs.Add(item.Value.ToString(), true);
                            }
                        }

                        return prs;
                    };

                    try
                    {
                        // Null filter: any missing or extra text, or any layout difference, counts
                        // as a mismatch.
                        ScorePoint scorePoint10_1_1 = new ScorePoint("8.1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getSmartArtProperties9_1, null, CheckPrs.CheckMode.Equal));
                        scorePoint10_1_1.setDescription("第16张幻灯片中，文本应转换为“分离射线”布局的智能图形");
                        scorePoint10_1_1.setSolution("");
                        scorePoint10_1_1.setTotalScore(0.5);
                        scorePoint10_1_1.setWrongInfoTemplet("当前幻灯片中的文本未转换为布局为“分离射线”的智能图形");
                        scorePoint10_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint10_1_1.getResult());
                        totalScore += scorePoint10_1_1.getUserScore();
                        foreach (string info in scorePoint10_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Reads only the image hash at "0_0" in the SmartArt data on slide 16,
                        // using the wider region also used by the colour and style checks.
                        ScorePoint scorePoint10_1_2 = new ScorePoint("8.1.2", CheckPrs.CheckSmartArtData(ref user_doc, ref answer_doc, 16, -360000, -360000, 12552000, 7218000, 1, new List<string>() { "0_0_image_hash" }, CheckPrs.CheckMode.Equal));
                        scorePoint10_1_2.setDescription("第16张幻灯片中，图片“水墨山水.jpg”应为中间图形的背景");
                        scorePoint10_1_2.setSolution("");
                        scorePoint10_1_2.setTotalScore(0.3);
                        scorePoint10_1_2.setWrongInfoTemplet("当前智能图形的中间图形的背景不是“水墨山水.jpg”");
                        scorePoint10_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint10_1_2.getResult());
                        totalScore += scorePoint10_1_2.getUserScore();
                        foreach (string info in scorePoint10_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // NotEqual colour check on slide 16, with the same fixed value as on slide
                        // 4.
                        ScorePoint scorePoint10_2_1 = new ScorePoint("8.2.1", CheckPrs.CheckSmartArtColor(ref user_doc, ref answer_doc, 16, -360000, -360000, 12552000, 7218000, 1, "accent111200", CheckPrs.CheckMode.NotEqual));
                        scorePoint10_2_1.setDescription("第16张幻灯片中，应更改智能图形的颜色");
                        scorePoint10_2_1.setSolution("");
                        scorePoint10_2_1.setTotalScore(0.3);
                        scorePoint10_2_1.setWrongInfoTemplet("当前智能图形的颜色未更改");
                        scorePoint10_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint10_2_1.getResult());
                        totalScore += scorePoint10_2_1.getUserScore();
                        foreach (string info in scorePoint10_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.2.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // NotEqual style check on slide 16.
                        ScorePoint scorePoint10_2_2 = new ScorePoint("8.2.2", CheckPrs.CheckSmartArtStyle(ref user_doc, ref answer_doc, 16, -360000, -360000, 12552000, 7218000, 1, "simple10100", CheckPrs.CheckMode.NotEqual));
                        scorePoint10_2_2.setDescription("第16张幻灯片中，应更改智能图形的样式");
                        scorePoint10_2_2.setSolution("");
                        scorePoint10_2_2.setTotalScore(0.3);
                        scorePoint10_2_2.setWrongInfoTemplet("当前智能图形的样式未更改");
                        scorePoint10_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint10_2_2.getResult());
                        totalScore += scorePoint10_2_2.getUserScore();
                        foreach (string info in scorePoint10_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.2.2异常!(" + e.Message + ")");
                    }

                    // Flags each text point on slide 16 whose first run carries an East Asian font
                    // element. Points without a run, or without that element, are omitted.
                    GetPrs.GetPropertiesDelegate getSmartArtProperties10_2_3 = (ref PresentationDocument doc) =>
                    {
                        JObject prs = new JObject();

                        DiagramDataPart dataPart = Common.GetSmartArtDataPart(ref doc, 16, 0, 0, 12192000, 9144000, 1);
                        var node = dataPart?.DataModelRoot.PointList.Elements<DocumentFormat.OpenXml.Drawing.Diagrams.Point>().Where(p => p.InnerText.Length > 0);
                        if (node != null)
                        {
                            foreach (var n in node)
                            {
                                // Only the first run of each point is examined. A point whose
                                // later runs differ is judged by its first run alone.
                                if (n.Descendants<DocumentFormat.OpenXml.Drawing.Run>().FirstOrDefault()?.RunProperties?.Elements<DocumentFormat.OpenXml.Drawing.EastAsianFont>().Any() == true)
                                {
                                    // The indexer is used rather than Add, so a repeated trimmed
                                    // text overwrites the flag instead of throwing.
                                    prs[n.InnerText.Trim()] = true;
                                }
                            }
                        }

                        return prs;
                    };
                    try
                    {
                        // Null filter: the set of flagged texts must match the answer's, so a
                        // point left in its default font is missing from the user's object.
                        ScorePoint scorePoint10_2_3 = new ScorePoint("8.2.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getSmartArtProperties10_2_3, null, CheckPrs.CheckMode.Equal));
                        scorePoint10_2_3.setDescription("第16张幻灯片中，应更改图形中文本的字体");
                        scorePoint10_2_3.setSolution("");
                        scorePoint10_2_3.setTotalScore(0.3);
                        scorePoint10_2_3.setWrongInfoTemplet("当前智能图形中的文本字体未全部更改");
                        scorePoint10_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint10_2_3.getResult());
                        totalScore += scorePoint10_2_3.getUserScore();
                        foreach (string info in scorePoint10_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.2.3异常!(" + e.Message + ")");
                    }

                    // Same scan as the font check, but flags a point when its first run sets an
                    // explicit font size.
                    GetPrs.GetPropertiesDelegate getSmartArtProperties10_2_4 = (ref PresentationDocument doc) =>
                    {
                        JObject prs = new JObject();

                        DiagramDataPart dataPart = Common.GetSmartArtDataPart(ref doc, 16, 0, 0, 12192000, 9144000, 1);
                        var node = dataPart?.DataModelRoot.PointList.Elements<DocumentFormat.OpenXml.Drawing.Diagrams.Point>().Where(p => p.InnerText.Length > 0);
                        if (node != null)
                        {
                            foreach (var n in node)
                            {
                                // A null RunProperties or FontSize both leave the point out.
                                if (n.Descendants<DocumentFormat.OpenXml.Drawing.Run>().FirstOrDefault()?.RunProperties?.FontSize != null)
                                {
                                    prs[n.InnerText.Trim()] = true;
                                }
                            }
                        }

                        return prs;
                    };
                    try
                    {
                        // Compares the set of texts whose first run carries a size.
                        ScorePoint scorePoint10_2_4 = new ScorePoint("8.2.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getSmartArtProperties10_2_4, null, CheckPrs.CheckMode.Equal));
                        scorePoint10_2_4.setDescription("第16张幻灯片中，应更改图形中文本的字号");
                        scorePoint10_2_4.setSolution("");
                        scorePoint10_2_4.setTotalScore(0.3);
                        scorePoint10_2_4.setWrongInfoTemplet("当前智能图形中的文本字号未全部更改");
                        scorePoint10_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint10_2_4.getResult());
                        totalScore += scorePoint10_2_4.getUserScore();
                        foreach (string info in scorePoint10_2_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.2.4异常!(" + e.Message + ")");
                    }

                    // Same scan again; a point is flagged when its first run has a solid fill or a
                    // gradient fill.
                    GetPrs.GetPropertiesDelegate getSmartArtProperties10_2_5 = (ref PresentationDocument doc) =>
                    {
                        JObject prs = new JObject();

                        DiagramDataPart dataPart = Common.GetSmartArtDataPart(ref doc, 16, 0, 0, 12192000, 9144000, 1);
                        var node = dataPart?.DataModelRoot.PointList.Elements<DocumentFormat.OpenXml.Drawing.Diagrams.Point>().Where(p => p.InnerText.Length > 0);
                        if (node != null)
                        {
                            foreach (var n in node)
                            {
                                var run = n.Descendants<DocumentFormat.OpenXml.Drawing.Run>().FirstOrDefault();
                                // Each condition is compared with == true, so a missing run or
                                // missing run properties counts as false rather than throwing.
                                if (run?.RunProperties?.Elements<DocumentFormat.OpenXml.Drawing.SolidFill>().Any() == true || run?.RunProperties?.Elements<DocumentFormat.OpenXml.Drawing.GradientFill>().Any() == true)
                                {
                                    prs[n.InnerText.Trim()] = true;
                                }
                            }
                        }

                        return prs;
                    };
                    try
                    {
                        // Compares the set of texts whose first run carries a fill.
                        ScorePoint scorePoint10_2_5 = new ScorePoint("8.2.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getSmartArtProperties10_2_5, null, CheckPrs.CheckMode.Equal));
                        scorePoint10_2_5.setDescription("第16张幻灯片中，应更改图形中文本的颜色");
                        scorePoint10_2_5.setSolution("");
                        scorePoint10_2_5.setTotalScore(0.3);
                        scorePoint10_2_5.setWrongInfoTemplet("当前智能图形中的文本颜色未全部更改");
                        scorePoint10_2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint10_2_5.getResult());
                        totalScore += scorePoint10_2_5.getUserScore();
                        foreach (string info in scorePoint10_2_5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.2.5异常!(" + e.Message + ")");
                    }


                    try
                    {
                        // SmartArt animation on slide 16, with an empty name and an empty-string
                        // alias. Animation index 1 is read through the "1_" prefixed keys.
                        ScorePoint scorePoint10_3_1 = new ScorePoint("8.3.1", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 16, "", new List<string>() { "" }, 1, 1, new List<int>() { 1 }, new List<string>() { "1_cTn_presetID", "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal));
                        scorePoint10_3_1.setDescription("第16张幻灯片中，为智能图形添加“轮子”的进入动画");
                        scorePoint10_3_1.setSolution("");
                        scorePoint10_3_1.setTotalScore(0.3);
                        scorePoint10_3_1.setWrongInfoTemplet("当前智能图形未设置“轮子”进入动画");
                        scorePoint10_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint10_3_1.getResult());
                        totalScore += scorePoint10_3_1.getUserScore();
                        foreach (string info in scorePoint10_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.3.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The same animation, comparing the effect's filter with the preset ID.
                        ScorePoint scorePoint10_3_2 = new ScorePoint("8.3.2", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 16, "", new List<string>() { "" }, 1, 1, new List<int>() { 1 }, new List<string>() { "1_cTn_presetID", "1_animEffect_filter" }, CheckPrs.CheckMode.Equal));
                        scorePoint10_3_2.setDescription("第16张幻灯片中，智能图形的动画效果应设置为3轮幅图案");
                        scorePoint10_3_2.setSolution("");
                        scorePoint10_3_2.setTotalScore(0.2);
                        scorePoint10_3_2.setWrongInfoTemplet("当前智能图形的“轮子”动画未设置为3轮幅图案");
                        scorePoint10_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint10_3_2.getResult());
                        totalScore += scorePoint10_3_2.getUserScore();
                        foreach (string info in scorePoint10_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.3.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The same animation, comparing the effect's duration with the preset ID.
                        ScorePoint scorePoint10_3_3 = new ScorePoint("8.3.3", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 16, "", new List<string>() { "" }, 1, 1, new List<int>() { 1 }, new List<string>() { "1_cTn_presetID", "1_animEffect_cBhvr_cTn_dur" }, CheckPrs.CheckMode.Equal));
                        scorePoint10_3_3.setDescription("第16张幻灯片中，智能图形的动画速度应设置为中速");
                        scorePoint10_3_3.setSolution("");
                        scorePoint10_3_3.setTotalScore(0.2);
                        scorePoint10_3_3.setWrongInfoTemplet("当前智能图形的“轮子”动画速度未设置为“中速”");
                        scorePoint10_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint10_3_3.getResult());
                        totalScore += scorePoint10_3_3.getUserScore();
                        foreach (string info in scorePoint10_3_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.3.3异常!(" + e.Message + ")");
                    }



                    //===============================================
                    // 评分点10：表格标题和内容版式页面
                    //===============================================
                    try
                    {
                        // Layout check on slide 18.
                        ScorePoint scorePoint11_1 = new ScorePoint("9.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 18 }, false, CheckPrs.CheckMode.Equal));
                        scorePoint11_1.setDescription("第18张幻灯片中，应用“标题和表格”版式");
                        scorePoint11_1.setSolution("");
                        scorePoint11_1.setTotalScore(0.2);
                        scorePoint11_1.setWrongInfoTemplet("当前版式为“{userValue}”");
                        scorePoint11_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint11_1.getResult());
                        totalScore += scorePoint11_1.getUserScore();
                        foreach (string info in scorePoint11_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Row count and grid column count of the first table in the region on
                        // slide 18.
                        ScorePoint scorePoint11_2 = new ScorePoint("9.2", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 18, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "tbl_tr_cnt", "tbl_gridCol_cnt" }, CheckPrs.CheckMode.Equal));
                        scorePoint11_2.setDescription("第19张幻灯片中，应存在一个6行5列的表格");
                        scorePoint11_2.setSolution("");
                        scorePoint11_2.setTotalScore(0.3);
                        scorePoint11_2.setWrongInfoTemplet("当前未存在一个6行5列的表格");
                        scorePoint11_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint11_2.getResult());
                        totalScore += scorePoint11_2.getUserScore();
                        foreach (string info in scorePoint11_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
                    }

                    // Collects the trimmed text of every table cell on slide 18 that holds no
                    // click hyperlink, keyed by zero-based row and column.
                    GetPrs.GetPropertiesDelegate getTableProperties3 = (ref PresentationDocument doc) =>
                    {
                        JObject prs = new JObject();

                        // The frame is located with the same region and index as the other
                        // slide-18 table checks.
                        DocumentFormat.OpenXml.Presentation.GraphicFrame graphicFrame = Common.GetGraphicFrameOfTable(ref doc, 18, "", 0, 0, 12192000, 6858000, 1);
                        if (graphicFrame != null)
                        {
                            // First throws if the frame contains no table element.
                            DocumentFormat.OpenXml.Drawing.Table table = graphicFrame.Descendants<DocumentFormat.OpenXml.Drawing.Table>().First();
                            IEnumerable<DocumentFormat.OpenXml.Drawing.TableRow> rowList = table.Elements<DocumentFormat.OpenXml.Drawing.TableRow>();
                            // Rows and cells are both enumerated by position. Cells inside a row
                            // are counted as they appear, so a row with fewer cells yields fewer
                            // keys.
                            for (int rowIndex = 0; rowIndex < rowList.Count(); rowIndex++)
                            {
                                DocumentFormat.OpenXml.Drawing.TableRow row = rowList.ElementAt(rowIndex);

                                var columnList = row.Elements<DocumentFormat.OpenXml.Drawing.TableCell>();
                                for (int columnIndex = 0; columnIndex < columnList.Count(); columnIndex++)
                                {
                                    DocumentFormat.OpenXml.Drawing.TableCell cell = columnList.ElementAt(columnIndex);

                                    // 判断是否包含超链接


                                    if (!cell.Descendants<DocumentFormat.OpenXml.Drawing.HyperlinkOnClick>().Any())
                                    {
                                        // Example: the cell in the second row and third column
                                        // gets key "1_2". A cell that still has a link is left
                                        // out, so a link produces a missing key.
                                        prs.Add(rowIndex.ToString() + "_" + columnIndex.ToString(), cell.InnerText.Trim());
                                    }
                                }
                            }
                        }



                        // Empty when no frame is found, which would not match an answer that has
                        // cell keys.
                        return prs;
                    };
                    try
                    {
                        // Null filter: every cell's text and every cell's link state take part in
                        // the comparison.
                        ScorePoint scorePoint11_3 = new ScorePoint("9.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getTableProperties3, null, CheckPrs.CheckMode.Equal));
                        scorePoint11_3.setDescription("第18张幻灯片中，表格文本应为”表格素材.docx“中的文本，且文本上不存在超链接");
                        scorePoint11_3.setSolution("");
                        scorePoint11_3.setTotalScore(0.2);
                        scorePoint11_3.setWrongInfoTemplet("当前表格内容不正确，或者未取消超链接");
                        scorePoint11_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint11_3.getResult());
                        totalScore += scorePoint11_3.getUserScore();
                        foreach (string info in scorePoint11_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.3异常!(" + e.Message + ")");
                    }


                    // Produces {"tblPr_tableStyleId": true} only when the slide-18 table has a
                    // style ID that differs from the fixed ID in the condition below. Otherwise it
                    // returns {}.
                    GetPrs.GetPropertiesDelegate getTablePropertiesStyle = (ref PresentationDocument doc) =>
                    {
                        JObject prs = new JObject();

                        JObject jo = GetPrs.GetTablePropertiesInSlide(ref doc, 18, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "tblPr_tableStyleId" });

                        // A missing style ID and the fixed ID both give an empty object, so only a
                        // change to some other style sets the flag.
                        if (jo["tblPr_tableStyleId"] != null && jo["tblPr_tableStyleId"].ToString() != "{5940675A-B579-460E-94D1-54222C63F5DA}")
                        {
                            prs.Add("tblPr_tableStyleId", true);
                        }

                        return prs;
                    };
                    try
                    {
                        // Null filter on the single flag.
                        ScorePoint scorePoint11_4 = new ScorePoint("9.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getTablePropertiesStyle, null, CheckPrs.CheckMode.Equal));
                        scorePoint11_4.setDescription("第18张幻灯片中，应为表格应用一种表格样式");
                        scorePoint11_4.setSolution("");
                        scorePoint11_4.setTotalScore(0.3);
                        scorePoint11_4.setWrongInfoTemplet("演示文稿“WPS演示.pptx”中，第18张幻灯片的表格未设置一种样式。");
                        scorePoint11_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint11_4.getResult());
                        totalScore += scorePoint11_4.getUserScore();
                        foreach (string info in scorePoint11_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.4异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Has mode, comparing the first-row flag together with the style ID.
                        ScorePoint scorePoint11_5 = new ScorePoint("9.5", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 18, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "tblPr_firstRow", "tblPr_tableStyleId" }, CheckPrs.CheckMode.Has));
                        scorePoint11_5.setDescription("第18张幻灯片中，应为表格设置取消标题行");
                        scorePoint11_5.setSolution("");
                        scorePoint11_5.setTotalScore(0.2);
                        scorePoint11_5.setWrongInfoTemplet("当前表格未取消“首行填充”");
                        scorePoint11_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint11_5.getResult());
                        totalScore += scorePoint11_5.getUserScore();
                        foreach (string info in scorePoint11_5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.5异常!(" + e.Message + ")");
                    }





                    try
                    {
                        // Cell-level anchor and first-paragraph alignment, read through names with
                        // the "1_1" prefix.
                        ScorePoint scorePoint11_6 = new ScorePoint("9.6", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 18, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "1_1tc_tcPr_anchor", "1_1tc_txBody_p0_pPr_algn" }, CheckPrs.CheckMode.Equal));
                        scorePoint11_6.setDescription("第18张幻灯片中，单元格中的人名在水平垂直方向应均居中对齐");
                        scorePoint11_6.setSolution("");
                        scorePoint11_6.setTotalScore(0.3);
                        scorePoint11_6.setWrongInfoTemplet("当前表格中的人名未设置水平垂直均居中");
                        scorePoint11_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint11_6.getResult());
                        totalScore += scorePoint11_6.getUserScore();
                        foreach (string info in scorePoint11_6.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.6异常!(" + e.Message + ")");
                    }

                    //===============================================
                    // 评分点11：结束片页面
                    //===============================================
                    try
                    {
                        // Shape named "北京" on slide 19, found through the "双波形" alias. Nine fill,
                        // text and effect properties are compared, each prefixed with the slide
                        // number 19.
                        ScorePoint scorePoint12_1 = new ScorePoint("10.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 19 },
                            "北京", "",
                            new List<string>() { "双波形" }, 1,
                            new List<string>() { "19_sp_spPr_solidFill_schemeClr_val", "19_sp_spPr_gradFill_gsLst_gs0_srgbClr_val", "19_sp_txBody_bodyPr_sp3d_contourClr_schemeClr_val", "19_sp_txBody_p0_r0_rPr_solidFill_srgbClr_val", "19_sp_txBody_p0_r0_rPr_effectLst_glow_rad",
                            "19_sp_txBody_p0_r0_rPr_effectLst_glow_schemeClr_val", "19_sp_txBody_p0_r0_rPr_effectLst_outerShdw_blurRad", "19_sp_txBody_p0_r0_rPr_effectLst_outerShdw_srgbClr_alpha_val", "19_sp_txBody_p0_r0_rPr_ea_typeface" }, CheckPrs.CheckMode.Equal));
                        scorePoint12_1.setDescription("第19张幻灯片中，应存在“结束片.pptx”中的幻灯片，并保留原格式");
                        scorePoint12_1.setSolution("");
                        scorePoint12_1.setTotalScore(0.3);
                        scorePoint12_1.setWrongInfoTemplet("当前未插入“结束片.pptx”中的幻灯片，或者未保留原格式");
                        scorePoint12_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint12_1.getResult());
                        totalScore += scorePoint12_1.getUserScore();
                        foreach (string info in scorePoint12_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // First animation of the same shape on slide 19, comparing preset ID and
                        // class.
                        ScorePoint scorePoint12_2 = new ScorePoint("10.2", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 19, "北京", "",
                            new List<string>() { "双波形" }, 1, 1, new List<int>() { 1 }, new List<string>() { "1_cTn_presetID", "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal));
                        scorePoint12_2.setDescription("第19张幻灯片中，“北京欢迎你!”应添加“飞入”的动画");
                        scorePoint12_2.setSolution("");
                        scorePoint12_2.setTotalScore(0.2);
                        scorePoint12_2.setWrongInfoTemplet("当前文本“北京欢迎你!”未设置“飞入”动画");
                        scorePoint12_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint12_2.getResult());
                        totalScore += scorePoint12_2.getUserScore();
                        foreach (string info in scorePoint12_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Same shape and animation, comparing the first time-animate value of each
                        // of the two animate elements.
                        ScorePoint scorePoint12_3 = new ScorePoint("10.3", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 19, "北京", "",
                            new List<string>() { "双波形" }, 1, 1, new List<int>() { 1 }, new List<string>() { "1_anim0_tavLst_tav0_val_strVal_val", "1_anim1_tavLst_tav0_val_strVal_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint12_3.setDescription("第19张幻灯片中，“北京欢迎你!”动画方向应设置为自底部");
                        scorePoint12_3.setSolution("");
                        scorePoint12_3.setTotalScore(0.2);
                        scorePoint12_3.setWrongInfoTemplet("当前文本的“飞入”动画的方向未设置为“自底部”");
                        scorePoint12_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint12_3.getResult());
                        totalScore += scorePoint12_3.getUserScore();
                        foreach (string info in scorePoint12_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.3异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Index -1 is passed and the keys take the "-1_" prefix, following the
                        // same rule as the positive indexes. It reads the iterate type and its
                        // percentage.
                        ScorePoint scorePoint12_4 = new ScorePoint("10.4", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 19, "北京", "",
                            new List<string>() { "双波形" }, 1, 1, new List<int>() { -1 }, new List<string>() { "-1_iterate_type", "-1_iterate_tmPct_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint12_4.setDescription("第19张幻灯片中，“北京欢迎你!”的动画文本应设置按字母，且字母之间延迟100%");
                        scorePoint12_4.setSolution("");
                        scorePoint12_4.setTotalScore(0.2);
                        scorePoint12_4.setWrongInfoTemplet("当前文本的动画效果未设置按字母，或者字母之间的延迟未设置为“100%”");
                        scorePoint12_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint12_4.getResult());
                        totalScore += scorePoint12_4.getUserScore();
                        foreach (string info in scorePoint12_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.4异常!(" + e.Message + ")");
                    }


                    //===============================================
                    // 评分点13：混合其他页面
                    //===============================================



                    try
                    {
                        // Audio lookup on slide 1 by name "北京欢迎你", comparing only media_embed.
                        // This overload takes a single slide number.
                        ScorePoint scorePoint14_1 = new ScorePoint("11.1", CheckPrs.CheckAudioProperties(ref user_doc, ref answer_doc, 1, "北京欢迎你", new List<string>() { "media_embed" }, CheckPrs.CheckMode.Equal));
                        scorePoint14_1.setDescription("第1张幻灯片中，应插入音乐文件“北京欢迎你.mp3”");
                        scorePoint14_1.setSolution("");
                        scorePoint14_1.setTotalScore(0.3);
                        scorePoint14_1.setWrongInfoTemplet("当前幻灯片未插入音频文件“北京欢迎你.mp3”");
                        scorePoint14_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint14_1.getResult());
                        totalScore += scorePoint14_1.getUserScore();
                        foreach (string info in scorePoint14_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Boolean-flag overload over slide 1: of the four flags after the first
                        // false, only the first one is true here.
                        ScorePoint scorePoint13_2 = new ScorePoint("11.2", CheckPrs.CheckAudioProperties(ref user_doc, ref answer_doc, new List<int>() { 1 }, false, true, false, false, CheckPrs.CheckMode.Equal));
                        scorePoint13_2.setDescription("第1张幻灯片中，音频应设置放映时隐藏");
                        scorePoint13_2.setSolution("");
                        scorePoint13_2.setTotalScore(0.3);
                        scorePoint13_2.setWrongInfoTemplet("当前音频文件未设置放映时隐藏");
                        scorePoint13_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint13_2.getResult());
                        totalScore += scorePoint13_2.getUserScore();
                        foreach (string info in scorePoint13_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The same overload with only the second of those four flags set.
                        ScorePoint scorePoint13_3 = new ScorePoint("11.3", CheckPrs.CheckAudioProperties(ref user_doc, ref answer_doc, new List<int>() { 1 }, false, false, true, false, CheckPrs.CheckMode.Equal));
                        scorePoint13_3.setDescription("第1张幻灯片中，音频应设置循环播放，直到停止");
                        scorePoint13_3.setSolution("");
                        scorePoint13_3.setTotalScore(0.3);
                        scorePoint13_3.setWrongInfoTemplet("当前音频文件未设置循环播放，直到停止");
                        scorePoint13_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint13_3.getResult());
                        totalScore += scorePoint13_3.getUserScore();
                        foreach (string info in scorePoint13_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.3异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The same overload with only the third of those four flags set.
                        ScorePoint scorePoint13_4 = new ScorePoint("11.4", CheckPrs.CheckAudioProperties(ref user_doc, ref answer_doc, new List<int>() { 1 }, false, false, false, true, CheckPrs.CheckMode.Equal));
                        scorePoint13_4.setDescription("第1张幻灯片中，音频应设置跨幻灯片播放，至18页停止");
                        scorePoint13_4.setSolution("");
                        scorePoint13_4.setTotalScore(0.3);
                        scorePoint13_4.setWrongInfoTemplet("当前音频文件未设置跨幻灯片播放，至18页停止");
                        scorePoint13_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint13_4.getResult());
                        totalScore += scorePoint13_4.getUserScore();
                        foreach (string info in scorePoint13_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.4异常!(" + e.Message + ")");
                    }



                    // Finds the audio picture on slide 1 and the first timing sequence that
                    // targets it. It records that sequence's start event and the placeholder type
                    // of the shape that triggers it.
                    GetPrs.GetPropertiesDelegate getAudioPropeerties5 = (ref PresentationDocument doc) =>
                    {
                        JObject prs = new JObject();

                        // 音频属性包含在幻灯片中
                        DocumentFormat.OpenXml.Presentation.Slide slide = Common.GetSlide(ref doc, 1);
                        // The picture must both have a name containing "北京欢迎你" and contain an
                        // audio-from-file element; the first such picture is used.
                        DocumentFormat.OpenXml.Presentation.Picture picture = slide?.CommonSlideData?.ShapeTree.Elements<DocumentFormat.OpenXml.Presentation.Picture>().Where(p => p.NonVisualPictureProperties.NonVisualDrawingProperties.Name.ToString().Contains("北京欢迎你") && p.Descendants<AudioFromFile>().Any()).FirstOrDefault();
                        if (picture != null)
                        {
                            // The drawing ID is kept as a string because shape targets are
                            // compared through their string form.
                            string pic_id = picture.NonVisualPictureProperties.NonVisualDrawingProperties.Id.ToString();
                            // A slide without timing makes node1 null, and the extractor then
                            // returns {}.
                            var node1 = slide?.Timing?.Descendants<SequenceTimeNode>();
                            if (node1 != null)
                            {
                                foreach (var n in node1)
                                {
                                    // The sequence is chosen by whether any descendant targets the
                                    // audio picture's ID.
                                    var st1 = n.Descendants<ShapeTarget>().Where(st => st.ShapeId.ToString() == pic_id).FirstOrDefault();
                                    if (st1 != null)
                                    {

                                        // Only the first start condition of that sequence's time
                                        // node is read.
                                        var stcond1 = n?.CommonTimeNode?.StartConditionList?.Elements<DocumentFormat.OpenXml.Presentation.Condition>().FirstOrDefault();
                                        if (stcond1?.Event != null)
                                        {
                                            // Recorded before the trigger lookup, so cond_evt can
                                            // be present even when spTgt is not.
                                            prs.Add("cond_evt", stcond1.Event.ToString());
                                        }

                                        // 触发器所指向的形状
                                        ShapeTarget trigger = stcond1 != null ? stcond1.Descendants<ShapeTarget>().FirstOrDefault() : null;
                                        // Without a shape target inside the condition, the loop
                                        // stops with only cond_evt set.
                                        if (trigger == null)
                                        {
                                            break;
                                        }

                                        string shapeId = trigger.ShapeId.ToString();
                                        // The trigger ID is looked up among plain shapes on the
                                        // slide, not among pictures or other element types.
                                        DocumentFormat.OpenXml.Presentation.Shape shape = slide.CommonSlideData.ShapeTree.Elements<DocumentFormat.OpenXml.Presentation.Shape>().Where(sp => sp.NonVisualShapeProperties.NonVisualDrawingProperties.Id.ToString() == shapeId).FirstOrDefault();
                                        if (shape?.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties?.PlaceholderShape?.Type == null)
                                        {
                                            break;
                                        }
                                        // The placeholder type of the trigger shape is stored, so
                                        // any placeholder of the same type matches.
                                        prs.Add("spTgt", shape.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties.PlaceholderShape.Type.ToString());

                                        // Only the first sequence that targets the audio is ever
                                        // used, whether or not a trigger was found.
                                        break;
                                    }
                                }
                            }
                        }


                        // Possible results are {}, {cond_evt} or {cond_evt, spTgt}. A result
                        // without cond_evt but with spTgt can also occur, when the condition has
                        // no event.
                        return prs;
                    };

                    try
                    {
                        // Null filter: both the event and the trigger's placeholder type must
                        // agree with the answer.
                        ScorePoint scorePoint14_5 = new ScorePoint("11.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getAudioPropeerties5, null, CheckPrs.CheckMode.Equal));
                        scorePoint14_5.setDescription("第1张幻灯片中，音频应设置触发器为单击该幻灯片中的标题");
                        scorePoint14_5.setSolution("");
                        scorePoint14_5.setTotalScore(0.3);
                        scorePoint14_5.setWrongInfoTemplet("当前未设置单击标题即可播放音乐");
                        scorePoint14_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);


                        data.Add(scorePoint14_5.getResult());
                        totalScore += scorePoint14_5.getUserScore();
                        foreach (string info in scorePoint14_5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.5异常!(" + e.Message + ")");
                    }



                    // 切换
                    try
                    {
                        // Transition check over slides 1 to 19.
                        ScorePoint scorePoint15_1 = new ScorePoint("11.6", CheckPrs.CheckTransition(ref user_doc, ref answer_doc, 1, 19, CheckPrs.CheckMode.Equal));
                        scorePoint15_1.setDescription("WPS演示.pptx中，应为所有幻灯片应用一种切换方式");
                        scorePoint15_1.setSolution("");
                        scorePoint15_1.setTotalScore(0.3);
                        scorePoint15_1.setWrongInfoTemplet("当前演示文稿未设置一种切换方式");
                        scorePoint15_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint15_1.getResult());
                        totalScore += scorePoint15_1.getUserScore();
                        foreach (string info in scorePoint15_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.6异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Switch-time check over slides 1 to 19 with 0 as the last numeric
                        // argument. The {key} token in the template stands for the slide number.
                        // After this point the answer document is closed, and the user document is
                        // closed after it.
                        ScorePoint scorePoint15_2 = new ScorePoint("11.7", CheckPrs.CheckAutoSwitchTime(ref user_doc, ref answer_doc, 1, 19, 0, CheckPrs.CheckMode.Equal));
                        scorePoint15_2.setDescription("WPS演示.pptx中，自动换片时间应设为5秒");
                        scorePoint15_2.setSolution("");
                        scorePoint15_2.setTotalScore(0.4);
                        scorePoint15_2.setWrongInfoTemplet("当前第{key}张幻灯片的自动换片时间未设置为“5s”");
                        scorePoint15_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint15_2.getResult());
                        totalScore += scorePoint15_2.getUserScore();
                        foreach (string info in scorePoint15_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.7异常!(" + e.Message + ")");
                    }

                    // 关闭答案文档
                    answer_doc.Close();
                }

                // 关闭用户文档
                user_doc.Close();
            }



            //===============================================
            // 返回data节点
            //===============================================
            // 更改键值，形成结构化结果如下：
            // score:  xx
            // data:[]
            // WrongInfo:[]
            // count: xx

            if (data.HasValues)
            {
                // Added only when at least one score point finished, so a run where the user file
                // failed to open has no data key.
                results.Add("data", data);
            }
            if (openDocErrors.Any())
            {
                // OpenDocErrors appears only when opening produced messages.
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                // WrongInfo appears only when some point reported a message or threw.
                results.Add("WrongInfo", wrongInfo);
            }

            // Always present. The weights set across all 79 points add up to 20.0. Because 0.2 and
            // 0.3 are summed as doubles, the total can differ from an exact decimal by a tiny
            // rounding amount.
            results.Add("Score", totalScore);
            // Number of completed points, 79 when none threw and 0 when the user file did not
            // open.
            results.Add("Count", data.Count);
            // Constant display hint added to every result.
            results.Add("Style", "Table");

            // The same results instance is returned, and it keeps these keys if Check is called
            // again on this object.
            return results;
        }


    }
}
