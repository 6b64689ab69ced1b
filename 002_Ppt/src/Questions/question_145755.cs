/*
 * Grades a submitted presentation against an answer presentation for one exercise. Check opens
 * both files through Common.OpenDoc, then runs 66 scoring points in a fixed order. Each point
 * either calls a ready-made CheckPrs routine or hands CheckOpenXmlElementProperties a lambda that
 * pulls a JObject of properties from a document. Every outcome is wrapped in a ScorePoint whose
 * result, score and wrong-answer texts go into the shared fields data, totalScore and wrongInfo.
 * An exception inside one point is logged as text and the later points still run. Both documents
 * are then closed and a summary JObject is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace Ppt.Questions
{
    /// <summary>
    /// All grading state lives in instance fields rather than locals, so one instance serves
    /// exactly one Check call. A second Check on the same instance would append to the same arrays
    /// again and then re-add the keys data, Score, Count and Style to results, which JObject.Add
    /// rejects with an exception for keys already present.
    /// </summary>
    class question_145755
    {
        /// <summary>
        /// Summary object that Check fills in its last step and returns. Nothing is written to it
        /// until every scoring point has run and both documents have been closed.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per scoring point whose getResult call was reached. Its Count becomes the
        /// Count field of the summary, at most 66 because that many points are defined, fewer when
        /// a point throws before data.Add.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Messages produced by Common.OpenDoc for either file. The summary only gets an
        /// OpenDocErrors key when this array is non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Flat list of every wrong-answer text from all scoring points, plus one
        /// "评分点X异常!(message)" line for each point whose try block threw. Points 2.1 to 2.3 add
        /// rewritten texts here rather than the raw ones.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// Running sum of getUserScore across points. The setTotalScore weights given to the 66
        /// points add up to 20, mostly 0.3 each, with 0.2 for point 2.4 and 0.4 for points 6.4, 6.5
        /// and 9.6.
        /// </summary>
        double totalScore = 0;
        /// <summary>
        /// File name handed to Common.OpenDoc together with the user path. The answer constant
        /// below holds the same name, so both lookups ask for the same entry name and only the path
        /// argument differs.
        /// </summary>
        const string user_file = "PPT.pptx";
        const string answer_file = "PPT.pptx";

        /// <summary>
        /// Set through the ref argument of Common.OpenDoc. A null value after the call is the only
        /// signal Check uses to skip all grading for that file.
        /// </summary>
        PresentationDocument user_doc;
        PresentationDocument answer_doc;

        /// <summary>
        /// Returns the same constant string on every call and does not look at any file or state.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// Opens the user file first and the answer file only if that succeeded, so an unreadable
        /// user file produces no scoring points at all. Each point is then self-contained: it
        /// builds a ScorePoint, appends the result to data, adds the score and copies wrong texts.
        /// The order of points only matters because myDelegate is reassigned between them and
        /// because data and wrongInfo keep insertion order. The source_file_path parameter is never
        /// read here.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Every message yielded by OpenDoc is kept even when the document still opens, so
            // warnings and a usable user_doc can appear together in the summary.
            foreach (string error in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(error);
            }
            // When the user file failed to open, nothing below runs. The summary then carries only
            // OpenDocErrors, a Score of 0, a Count of 0 and the Style entry.
            if (user_doc != null)
            {
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(error);
                }
                // When the answer file failed to open but the user file opened, no points are
                // graded and only user_doc is closed further down.
                if (answer_doc != null)
                {
                    // Shared delegate slot reused by every custom point. Each lambda is assigned
                    // immediately before the CheckOpenXmlElementProperties call that consumes it.
                    // The same delegate is passed along with both documents, so user and answer
                    // properties are extracted in the same way before CheckPrs compares them.
                    GetPrs.GetPropertiesDelegate myDelegate;
                    try
                    {
                        // The slide list mixes ordinary numbers with -2 and -3, and the key list
                        // names one "_sp" entry per slide. Each slide's title shape as a whole is
                        // therefore compared between the two documents under Equal mode.
                        ScorePoint sp_2_1 = new ScorePoint("2.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1, 2, 3, 4, 5, 6, 7, 8, 9, -2, -3 }, "", "title", new List<string> { "标题", "Title" }, 1, new List<string> { "1_sp", "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "7_sp", "8_sp", "9_sp", "-2_sp", "-3_sp" }, CheckPrs.CheckMode.Equal));
                        sp_2_1.setDescription("“PPT.pptx”中，所有幻灯片的标题文本应是“PPT素材.docx”中相对应的红色文本");
                        sp_2_1.setSolution("");
                        sp_2_1.setTotalScore(0.3);
                        // {key} is filled with the failing key, for example "-2_sp", and
                        // {userValue} with the user's title text. The loop below turns that key
                        // into readable wording.
                        sp_2_1.setWrongInfoTemplet("当前第{key}张幻灯片的标题为“{userValue}”");
                        sp_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_2_1.getResult());
                        totalScore += sp_2_1.getUserScore();
                        JArray array_sp_2_1_wrongInfo = new JArray();
                        // Rewrites each wrong text before it is stored. For instance
                        // "当前第-2_sp张幻灯片的标题为…" loses "_sp" and then "第-" becomes "倒数第", giving
                        // "当前倒数第2张…", that is, second slide from the end. A positive key such as
                        // "3_sp" simply becomes "当前第3张…".
                        foreach (string item in sp_2_1.getWrongInfo())
                        {
                            // Replace hits every occurrence of "_sp" in the text, including any
                            // inside the user's own title value substituted through {userValue}.
                            string newItem = item.Replace("_sp", "").Replace("第-", "倒数第");
                            array_sp_2_1_wrongInfo.Add(newItem);
                            wrongInfo.Add(newItem);
                        }
                        // The rewritten array is stored back on the ScorePoint only after its
                        // result has already been appended to data and the rewritten texts have
                        // gone into wrongInfo. Whether the stored result reflects this depends on
                        // ScorePoint itself.
                        sp_2_1.setWrongInfo(array_sp_2_1_wrongInfo);
                    }
                    catch (Exception ex)
                    {
                        // An exception anywhere in this try block lands here. If it is thrown
                        // before data.Add, the point contributes no result and no score, only this
                        // message. The next point runs regardless.
                        wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")");
                    }
                    // Extracts first-level body paragraphs for point 2.2. Shape properties are
                    // read from slides 1 to 4, 6 to 8 and -1 to -3; slide 5 is absent from this
                    // list. Only keys that name whole paragraphs are kept.
                    myDelegate = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            JObject properties = GetPrs.GetShapeProperties(ref doc, new List<int> { 1, 2, 3, 4, 6, 7, 8, -1, -2, -3 }, "", "body", new List<string> { "副标题", "内容", "文本", "矩形", "SubTitle", "Content", "Text" }, 1, null);
                            // The \z anchor keeps only keys that end right after the paragraph
                            // index. "4_sp_txBody_p2" is kept, while "4_sp_txBody_p2_pPr_lvl" and
                            // "4_sp_txBody_p2_r0" are skipped because text follows the digits.
                            Regex keyRegex = new Regex(@"_sp_txBody_p[0-9]+\z");
                            foreach (var item in properties)
                            {
                                if (keyRegex.IsMatch(item.Key))
                                {
                                    // Looks up the sibling level key for the same paragraph. A
                                    // paragraph with no level entry counts as first level and is
                                    // kept, which the else branch below handles.
                                    if(properties[item.Key + "_pPr_lvl"]!=null)
                                    {
                                        // The level value is compared as text, so only an exact
                                        // "0" qualifies. For example, "4_sp_txBody_p1" is kept
                                        // when "4_sp_txBody_p1_pPr_lvl" is "0" and dropped when it
                                        // is "1".
                                        if (properties[item.Key + "_pPr_lvl"].ToString() == "0")
                                        {
                                            result.Add(item.Key, item.Value);
                                        }
                                    }
                                    else
                                    {
                                        result.Add(item.Key, item.Value);
                                    }
                                }
                            }
                            return result;
                        });
                    try
                    {
                        // No key list is passed, so the comparison covers whatever paragraph keys
                        // the lambda returned for each document.
                        ScorePoint sp_2_2 = new ScorePoint("2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, myDelegate));
                        sp_2_2.setDescription("“PPT.pptx”中，所有幻灯片的第一级文本应是“PPT素材.docx”中相对应的蓝色文本");
                        sp_2_2.setSolution("");
                        sp_2_2.setTotalScore(0.3);
                        // {key} here receives a full paragraph key such as "6_sp_txBody_p3", which
                        // the loop below trims back to the slide number.
                        sp_2_2.setWrongInfoTemplet("当前第{key}张幻灯片的一级文本未设置正确");
                        sp_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_2_2.getResult());
                        totalScore += sp_2_2.getUserScore();
                        JArray array_sp_2_2_wrongInfo = new JArray();
                        // Unlike the extraction regex, this one has no end anchor, because it
                        // searches inside a message sentence where text follows the key.
                        Regex myRegex = new Regex(@"_sp_txBody_p[0-9]+");
                        foreach (string item in sp_2_2.getWrongInfo())
                        {
                            string key = myRegex.Match(item).Value;
                            // A wrong text without a paragraph key is dropped completely. It
                            // reaches neither the rewritten array nor the shared wrongInfo, so the
                            // feedback for 2.2 only lists paragraph-level failures.
                            if (key.Length > 0)
                            {
                                // For "当前第-2_sp_txBody_p1张幻灯片的一级文本未设置正确" the matched key
                                // "_sp_txBody_p1" is removed, leaving "第-2张", and "第-" then turns
                                // it into "当前倒数第2张…". Two failing paragraphs on one slide
                                // therefore yield two identical messages.
                                string newitem = item.Replace(key, "").Replace("第-", "倒数第");
                                array_sp_2_2_wrongInfo.Add(newitem);
                                wrongInfo.Add(newitem);
                            }
                        }
                        sp_2_2.setWrongInfo(array_sp_2_2_wrongInfo);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + ex.Message + ")");
                    }
                    // Second-level counterpart of the 2.2 extractor. The slide list here includes
                    // 5, and the shape names are narrower: the subtitle and English names are
                    // absent.
                    myDelegate = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            JObject properties = GetPrs.GetShapeProperties(ref doc, new List<int> { 1, 2, 3, 4, 5, 6, 7, 8, -1, -2, -3 }, "", "body", new List<string> { "内容", "文本", "矩形" }, 1, null);
                            Regex keyRegex = new Regex(@"_sp_txBody_p[0-9]+\z");
                            foreach (var item in properties)
                            {
                                if (keyRegex.IsMatch(item.Key))
                                {
                                    // The level key must exist and equal "1", so a paragraph
                                    // without any level entry is never treated as second level.
                                    // This is the opposite default from the 2.2 extractor.
                                    if (properties[item.Key + "_pPr_lvl"] != null && properties[item.Key + "_pPr_lvl"].ToString() == "1")
                                    {
                                        result.Add(item.Key, item.Value);
                                    }
                                }
                            }
                            return result;
                        });
                    try
                    {
                        ScorePoint sp_2_3 = new ScorePoint("2.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, myDelegate));
                        sp_2_3.setDescription("“PPT.pptx”中，所有幻灯片的第二级文本应是“PPT素材.docx”中相对应的绿色文本");
                        sp_2_3.setSolution("");
                        sp_2_3.setTotalScore(0.3);
                        sp_2_3.setWrongInfoTemplet("当前第{key}张幻灯片的二级文本未设置正确");
                        sp_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_2_3.getResult());
                        totalScore += sp_2_3.getUserScore();
                        JArray array_sp_2_3_wrongInfo = new JArray();
                        // Same rewrite as in 2.2: the paragraph suffix is stripped and negative
                        // slide numbers are reworded, while texts without a key are discarded.
                        Regex myRegex = new Regex(@"_sp_txBody_p[0-9]+");
                        foreach (string item in sp_2_3.getWrongInfo())
                        {
                            string key = myRegex.Match(item).Value;
                            if (key.Length > 0)
                            {
                                string newitem = item.Replace(key, "").Replace("第-", "倒数第");
                                array_sp_2_3_wrongInfo.Add(newitem);
                                wrongInfo.Add(newitem);
                            }
                        }
                        sp_2_3.setWrongInfo(array_sp_2_3_wrongInfo);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + ex.Message + ")");
                    }
                    // Reads the notes of slide 1 for point 2.4. The two integer arguments to
                    // GetNotes are passed straight through.
                    myDelegate = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            JObject properties = GetPrs.GetNotes(ref doc, 1, 1);
                            foreach (var item in properties)
                            {
                                // Keeps only the part after the last full-width colon "：". For
                                // example, "备注：保护环境" becomes "保护环境", and a value without that
                                // colon is kept whole. An ASCII colon is not a separator here.
                                result.Add(item.Key, item.Value.ToString().Split('：').Last<string>());
                            }
                            return result;
                        });
                    try
                    {
                        ScorePoint sp_2_4 = new ScorePoint("2.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, myDelegate));
                        sp_2_4.setDescription("“PPT.pptx”中，第1张幻灯片中的备注内容应为“PPT素材.docx”中的黑色文本");
                        sp_2_4.setSolution("");
                        sp_2_4.setTotalScore(0.2);
                        sp_2_4.setWrongInfoTemplet("当前备注内容未设置正确");
                        sp_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_2_4.getResult());
                        totalScore += sp_2_4.getUserScore();
                        // From this point on, wrong texts are copied to wrongInfo unchanged. Only
                        // points 2.1 to 2.3 rewrite them.
                        foreach (string item in sp_2_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares the theme name of the slide master with the fixed name "环境保护"
                        // under Equal mode. Later points look up masters and layouts by that same
                        // name.
                        ScorePoint sp_3_1_1 = new ScorePoint("3.1.1", CheckPrs.CheckThemeNameOfSlideMaster(ref user_doc, ref answer_doc, "环境保护", CheckPrs.CheckMode.Equal));
                        sp_3_1_1.setDescription("“PPT.pptx”中，应为幻灯片创建一个名为“环境保护”的幻灯片母版");
                        sp_3_1_1.setSolution("");
                        sp_3_1_1.setTotalScore(0.3);
                        sp_3_1_1.setWrongInfoTemplet("当前未创建幻灯片母版“环境保护”");
                        sp_3_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_1_1.getResult());
                        totalScore += sp_3_1_1.getUserScore();
                        foreach (string item in sp_3_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // The twelve layout names given to CheckHasFormat for the master "环境保护",
                        // with the flag set to false. The wrong-answer text refers to six default
                        // layouts being kept, so the comparison uses this list as its candidate
                        // set.
                        List<string> layoutList = new List<string>() { "标题幻灯片", "标题和内容", "节标题", "空白", "标题和竖排文字", "竖排标题与文本", "标题和文本", "两栏内容", "比较", "仅标题", "内容与标题", "图片与标题" };
                        ScorePoint sp_3_1_2 = new ScorePoint("3.1.2", CheckPrs.CheckHasFormat(ref user_doc, ref answer_doc, "环境保护", layoutList, false));
                        sp_3_1_2.setDescription("“PPT.pptx”中，“环境保护”的幻灯片母版应只保留6个默认版式");
                        sp_3_1_2.setSolution("");
                        sp_3_1_2.setTotalScore(0.3);
                        sp_3_1_2.setWrongInfoTemplet("当前母版“环境保护”中未保留6个默认版式");
                        sp_3_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_1_2.getResult());
                        totalScore += sp_3_1_2.getUserScore();
                        foreach (string item in sp_3_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Same call as 3.1.2, but with the single new layout name "标题和SmartArt图形".
                        // Points 3.2.2, 3.6.6, 3.6.12 and 3.6.18 also depend on this layout
                        // existing.
                        List<string> layoutList = new List<string> { "标题和SmartArt图形" };
                        ScorePoint sp_3_2_1 = new ScorePoint("3.2.1", CheckPrs.CheckHasFormat(ref user_doc, ref answer_doc, "环境保护", layoutList, false));
                        sp_3_2_1.setDescription("“PPT.pptx”中，母版“环境保护”中最后面应添加一个名为“标题和SmartArt图形”的新版式");
                        sp_3_2_1.setSolution("");
                        sp_3_2_1.setTotalScore(0.3);
                        sp_3_2_1.setWrongInfoTemplet("当前母版“环境保护”中，未添加新版式“标题和SmartArt图形”");
                        sp_3_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_2_1.getResult());
                        totalScore += sp_3_2_1.getUserScore();
                        foreach (string item in sp_3_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Within the layout "标题和SmartArt图形" of master "环境保护", the shape found with
                        // the name hint "SmartArt" is compared on its placeholder type key only.
                        ScorePoint sp_3_2_2 = new ScorePoint("3.2.2", CheckPrs.CheckShapePropertiesInSlideLayout(ref user_doc, ref answer_doc, new List<string> { "环境保护" }, "标题和SmartArt图形", "", "", new List<string> { "SmartArt" }, 1, new List<string> { "sp_nvSpPr_nvPr_ph_type" }, CheckPrs.CheckMode.Equal));
                        sp_3_2_2.setDescription("“PPT.pptx”中，母版“环境保护”的“标题和SmartArt图形”的版式中应在标题占位符下方添加SmartArt占位符");
                        sp_3_2_2.setSolution("");
                        sp_3_2_2.setTotalScore(0.3);
                        sp_3_2_2.setWrongInfoTemplet("当前新版式“标题和SmartArt图形”中未添加SmartArt占位符");
                        sp_3_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_2_2.getResult());
                        totalScore += sp_3_2_2.getUserScore();
                        foreach (string item in sp_3_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2.2异常!(" + ex.Message + ")");
                    }
                    // Collects East Asian typefaces from the master's text styles: level 1 of the
                    // title style and levels 1 to 3 of the body style. Each key is copied only
                    // when present, so a style missing a level simply lacks that key in this
                    // document's result.
                    myDelegate = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            JObject properties = GetPrs.GetTitleStyle(ref doc, new List<string> { "环境保护" }, null);
                            if (properties["titleStyle_lvl1pPr_defRPr_ea_typeface"] != null)
                            {
                                result.Add("titleStyle_lvl1pPr_defRPr_ea_typeface", properties["titleStyle_lvl1pPr_defRPr_ea_typeface"]);
                            }
                            // The explicit cast fixes the parameter type of the null argument, so
                            // overload resolution binds to the GetBodyStyle overload that takes a
                            // List<string>. Without the cast, a null literal could match more than
                            // one overload.
                            properties = GetPrs.GetBodyStyle(ref doc, new List<string> { "环境保护" }, (List<string>)null);
                            if (properties["bodyStyle_lvl1pPr_defRPr_ea_typeface"] != null)
                            {
                                result.Add("bodyStyle_lvl1pPr_defRPr_ea_typeface", properties["bodyStyle_lvl1pPr_defRPr_ea_typeface"]);
                            }
                            if (properties["bodyStyle_lvl2pPr_defRPr_ea_typeface"] != null)
                            {
                                result.Add("bodyStyle_lvl2pPr_defRPr_ea_typeface", properties["bodyStyle_lvl2pPr_defRPr_ea_typeface"]);
                            }
                            if (properties["bodyStyle_lvl3pPr_defRPr_ea_typeface"] != null)
                            {
                                result.Add("bodyStyle_lvl3pPr_defRPr_ea_typeface", properties["bodyStyle_lvl3pPr_defRPr_ea_typeface"]);
                            }

                            // The result contains only typeface names. The Latin font named in the
                            // description is not read by this extractor.
                            return result;
                        });
                    try
                    {
                        ScorePoint sp_3_3_1 = new ScorePoint("3.3.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, myDelegate));
                        sp_3_3_1.setDescription("“PPT.pptx”中，母版“环境保护”中所有幻灯片的中文字体应修改为“微软雅黑”，西文字体为“Calibri”");
                        sp_3_3_1.setSolution("");
                        sp_3_3_1.setTotalScore(0.3);
                        sp_3_3_1.setWrongInfoTemplet("当前母版“环境保护”中的中文字体未设置为“微软雅黑”、或者西文字体未设置为“Calibri”");
                        sp_3_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_3_1.getResult());
                        totalScore += sp_3_3_1.getUserScore();
                        foreach (string item in sp_3_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares a single body-style key, the solid fill colour of level-1 text
                        // in master "环境保护", between the two documents.
                        ScorePoint sp_3_4_1 = new ScorePoint("3.4.1", CheckPrs.CheckBodyStyle(ref user_doc, ref answer_doc, new List<string> { "环境保护" }, new List<string> { "bodyStyle_lvl1pPr_defRPr_solidFill_srgbClr_val" }, CheckPrs.CheckMode.Equal));
                        sp_3_4_1.setDescription("“PPT.pptx”中，母版“环境保护”中所有幻灯片的一级文本颜色应为“标准蓝色”");
                        sp_3_4_1.setSolution("");
                        sp_3_4_1.setTotalScore(0.3);
                        sp_3_4_1.setWrongInfoTemplet("当前母版“环境保护”中一级文本的颜色未设置为“标准蓝色”");
                        sp_3_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_4_1.getResult());
                        totalScore += sp_3_4_1.getUserScore();
                        foreach (string item in sp_3_4_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // The bullet picture is compared through an image hash key rather than by
                        // file name. The wrong text names "Bullet.jpg" while the description names
                        // "Bullet.png".
                        ScorePoint sp_3_4_2 = new ScorePoint("3.4.2", CheckPrs.CheckBodyStyle(ref user_doc, ref answer_doc, new List<string> { "环境保护" }, new List<string> { "bodyStyle_lvl1pPr_buBlip_blip_image_hash" }, CheckPrs.CheckMode.Equal));
                        sp_3_4_2.setDescription("“PPT.pptx”中，母版“环境保护”中所有幻灯片的一级文本项目符号应为图片“Bullet.png”");
                        sp_3_4_2.setSolution("");
                        sp_3_4_2.setTotalScore(0.3);
                        sp_3_4_2.setWrongInfoTemplet("当前母版“环境保护”中一级文本的项目符号未设置为图片“Bullet.jpg”");
                        sp_3_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_4_2.getResult());
                        totalScore += sp_3_4_2.getUserScore();
                        foreach (string item in sp_3_4_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // For the "标题幻灯片" layout, two background keys are compared: the alpha
                        // modulation amount of the picture fill and the image hash.
                        ScorePoint sp_3_5_1 = new ScorePoint("3.5.1", CheckPrs.CheckBackgroundPropertiesInFormat(ref user_doc, ref answer_doc, new List<string> { "环境保护" }, "标题幻灯片", new List<string> { "bg_bgPr_blipFill_blip_alphaModFix_amt", "image_hash" }, CheckPrs.CheckMode.Equal));
                        sp_3_5_1.setDescription("“PPT.pptx”中，母版“环境保护”中“标题幻灯片”版式的背景应修改为“Background.jpg”图片，且图片透明度为“65%”");
                        sp_3_5_1.setSolution("");
                        sp_3_5_1.setTotalScore(0.3);
                        sp_3_5_1.setWrongInfoTemplet("当前版式“标题幻灯片”的背景图片未设置为“Background.jpg”，或者背景图片的透明度未设置为65%");
                        sp_3_5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_5_1.getResult());
                        totalScore += sp_3_5_1.getUserScore();
                        foreach (string item in sp_3_5_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.5.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Five background keys are compared: the scheme colour of the first
                        // gradient stop and the four fillToRect edges of the path gradient. Both
                        // the colour and the gradient geometry must match the answer file.
                        ScorePoint sp_3_6_1 = new ScorePoint("3.6.1", CheckPrs.CheckBackgroundPropertiesInFormat(ref user_doc, ref answer_doc, new List<string> { "环境保护" }, "标题和内容", new List<string> { "bg_bgPr_gradFill_gsLst_gs0_schemeClr_val", "bg_bgPr_gradFill_path_fillToRect_l", "bg_bgPr_gradFill_path_fillToRect_t", "bg_bgPr_gradFill_path_fillToRect_r", "bg_bgPr_gradFill_path_fillToRect_b", }, CheckPrs.CheckMode.Equal));
                        sp_3_6_1.setDescription("“PPT.pptx”中，母版“环境保护”中“标题和内容”版式的背景应修改为渐变填充“顶部聚光灯-个性色5”");
                        sp_3_6_1.setSolution("");
                        sp_3_6_1.setTotalScore(0.3);
                        sp_3_6_1.setWrongInfoTemplet("当前版式“标题和内容”的背景颜色未设置为渐变填充“顶部聚光灯-个性色5”");
                        sp_3_6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_6_1.getResult());
                        totalScore += sp_3_6_1.getUserScore();
                        foreach (string item in sp_3_6_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Same five gradient keys as 3.6.1, applied to the "节标题" layout.
                        ScorePoint sp_3_6_2 = new ScorePoint("3.6.2", CheckPrs.CheckBackgroundPropertiesInFormat(ref user_doc, ref answer_doc, new List<string> { "环境保护" }, "节标题", new List<string> { "bg_bgPr_gradFill_gsLst_gs0_schemeClr_val", "bg_bgPr_gradFill_path_fillToRect_l", "bg_bgPr_gradFill_path_fillToRect_t", "bg_bgPr_gradFill_path_fillToRect_r", "bg_bgPr_gradFill_path_fillToRect_b", }, CheckPrs.CheckMode.Equal));
                        sp_3_6_2.setDescription("“PPT.pptx”中，母版“环境保护”中“节标题”版式的背景应修改为渐变填充“顶部聚光灯-个性色5”");
                        sp_3_6_2.setSolution("");
                        sp_3_6_2.setTotalScore(0.3);
                        sp_3_6_2.setWrongInfoTemplet("当前版式“节标题”的背景颜色未设置为渐变填充“顶部聚光灯-个性色5”");
                        sp_3_6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_6_2.getResult());
                        totalScore += sp_3_6_2.getUserScore();
                        foreach (string item in sp_3_6_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Same gradient comparison, applied to the "空白" layout.
                        ScorePoint sp_3_6_3 = new ScorePoint("3.6.3", CheckPrs.CheckBackgroundPropertiesInFormat(ref user_doc, ref answer_doc, new List<string> { "环境保护" }, "空白", new List<string> { "bg_bgPr_gradFill_gsLst_gs0_schemeClr_val", "bg_bgPr_gradFill_path_fillToRect_l", "bg_bgPr_gradFill_path_fillToRect_t", "bg_bgPr_gradFill_path_fillToRect_r", "bg_bgPr_gradFill_path_fillToRect_b", }, CheckPrs.CheckMode.Equal));
                        sp_3_6_3.setDescription("“PPT.pptx”中，母版“环境保护”中“空白”版式的背景应修改为渐变填充“顶部聚光灯-个性色5”");
                        sp_3_6_3.setSolution("");
                        sp_3_6_3.setTotalScore(0.3);
                        sp_3_6_3.setWrongInfoTemplet("当前版式“空白”的背景颜色未设置为渐变填充“顶部聚光灯-个性色5”");
                        sp_3_6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_6_3.getResult());
                        totalScore += sp_3_6_3.getUserScore();
                        foreach (string item in sp_3_6_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Same gradient comparison, applied to the "标题和竖排文字" layout.
                        ScorePoint sp_3_6_4 = new ScorePoint("3.6.4", CheckPrs.CheckBackgroundPropertiesInFormat(ref user_doc, ref answer_doc, new List<string> { "环境保护" }, "标题和竖排文字", new List<string> { "bg_bgPr_gradFill_gsLst_gs0_schemeClr_val", "bg_bgPr_gradFill_path_fillToRect_l", "bg_bgPr_gradFill_path_fillToRect_t", "bg_bgPr_gradFill_path_fillToRect_r", "bg_bgPr_gradFill_path_fillToRect_b", }, CheckPrs.CheckMode.Equal));
                        sp_3_6_4.setDescription("“PPT.pptx”中，母版“环境保护”中“标题和竖排文字”版式的背景应修改为渐变填充“顶部聚光灯-个性色5”");
                        sp_3_6_4.setSolution("");
                        sp_3_6_4.setTotalScore(0.3);
                        sp_3_6_4.setWrongInfoTemplet("当前版式“标题和竖排文字”的背景颜色未设置为渐变填充“顶部聚光灯-个性色5”");
                        sp_3_6_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_6_4.getResult());
                        totalScore += sp_3_6_4.getUserScore();
                        foreach (string item in sp_3_6_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6.4异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Same gradient comparison, applied to the "竖排标题与文本" layout.
                        ScorePoint sp_3_6_5 = new ScorePoint("3.6.5", CheckPrs.CheckBackgroundPropertiesInFormat(ref user_doc, ref answer_doc, new List<string> { "环境保护" }, "竖排标题与文本", new List<string> { "bg_bgPr_gradFill_gsLst_gs0_schemeClr_val", "bg_bgPr_gradFill_path_fillToRect_l", "bg_bgPr_gradFill_path_fillToRect_t", "bg_bgPr_gradFill_path_fillToRect_r", "bg_bgPr_gradFill_path_fillToRect_b", }, CheckPrs.CheckMode.Equal));
                        sp_3_6_5.setDescription("“PPT.pptx”中，母版“环境保护”中“竖排标题与文本”版式的背景应修改为渐变填充“顶部聚光灯-个性色5”");
                        sp_3_6_5.setSolution("");
                        sp_3_6_5.setTotalScore(0.3);
                        sp_3_6_5.setWrongInfoTemplet("当前版式“竖排标题与文本”的背景颜色未设置为渐变填充“顶部聚光灯-个性色5”");
                        sp_3_6_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_6_5.getResult());
                        totalScore += sp_3_6_5.getUserScore();
                        foreach (string item in sp_3_6_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6.5异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Same gradient comparison, applied to the layout added in 3.2.1. The
                        // description text names 个性色6 while the template text names 个性色5; the
                        // check itself only compares against the answer file.
                        ScorePoint sp_3_6_6 = new ScorePoint("3.6.6", CheckPrs.CheckBackgroundPropertiesInFormat(ref user_doc, ref answer_doc, new List<string> { "环境保护" }, "标题和SmartArt图形", new List<string> { "bg_bgPr_gradFill_gsLst_gs0_schemeClr_val", "bg_bgPr_gradFill_path_fillToRect_l", "bg_bgPr_gradFill_path_fillToRect_t", "bg_bgPr_gradFill_path_fillToRect_r", "bg_bgPr_gradFill_path_fillToRect_b", }, CheckPrs.CheckMode.Equal));
                        sp_3_6_6.setDescription("“PPT.pptx”中，母版“环境保护”中“标题和SmartArt图形”版式的背景应修改为渐变填充“顶部聚光灯-个性色6”");
                        sp_3_6_6.setSolution("");
                        sp_3_6_6.setTotalScore(0.3);
                        sp_3_6_6.setWrongInfoTemplet("当前版式“标题和SmartArt图形”的背景颜色未设置为渐变填充“顶部聚光灯-个性色5”");
                        sp_3_6_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_6_6.getResult());
                        totalScore += sp_3_6_6.getUserScore();
                        foreach (string item in sp_3_6_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6.6异常!(" + ex.Message + ")");
                    }
                    // Point 3.6.7 looks for a picture in the "标题和内容" layout and, failing that, in
                    // the master. It records whether the image matches either reference hash and
                    // whether a transparency-style property is present. The same body repeats for
                    // 3.6.8 to 3.6.12 with a different layout name.
                    myDelegate = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            JObject properties1 = new JObject();
                            JObject properties2 = new JObject();
                            // First reference hash, kept in a separate JObject so that
                            // CompareImage can compare the key of the same name in two objects.
                            properties2.Add("image_hash", "0000001111100110111101111111011101111111111111100000011100000011");
                            // The four numeric arguments and the null key filter are passed
                            // unchanged to GetPrs, and the master fallback below receives the same
                            // four numbers.
                            properties1 = GetPrs.GetPicturePropertiesInSlideLayout(ref doc, new List<string>() { "环境保护" }, "标题和内容", 0, 0, 12192000, 6858000, (List<string>)null);
                            if (properties1["image_hash"] == null)
                            {
                                // The master result replaces properties1 entirely. The
                                // transparency test further down then inspects the master
                                // picture's properties, not the layout's.
                                properties1 = GetPrs.GetPicturePropertiesInSlideMaster(ref doc, new List<string>() { "环境保护" }, 0, 0, 12192000, 6858000, null);
                            }
                            if (properties1["image_hash"] != null)
                            {
                                // CompareImage writes its verdict into result under image_hash. If
                                // that verdict reads "False", the second reference hash replaces
                                // the first and the comparison runs again, so a picture matching
                                // either reference passes. When no picture hash was found at all,
                                // result has no image_hash key.
                                Common.CompareImage(properties1, properties2, ref result);
                                if (result["image_hash"].ToString() == "False")
                                {
                                    properties2["image_hash"] = "1111111111111101000001011000010111000101100011011111110111111111";
                                    Common.CompareImage(properties1, properties2, ref result);
                                }
                            }
                            // Either key is enough to set bg: a clrChange target colour with an
                            // alpha value, or a background-removal image effect. If neither
                            // exists, result has no bg key and the comparison sees it as absent.
                            if (properties1["pic_blipFill_blip_clrChange_clrTo_srgbClr_alpha_val"] != null || properties1["pic_blipFill_blip_extLst_ext0_imgProps_imgLayer_imgEffect_backgroundRemoval"] != null)
                            {
                                result.Add("bg", true);
                            }
                            return result;
                        });
                    try
                    {
                        // This call passes an extra key list holding image_hash and bg, the two
                        // keys this lambda can produce.
                        ScorePoint sp_3_6_7 = new ScorePoint("3.6.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, myDelegate, new List<string> { "image_hash", "bg" }));
                        sp_3_6_7.setDescription("“PPT.pptx”中，母版“环境保护”中“标题和内容”版式中应存在图片“Pic.jpg”，且图片背景色透明");
                        sp_3_6_7.setSolution("");
                        sp_3_6_7.setTotalScore(0.3);
                        sp_3_6_7.setWrongInfoTemplet("当前版式“标题和内容”中未插入图片“Pic.jpg”，或者图片背景色未设置为透明");
                        sp_3_6_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_6_7.getResult());
                        totalScore += sp_3_6_7.getUserScore();
                        foreach (string item in sp_3_6_7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6.7异常!(" + ex.Message + ")");
                    }
                    // Identical to the 3.6.7 extractor except that the layout is "节标题". The master
                    // fallback does not depend on the layout name.
                    myDelegate = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            JObject properties1 = new JObject();
                            JObject properties2 = new JObject();
                            properties2.Add("image_hash", "0000001111100110111101111111011101111111111111100000011100000011");
                            properties1 = GetPrs.GetPicturePropertiesInSlideLayout(ref doc, new List<string>() { "环境保护" }, "节标题", 0, 0, 12192000, 6858000, (List<string>)null);
                            if (properties1["image_hash"] == null)
                            {
                                properties1 = GetPrs.GetPicturePropertiesInSlideMaster(ref doc, new List<string>() { "环境保护" }, 0, 0, 12192000, 6858000, null);
                            }
                            if (properties1["image_hash"] != null)
                            {
                                Common.CompareImage(properties1, properties2, ref result);
                                if (result["image_hash"].ToString() == "False")
                                {
                                    properties2["image_hash"] = "1111111111111101000001011000010111000101100011011111110111111111";
                                    Common.CompareImage(properties1, properties2, ref result);
                                }
                            }
                            if (properties1["pic_blipFill_blip_clrChange_clrTo_srgbClr_alpha_val"] != null || properties1["pic_blipFill_blip_extLst_ext0_imgProps_imgLayer_imgEffect_backgroundRemoval"] != null)
                            {
                                result.Add("bg", true);
                            }
                            return result;
                        });
                    try
                    {
                        // Graded like 3.6.7, with the same two-key list.
                        ScorePoint sp_3_6_8 = new ScorePoint("3.6.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, myDelegate, new List<string> { "image_hash", "bg" }));
                        sp_3_6_8.setDescription("“PPT.pptx”中，母版“环境保护”中“节标题”版式中应存在图片“Pic.jpg”，且图片背景色透明");
                        sp_3_6_8.setSolution("");
                        sp_3_6_8.setTotalScore(0.3);
                        sp_3_6_8.setWrongInfoTemplet("当前版式“节标题”中未插入图片“Pic.jpg”，或者图片背景色未设置为透明");
                        sp_3_6_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_6_8.getResult());
                        totalScore += sp_3_6_8.getUserScore();
                        foreach (string item in sp_3_6_8.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6.8异常!(" + ex.Message + ")");
                    }
                    // Same extractor for the "空白" layout.
                    myDelegate = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            JObject properties1 = new JObject();
                            JObject properties2 = new JObject();
                            properties2.Add("image_hash", "0000001111100110111101111111011101111111111111100000011100000011");
                            properties1 = GetPrs.GetPicturePropertiesInSlideLayout(ref doc, new List<string>() { "环境保护" }, "空白", 0, 0, 12192000, 6858000, (List<string>)null);
                            if (properties1["image_hash"] == null)
                            {
                                properties1 = GetPrs.GetPicturePropertiesInSlideMaster(ref doc, new List<string>() { "环境保护" }, 0, 0, 12192000, 6858000, null);
                            }
                            if (properties1["image_hash"] != null)
                            {
                                Common.CompareImage(properties1, properties2, ref result);
                                if (result["image_hash"].ToString() == "False")
                                {
                                    properties2["image_hash"] = "1111111111111101000001011000010111000101100011011111110111111111";
                                    Common.CompareImage(properties1, properties2, ref result);
                                }
                            }
                            if (properties1["pic_blipFill_blip_clrChange_clrTo_srgbClr_alpha_val"] != null || properties1["pic_blipFill_blip_extLst_ext0_imgProps_imgLayer_imgEffect_backgroundRemoval"] != null)
                            {
                                result.Add("bg", true);
                            }
                            return result;
                        });
                    try
                    {
                        ScorePoint sp_3_6_9 = new ScorePoint("3.6.9", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, myDelegate, new List<string> { "image_hash", "bg" }));
                        sp_3_6_9.setDescription("“PPT.pptx”中，母版“环境保护”中“空白”版式中应存在图片“Pic.jpg”，且图片背景色透明");
                        sp_3_6_9.setSolution("");
                        sp_3_6_9.setTotalScore(0.3);
                        sp_3_6_9.setWrongInfoTemplet("当前版式“空白”中未插入图片“Pic.jpg”，或者图片背景色未设置为透明");
                        sp_3_6_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_6_9.getResult());
                        totalScore += sp_3_6_9.getUserScore();
                        foreach (string item in sp_3_6_9.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6.9异常!(" + ex.Message + ")");
                    }
                    // Same extractor for the "标题和竖排文字" layout.
                    myDelegate = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            JObject properties1 = new JObject();
                            JObject properties2 = new JObject();
                            properties2.Add("image_hash", "0000001111100110111101111111011101111111111111100000011100000011");
                            properties1 = GetPrs.GetPicturePropertiesInSlideLayout(ref doc, new List<string>() { "环境保护" }, "标题和竖排文字", 0, 0, 12192000, 6858000, (List<string>)null);
                            if (properties1["image_hash"] == null)
                            {
                                properties1 = GetPrs.GetPicturePropertiesInSlideMaster(ref doc, new List<string>() { "环境保护" }, 0, 0, 12192000, 6858000, null);
                            }
                            if (properties1["image_hash"] != null)
                            {
                                Common.CompareImage(properties1, properties2, ref result);
                                if (result["image_hash"].ToString() == "False")
                                {
                                    properties2["image_hash"] = "1111111111111101000001011000010111000101100011011111110111111111";
                                    Common.CompareImage(properties1, properties2, ref result);
                                }
                            }
                            if (properties1["pic_blipFill_blip_clrChange_clrTo_srgbClr_alpha_val"] != null || properties1["pic_blipFill_blip_extLst_ext0_imgProps_imgLayer_imgEffect_backgroundRemoval"] != null)
                            {
                                result.Add("bg", true);
                            }
                            return result;
                        });
                    try
                    {
                        ScorePoint sp_3_6_10 = new ScorePoint("3.6.10", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, myDelegate, new List<string> { "image_hash", "bg" }));
                        sp_3_6_10.setDescription("“PPT.pptx”中，母版“环境保护”中“标题和竖排文字”版式中应存在图片“Pic.jpg”，且图片背景色透明");
                        sp_3_6_10.setSolution("");
                        sp_3_6_10.setTotalScore(0.3);
                        sp_3_6_10.setWrongInfoTemplet("当前版式“标题和竖排文字”中未插入图片“Pic.jpg”，或者图片背景色未设置为透明");
                        sp_3_6_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_6_10.getResult());
                        totalScore += sp_3_6_10.getUserScore();
                        foreach (string item in sp_3_6_10.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6.10异常!(" + ex.Message + ")");
                    }
                    // Same extractor for the "竖排标题与文本" layout.
                    myDelegate = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            JObject properties1 = new JObject();
                            JObject properties2 = new JObject();
                            properties2.Add("image_hash", "0000001111100110111101111111011101111111111111100000011100000011");
                            properties1 = GetPrs.GetPicturePropertiesInSlideLayout(ref doc, new List<string>() { "环境保护" }, "竖排标题与文本", 0, 0, 12192000, 6858000, (List<string>)null);
                            if (properties1["image_hash"] == null)
                            {
                                properties1 = GetPrs.GetPicturePropertiesInSlideMaster(ref doc, new List<string>() { "环境保护" }, 0, 0, 12192000, 6858000, null);
                            }
                            if (properties1["image_hash"] != null)
                            {
                                Common.CompareImage(properties1, properties2, ref result);
                                if (result["image_hash"].ToString() == "False")
                                {
                                    properties2["image_hash"] = "1111111111111101000001011000010111000101100011011111110111111111";
                                    Common.CompareImage(properties1, properties2, ref result);
                                }
                            }
                            if (properties1["pic_blipFill_blip_clrChange_clrTo_srgbClr_alpha_val"] != null || properties1["pic_blipFill_blip_extLst_ext0_imgProps_imgLayer_imgEffect_backgroundRemoval"] != null)
                            {
                                result.Add("bg", true);
                            }
                            return result;
                        });
                    try
                    {
                        ScorePoint sp_3_6_11 = new ScorePoint("3.6.11", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, myDelegate, new List<string> { "image_hash", "bg" }));
                        sp_3_6_11.setDescription("“PPT.pptx”中，母版“环境保护”中“竖排标题与文本”版式中应存在图片“Pic.jpg”，且图片背景色透明");
                        sp_3_6_11.setSolution("");
                        sp_3_6_11.setTotalScore(0.3);
                        sp_3_6_11.setWrongInfoTemplet("当前版式“竖排标题与文本”中未插入图片“Pic.jpg”，或者图片背景色未设置为透明");
                        sp_3_6_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_6_11.getResult());
                        totalScore += sp_3_6_11.getUserScore();
                        foreach (string item in sp_3_6_11.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6.11异常!(" + ex.Message + ")");
                    }
                    // Same extractor for the layout "标题和SmartArt图形".
                    myDelegate = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            JObject properties1 = new JObject();
                            JObject properties2 = new JObject();
                            properties2.Add("image_hash", "0000001111100110111101111111011101111111111111100000011100000011");
                            properties1 = GetPrs.GetPicturePropertiesInSlideLayout(ref doc, new List<string>() { "环境保护" }, "标题和SmartArt图形", 0, 0, 12192000, 6858000, (List<string>)null);
                            if (properties1["image_hash"] == null)
                            {
                                properties1 = GetPrs.GetPicturePropertiesInSlideMaster(ref doc, new List<string>() { "环境保护" }, 0, 0, 12192000, 6858000, null);
                            }
                            if (properties1["image_hash"] != null)
                            {
                                Common.CompareImage(properties1, properties2, ref result);
                                if (result["image_hash"].ToString() == "False")
                                {
                                    properties2["image_hash"] = "1111111111111101000001011000010111000101100011011111110111111111";
                                    Common.CompareImage(properties1, properties2, ref result);
                                }
                            }
                            if (properties1["pic_blipFill_blip_clrChange_clrTo_srgbClr_alpha_val"] != null || properties1["pic_blipFill_blip_extLst_ext0_imgProps_imgLayer_imgEffect_backgroundRemoval"] != null)
                            {
                                result.Add("bg", true);
                            }
                            return result;
                        });
                    try
                    {
                        ScorePoint sp_3_6_12 = new ScorePoint("3.6.12", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, myDelegate, new List<string> { "image_hash", "bg" }));
                        sp_3_6_12.setDescription("“PPT.pptx”中，母版“环境保护”中“标题和SmartArt图形”版式中应存在图片“Pic.jpg”，且图片背景色透明");
                        sp_3_6_12.setSolution("");
                        sp_3_6_12.setTotalScore(0.3);
                        sp_3_6_12.setWrongInfoTemplet("当前版式“标题和SmartArt图形”中未插入图片“Pic.jpg”，或者图片背景色未设置为透明");
                        sp_3_6_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_6_12.getResult());
                        totalScore += sp_3_6_12.getUserScore();
                        foreach (string item in sp_3_6_12.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6.12异常!(" + ex.Message + ")");
                    }
                    // Point 3.6.13 finds the picture in the "标题和内容" layout using a different set
                    // of four numbers from 3.6.7, keeping only image_hash. It also computes layer,
                    // the number of shape-like elements ahead of the first picture in the shape
                    // tree. It then checks the hash against both references.
                    myDelegate = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            JObject properties1 = GetPrs.GetPicturePropertiesInSlideLayout(ref doc, new List<string>() { "环境保护" }, "标题和内容", 6096000, 3429000, 12340000, 6900000, new List<string>() { "image_hash" });
                            JObject properties2 = new JObject();
                            properties2.Add("image_hash", "0000001111100110111101111111011101111111111111100000011100000011");
                            // HasValues is true when the layout call returned any property. In
                            // that case layers are counted in the layout's shape tree; otherwise
                            // the picture and the layer count are both taken from the master.
                            if (properties1.HasValues)
                            {
                                // The null-conditional operator yields a null elements list when
                                // the layout is not found, and then no layer key is written.
                                OpenXmlElementList elements = Common.GetSlideLayout(ref doc, new List<string>() { "环境保护" }, "标题和内容")?.CommonSlideData.ShapeTree.ChildElements;
                                if (elements != null)
                                {
                                    int layer = 0;
                                    // Tree order decides the stacking order. Counting stops at the
                                    // first element whose type name ends with "Picture". Types
                                    // ending with "Shape" are counted, which covers Shape and also
                                    // GroupShape and ConnectionShape, while group properties end
                                    // in "Properties" and are not. For example, [nvGrpSpPr,
                                    // grpSpPr, Picture, Shape, Shape] gives 0, and [nvGrpSpPr,
                                    // grpSpPr, Shape, Picture] gives 1.
                                    foreach (OpenXmlElement element in elements)
                                    {
                                        if (element.GetType().ToString().EndsWith("Picture"))
                                        {
                                            break;
                                        }
                                        if (element.GetType().ToString().EndsWith("Shape"))
                                        {
                                            layer++;
                                        }
                                    }
                                    // When the tree contains no picture at all, the loop runs to
                                    // the end and layer equals the total count of shape-like
                                    // elements.
                                    result["layer"] = layer;
                                }
                            }
                            else
                            {
                                // Fallback to the master: the picture lookup uses the same four
                                // numbers and filter. The layer count comes from the master's tree
                                // even when no picture is found there.
                                properties1 = GetPrs.GetPicturePropertiesInSlideMaster(ref doc, new List<string>() { "环境保护" }, 6096000, 3429000, 12340000, 6900000, new List<string>() { "image_hash" });
                                OpenXmlElementList elements = Common.GetSlideMaster(ref doc, new List<string>() { "环境保护" })?.CommonSlideData.ShapeTree.ChildElements;
                                if (elements != null)
                                {
                                    int layer = 0;
                                    foreach (OpenXmlElement element in elements)
                                    {
                                        if (element.GetType().ToString().EndsWith("Picture"))
                                        {
                                            break;
                                        }
                                        if (element.GetType().ToString().EndsWith("Shape"))
                                        {
                                            layer++;
                                        }
                                    }
                                    result["layer"] = layer;
                                }
                            }
                            // Same two-reference comparison as in the 3.6.7 extractor, run on
                            // whichever of layout or master supplied properties1.
                            if (properties1["image_hash"] != null)
                            {
                                Common.CompareImage(properties1, properties2, ref result);
                                if (result["image_hash"].ToString() == "False")
                                {
                                    properties2["image_hash"] = "1111111111111101000001011000010111000101100011011111110111111111";
                                    Common.CompareImage(properties1, properties2, ref result);
                                }
                            }
                            return result;
                        });
                    try
                    {
                        // No key list is given here, so both layer and image_hash take part in the
                        // comparison with the answer file.
                        ScorePoint sp_3_6_13 = new ScorePoint("3.6.13", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, myDelegate));
                        sp_3_6_13.setDescription("“PPT.pptx”中，母版“环境保护”中“标题和内容”版式中图片应在幻灯片的右下位置，且将图片置于底层");
                        sp_3_6_13.setSolution("");
                        sp_3_6_13.setTotalScore(0.3);
                        sp_3_6_13.setWrongInfoTemplet("当前版式“标题和内容”中未插入图片“Pic.jpg”，或者图片位置未设置正确");
                        sp_3_6_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_6_13.getResult());
                        totalScore += sp_3_6_13.getUserScore();
                        foreach (string item in sp_3_6_13.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6.13异常!(" + ex.Message + ")");
                    }
                    // Same as the 3.6.13 extractor, for the "节标题" layout.
                    myDelegate = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            JObject properties1 = GetPrs.GetPicturePropertiesInSlideLayout(ref doc, new List<string>() { "环境保护" }, "节标题", 6096000, 3429000, 12340000, 6900000, new List<string>() { "image_hash" });
                            JObject properties2 = new JObject();
                            properties2.Add("image_hash", "0000001111100110111101111111011101111111111111100000011100000011");
                            if (properties1.HasValues)
                            {
                                OpenXmlElementList elements = Common.GetSlideLayout(ref doc, new List<string>() { "环境保护" }, "节标题")?.CommonSlideData.ShapeTree.ChildElements;
                                if (elements != null)
                                {
                                    int layer = 0;
                                    foreach (OpenXmlElement element in elements)
                                    {
                                        if (element.GetType().ToString().EndsWith("Picture"))
                                        {
                                            break;
                                        }
                                        if (element.GetType().ToString().EndsWith("Shape"))
                                        {
                                            layer++;
                                        }
                                    }
                                    result["layer"] = layer;
                                }
                            }
                            else
                            {
                                properties1 = GetPrs.GetPicturePropertiesInSlideMaster(ref doc, new List<string>() { "环境保护" }, 6096000, 3429000, 12340000, 6900000, new List<string>() { "image_hash" });
                                OpenXmlElementList elements = Common.GetSlideMaster(ref doc, new List<string>() { "环境保护" })?.CommonSlideData.ShapeTree.ChildElements;
                                if (elements != null)
                                {
                                    int layer = 0;
                                    foreach (OpenXmlElement element in elements)
                                    {
                                        if (element.GetType().ToString().EndsWith("Picture"))
                                        {
                                            break;
                                        }
                                        if (element.GetType().ToString().EndsWith("Shape"))
                                        {
                                            layer++;
                                        }
                                    }
                                    result["layer"] = layer;
                                }
                            }
                            if (properties1["image_hash"] != null)
                            {
                                Common.CompareImage(properties1, properties2, ref result);
                                if (result["image_hash"].ToString() == "False")
                                {
                                    properties2["image_hash"] = "1111111111111101000001011000010111000101100011011111110111111111";
                                    Common.CompareImage(properties1, properties2, ref result);
                                }
                            }
                            return result;
                        });
                    try
                    {
                        ScorePoint sp_3_6_14 = new ScorePoint("3.6.14", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, myDelegate));
                        sp_3_6_14.setDescription("“PPT.pptx”中，母版“环境保护”中“节标题”版式中图片应在幻灯片的右下位置，且将图片置于底层");
                        sp_3_6_14.setSolution("");
                        sp_3_6_14.setTotalScore(0.3);
                        sp_3_6_14.setWrongInfoTemplet("当前版式“节标题”中未插入图片“Pic.jpg”,或者图片位置未设置正确");
                        sp_3_6_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_6_14.getResult());
                        totalScore += sp_3_6_14.getUserScore();
                        foreach (string item in sp_3_6_14.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6.14异常!(" + ex.Message + ")");
                    }
                    // Same as the 3.6.13 extractor, for the "空白" layout.
                    myDelegate = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            JObject properties1 = GetPrs.GetPicturePropertiesInSlideLayout(ref doc, new List<string>() { "环境保护" }, "空白", 6096000, 3429000, 12340000, 6900000, new List<string>() { "image_hash" });
                            JObject properties2 = new JObject();
                            properties2.Add("image_hash", "0000001111100110111101111111011101111111111111100000011100000011");
                            // Here the layout is fetched once before the branch and reused through
                            // layout?. The behaviour matches the other variants, which fetch it
                            // inside the branch.
                            SlideLayout layout = Common.GetSlideLayout(ref doc, new List<string>() { "环境保护" }, "空白");
                            if (properties1.HasValues)
                            {
                                OpenXmlElementList elements = layout?.CommonSlideData.ShapeTree.ChildElements;
                                if (elements != null)
                                {
                                    int layer = 0;
                                    foreach (OpenXmlElement element in elements)
                                    {
                                        if (element.GetType().ToString().EndsWith("Picture"))
                                        {
                                            break;
                                        }
                                        if (element.GetType().ToString().EndsWith("Shape"))
                                        {
                                            layer++;
                                        }
                                    }
                                    // Add and the indexer behave the same at this point, because
                                    // result is still empty and no layer key exists yet.
                                    result.Add("layer", layer);
                                }
                            }
                            else
                            {
                                properties1 = GetPrs.GetPicturePropertiesInSlideMaster(ref doc, new List<string>() { "环境保护" }, 6096000, 3429000, 12340000, 6900000, new List<string>() { "image_hash" });
                                OpenXmlElementList elements = Common.GetSlideMaster(ref doc, new List<string>() { "环境保护" })?.CommonSlideData.ShapeTree.ChildElements;
                                if (elements != null)
                                {
                                    int layer = 0;
                                    foreach (OpenXmlElement element in elements)
                                    {
                                        if (element.GetType().ToString().EndsWith("Picture"))
                                        {
                                            break;
                                        }
                                        if (element.GetType().ToString().EndsWith("Shape"))
                                        {
                                            layer++;
                                        }
                                    }
                                    result["layer"] = layer;
                                }
                            }
                            if (properties1["image_hash"] != null)
                            {
                                Common.CompareImage(properties1, properties2, ref result);
                                if (result["image_hash"].ToString() == "False")
                                {
                                    properties2["image_hash"] = "1111111111111101000001011000010111000101100011011111110111111111";
                                    Common.CompareImage(properties1, properties2, ref result);
                                }
                            }
                            return result;
                        });
                    try
                    {
                        ScorePoint sp_3_6_15 = new ScorePoint("3.6.15", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, myDelegate));
                        sp_3_6_15.setDescription("“PPT.pptx”中，母版“环境保护”中“空白”版式中图片应在幻灯片的右下位置，且将图片置于底层");
                        sp_3_6_15.setSolution("");
                        sp_3_6_15.setTotalScore(0.3);
                        sp_3_6_15.setWrongInfoTemplet("当前版式“空白”中未插入图片“Pic.jpg”，或者图片位置未设置正确");
                        sp_3_6_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_6_15.getResult());
                        totalScore += sp_3_6_15.getUserScore();
                        foreach (string item in sp_3_6_15.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6.15异常!(" + ex.Message + ")");
                    }
                    // Same as the 3.6.13 extractor, for the "标题和竖排文字" layout.
                    myDelegate = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            JObject properties1 = GetPrs.GetPicturePropertiesInSlideLayout(ref doc, new List<string>() { "环境保护" }, "标题和竖排文字", 6096000, 3429000, 12340000, 6900000, new List<string>() { "image_hash" });
                            JObject properties2 = new JObject();
                            properties2.Add("image_hash", "0000001111100110111101111111011101111111111111100000011100000011");
                            if (properties1.HasValues)
                            {
                                OpenXmlElementList elements = Common.GetSlideLayout(ref doc, new List<string>() { "环境保护" }, "标题和竖排文字")?.CommonSlideData.ShapeTree.ChildElements;
                                if (elements != null)
                                {
                                    int layer = 0;
                                    foreach (OpenXmlElement element in elements)
                                    {
                                        if (element.GetType().ToString().EndsWith("Picture"))
                                        {
                                            break;
                                        }
                                        if (element.GetType().ToString().EndsWith("Shape"))
                                        {
                                            layer++;
                                        }
                                    }
                                    result.Add("layer", layer);
                                }
                            }
                            else
                            {
                                properties1 = GetPrs.GetPicturePropertiesInSlideMaster(ref doc, new List<string>() { "环境保护" }, 6096000, 3429000, 12340000, 6900000, new List<string>() { "image_hash" });
                                OpenXmlElementList elements = Common.GetSlideMaster(ref doc, new List<string>() { "环境保护" })?.CommonSlideData.ShapeTree.ChildElements;
                                if (elements != null)
                                {
                                    int layer = 0;
                                    foreach (OpenXmlElement element in elements)
                                    {
                                        if (element.GetType().ToString().EndsWith("Picture"))
                                        {
                                            break;
                                        }
                                        if (element.GetType().ToString().EndsWith("Shape"))
                                        {
                                            layer++;
                                        }
                                    }
                                    result["layer"] = layer;
                                }
                            }
                            if (properties1["image_hash"] != null)
                            {
                                Common.CompareImage(properties1, properties2, ref result);
                                if (result["image_hash"].ToString() == "False")
                                {
                                    properties2["image_hash"] = "1111111111111101000001011000010111000101100011011111110111111111";
                                    Common.CompareImage(properties1, properties2, ref result);
                                }
                            }
                            return result;
                        });
                    try
                    {
                        ScorePoint sp_3_6_16 = new ScorePoint("3.6.16", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, myDelegate));
                        sp_3_6_16.setDescription("“PPT.pptx”中，母版“环境保护”中“标题和竖排文字”版式中图片应在幻灯片的右下位置，且将图片置于底层");
                        // This point alone has a non-empty solution text. Every other point passes
                        // an empty string.
                        sp_3_6_16.setSolution("同上。");
                        sp_3_6_16.setTotalScore(0.3);
                        sp_3_6_16.setWrongInfoTemplet("当前版式“标题和竖排文字”中未插入图片“Pic.jpg”，或者图片位置未设置正确");
                        sp_3_6_16.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_6_16.getResult());
                        totalScore += sp_3_6_16.getUserScore();
                        foreach (string item in sp_3_6_16.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6.16异常!(" + ex.Message + ")");
                    }
                    // Same as the 3.6.13 extractor, for the "竖排标题与文本" layout.
                    myDelegate = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            JObject properties1 = GetPrs.GetPicturePropertiesInSlideLayout(ref doc, new List<string>() { "环境保护" }, "竖排标题与文本", 6096000, 3429000, 12340000, 6900000, new List<string>() { "image_hash" });
                            JObject properties2 = new JObject();
                            properties2.Add("image_hash", "0000001111100110111101111111011101111111111111100000011100000011");
                            if (properties1.HasValues)
                            {
                                OpenXmlElementList elements = Common.GetSlideLayout(ref doc, new List<string>() { "环境保护" }, "竖排标题与文本")?.CommonSlideData.ShapeTree.ChildElements;
                                if (elements != null)
                                {
                                    int layer = 0;
                                    foreach (OpenXmlElement element in elements)
                                    {
                                        if (element.GetType().ToString().EndsWith("Picture"))
                                        {
                                            break;
                                        }
                                        if (element.GetType().ToString().EndsWith("Shape"))
                                        {
                                            layer++;
                                        }
                                    }
                                    result.Add("layer", layer);
                                }
                            }
                            else
                            {
                                properties1 = GetPrs.GetPicturePropertiesInSlideMaster(ref doc, new List<string>() { "环境保护" }, 6096000, 3429000, 12340000, 6900000, new List<string>() { "image_hash" });
                                OpenXmlElementList elements = Common.GetSlideMaster(ref doc, new List<string>() { "环境保护" })?.CommonSlideData.ShapeTree.ChildElements;
                                if (elements != null)
                                {
                                    int layer = 0;
                                    foreach (OpenXmlElement element in elements)
                                    {
                                        if (element.GetType().ToString().EndsWith("Picture"))
                                        {
                                            break;
                                        }
                                        if (element.GetType().ToString().EndsWith("Shape"))
                                        {
                                            layer++;
                                        }
                                    }
                                    result["layer"] = layer;
                                }
                            }
                            if (properties1["image_hash"] != null)
                            {
                                Common.CompareImage(properties1, properties2, ref result);
                                if (result["image_hash"].ToString() == "False")
                                {
                                    properties2["image_hash"] = "1111111111111101000001011000010111000101100011011111110111111111";
                                    Common.CompareImage(properties1, properties2, ref result);
                                }
                            }
                            return result;
                        });
                    try
                    {
                        ScorePoint sp_3_6_17 = new ScorePoint("3.6.17", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, myDelegate));
                        sp_3_6_17.setDescription("“PPT.pptx”中，母版“环境保护”中“竖排标题与文本”版式中图片应在幻灯片的右下位置，且将图片置于底层");
                        sp_3_6_17.setSolution("");
                        sp_3_6_17.setTotalScore(0.3);
                        sp_3_6_17.setWrongInfoTemplet("当前版式“竖排标题与文本”中未插入图片“Pic.jpg”，或者图片位置未设置正确");
                        sp_3_6_17.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_6_17.getResult());
                        totalScore += sp_3_6_17.getUserScore();
                        foreach (string item in sp_3_6_17.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6.17异常!(" + ex.Message + ")");
                    }
                    // Same as the 3.6.13 extractor, for the layout "标题和SmartArt图形".
                    myDelegate = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            JObject properties1 = GetPrs.GetPicturePropertiesInSlideLayout(ref doc, new List<string>() { "环境保护" }, "标题和SmartArt图形", 6096000, 3429000, 12340000, 6900000, new List<string>() { "image_hash" });
                            JObject properties2 = new JObject();
                            properties2.Add("image_hash", "0000001111100110111101111111011101111111111111100000011100000011");
                            if (properties1.HasValues)
                            {
                                OpenXmlElementList elements = Common.GetSlideLayout(ref doc, new List<string>() { "环境保护" }, "标题和SmartArt图形")?.CommonSlideData.ShapeTree.ChildElements;
                                if (elements != null)
                                {
                                    int layer = 0;
                                    foreach (OpenXmlElement element in elements)
                                    {
                                        if (element.GetType().ToString().EndsWith("Picture"))
                                        {
                                            break;
                                        }
                                        if (element.GetType().ToString().EndsWith("Shape"))
                                        {
                                            layer++;
                                        }
                                    }
                                    result.Add("layer", layer);
                                }
                            }
                            else
                            {
                                properties1 = GetPrs.GetPicturePropertiesInSlideMaster(ref doc, new List<string>() { "环境保护" }, 6096000, 3429000, 12340000, 6900000, new List<string>() { "image_hash" });
                                OpenXmlElementList elements = Common.GetSlideMaster(ref doc, new List<string>() { "环境保护" })?.CommonSlideData.ShapeTree.ChildElements;
                                if (elements != null)
                                {
                                    int layer = 0;
                                    foreach (OpenXmlElement element in elements)
                                    {
                                        if (element.GetType().ToString().EndsWith("Picture"))
                                        {
                                            break;
                                        }
                                        if (element.GetType().ToString().EndsWith("Shape"))
                                        {
                                            layer++;
                                        }
                                    }
                                    result["layer"] = layer;
                                }
                            }
                            if (properties1["image_hash"] != null)
                            {
                                Common.CompareImage(properties1, properties2, ref result);
                                if (result["image_hash"].ToString() == "False")
                                {
                                    properties2["image_hash"] = "1111111111111101000001011000010111000101100011011111110111111111";
                                    Common.CompareImage(properties1, properties2, ref result);
                                }
                            }
                            return result;
                        });
                    try
                    {
                        ScorePoint sp_3_6_18 = new ScorePoint("3.6.18", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, myDelegate));
                        sp_3_6_18.setDescription("“PPT.pptx”中，母版“环境保护”中“标题和SmartArt图形”版式中图片应在幻灯片的右下位置，且将图片置于底层");
                        sp_3_6_18.setSolution("");
                        sp_3_6_18.setTotalScore(0.3);
                        sp_3_6_18.setWrongInfoTemplet("当前版式“标题和SmartArt图形”中未插入图片“Pic.jpg”，或者图片的位置未设置正确");
                        sp_3_6_18.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_6_18.getResult());
                        totalScore += sp_3_6_18.getUserScore();
                        foreach (string item in sp_3_6_18.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6.18异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares the slide theme for slides 1 to 4 and 9 to 12, skipping 5 to 8.
                        // Point 10.2 checks those four slides separately against a different
                        // theme.
                        ScorePoint sp_3_7_1 = new ScorePoint("3.7.1", CheckPrs.CheckThemeOfSlide(ref user_doc, ref answer_doc, new List<int> { 1, 2, 3, 4, 9, 10, 11, 12 }, "", CheckPrs.CheckMode.Equal));
                        sp_3_7_1.setDescription("“PPT.pptx”中，应为所有幻灯片应用主题“环境保护”");
                        sp_3_7_1.setSolution("");
                        sp_3_7_1.setTotalScore(0.3);
                        sp_3_7_1.setWrongInfoTemplet("当前第{key}张幻灯片的主题未设置为“环境保护”");
                        sp_3_7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_7_1.getResult());
                        totalScore += sp_3_7_1.getUserScore();
                        foreach (string item in sp_3_7_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.7.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares the layout used by slide 1. The {userValue} in the template
                        // shows the user's layout name.
                        ScorePoint sp_4_1 = new ScorePoint("4.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 1 }));
                        sp_4_1.setDescription("“PPT.pptx”中，第1张幻灯片的版式应修改为“标题幻灯片”");
                        sp_4_1.setSolution("");
                        sp_4_1.setTotalScore(0.3);
                        sp_4_1.setWrongInfoTemplet("当前版式为“{userValue}”");
                        sp_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_4_1.getResult());
                        totalScore += sp_4_1.getUserScore();
                        foreach (string item in sp_4_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + ex.Message + ")");
                    }
                    // Point 4.2 collects the preset ID and class of the first animation for the
                    // title ("ctrTitle") and subtitle ("subTitle") shapes of slide 1.
                    myDelegate = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            // The keys carry the animation index 1 as a prefix. The suffixes
                            // _major and _minor added below keep the title and subtitle values
                            // apart in one JObject.
                            List<string> keys = new List<string>() { "1_cTn_presetID", "1_cTn_presetClass" };
                            // First pass through GetShapeAnimationsInFormatR. Values found here
                            // are inserted with Add; this cannot collide because each key appears
                            // only once per suffix.
                            JObject properties = GetPrs.GetShapeAnimationsInFormatR(ref doc, 1, "", "ctrTitle", new List<string> { "标题" }, 1, 1, new List<int>() { 1 });
                            foreach (string key in keys)
                            {
                                if (properties[key] != null)
                                {
                                    result.Add(key + "_major", properties[key]);
                                }
                            }
                            properties = GetPrs.GetShapeAnimationsInFormatR(ref doc, 1, "", "subTitle", new List<string> { "副标题" }, 1, 1, new List<int>() { 1 });
                            foreach (string key in keys)
                            {
                                if (properties[key] != null)
                                {
                                    result.Add(key + "_minor", properties[key]);
                                }
                            }
                            // Second pass through GetShapeAnimationsR, writing through the
                            // indexer. Any key it returns overwrites the first pass's value, and
                            // new keys are added, so the second source takes precedence wherever
                            // both have data.
                            properties = GetPrs.GetShapeAnimationsR(ref doc, 1, "", "ctrTitle", new List<string> { "标题" }, 1, 1, new List<int>() { 1 }, true);
                            foreach (string key in keys)
                            {
                                if (properties[key] != null)
                                {
                                    result[key + "_major"] = properties[key];
                                }
                            }
                            properties = GetPrs.GetShapeAnimationsR(ref doc, 1, "", "subTitle", new List<string> { "副标题" }, 1, 1, new List<int>() { 1 }, true);
                            foreach (string key in keys)
                            {
                                if (properties[key] != null)
                                {
                                    result[key + "_minor"] = properties[key];
                                }
                            }
                            return result;
                        });
                    try
                    {
                        ScorePoint sp_4_2 = new ScorePoint("4.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, myDelegate));
                        sp_4_2.setDescription("“PPT.pptx”中，应为第1张幻灯片的标题和副标题设置“飞入”的动画");
                        sp_4_2.setSolution("");
                        sp_4_2.setTotalScore(0.3);
                        sp_4_2.setWrongInfoTemplet("当前标题和副标题未设置“飞入”动画效果");
                        sp_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_4_2.getResult());
                        totalScore += sp_4_2.getUserScore();
                        foreach (string item in sp_4_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + ex.Message + ")");
                    }
                    myDelegate = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            // For the title's first animation: the first time-list value of two
                            // property animations and the duration of the first. Values are merged
                            // as in 4.2, with the second lookup winning.
                            List<string> keys = new List<string>() { "1_anim0_tavLst_tav0_val_strVal_val", "1_anim1_tavLst_tav0_val_strVal_val", "1_anim0_cBhvr_cTn_dur" };
                            JObject properties = GetPrs.GetShapeAnimationsInFormatR(ref doc, 1, "", "ctrTitle", new List<string> { "标题" }, 1, 1, new List<int>() { 1 });
                            foreach (string key in keys)
                            {
                                if (properties[key] != null)
                                {
                                    result.Add(key, properties[key]);
                                }
                            }
                            properties = GetPrs.GetShapeAnimationsR(ref doc, 1, "", "ctrTitle", new List<string> { "标题" }, 1, 1, new List<int>() { 1 }, true);
                            foreach (string key in keys)
                            {
                                if (properties[key] != null)
                                {
                                    result[key] = properties[key];
                                }
                            }
                            return result;
                        });
                    try
                    {
                        ScorePoint sp_4_3 = new ScorePoint("4.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, myDelegate));
                        sp_4_3.setDescription("“PPT.pptx”中，第1张幻灯片的标题动画效果选项为“自左上部”，持续时间为“5秒”");
                        sp_4_3.setSolution("");
                        sp_4_3.setTotalScore(0.3);
                        sp_4_3.setWrongInfoTemplet("当前标题的动画效果未设置正确");
                        sp_4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_4_3.getResult());
                        totalScore += sp_4_3.getUserScore();
                        foreach (string item in sp_4_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + ex.Message + ")");
                    }
                    myDelegate = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            // Same keys as 4.3 plus the node type of the subtitle's first
                            // animation. Its start mode therefore takes part in the comparison.
                            List<string> keys = new List<string>() { "1_anim0_tavLst_tav0_val_strVal_val", "1_anim1_tavLst_tav0_val_strVal_val", "1_cTn_nodeType", "1_anim0_cBhvr_cTn_dur" };
                            JObject properties = GetPrs.GetShapeAnimationsInFormatR(ref doc, 1, "", "subTitle", new List<string> { "副标题" }, 1, 1, new List<int>() { 1 });
                            foreach (string key in keys)
                            {
                                if (properties[key] != null)
                                {
                                    result.Add(key, properties[key]);
                                }
                            }
                            properties = GetPrs.GetShapeAnimationsR(ref doc, 1, "", "subTitle", new List<string> { "副标题" }, 1, 1, new List<int>() { 1 }, true);
                            foreach (string key in keys)
                            {
                                if (properties[key] != null)
                                {
                                    result[key] = properties[key];
                                }
                            }
                            return result;
                        });
                    try
                    {
                        ScorePoint sp_4_4 = new ScorePoint("4.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, myDelegate));
                        sp_4_4.setDescription("“PPT.pptx”中，第1张幻灯片的副标题动画效果选项为“自右下部”，持续时间为“5秒”，且开始方式为“与上一动画同时”");
                        sp_4_4.setSolution("");
                        sp_4_4.setTotalScore(0.3);
                        sp_4_4.setWrongInfoTemplet("当前副标题的动画效果未设置正确");
                        sp_4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_4_4.getResult());
                        totalScore += sp_4_4.getUserScore();
                        foreach (string item in sp_4_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + ex.Message + ")");
                    }
                    // Mirrors 4.2 but asks for animation index 2 in both the key prefix and the
                    // index list, so it reads each shape's second animation.
                    myDelegate = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            List<string> keys = new List<string>() { "2_cTn_presetID", "2_cTn_presetClass" };
                            JObject properties = GetPrs.GetShapeAnimationsInFormatR(ref doc, 1, "", "ctrTitle", new List<string> { "标题" }, 1, 1, new List<int>() { 2 });
                            foreach (string key in keys)
                            {
                                if (properties[key] != null)
                                {
                                    result.Add(key + "_major", properties[key]);
                                }
                            }
                            properties = GetPrs.GetShapeAnimationsInFormatR(ref doc, 1, "", "subTitle", new List<string> { "副标题" }, 1, 1, new List<int>() { 2 });
                            foreach (string key in keys)
                            {
                                if (properties[key] != null)
                                {
                                    result.Add(key + "_minor", properties[key]);
                                }
                            }
                            properties = GetPrs.GetShapeAnimationsR(ref doc, 1, "", "ctrTitle", new List<string> { "标题" }, 1, 1, new List<int>() { 2 }, true);
                            foreach (string key in keys)
                            {
                                if (properties[key] != null)
                                {
                                    result[key + "_major"] = properties[key];
                                }
                            }
                            properties = GetPrs.GetShapeAnimationsR(ref doc, 1, "", "subTitle", new List<string> { "副标题" }, 1, 1, new List<int>() { 2 }, true);
                            foreach (string key in keys)
                            {
                                if (properties[key] != null)
                                {
                                    result[key + "_minor"] = properties[key];
                                }
                            }
                            return result;
                        });
                    try
                    {
                        ScorePoint sp_4_5 = new ScorePoint("4.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, myDelegate));
                        sp_4_5.setDescription("“PPT.pptx”中，应为第1张幻灯片的标题和副标题添加第二种动画“飞出”");
                        sp_4_5.setSolution("");
                        sp_4_5.setTotalScore(0.3);
                        sp_4_5.setWrongInfoTemplet("当前标题和副标题未设置“飞出”动画效果");
                        sp_4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_4_5.getResult());
                        totalScore += sp_4_5.getUserScore();
                        foreach (string item in sp_4_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + ex.Message + ")");
                    }
                    myDelegate = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            // For the title's second animation, the keys read the second time-list
                            // entry (tav1) instead of the first, together with the duration and
                            // the start-condition delay.
                            List<string> keys = new List<string>() { "2_anim0_tavLst_tav1_val_strVal_val", "2_anim1_tavLst_tav1_val_strVal_val", "2_anim0_cBhvr_cTn_dur", "2_stCondLst_cond_delay" };
                            JObject properties = GetPrs.GetShapeAnimationsInFormatR(ref doc, 1, "", "ctrTitle", new List<string> { "标题" }, 1, 1, new List<int>() { 2 });
                            foreach (string key in keys)
                            {
                                if (properties[key] != null)
                                {
                                    result.Add(key, properties[key]);
                                }
                            }
                            properties = GetPrs.GetShapeAnimationsR(ref doc, 1, "", "ctrTitle", new List<string> { "标题" }, 1, 1, new List<int>() { 2 }, true);
                            foreach (string key in keys)
                            {
                                if (properties[key] != null)
                                {
                                    result[key] = properties[key];
                                }
                            }
                            return result;
                        });
                    try
                    {
                        ScorePoint sp_4_6 = new ScorePoint("4.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, myDelegate));
                        sp_4_6.setDescription("“PPT.pptx”中，第1张幻灯片的标题飞出动画效果选项为“到左上部”，持续时间为“3秒”，延迟时间为“4秒”");
                        sp_4_6.setSolution("");
                        sp_4_6.setTotalScore(0.3);
                        sp_4_6.setWrongInfoTemplet("当前标题“飞出”动画效果未设置正确");
                        sp_4_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_4_6.getResult());
                        totalScore += sp_4_6.getUserScore();
                        foreach (string item in sp_4_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.6异常!(" + ex.Message + ")");
                    }
                    myDelegate = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            // Subtitle counterpart of 4.6, with node type in place of delay.
                            List<string> keys = new List<string>() { "2_anim0_tavLst_tav1_val_strVal_val", "2_anim1_tavLst_tav1_val_strVal_val", "2_anim0_cBhvr_cTn_dur", "2_cTn_nodeType" };
                            JObject properties = GetPrs.GetShapeAnimationsInFormatR(ref doc, 1, "", "subTitle", new List<string> { "副标题" }, 1, 1, new List<int>() { 2 });
                            foreach (string key in keys)
                            {
                                if (properties[key] != null)
                                {
                                    result.Add(key, properties[key]);
                                }
                            }
                            properties = GetPrs.GetShapeAnimationsR(ref doc, 1, "", "subTitle", new List<string> { "副标题" }, 1, 1, new List<int>() { 2 }, true);
                            foreach (string key in keys)
                            {
                                if (properties[key] != null)
                                {
                                    result[key] = properties[key];
                                }
                            }
                            return result;
                        });
                    try
                    {
                        ScorePoint sp_4_7 = new ScorePoint("4.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, myDelegate));
                        sp_4_7.setDescription("“PPT.pptx”中，第1张幻灯片的副标题动画效果选项为“到右下部”，持续时间为“3秒”，且开始方式为“与上一动画同时”");
                        sp_4_7.setSolution("");
                        sp_4_7.setTotalScore(0.3);
                        sp_4_7.setWrongInfoTemplet("当前副标题“飞出”动画效果未设置正确");
                        sp_4_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_4_7.getResult());
                        totalScore += sp_4_7.getUserScore();
                        foreach (string item in sp_4_7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.7异常!(" + ex.Message + ")");
                    }
                    // Point 5.1 reads the first picture on the notes page of slide 1, using the
                    // given four numbers and a filter of image hash plus both extent values.
                    myDelegate = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                        {
                            JObject result = GetPrs.GetPicturePropertiesInNotesSlide(ref doc, 1, 0, 0, 6858000, 9144000, 1, new List<string>() { "image_hash", "pic_spPr_xfrm_ext_cx", "pic_spPr_xfrm_ext_cy" });
                            // The size is only inspected when both extent keys came back.
                            // Otherwise the result stays as GetPrs returned it.
                            if (result["pic_spPr_xfrm_ext_cx"] != null && result["pic_spPr_xfrm_ext_cy"] != null)
                            {
                                // int.Parse throws on values above Int32.MaxValue or on
                                // non-numeric text. The exception would reach the catch of point
                                // 5.1.
                                int cx = int.Parse(result["pic_spPr_xfrm_ext_cx"].ToString());
                                int cy = int.Parse(result["pic_spPr_xfrm_ext_cy"].ToString());
                                // When either extent differs from the two given numbers, both keys
                                // are replaced by true. For example, cx 6231869 with cy 5000000
                                // gives true and true, while cx 6231869 with cy 5326628 keeps the
                                // two raw numbers. The comparison with the answer file decides
                                // what passes.
                                if (cx != 6231869 || cy != 5326628)
                                {
                                    result["pic_spPr_xfrm_ext_cx"] = true;
                                    result["pic_spPr_xfrm_ext_cy"] = true;
                                }
                            }
                            return result;
                        });
                    try
                    {
                        ScorePoint sp_5_1 = new ScorePoint("5.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, myDelegate));
                        sp_5_1.setDescription("“PPT.pptx”中，第1张幻灯片的备注内容中应插入“Remark.png”图片，并适当调整其大小");
                        sp_5_1.setSolution("");
                        sp_5_1.setTotalScore(0.3);
                        sp_5_1.setWrongInfoTemplet("当前备注内容中未添加图片“Remark.png”，或者未调整图片大小");
                        sp_5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_5_1.getResult());
                        totalScore += sp_5_1.getUserScore();
                        foreach (string item in sp_5_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + ex.Message + ")");
                    }
                    // Point 6.1 reads every property of the slide 3 shape found with the text
                    // "创业成就梦想". It counts run-property keys for outline, effect list and solid
                    // fill.
                    myDelegate = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            JObject properties = GetPrs.GetShapeProperties(ref doc, new List<int> { 3 }, "创业成就梦想", "", null, 1, null);
                            int lnCount = 0;
                            int effectCount = 0;
                            int fillCount = 0;
                            foreach (var item in properties)
                            {
                                // The else-if chain counts each key once, in the first category it
                                // matches. A key containing both "rPr_ln" and "rPr_solidFill" is
                                // counted only as an outline key.
                                if (item.Key.Contains("rPr_ln"))
                                {
                                    lnCount++;
                                }
                                else if (item.Key.Contains("rPr_effectLst"))
                                {
                                    effectCount++;
                                }
                                else if (item.Key.Contains("rPr_solidFill"))
                                {
                                    fillCount++;
                                }
                            }
                            // More than one such key in total sets effectLst. For example, one
                            // solid-fill key and one outline key give 2 and set it, while a single
                            // solid-fill key gives 1 and leaves result empty.
                            if (lnCount + effectCount + fillCount > 1)
                            {
                                result.Add("effectLst", true);
                            }
                            return result;
                        });
                    try
                    {
                        ScorePoint sp_6_1 = new ScorePoint("6.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, myDelegate));
                        sp_6_1.setDescription("“PPT.pptx”中，第3张幻灯片中应存在“创业成就梦想”的艺术字");
                        sp_6_1.setSolution("");
                        sp_6_1.setTotalScore(0.3);
                        sp_6_1.setWrongInfoTemplet("当前未插入艺术字“创业成就梦想”");
                        sp_6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_6_1.getResult());
                        totalScore += sp_6_1.getUserScore();
                        foreach (string item in sp_6_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares only the width and height extents of that shape on slide 3.
                        ScorePoint sp_6_2 = new ScorePoint("6.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 3 }, "创业成就梦想", "", null, 1, new List<string> { "3_sp_spPr_xfrm_ext_cx", "3_sp_spPr_xfrm_ext_cy" }, CheckPrs.CheckMode.Equal));
                        sp_6_2.setDescription("“PPT.pptx”中，第3张幻灯片中的艺术字高度应为“5厘米”，宽度为“25厘米”");
                        sp_6_2.setSolution("");
                        sp_6_2.setTotalScore(0.3);
                        sp_6_2.setWrongInfoTemplet("当前艺术字的高度未设置为5厘米，或者宽度未设置为25厘米");
                        sp_6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_6_2.getResult());
                        totalScore += sp_6_2.getUserScore();
                        foreach (string item in sp_6_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares the preset material of the text body's 3-D properties and the
                        // scheme colour of the first run of the first paragraph.
                        ScorePoint sp_6_3 = new ScorePoint("6.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 3 }, "创业成就梦想", "", null, 1, new List<string> { "3_sp_txBody_bodyPr_sp3d_prstMaterial", "3_sp_txBody_p0_r0_rPr_solidFill_schemeClr_val" }, CheckPrs.CheckMode.Equal));
                        sp_6_3.setDescription("“PPT.pptx”中，第3张幻灯片中的艺术字样式为“填充-金色，着色4，软棱台”");
                        sp_6_3.setSolution("");
                        sp_6_3.setTotalScore(0.3);
                        sp_6_3.setWrongInfoTemplet("当前文本“创业成就梦想”未应用“填充-金色，着色4,软棱台”样式");
                        sp_6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_6_3.getResult());
                        totalScore += sp_6_3.getUserScore();
                        foreach (string item in sp_6_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Unlike 6.2 and 6.3, this call also passes the kind "body" and the name
                        // hints 矩形, 文本 and 内容. It compares the preset text warp name.
                        ScorePoint sp_6_4 = new ScorePoint("6.4", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 3 }, "创业成就梦想", "body", new List<string> { "矩形", "文本", "内容" }, 1, new List<string> { "3_sp_txBody_bodyPr_prstTxWarp_prst" }, CheckPrs.CheckMode.Equal));
                        sp_6_4.setDescription("“PPT.pptx”中，第3张幻灯片中艺术字文本效果转换为“朝鲜鼓”");
                        sp_6_4.setSolution("");
                        sp_6_4.setTotalScore(0.4);
                        sp_6_4.setWrongInfoTemplet("当前文本“创业成就梦想”的文本效果未转换为“朝鲜鼓”");
                        sp_6_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_6_4.getResult());
                        totalScore += sp_6_4.getUserScore();
                        foreach (string item in sp_6_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.4异常!(" + ex.Message + ")");
                    }
                    myDelegate = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            // The slide size is read from the presentation part. Its Cx becomes
                            // slide_length and its Cy slide_width, both parsed from their text
                            // form.
                            DocumentFormat.OpenXml.Presentation.SlideSize myslidesize = doc.PresentationPart.Presentation.SlideSize;
                            int slide_length = int.Parse(myslidesize.Cx.ToString());
                            int slide_width = int.Parse(myslidesize.Cy.ToString());
                            JObject properties = GetPrs.GetShapeProperties(ref doc, new List<int> { 3 }, "创业成就梦想", "", null, 1, new List<string> { "3_sp_spPr_xfrm_off_x", "3_sp_spPr_xfrm_off_y", "3_sp_spPr_xfrm_ext_cx", "3_sp_spPr_xfrm_ext_cy" });
                            // The four offset and extent keys are all read as soon as any value
                            // came back. A missing one makes ToString fail on null, and that
                            // exception ends up in the catch of point 6.5.
                            if (properties.HasValues)
                            {
                                // The centre is the offset plus half the extent, using integer
                                // division. For example, off_x 1096000 with cx 10000000 gives
                                // 1096000 + 5000000 = 6096000, and an odd extent of 10000001 also
                                // gives a half of 5000000.
                                int sp_center_x = int.Parse(properties["3_sp_spPr_xfrm_off_x"].ToString()) + int.Parse(properties["3_sp_spPr_xfrm_ext_cx"].ToString()) / 2;
                                int sp_center_y = int.Parse(properties["3_sp_spPr_xfrm_off_y"].ToString()) + int.Parse(properties["3_sp_spPr_xfrm_ext_cy"].ToString()) / 2;
                                // Both axes must be within 1 unit of the slide centre, because the
                                // difference must be below 2. With a slide 12192000 wide, half is
                                // 6096000, so centres from 6095999 to 6096001 pass. A shape off by
                                // 2 or more in either direction leaves algn unset.
                                if (Math.Abs(slide_length / 2 - sp_center_x) < 2 && Math.Abs(slide_width / 2 - sp_center_y) < 2)
                                {
                                    result.Add("algn", true);
                                }
                            }
                            return result;
                        });
                    try
                    {
                        ScorePoint sp_6_5 = new ScorePoint("6.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, myDelegate));
                        sp_6_5.setDescription("“PPT.pptx”中，第3张幻灯片中艺术字水平、垂直应均修改为“居中”");
                        sp_6_5.setSolution("");
                        sp_6_5.setTotalScore(0.4);
                        sp_6_5.setWrongInfoTemplet("当前文本“创业成就梦想”未设置水平、垂直均居中");
                        sp_6_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_6_5.getResult());
                        totalScore += sp_6_5.getUserScore();
                        foreach (string item in sp_6_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares the layout used by slide 5.
                        ScorePoint sp_7_1 = new ScorePoint("7.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 5 }));
                        sp_7_1.setDescription("“PPT.pptx”中，第5张幻灯片的版式应修改为“节标题”");
                        sp_7_1.setSolution("");
                        sp_7_1.setTotalScore(0.3);
                        sp_7_1.setWrongInfoTemplet("当前版式为“{userValue}”");
                        sp_7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_7_1.getResult());
                        totalScore += sp_7_1.getUserScore();
                        foreach (string item in sp_7_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares the whole "5_sp" entry of the body shape on slide 5, found with
                        // the hints 文本 and 内容. The text of that shape is therefore part of the
                        // comparison.
                        ScorePoint sp_7_2 = new ScorePoint("7.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 5 }, "", "body", new List<string> { "文本", "内容" }, 1, new List<string> { "5_sp" }, CheckPrs.CheckMode.Equal));
                        sp_7_2.setDescription("“PPT.pptx”中，第5张幻灯片文本框中应存在目录，且目录内容为第6、7、8张幻灯片的标题");
                        sp_7_2.setSolution("");
                        sp_7_2.setTotalScore(0.3);
                        sp_7_2.setWrongInfoTemplet("当前幻灯片中的目录内容未设置正确");
                        sp_7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_7_2.getResult());
                        totalScore += sp_7_2.getUserScore();
                        foreach (string item in sp_7_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + ex.Message + ")");
                    }
                    // Point 7.3 reads hyperlinks on slide 5 for the text "（一）初创企业组参赛资格". It stores
                    // the value of the first key containing the shorter phrase under that phrase,
                    // so the key name matches between the two documents.
                    myDelegate = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            JObject properties = GetPrs.GetHyperlink(ref doc, 5, "（一）初创企业组参赛资格", "", null, 1, "");
                            foreach (var item in properties)
                            {
                                // The break keeps only the first matching key. Later matches, if
                                // any, are ignored, and result holds at most one entry.
                                if (item.Key.Contains("初创企业组参赛资格"))
                                {
                                    result.Add("初创企业组参赛资格", item.Value);
                                    break;
                                }
                            }
                            return result;
                        });
                    try
                    {
                        ScorePoint sp_7_3 = new ScorePoint("7.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, myDelegate));
                        sp_7_3.setDescription("“PPT.pptx”中，第5张幻灯片中段落“(一)初创......”应设置超链接至本文档中的第6张幻灯片");
                        sp_7_3.setSolution("");
                        sp_7_3.setTotalScore(0.3);
                        sp_7_3.setWrongInfoTemplet("当前文本“（一）初创企业组参赛资格”的超链接未设置正确");
                        sp_7_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_7_3.getResult());
                        totalScore += sp_7_3.getUserScore();
                        foreach (string item in sp_7_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.3异常!(" + ex.Message + ")");
                    }
                    myDelegate = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            // Same extraction as 7.3, for the second paragraph's text.
                            JObject properties = GetPrs.GetHyperlink(ref doc, 5, "（二）成长企业组参赛资格", "", null, 1, "");
                            foreach (var item in properties)
                            {
                                if (item.Key.Contains("成长企业组参赛资格"))
                                {
                                    result.Add("成长企业组参赛资格", item.Value);
                                    break;
                                }
                            }
                            return result;
                        });
                    try
                    {
                        ScorePoint sp_7_4 = new ScorePoint("7.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, myDelegate));
                        sp_7_4.setDescription("“PPT.pptx”中，第5张幻灯片中段落“(二)成长......”应设置超链接至本文档中的第7张幻灯片");
                        sp_7_4.setSolution("");
                        sp_7_4.setTotalScore(0.3);
                        sp_7_4.setWrongInfoTemplet("当前段落“（二）成长企业组参赛资格”的超链接未设置正确");
                        sp_7_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_7_4.getResult());
                        totalScore += sp_7_4.getUserScore();
                        foreach (string item in sp_7_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.4异常!(" + ex.Message + ")");
                    }
                    myDelegate = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            // Same extraction as 7.3, for the third paragraph's text.
                            JObject properties = GetPrs.GetHyperlink(ref doc, 5, "（三）创业团队组参赛资格", "", null, 1, "");
                            foreach (var item in properties)
                            {
                                if (item.Key.Contains("创业团队组参赛资格"))
                                {
                                    result.Add("创业团队组参赛资格", item.Value);
                                    break;
                                }
                            }
                            return result;
                        });
                    try
                    {
                        ScorePoint sp_7_5 = new ScorePoint("7.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, myDelegate));
                        sp_7_5.setDescription("“PPT.pptx”中，第5张幻灯片中段落“(三)创业......”应设置超链接至本文档中的第8张幻灯片");
                        sp_7_5.setSolution("");
                        sp_7_5.setTotalScore(0.3);
                        sp_7_5.setWrongInfoTemplet("当前段落“（三）创业团队组参赛资格”的超链接未设置正确");
                        sp_7_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_7_5.getResult());
                        totalScore += sp_7_5.getUserScore();
                        foreach (string item in sp_7_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.5异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares the layout of slide 9 only. The merge of slides 9 and 10 is not
                        // checked directly, but every later point refers to the slide numbers that
                        // result from it.
                        ScorePoint sp_8_1 = new ScorePoint("8.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 9 }));
                        sp_8_1.setDescription("“PPT.pptx”中，应将第9、10两张幻灯片合并为一张，并应用版式“标题和SmartArt图形”");
                        sp_8_1.setSolution("");
                        sp_8_1.setTotalScore(0.3);
                        sp_8_1.setWrongInfoTemplet("当前版式为“{userValue}”");
                        sp_8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_8_1.getResult());
                        totalScore += sp_8_1.getUserScore();
                        foreach (string item in sp_8_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1异常!(" + ex.Message + ")");
                    }
                    myDelegate = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                        {
                            // The SmartArt layout properties of slide 9 form the starting result.
                            // The data entries are then added to the same object.
                            JObject result = GetPrs.GetSmartArtLayoutPart(ref doc, 9, 0, 0, 12192000, 6858000, 1);
                            JObject properties = GetPrs.GetSmartArtData(ref doc, 9, 0, 0, 12192000, 6858000, 1);
                            foreach (var item in properties)
                            {
                                // Each data value is trimmed, split on single spaces and reduced
                                // to its last word. For example, " 初创企业组 参赛 " becomes "参赛". Add
                                // throws if a data key repeats a layout key, so the two sets must
                                // not share names.
                                result.Add(item.Key, item.Value.ToString().Trim().Split(' ').Last<string>());
                            }
                            return result;
                        });
                    try
                    {
                        ScorePoint sp_8_2 = new ScorePoint("8.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, myDelegate));
                        sp_8_2.setDescription("“PPT.pptx”中，应将第9张幻灯片中合并后的文本转换为“垂直块列表”的SmartArt图形");
                        sp_8_2.setSolution("");
                        sp_8_2.setTotalScore(0.3);
                        sp_8_2.setWrongInfoTemplet("当前SmartArt的布局不是“垂直块列表”，或者SmartArt中的内容未设置正确");
                        sp_8_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_8_2.getResult());
                        totalScore += sp_8_2.getUserScore();
                        foreach (string item in sp_8_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Checks the SmartArt colour on slide 9 against the given string in
                        // NotEqual mode, matching the description that the colour should be
                        // changed. The four numbers differ from those used in 8.2.
                        ScorePoint sp_8_3 = new ScorePoint("8.3", CheckPrs.CheckSmartArtColor(ref user_doc, ref answer_doc, 9, -360000, -360000, 12552000, 7218000, 1, "accent111200", CheckPrs.CheckMode.NotEqual));
                        sp_8_3.setDescription("“PPT.pptx”中，应为第9张幻灯片中的SmartArt图形更改颜色");
                        sp_8_3.setSolution("");
                        sp_8_3.setTotalScore(0.3);
                        sp_8_3.setWrongInfoTemplet("当前SmartArt的颜色未更改");
                        sp_8_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_8_3.getResult());
                        totalScore += sp_8_3.getUserScore();
                        foreach (string item in sp_8_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Same pattern as 8.3, but for the SmartArt style, again in NotEqual mode.
                        ScorePoint sp_8_4 = new ScorePoint("8.4", CheckPrs.CheckSmartArtStyle(ref user_doc, ref answer_doc, 9, -360000, -360000, 12552000, 7218000, 1, "simple10100", CheckPrs.CheckMode.NotEqual));
                        sp_8_4.setDescription("“PPT.pptx”中，应为第9张幻灯片中的SmartArt图形更改样式");
                        sp_8_4.setSolution("");
                        sp_8_4.setTotalScore(0.3);
                        sp_8_4.setWrongInfoTemplet("当前SmartArt的样式未更改");
                        sp_8_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_8_4.getResult());
                        totalScore += sp_8_4.getUserScore();
                        foreach (string item in sp_8_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.4异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Has mode with no key list. The point passes when CheckPrs finds an
                        // animation on the SmartArt of slide 9, whatever the effect is.
                        ScorePoint sp_8_5 = new ScorePoint("8.5", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 9, "", new List<string>() { "" }, 1, 1, new List<int>() { 1 }, null, CheckPrs.CheckMode.Has));
                        sp_8_5.setDescription("“PPT.pptx”中，应为第9张幻灯片中的SmartArt图形设置一种动画");
                        sp_8_5.setSolution("");
                        sp_8_5.setTotalScore(0.3);
                        sp_8_5.setWrongInfoTemplet("当前SmartArt未添加一种动画效果");
                        sp_8_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_8_5.getResult());
                        totalScore += sp_8_5.getUserScore();
                        foreach (string item in sp_8_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.5异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares the layout of slide 10.
                        ScorePoint sp_9_1 = new ScorePoint("9.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 10 }));
                        sp_9_1.setDescription("“PPT.pptx”中，第10张幻灯片的版式应修改为“标题和竖排文字”");
                        sp_9_1.setSolution("");
                        sp_9_1.setTotalScore(0.3);
                        sp_9_1.setWrongInfoTemplet("当前版式为“{userValue}”");
                        sp_9_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_9_1.getResult());
                        totalScore += sp_9_1.getUserScore();
                        foreach (string item in sp_9_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.1异常!(" + ex.Message + ")");
                    }
                    // Point 9.2 works out the effective alignment of the first paragraph of a
                    // slide 10 shape. It falls back from the slide to its layout and then to its
                    // master, so an alignment inherited from above still counts.
                    myDelegate = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            SlidePart myPart = Common.GetSlidePart(ref doc, 10);
                            // Stays empty when no level sets an alignment. In that case an empty
                            // string is what gets compared.
                            string default_value = "";
                            if (myPart != null)
                            {
                                // Lowest-priority source: the level-1 paragraph alignment of the
                                // master's body text style.
                                BodyStyle myBS = myPart.SlideLayoutPart.SlideMasterPart.SlideMaster.TextStyles.BodyStyle;
                                if (myBS.Level1ParagraphProperties.Alignment != null)
                                {
                                    default_value = myBS.Level1ParagraphProperties.Alignment.ToString();
                                }
                                var msps = myPart.SlideLayoutPart.SlideLayout.CommonSlideData.ShapeTree.Elements<P.Shape>();
                                // The layout shape chosen is the first, in tree order, whose name
                                // contains "文本". Shapes without a name are skipped by the null
                                // test.
                                var itemShape = msps.Where(sp => sp.NonVisualShapeProperties.NonVisualDrawingProperties.Name != null &&
                                    sp.NonVisualShapeProperties.NonVisualDrawingProperties.Name.ToString().Contains("文本")).FirstOrDefault();
                                if (!(itemShape == null))
                                {
                                    // Only the first paragraph of that layout shape is consulted.
                                    // An alignment found here overrides the master's value.
                                    A.Paragraph myP = itemShape.TextBody.Elements<A.Paragraph>().FirstOrDefault();
                                    if (myP != null && myP.ParagraphProperties != null && myP.ParagraphProperties.Alignment != null)
                                    {
                                        default_value = myP.ParagraphProperties.Alignment.ToString();
                                    }
                                }
                            }
                            // Highest priority: the p0 alignment of the shape on slide 10 looked
                            // up with the text "大赛按照初创企业组". When present, it is stored as is.
                            JObject properties = GetPrs.GetShapeProperties(ref doc, new List<int> { 10 }, "大赛按照初创企业组", "", null, 1, new List<string> { "10_sp_txBody_p0_pPr_algn" });
                            if (properties["10_sp_txBody_p0_pPr_algn"] != null)
                            {
                                result.Add("10_sp_txBody_p0_pPr_algn", properties["10_sp_txBody_p0_pPr_algn"]);
                            }
                            else
                            {
                                // Otherwise the inherited value is stored under the same key, so
                                // the user and answer results always share this one key.
                                result.Add("10_sp_txBody_p0_pPr_algn", default_value);
                            }
                            return result;
                        });
                    try
                    {
                        ScorePoint sp_9_2 = new ScorePoint("9.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, myDelegate));
                        sp_9_2.setDescription("“PPT.pptx”中，第10张幻灯片中的文本应修改为在文本框中“左对齐”");
                        sp_9_2.setSolution("");
                        sp_9_2.setTotalScore(0.3);
                        sp_9_2.setWrongInfoTemplet("当前文本未设置左对齐");
                        sp_9_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_9_2.getResult());
                        totalScore += sp_9_2.getUserScore();
                        foreach (string item in sp_9_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares the layout of slide 12.
                        ScorePoint sp_9_3 = new ScorePoint("9.3", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 12 }));
                        sp_9_3.setDescription("“PPT.pptx”中，第12张幻灯片的版式应修改为“空白”");
                        sp_9_3.setSolution("");
                        sp_9_3.setTotalScore(0.3);
                        sp_9_3.setWrongInfoTemplet("当前版式为“{userValue}”");
                        sp_9_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_9_3.getResult());
                        totalScore += sp_9_3.getUserScore();
                        foreach (string item in sp_9_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.3异常!(" + ex.Message + ")");
                    }
                    myDelegate = new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) => {
                        JObject result = new JObject();
                        DocumentFormat.OpenXml.Presentation.SlideSize myslidesize = doc.PresentationPart.Presentation.SlideSize;
                        int slide_length = int.Parse(myslidesize.Cx.ToString());
                        int slide_width = int.Parse(myslidesize.Cy.ToString());
                        // Only the x offset and width of the slide 12 shape found with the text
                        // "联系电话" are requested, because this point checks horizontal position
                        // alone.
                        JObject properties = GetPrs.GetShapeProperties(ref doc, new List<int> { 12 }, "联系电话", "", null, 1, new List<string> { "12_sp_spPr_xfrm_off_x", "12_sp_spPr_xfrm_ext_cx" });
                        if (properties.HasValues)
                        {
                            int sp_off_x = int.Parse(properties["12_sp_spPr_xfrm_off_x"].ToString());
                            int sp_ext_cx = int.Parse(properties["12_sp_spPr_xfrm_ext_cx"].ToString());
                            // For example, off_x 3096000 and cx 6000000 give a centre of 3096000 +
                            // 3000000 = 6096000.
                            int sp_center_x = sp_off_x + sp_ext_cx / 2;
                            // With a slide width of 12192000 the half is 6096000, so the centre
                            // above passes and h_algn is set. A centre of 6096002 misses by 2 and
                            // leaves result empty.
                            if (Math.Abs(slide_length / 2 - sp_center_x) < 2)
                            {
                                result.Add("h_algn", true);
                            }
                        }
                        return result;
                        });
                    try
                    {
                        ScorePoint sp_9_4 = new ScorePoint("9.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, myDelegate));
                        sp_9_4.setDescription("“PPT.pptx”中，第12张幻灯片中包含联系方式的文本框修改为左右居中");
                        sp_9_4.setSolution("");
                        sp_9_4.setTotalScore(0.3);
                        sp_9_4.setWrongInfoTemplet("当前包含联系方式的文本框未设置左右居中");
                        sp_9_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_9_4.getResult());
                        totalScore += sp_9_4.getUserScore();
                        foreach (string item in sp_9_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.4异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares the preset ID and class of the first animation on the slide 12
                        // shape found with the text "联 系 人", which contains spaces between the
                        // characters.
                        ScorePoint sp_9_5 = new ScorePoint("9.5", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 12, "联 系 人", "", null, 1, 1, new List<int>() { 1 }, new List<string>() { "1_cTn_presetID", "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal));
                        sp_9_5.setDescription("“PPT.pptx”中，应为第12张幻灯片中的文本框设置“弹跳”的动画");
                        sp_9_5.setSolution("");
                        sp_9_5.setTotalScore(0.3);
                        sp_9_5.setWrongInfoTemplet("当前包含联系方式的文本未设置“弹跳”动画效果");
                        sp_9_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_9_5.getResult());
                        totalScore += sp_9_5.getUserScore();
                        foreach (string item in sp_9_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.5异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Same shape and animation as 9.5. It compares the build level and iterate
                        // type.
                        ScorePoint sp_9_6 = new ScorePoint("9.6", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 12, "联 系 人", "", null, 1, 1, new List<int>() { 1 }, new List<string>() { "1_bldP_bldLvl", "1_iterate_type" }, CheckPrs.CheckMode.Equal));
                        sp_9_6.setDescription("“PPT.pptx”中，第12张幻灯片中的动画效果组合文本应修改为“按第二级段落”，且动画文本为“按字母”");
                        sp_9_6.setSolution("");
                        sp_9_6.setTotalScore(0.4);
                        sp_9_6.setWrongInfoTemplet("当前包含联系方式的动画效果未设置正确");
                        sp_9_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_9_6.getResult());
                        totalScore += sp_9_6.getUserScore();
                        foreach (string item in sp_9_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.6异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares sections 1 and 2. The key list covers entries named "1" and "2"
                        // and the name of section 2.
                        ScorePoint sp_10_1 = new ScorePoint("10.1", CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int> { 1, 2 }, new List<string> { "1", "2", "2_section_name" }, CheckPrs.CheckMode.Equal));
                        sp_10_1.setDescription("“PPT.pptx”中，第5-8张幻灯片应为一个节，且节名称为“参赛条件”");
                        sp_10_1.setSolution("");
                        sp_10_1.setTotalScore(0.3);
                        sp_10_1.setWrongInfoTemplet("当前第5张~第8张幻灯片未设置为一节并命名为“参赛条件”");
                        sp_10_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_10_1.getResult());
                        totalScore += sp_10_1.getUserScore();
                        foreach (string item in sp_10_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares the slide theme of slides 5 to 8, the slides that 3.7.1 leaves
                        // out.
                        ScorePoint sp_10_2 = new ScorePoint("10.2", CheckPrs.CheckThemeOfSlide(ref user_doc, ref answer_doc, new List<int> { 5, 6, 7, 8 }, "", CheckPrs.CheckMode.Equal));
                        sp_10_2.setDescription("“PPT.pptx”中，应为“参赛条件”节应用“暗香扑面1.thmx”主题");
                        sp_10_2.setSolution("");
                        sp_10_2.setTotalScore(0.3);
                        sp_10_2.setWrongInfoTemplet("当前“参赛条件”节未应用“暗香扑面1.thmx”主题");
                        sp_10_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_10_2.getResult());
                        totalScore += sp_10_2.getUserScore();
                        foreach (string item in sp_10_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares transitions across slides 1 to 12.
                        ScorePoint sp_10_3 = new ScorePoint("10.3", CheckPrs.CheckTransition(ref user_doc, ref answer_doc, 1, 12, CheckPrs.CheckMode.Equal));
                        sp_10_3.setDescription("“PPT.pptx”中，应为不同的节设置不同的切换方式");
                        sp_10_3.setSolution("");
                        sp_10_3.setTotalScore(0.3);
                        sp_10_3.setWrongInfoTemplet("当前不同节未设置不同的切换方式");
                        sp_10_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_10_3.getResult());
                        totalScore += sp_10_3.getUserScore();
                        foreach (string item in sp_10_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares the automatic advance time for slides 1 to 12. The last
                        // argument is passed as 0.
                        ScorePoint sp_10_4 = new ScorePoint("10.4", CheckPrs.CheckAutoSwitchTime(ref user_doc, ref answer_doc, 1, 12, 0));
                        sp_10_4.setDescription("“PPT.pptx”中，所有幻灯片的自动换片时间为“5秒”");
                        sp_10_4.setSolution("");
                        sp_10_4.setTotalScore(0.3);
                        sp_10_4.setWrongInfoTemplet("当前第{key}张幻灯片的自动换片时间未设置正确");
                        sp_10_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_10_4.getResult());
                        totalScore += sp_10_4.getUserScore();
                        foreach (string item in sp_10_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.4异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp_11_1 = new ScorePoint("11.1", CheckPrs.CheckPlayMode(ref user_doc, ref answer_doc));
                        sp_11_1.setDescription("“PPT.pptx”中，幻灯片的放映类型为“观众自行浏览（窗口）”");
                        sp_11_1.setSolution("");
                        sp_11_1.setTotalScore(0.3);
                        sp_11_1.setWrongInfoTemplet("当前演示文稿的放映类型未设置为“观众自行浏览（窗口）”");
                        sp_11_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_11_1.getResult());
                        totalScore += sp_11_1.getUserScore();
                        foreach (string item in sp_11_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp_11_2 = new ScorePoint("11.2", CheckPrs.CheckLoopPlay(ref user_doc, ref answer_doc));
                        sp_11_2.setDescription("“PPT.pptx”中，幻灯片的放映选项为“循环放映，且按ESC键终止”");
                        sp_11_2.setSolution("");
                        sp_11_2.setTotalScore(0.3);
                        sp_11_2.setWrongInfoTemplet("当前演示文稿的放映选项未勾选“循环放映，按 ESC 键终止(L)”");
                        sp_11_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_11_2.getResult());
                        totalScore += sp_11_2.getUserScore();
                        foreach (string item in sp_11_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.2异常!(" + ex.Message + ")");
                    }
                    // The answer document is closed inside its own null check, so a document that
                    // never opened is never closed. The user document is closed afterwards,
                    // outside that check.
                    answer_doc.Close();
                }
                user_doc.Close();
            }
            // The data key is only added when at least one point produced a result. Score, Count
            // and Style are always added.
            if (data.HasValues)
            {
                results.Add("data", data);
            }
            // Open errors and wrong texts are only written when non-empty. A clean run therefore
            // has no OpenDocErrors or WrongInfo key at all.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Sum of the points' user scores. It is 0 when nothing was graded.
            results.Add("Score", totalScore);
            // Number of results actually appended, which can be below 66 when points threw before
            // data.Add.
            results.Add("Count", data.Count);
            // Fixed marker string, the same on every call.
            results.Add("Style", "Table");
            return results;
        }
    }
}
