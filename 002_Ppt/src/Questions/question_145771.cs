/*
 * Grades one presentation exercise by comparing a candidate's PPT.pptx with an answer file of the
 * same name and returning a JSON summary. Check opens both files through Common.OpenDoc and, when
 * both open, runs sixty-two scoring points in a fixed sequence. Each point asks CheckPrs to
 * compare the two documents, either through a ready-made check or through a local delegate that
 * pulls chosen properties out of a document, and wraps the outcome in a ScorePoint. Every point
 * appends its result to data, its score to totalScore and its messages to wrongInfo, which are
 * instance fields shared across the whole run. Once the points are done, both documents are closed
 * and the arrays, the score and the point count are packed into the returned JObject.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

// open-xml
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;


namespace Ppt.Questions
{
    /// <summary>
    /// Holds the grading state for one run of Check. The score, the per-point results and the
    /// message lists are instance fields that Check fills and never clears, so anything left by an
    /// earlier call on the same instance is still there.
    /// </summary>
    class question_145771
    {
        /// <summary>
        /// Running sum of getUserScore over every point that finished without throwing. The weights
        /// set by setTotalScore across all sixty-two points add up to 20: forty-nine points at 0.3
        /// (14.7), twelve at 0.4 (4.8) and one at 0.5.
        /// </summary>
        private double totalScore = 0;

        /// <summary>
        /// Final JSON answer. Check adds its keys only after all points have run, and adds data,
        /// OpenDocErrors and WrongInfo only when they are non-empty.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// One entry per scoring point, taken from ScorePoint.getResult, in the order the points
        /// run. A point whose check throws adds nothing here, so data.Count, reported as "Count",
        /// can be less than sixty-two.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Collects every string that Common.OpenDoc yields for the candidate file and, if that
        /// file opened, for the answer file.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Messages shown for all points together: the wrong-info lines of each ScorePoint, some of
        /// them rewritten first, plus one "评分点&lt;id&gt;异常!(&lt;message&gt;)" line for each point
        /// whose check threw.
        /// </summary>
        private JArray wrongInfo = new JArray();

        #region 考生文件名，正确文件名
        // 考生文件名 
        private const string user_file = "PPT.pptx";
        private const string source_file = "PPT素材.pptx";
        /// <summary>
        /// Has the same value as user_file. The two are told apart only by the folder path passed
        /// next to each in Check.
        /// </summary>
        private const string answer_file = "PPT.pptx";
        #endregion

        #region// 考生文件、原始文件和答案文档句柄
        /// <summary>
        /// Filled through ref by Common.OpenDoc in Check and closed near its end. Every scoring
        /// point reads user_doc and answer_doc through ref.
        /// </summary>
        private PresentationDocument user_doc, source_doc, answer_doc;
        #endregion

        #region// 可用性（函数名固定，内部可调整）
        /// <summary>
        /// Returns the fixed string "available" without touching any file or field.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        #endregion

        #region// 检测（函数名、参数固定，内部可调整）
        /// <summary>
        /// Opens the candidate and answer files, runs all scoring points and builds the result
        /// JObject. Each path goes to Common.OpenDoc together with the matching file-name constant.
        /// The code takes a non-null handle to mean that file opened. With no candidate file no
        /// points run, and the result holds only the open errors, a Score of 0, a Count of 0 and
        /// Style "Table".
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {

            #region//文件操作检测
            // 检测用户文件是否可正常打开
            foreach(string error in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                // Candidate open errors are gathered first, so they appear in OpenDocErrors ahead
                // of any answer-file errors.
                openDocErrors.Add(error);
            }
            // The answer file is opened only after the candidate file has opened. When the
            // candidate cannot be opened, OpenDocErrors therefore holds that file's errors alone.
            if(user_doc != null)
            {
                // 检测正确答案文件是否可正常打开
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(error);
                }
            }
            #endregion

            #region// 本题目特有
            // Every scoring point needs both handles. If only the answer file failed, this block
            // skips all points but still closes the candidate document at its end.
            if (user_doc != null)
            {
                if (answer_doc != null)
                {
                    #region// 评分点1.1
                    // Point 1.1 builds one property set per document. It holds the slide count
                    // from GetSlideCount plus an entry for each key GetShapeProperties returns for
                    // the "title" placeholders (name "标题") on slides 1 to 6, asking for the
                    // explicit solid RGB fill of run 0 in paragraph 0 of each title.
                    // CheckOpenXmlElementProperties gets this delegate together with both
                    // documents.
                    GetPrs.GetPropertiesDelegate GetProperties_1_1 = delegate (ref PresentationDocument doc)
                    {
                        JObject properties = new JObject();
                        // Replaces the empty object just created with the result of GetSlideCount,
                        // so the shape keys below are added on top of the slide-count entry.
                        properties = GetPrs.GetSlideCount(ref doc);

                        // Each returned pair is copied into properties with JObject.Add, which
                        // throws if a key is already there, for example a second "slideCount".
                        foreach (var item in GetPrs.GetShapeProperties(ref doc, new List<int> { 1, 2, 3, 4, 5, 6 }, "", "title", new List<string> { "标题" }, 1, new List<string>{"1_sp_txBody_p0_r0_rPr_solidFill_srgbClr_val", "2_sp_txBody_p0_r0_rPr_solidFill_srgbClr_val",
                                                                                                                                                                                    "3_sp_txBody_p0_r0_rPr_solidFill_srgbClr_val", "4_sp_txBody_p0_r0_rPr_solidFill_srgbClr_val",
                                                                                                                                                                                    "5_sp_txBody_p0_r0_rPr_solidFill_srgbClr_val", "6_sp_txBody_p0_r0_rPr_solidFill_srgbClr_val"}))
                        {
                            properties.Add(item.Key, item.Value);
                        }

                        // Collapses every count above 9 into one bucket. Ten, eleven or fifteen
                        // slides all become ">=10", while 9 stays "9". Under Equal mode any
                        // candidate with at least ten slides therefore matches an answer file with
                        // at least ten. int.Parse throws if the stored value is not a whole
                        // number.
                        if (properties["slideCount"] != null && int.Parse(properties["slideCount"].ToString()) > 9)
                        {
                            properties["slideCount"] = ">=10";
                        }
                        return properties;
                    };
                    // The pattern below repeats for each point: build the ScorePoint from a
                    // CheckPrs result, set its texts, weight and mode, then record result, score
                    // and messages. The try keeps one failing check from stopping the points after
                    // it.
                    try
                    {
                        // The id "1.1" also appears in the exception message in the catch, so both
                        // must change together.
                        ScorePoint scorePoint_1_1 = new ScorePoint("1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties_1_1, null, CheckPrs.CheckMode.Equal));
                        scorePoint_1_1.setDescription("PPT.pptx中，应存在10页幻灯片，所有幻灯片不包含原素材中的任何格式");
                        scorePoint_1_1.setSolution("");
                        scorePoint_1_1.setTotalScore(0.3);
                        // This template has no placeholder, so every 1.1 failure shows the same
                        // fixed text.
                        scorePoint_1_1.setWrongInfoTemplet("当前未创建10页幻灯片");
                        scorePoint_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The result is stored before the score is added, and both come before the
                        // messages, so data and totalScore always change together when this block
                        // completes.
                        data.Add(scorePoint_1_1.getResult());
                        totalScore += scorePoint_1_1.getUserScore();
                        foreach(string info in scorePoint_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the exception message is kept. The point adds no entry to data and
                        // nothing to totalScore, so Count drops by one.
                        wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点1.2
                    try
                    {
                        // Point 1.2 compares the title placeholders ("title", name "标题") of slides
                        // 1 to 6 under the keys "1_sp" to "6_sp", plus three keys with negative
                        // numbers that the message rewrite below reports as counted from the end.
                        ScorePoint scorePoint_1_2 = new ScorePoint("1.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1, 2, 3, 4, 5, 6 }, "", "title", new List<string> { "标题" }, 1,
                                                    new List<string>(){"1_sp", "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "-1_sp", "-2_sp", "-3_sp"}, CheckPrs.CheckMode.Equal));
                        scorePoint_1_2.setDescription("PPT.pptx中，标题文字应对应Word文档“PPT素材.docx”中红色文本内容");
                        scorePoint_1_2.setSolution("");
                        scorePoint_1_2.setTotalScore(0.3);
                        // {key} and {userValue} are filled by ScorePoint. Here {key} takes a form
                        // such as "3_sp", which is why the loop below rewrites each message.
                        scorePoint_1_2.setWrongInfoTemplet("当前第{key}张幻灯片的标题为“{userValue}”");
                        scorePoint_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_1_2.getResult());
                        totalScore += scorePoint_1_2.getUserScore();
                        JArray temp = new JArray();
                        foreach (string info in scorePoint_1_2.getWrongInfo())
                        {
                            // Strips the "_sp" suffix and turns a leading minus into "倒数第". For
                            // example "当前第-1_sp张幻灯片的标题为“X”" becomes "当前第-1张…" and then "当前倒数第1张…",
                            // while "第3_sp张" simply becomes "第3张".
                            string info_ = info.Replace("_sp", "").Replace("第-","倒数第");
                            wrongInfo.Add(info_);
                            temp.Add(info_);
                        }
                        // The rewritten list is given back to the ScorePoint so its own wrong-info
                        // matches what went into wrongInfo. It is set after getResult was already
                        // added to data.
                        scorePoint_1_2.setWrongInfo(temp);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点1.3
                    // Point 1.3 keeps only first-level body paragraphs. GetShapeProperties is read
                    // for body placeholders named "文本", "内容" or "副标题" on slides 1 to 6 and -1, and
                    // only paragraph-text keys pass the filter below.
                    GetPrs.GetPropertiesDelegate GetProperties_1_3 = delegate (ref PresentationDocument doc)
                    {
                        JObject properties = new JObject();

                        JObject shapeProperties = GetPrs.GetShapeProperties(ref doc, new List<int> { 1, 2, 3, 4, 5, 6, -1 }, "", "body", new List<string> { "文本", "内容", "副标题" }, 1, null);
                        foreach (var item in shapeProperties)
                        {
                            // Matches keys that end in "_sp_txBody_p" plus digits and so name a
                            // whole paragraph, such as "3_sp_txBody_p2". It rejects sub-keys like
                            // "3_sp_txBody_p2_pPr_lvl" because \z requires the digits to end the
                            // key. The pattern is not anchored at the start, so "-1_sp_txBody_p0"
                            // also matches through its "1".
                            if (Regex.IsMatch(item.Key, @"[0-9]_sp_txBody_p[0-9]+\z"))
                            {
                                // A paragraph counts as first level when its sibling key
                                // "<key>_pPr_lvl" is "0" or missing. "3_sp_txBody_p2" is kept when
                                // "3_sp_txBody_p2_pPr_lvl" is absent or "0" and dropped when it is
                                // "1".
                                if (shapeProperties[item.Key + "_pPr_lvl"] != null)
                                {
                                    if (shapeProperties[item.Key + "_pPr_lvl"].ToString() == "0")
                                    {
                                        properties.Add(item.Key, item.Value);
                                    }
                                }
                                else
                                {
                                    properties.Add(item.Key, item.Value);
                                }
                            }
                        }

                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoint_1_3 = new ScorePoint("1.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties_1_3, null, CheckPrs.CheckMode.Equal));
                        scorePoint_1_3.setDescription("PPT.pptx中，第一级文本应对应Word文档“PPT素材.docx”中蓝色文本内容");
                        scorePoint_1_3.setSolution("");
                        scorePoint_1_3.setTotalScore(0.3);
                        scorePoint_1_3.setWrongInfoTemplet("当前第{key}张幻灯片的一级文本未设置正确");
                        scorePoint_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_1_3.getResult());
                        totalScore += scorePoint_1_3.getUserScore();
                        JArray tp = new JArray();
                        // Built once for the loop. It finds the paragraph part of the key inside
                        // each message so that part can be cut out.
                        Regex re = new Regex(@"_sp_txBody_p[0-9]+");
                        foreach (string info in scorePoint_1_3.getWrongInfo())
                        {
                            // Removes the first match and then marks negative slides as counted
                            // from the end. For example "当前第3_sp_txBody_p2张幻灯片的一级文本未设置正确" becomes
                            // "当前第3张…", and "第-1_sp_txBody_p0张" becomes "倒数第1张".
                            string v = re.Match(info).Value;
                            string info_ = info.Replace(v, "").Replace("第-", "倒数第");
                            wrongInfo.Add(info_);
                            tp.Add(info_);
                        }
                        // Gives the cleaned messages back to the ScorePoint, as in 1.2.
                        scorePoint_1_3.setWrongInfo(tp);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region // 评分点1.4
                    // Point 1.4 takes second-level body paragraphs, but only on slides 3, 4 and 6,
                    // with the same placeholder type and names as 1.3.
                    GetPrs.GetPropertiesDelegate GetProperties_1_4 = delegate (ref PresentationDocument doc)
                    {
                        JObject properties = new JObject();

                        JObject shapeProperties = GetPrs.GetShapeProperties(ref doc, new List<int> { 3, 4, 6 }, "", "body", new List<string> { "文本", "内容", "副标题" }, 1, null);
                        foreach (var item in shapeProperties)
                        {
                            // Unlike 1.3, a missing "_pPr_lvl" sibling excludes the paragraph.
                            // Only an explicit level of "1" is kept, so "4_sp_txBody_p3" counts
                            // only when "4_sp_txBody_p3_pPr_lvl" equals "1".
                            if ((Regex.IsMatch(item.Key, @"[0-9]_sp_txBody_p[0-9]+\z")) && (shapeProperties[item.Key+ "_pPr_lvl"] != null) && (shapeProperties[item.Key + "_pPr_lvl"].ToString() == "1"))
                            {
                                properties.Add(item.Key, item.Value);
                            }
                        }

                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoint_1_4 = new ScorePoint("1.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties_1_4, null, CheckPrs.CheckMode.Equal));
                        scorePoint_1_4.setDescription("PPT.pptx中，第二级文本应对应Word文档“PPT素材.docx”中黑色文本内容");
                        scorePoint_1_4.setSolution("");
                        scorePoint_1_4.setTotalScore(0.3);
                        scorePoint_1_4.setWrongInfoTemplet("当前第{key}张幻灯片的二级文本未设置正确");
                        scorePoint_1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_1_4.getResult());
                        totalScore += scorePoint_1_4.getUserScore();
                        JArray temp_1_4 = new JArray();
                        // Uses the same pattern and rewrite as 1.3, applied to the 1.4 messages.
                        Regex re_1_4 = new Regex(@"_sp_txBody_p[0-9]+");
                        foreach (string info in scorePoint_1_4.getWrongInfo())
                        {
                            string v = re_1_4.Match(info).Value;
                            string info_ = info.Replace(v, "").Replace("第-", "倒数第");
                            wrongInfo.Add(info_);
                            temp_1_4.Add(info_);
                        }
                        scorePoint_1_4.setWrongInfo(temp_1_4);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + ex.Message + ")");
                    }
                    #endregion

                   #region// 评分点2.1
                    try
                    {
                        // Point 2.1 leaves the comparison to CheckTheme, passing an empty string
                        // as its third argument. {userValue} in the template shows the candidate's
                        // value.
                        ScorePoint scorePoint_2_1 = new ScorePoint("2.1", CheckPrs.CheckTheme(ref user_doc, ref answer_doc, "",
                                                    CheckPrs.CheckMode.Equal));
                        scorePoint_2_1.setDescription("PPT.pptx中，演示文稿应应用考生文件夹下的设计主题“五彩缤纷.thmx”");
                        scorePoint_2_1.setSolution("");
                        scorePoint_2_1.setTotalScore(0.3);
                        scorePoint_2_1.setWrongInfoTemplet("当前主题为“{userValue}”");
                        scorePoint_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_2_1.getResult());
                        totalScore += scorePoint_2_1.getUserScore();
                        foreach (string info in scorePoint_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点2.2
                    try
                    {
                        // Ten layout names go to CheckHasFormat together with the master name
                        // "五彩缤纷" and false. The description text names only three of them, so
                        // changes to either should be checked against the other.
                        var delete_layouts = new List<string> {"标题幻灯片",
                                                                "标题和内容",
                                                                "节标题",
                                                                "空白",
                                                                "图片与标题",
                                                                "两栏内容", "比较", "内容", "垂直排列标题与文本", "标题和文本"};

                        ScorePoint scorePoint_2_2 = new ScorePoint("2.2", CheckPrs.CheckHasFormat(ref user_doc, ref answer_doc, "五彩缤纷", delete_layouts, false, CheckPrs.CheckMode.Equal));
                        scorePoint_2_2.setDescription("PPT.pptx中，应删除“两栏内容”、“比较”、“内容”3个版式");
                        scorePoint_2_2.setSolution("");
                        scorePoint_2_2.setTotalScore(0.3);
                        scorePoint_2_2.setWrongInfoTemplet("当前未删除指定的版式");
                        scorePoint_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_2_2.getResult());
                        totalScore += scorePoint_2_2.getUserScore();
                        foreach (string info in scorePoint_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点2.3
                    try
                    {
                        // Point 2.3 looks for a picture on the slide master named "五彩缤纷" using the
                        // fixed numbers 3600000, 0, 12192000 and 2160000, and compares only its
                        // "image_hash", so the image content must match the answer's.
                        ScorePoint scorePoint_2_3 = new ScorePoint("2.3", CheckPrs.CheckPicturePropertiesInSlideMaster(ref user_doc, ref answer_doc, new List<string> { "五彩缤纷" }, 3600000, 0, 12192000, 2160000,
                             new List<string>{"image_hash"}, CheckPrs.CheckMode.Equal));
                             
                        scorePoint_2_3.setDescription("PPT.pptx中，每张幻灯片右上角同一位置应显示图片“logo.png”");
                        scorePoint_2_3.setSolution("");
                        scorePoint_2_3.setTotalScore(0.3);
                        scorePoint_2_3.setWrongInfoTemplet("当前幻灯片右上角未插入图片“logo.png”");
                        scorePoint_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_2_3.getResult());
                        totalScore += scorePoint_2_3.getUserScore();
                        foreach (string info in scorePoint_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点2.4
                    // Point 2.4 measures how many shapes sit before the first picture in the
                    // "五彩缤纷" master's shape tree, and stores that under "pic_layout".
                    GetPrs.GetPropertiesDelegate GetProperties_2_4 = delegate (ref PresentationDocument doc)
                    {
                        JObject properties = new JObject();

                        SlideMaster sm = Common.GetSlideMaster(ref doc, new List<string> { "五彩缤纷" });
                        // Starts at -1 so the value becomes a zero-based position. It stays -1
                        // when no master is found or its tree has no Shape, GroupShape or Picture
                        // child.
                        int i = -1;
                        if (sm != null)
                        {
                            // Walks the direct children of the shape tree in document order, which
                            // is their stacking order. Elements whose type names end in neither
                            // "Picture" nor "Shape", such as the group properties, are skipped.
                            foreach (OpenXmlElement item in sm.CommonSlideData.ShapeTree.Elements<OpenXmlElement>())
                            {
                                // Matching is by the full type name's ending, so any type ending
                                // in "Shape", such as ConnectionShape, is counted too. For
                                // children [Shape, Shape, Picture] the value goes -1, 0, 1, 2 and
                                // stops at the picture, giving 2. A picture placed first gives 0.
                                if (item.GetType().ToString().EndsWith("Picture"))
                                {
                                    i++;
                                    break;
                                }
                                else if (item.GetType().ToString().EndsWith("Shape") || item.GetType().ToString().EndsWith("GroupShape"))
                                {
                                    i++;
                                }
                            }
                        }

                        properties.Add("pic_layout", i);

                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoint_2_4 = new ScorePoint("2.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties_2_4, null, CheckPrs.CheckMode.Equal));
                        scorePoint_2_4.setDescription("PPT.pptx中，插入的图片“logo.png”应置于底层并且不遮挡其他对象内容");
                        scorePoint_2_4.setSolution("");
                        scorePoint_2_4.setTotalScore(0.3);
                        scorePoint_2_4.setWrongInfoTemplet("当前图片“logo.png”未置于底层");
                        scorePoint_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_2_4.getResult());
                        totalScore += scorePoint_2_4.getUserScore();
                        foreach (string info in scorePoint_2_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点3.1
                    try
                    {
                        // Point 3.1 checks the layout of slide 1 through CheckSlideLayout.
                        // {userValue} shows the candidate's layout.
                        ScorePoint scorePoint_3_1 = new ScorePoint("3.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 1 }, false, CheckPrs.CheckMode.Equal));
                        scorePoint_3_1.setDescription("PPT.pptx中，第1张幻灯片应应用“标题幻灯片”版式");
                        scorePoint_3_1.setSolution("");
                        scorePoint_3_1.setTotalScore(0.3);
                        scorePoint_3_1.setWrongInfoTemplet("当前版式为“{userValue}”");
                        scorePoint_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_3_1.getResult());
                        totalScore += scorePoint_3_1.getUserScore();
                        foreach (string info in scorePoint_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点3.2
                    GetPrs.GetPropertiesDelegate GetProperties_3_2 = delegate (ref PresentationDocument doc)
                    {
                        JObject properties = new JObject();

                        // Reads the animations of the slide 1 title ("ctrTitle", name "标题") for
                        // animation 1. Keys come back prefixed "1_", which is why that prefix
                        // appears below.
                        JObject animations = GetPrs.GetShapeAnimations(ref doc, 1, "", "ctrTitle", new List<string>{"标题"}, 1, 1, new List<int>{ 1 }, true);


                        // The transition value is copied as it is, so it must equal the answer's
                        // exactly.
                        if (animations["1_animEffect_transition"] != null)
                        {
                            properties.Add("1_animEffect_transition", animations["1_animEffect_transition"]);
                        }
                        if (animations["1_animEffect_filter"] != null)
                        {
                            // Only the effect family is kept. A filter such as "wipe(left)" is
                            // stored as "wipe", so 3.2 ignores the direction that 3.3 checks. A
                            // filter without "wipe" leaves the key out, and the comparison then
                            // sees a missing key.
                            if (animations["1_animEffect_filter"].ToString().Contains("wipe"))
                            {
                                properties.Add("1_animEffect_filter", "wipe");
                            }
                        }

                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoint_3_2 = new ScorePoint("3.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties_3_2, null, CheckPrs.CheckMode.Equal));
                        scorePoint_3_2.setDescription("PPT.pptx中，第1张幻灯片的标题“中国注册税务师”应设置“擦除”的进入动画效果");
                        scorePoint_3_2.setSolution("");
                        scorePoint_3_2.setTotalScore(0.3);
                        scorePoint_3_2.setWrongInfoTemplet("当前标题未设置“擦除”进入动画效果");
                        scorePoint_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_3_2.getResult());
                        totalScore += scorePoint_3_2.getUserScore();
                        foreach (string info in scorePoint_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点3.3
                    try
                    {
                        // Point 3.3 compares the raw transition and filter of title animation 1.
                        // The filter here keeps its full value, so a wipe in the wrong direction
                        // fails this point although it passes 3.2.
                        ScorePoint scorePoint_3_3 = new ScorePoint("3.3", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 1, "", "ctrTitle", new List<string>{"标题" }, 1, 1, new List<int> { 1 },
                                                    new List<string> { "1_animEffect_transition", "1_animEffect_filter" }, CheckPrs.CheckMode.Equal));
                        scorePoint_3_3.setDescription("PPT.pptx中，第1张幻灯片的标题“中国注册税务师”设置的进入动画效果“方向”应设置为自左侧");
                        scorePoint_3_3.setSolution("");
                        scorePoint_3_3.setTotalScore(0.3);
                        scorePoint_3_3.setWrongInfoTemplet("当前标题的动画方向未设置为“自左侧”");
                        scorePoint_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_3_3.getResult());
                        totalScore += scorePoint_3_3.getUserScore();
                        foreach (string info in scorePoint_3_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点3.4
                    try
                    {
                        // Point 3.4 compares only "1_cTn_nodeType" of title animation 1. The
                        // description ties this to the animation's start setting. It weighs 0.4.
                        ScorePoint scorePoint_3_4 = new ScorePoint("3.4", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 1, "", "ctrTitle", new List<string>{"标题"}, 1, 1, new List<int> { 1 },
                                                    new List<string> { "1_cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        scorePoint_3_4.setDescription("PPT.pptx中，第1张幻灯片的标题“中国注册税务师”设置的进入动画效果“开始”应设置为单击时");
                        scorePoint_3_4.setSolution("");
                        scorePoint_3_4.setTotalScore(0.4);
                        scorePoint_3_4.setWrongInfoTemplet("当前标题的动画开始未设置为“单击时”");
                        scorePoint_3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_3_4.getResult());
                        totalScore += scorePoint_3_4.getUserScore();
                        foreach (string info in scorePoint_3_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点3.5
                    try
                    {
                        // Point 3.5 compares the duration key "1_animEffect_cBhvr_cTn_dur" of
                        // title animation 1 with the answer's.
                        ScorePoint scorePoint_3_5 = new ScorePoint("3.5", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 1, "", "ctrTitle", new List<string>{ "标题" }, 1, 1, new List<int> { 1 },
                                                    new List<string> { "1_animEffect_cBhvr_cTn_dur" }, CheckPrs.CheckMode.Equal));
                        scorePoint_3_5.setDescription("PPT.pptx中，第1张幻灯片的标题“中国注册税务师”设置的进入动画效果“持续时间”应设置为5秒");
                        scorePoint_3_5.setSolution("");
                        scorePoint_3_5.setTotalScore(0.4);
                        scorePoint_3_5.setWrongInfoTemplet("当前标题的动画持续时间未设置为“5秒”");
                        scorePoint_3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_3_5.getResult());
                        totalScore += scorePoint_3_5.getUserScore();
                        foreach (string info in scorePoint_3_5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.5异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点3.6
                    GetPrs.GetPropertiesDelegate GetProperties_3_6 = delegate (ref PresentationDocument doc)
                    {
                        JObject properties = new JObject();

                        // Point 3.6 mirrors 3.2 for the subtitle ("subTitle", name "副标题") as
                        // animation 2, so every key carries the "2_" prefix.
                        JObject animations = GetPrs.GetShapeAnimations(ref doc, 1, "", "subTitle", new List<string>{ "副标题" }, 1, 1, new List<int> { 2 }, true);


                        if (animations["2_animEffect_transition"] != null)
                        {
                            properties.Add("2_animEffect_transition", animations["2_animEffect_transition"]);
                        }
                        if (animations["2_animEffect_filter"] != null)
                        {
                            // As in 3.2, any filter containing "wipe" collapses to "wipe", so
                            // direction is left to 3.7.
                            if (animations["2_animEffect_filter"].ToString().Contains("wipe"))
                            {
                                properties.Add("2_animEffect_filter", "wipe");
                            }
                        }

                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoint_3_6 = new ScorePoint("3.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties_3_6, null, CheckPrs.CheckMode.Equal));
                        scorePoint_3_6.setDescription("PPT.pptx中，第1张幻灯片的副标题“The china certified tax agents association”应设置“擦除”的进入动画效果");
                        scorePoint_3_6.setSolution("");
                        scorePoint_3_6.setTotalScore(0.3);
                        scorePoint_3_6.setWrongInfoTemplet("当前副标题未设置“擦除”进入动画效果");
                        scorePoint_3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_3_6.getResult());
                        totalScore += scorePoint_3_6.getUserScore();
                        foreach (string info in scorePoint_3_6.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点3.7
                    try
                    {
                        // Point 3.7 compares the raw transition and filter of subtitle animation
                        // 2, which includes the direction.
                        ScorePoint scorePoint_3_7 = new ScorePoint("3.7", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 1, "", "subTitle", new List<string>{ "副标题" }, 1, 1, new List<int> { 2 },
                                                    new List<string> { "2_animEffect_transition", "2_animEffect_filter" }, CheckPrs.CheckMode.Equal));
                        scorePoint_3_7.setDescription("PPT.pptx中，第1张幻灯片的副标题“The china certified tax agents association”设置的进入动画效果“方向”应设置为自右侧");
                        scorePoint_3_7.setSolution("");
                        scorePoint_3_7.setTotalScore(0.3);
                        scorePoint_3_7.setWrongInfoTemplet("当前副标题的动画方向未设置为“自右侧”");
                        scorePoint_3_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_3_7.getResult());
                        totalScore += scorePoint_3_7.getUserScore();
                        foreach (string info in scorePoint_3_7.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.7异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点3.8
                    try
                    {
                        // Point 3.8 compares "2_cTn_nodeType" of subtitle animation 2. It weighs
                        // 0.4.
                        ScorePoint scorePoint_3_8 = new ScorePoint("3.8", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 1, "", "subTitle", new List<string>{ "副标题" }, 1, 1, new List<int> { 2 },
                                                    new List<string> { "2_cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        scorePoint_3_8.setDescription("PPT.pptx中，第1张幻灯片的副标题“The china certified tax agents association”设置的进入动画效果“开始”应设置为与上一动画同时");
                        scorePoint_3_8.setSolution("");
                        scorePoint_3_8.setTotalScore(0.4);
                        scorePoint_3_8.setWrongInfoTemplet("当前副标题的动画开始未设置为“与上一动画同时”");
                        scorePoint_3_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_3_8.getResult());
                        totalScore += scorePoint_3_8.getUserScore();
                        foreach (string info in scorePoint_3_8.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.8异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点3.9
                    try
                    {
                        // Point 3.9 compares the duration of subtitle animation 2.
                        ScorePoint scorePoint_3_9 = new ScorePoint("3.9", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 1, "", "subTitle", new List<string>{ "副标题" }, 1, 1, new List<int> { 2 },
                                                    new List<string> { "2_animEffect_cBhvr_cTn_dur" }, CheckPrs.CheckMode.Equal));
                        scorePoint_3_9.setDescription("PPT.pptx中，第1张幻灯片的副标题“The china certified tax agents association”设置的进入动画效果“持续时间”应设置为5秒");
                        scorePoint_3_9.setSolution("");
                        scorePoint_3_9.setTotalScore(0.4);
                        scorePoint_3_9.setWrongInfoTemplet("当前副标题的动画持续时间未设置为“5秒”");
                        scorePoint_3_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_3_9.getResult());
                        totalScore += scorePoint_3_9.getUserScore();
                        foreach (string info in scorePoint_3_9.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.9异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点3.10
                    try
                    {
                        // Point 3.10 reads title animation 3 and compares the animated attribute
                        // name together with the first two time-list values, "tav0" and "tav1".
                        // All three must match the answer.
                        ScorePoint scorePoint_3_10 = new ScorePoint("3.10", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 1, "", "ctrTitle", new List<string>{ "标题" }, 1, 1, new List<int> { 3 },
                                                    new List<string> { "3_anim_cBhvr_attrNameLst_attrName", "3_anim_tavLst_tav0_val_strVal_val", "3_anim_tavLst_tav1_val_strVal_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint_3_10.setDescription("PPT.pptx中，第1张幻灯片的标题“中国注册税务师”应设置“加粗闪烁”的强调动画效果");
                        scorePoint_3_10.setSolution("");
                        scorePoint_3_10.setTotalScore(0.3);
                        scorePoint_3_10.setWrongInfoTemplet("当前标题未设置“加粗闪烁”动画效果");
                        scorePoint_3_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_3_10.getResult());
                        totalScore += scorePoint_3_10.getUserScore();
                        foreach (string info in scorePoint_3_10.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.10异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点3.11
                    try
                    {
                        // Point 3.11 compares "3_cTn_nodeType" of title animation 3.
                        ScorePoint scorePoint_3_11 = new ScorePoint("3.11", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 1, "", "ctrTitle", new List<string>{ "标题" }, 1, 1, new List<int> { 3 },
                                                    new List<string> { "3_cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        scorePoint_3_11.setDescription("PPT.pptx中，第1张幻灯片的标题“中国注册税务师”设置的强调动画效果“开始”应设置上一动画之后");
                        scorePoint_3_11.setSolution("");
                        scorePoint_3_11.setTotalScore(0.4);
                        scorePoint_3_11.setWrongInfoTemplet("当前标题的强调动画的开始未设置为“上一动画之后”");
                        scorePoint_3_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_3_11.getResult());
                        totalScore += scorePoint_3_11.getUserScore();
                        foreach (string info in scorePoint_3_11.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.11异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点3.12
                    try
                    {
                        // Point 3.12 compares the duration key "3_anim_cBhvr_cTn_dur". This uses
                        // the "anim" element rather than "animEffect" as in 3.5, because animation
                        // 3 is keyed under that element.
                        ScorePoint scorePoint_3_12 = new ScorePoint("3.12", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 1, "", "ctrTitle", new List<string>{ "标题" }, 1, 1, new List<int> { 3 },
                                                    new List<string> { "3_anim_cBhvr_cTn_dur" }, CheckPrs.CheckMode.Equal));
                        scorePoint_3_12.setDescription("PPT.pptx中，第1张幻灯片的标题“中国注册税务师”设置的强调动画效果“持续时间”应设置为3秒");
                        scorePoint_3_12.setSolution("");
                        scorePoint_3_12.setTotalScore(0.4);
                        scorePoint_3_12.setWrongInfoTemplet("当前标题的强调动画的持续时间未设置为“3秒”");
                        scorePoint_3_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_3_12.getResult());
                        totalScore += scorePoint_3_12.getUserScore();
                        foreach (string info in scorePoint_3_12.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.12异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点3.13
                    try
                    {
                        // Point 3.13 compares the start-condition delay "3_stCondLst_cond_delay"
                        // of title animation 3.
                        ScorePoint scorePoint_3_13 = new ScorePoint("3.13", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 1, "", "ctrTitle", new List<string>{ "标题" }, 1, 1, new List<int> { 3 },
                                                    new List<string> { "3_stCondLst_cond_delay" }, CheckPrs.CheckMode.Equal));
                        scorePoint_3_13.setDescription("PPT.pptx中，第1张幻灯片的标题“中国注册税务师”设置的强调动画效果“延迟时间”应设置为4秒");
                        scorePoint_3_13.setSolution("");
                        scorePoint_3_13.setTotalScore(0.4);
                        scorePoint_3_13.setWrongInfoTemplet("当前标题的强调动画的延迟未设置为“4秒”");
                        scorePoint_3_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_3_13.getResult());
                        totalScore += scorePoint_3_13.getUserScore();
                        foreach (string info in scorePoint_3_13.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.13异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点3.14
                    try
                    {
                        // Point 3.14 mirrors 3.10 for the subtitle as animation 4, comparing the
                        // attribute name and the tav0 and tav1 values.
                        ScorePoint scorePoint_3_14 = new ScorePoint("3.14", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 1, "", "subTitle", new List<string>{ "副标题" }, 1, 1, new List<int> { 4 },
                                                    new List<string> { "4_anim_cBhvr_attrNameLst_attrName", "4_anim_tavLst_tav0_val_strVal_val", "4_anim_tavLst_tav1_val_strVal_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint_3_14.setDescription("PPT.pptx中，第1张幻灯片的副标题“The china certified tax agents association”应设置“加粗闪烁”的强调动画效果");
                        scorePoint_3_14.setSolution("");
                        scorePoint_3_14.setTotalScore(0.3);
                        scorePoint_3_14.setWrongInfoTemplet("当前副标题未设置“加粗闪烁”动画效果");
                        scorePoint_3_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_3_14.getResult());
                        totalScore += scorePoint_3_14.getUserScore();
                        foreach (string info in scorePoint_3_14.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.14异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点3.15
                    try
                    {
                        // Point 3.15 compares "4_cTn_nodeType" of subtitle animation 4.
                        ScorePoint scorePoint_3_15 = new ScorePoint("3.15", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 1, "", "subTitle", new List<string>{ "副标题" }, 1, 1, new List<int> { 4 },
                                                    new List<string> { "4_cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        scorePoint_3_15.setDescription("PPT.pptx中，第1张幻灯片的副标题“The china certified tax agents association”设置的强调动画效果“开始”应设置与上一动画同时");
                        scorePoint_3_15.setSolution("");
                        scorePoint_3_15.setTotalScore(0.4);
                        scorePoint_3_15.setWrongInfoTemplet("当前副标题的强调动画的开始未设置为“与上一动画同时”");
                        scorePoint_3_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_3_15.getResult());
                        totalScore += scorePoint_3_15.getUserScore();
                        foreach (string info in scorePoint_3_15.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.15异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点3.16
                    try
                    {
                        // Point 3.16 compares the duration of subtitle animation 4, keyed under
                        // "anim" as in 3.12.
                        ScorePoint scorePoint_3_16 = new ScorePoint("3.16", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 1, "", "subTitle", new List<string>{ "副标题" }, 1, 1, new List<int> { 4 },
                                                    new List<string> { "4_anim_cBhvr_cTn_dur" }, CheckPrs.CheckMode.Equal));
                        scorePoint_3_16.setDescription("PPT.pptx中，第1张幻灯片的副标题“The china certified tax agents association”设置的强调动画效果“持续时间”应设置为3秒");
                        scorePoint_3_16.setSolution("");
                        scorePoint_3_16.setTotalScore(0.4);
                        scorePoint_3_16.setWrongInfoTemplet("当前副标题的强调动画的持续时间未设置为“3秒”");
                        scorePoint_3_16.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_3_16.getResult());
                        totalScore += scorePoint_3_16.getUserScore();
                        foreach (string info in scorePoint_3_16.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.16异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点3.17
                    try
                    {
                        // Point 3.17 compares the start-condition delay of subtitle animation 4.
                        ScorePoint scorePoint_3_17 = new ScorePoint("3.17", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 1, "", "subTitle", new List<string>{ "副标题" }, 1, 1, new List<int> { 4 },
                                                    new List<string> { "4_stCondLst_cond_delay" }, CheckPrs.CheckMode.Equal));
                        scorePoint_3_17.setDescription("PPT.pptx中，第1张幻灯片的副标题“The china certified tax agents association”设置的强调动画效果“延迟时间”应设置为4秒");
                        scorePoint_3_17.setSolution("");
                        scorePoint_3_17.setTotalScore(0.4);
                        scorePoint_3_17.setWrongInfoTemplet("当前副标题的强调动画的延迟时间未设置为“4秒”");
                        scorePoint_3_17.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_3_17.getResult());
                        totalScore += scorePoint_3_17.getUserScore();
                        foreach (string info in scorePoint_3_17.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.17异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点4.1
                    try
                    {
                        // Point 4.1 finds a shape on slide 2 by the text "协会概况" with no
                        // placeholder type or name, then compares the body anchor and the
                        // alignment of paragraphs 0 to 4. A sixth paragraph's alignment is not
                        // checked.
                        ScorePoint scorePoint_4_1 = new ScorePoint("4.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 2 }, "协会概况", "", null, 1,
                                                    new List<string>{"2_sp_txBody_bodyPr_anchor","2_sp_txBody_p0_pPr_algn",
                                                        "2_sp_txBody_p1_pPr_algn","2_sp_txBody_p2_pPr_algn",
                                                        "2_sp_txBody_p3_pPr_algn","2_sp_txBody_p4_pPr_algn"}, CheckPrs.CheckMode.Equal));
                        scorePoint_4_1.setDescription("PPT.pptx中，第2张幻灯片文本框中的目录内容应设置为水平垂直均居中排列");
                        scorePoint_4_1.setSolution("");
                        scorePoint_4_1.setTotalScore(0.3);
                        scorePoint_4_1.setWrongInfoTemplet("当前目录内容未设置水平垂直均居中");
                        scorePoint_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_4_1.getResult());
                        totalScore += scorePoint_4_1.getUserScore();
                        foreach (string info in scorePoint_4_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点4.2
                    // Point 4.2 reads the hyperlinks that GetHyperlink returns for slide 2 around
                    // the text "协会概况". The same delegate shape repeats for 4.3 to 4.6 with a
                    // different search text, so changes to one usually apply to all five.
                    GetPrs.GetPropertiesDelegate GetProperties_4_2 = delegate (ref PresentationDocument doc)
                    {
                        JObject properties= new JObject();

                        foreach(KeyValuePair<string, JToken> item in GetPrs.GetHyperlink(ref doc, 2, "协会概况", "", null, 1, ""))
                        {
                            // Only the first key containing the search text is used, and the loop
                            // stops there, so a later link with the same text is ignored.
                            if (item.Key.Contains("协会概况"))
                            {
                                // Keeps the text after the last "、" as the key, so "一、协会概况" is
                                // stored as "协会概况". A key without "、" is kept whole, since Split
                                // then returns one piece.
                                properties.Add(item.Key.Split('、').Last(), item.Value);
                                break;
                            }
                        }

                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoint_4_2 = new ScorePoint("4.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties_4_2, null, CheckPrs.CheckMode.Equal));
                        scorePoint_4_2.setDescription("PPT.pptx中，第2张幻灯片“一、协会概况”应链接到相应的幻灯片");
                        scorePoint_4_2.setSolution("");
                        scorePoint_4_2.setTotalScore(0.3);
                        scorePoint_4_2.setWrongInfoTemplet("当前段落“一、协会概况”的超链接未设置正确");
                        scorePoint_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_4_2.getResult());
                        totalScore += scorePoint_4_2.getUserScore();
                        foreach (string info in scorePoint_4_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点4.3
                    // Point 4.3 repeats the 4.2 logic for "协会服务".
                    GetPrs.GetPropertiesDelegate GetProperties_4_3 = delegate (ref PresentationDocument doc)
                    {
                        JObject properties= new JObject();

                        foreach(KeyValuePair<string, JToken> item in GetPrs.GetHyperlink(ref doc, 2, "协会服务", "", null, 1, ""))
                        {
                            if (item.Key.Contains("协会服务"))
                            {
                                properties.Add(item.Key.Split('、').Last(), item.Value);
                                break;
                            }
                        }

                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoint_4_3 = new ScorePoint("4.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties_4_3, null, CheckPrs.CheckMode.Equal));
                        scorePoint_4_3.setDescription("PPT.pptx中，第2张幻灯片“二、协会服务”应链接到相应的幻灯片");
                        scorePoint_4_3.setSolution("");
                        scorePoint_4_3.setTotalScore(0.3);
                        scorePoint_4_3.setWrongInfoTemplet("当前段落“二、协会服务”的超链接未设置正确");
                        scorePoint_4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_4_3.getResult());
                        totalScore += scorePoint_4_3.getUserScore();
                        foreach (string info in scorePoint_4_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点4.4
                    // Point 4.4 repeats the 4.2 logic for "教育培训".
                    GetPrs.GetPropertiesDelegate GetProperties_4_4 = delegate (ref PresentationDocument doc)
                    {
                        JObject properties= new JObject();

                        foreach(KeyValuePair<string, JToken> item in GetPrs.GetHyperlink(ref doc, 2, "教育培训", "", null, 1, ""))
                        {
                            if (item.Key.Contains("教育培训"))
                            {
                                properties.Add(item.Key.Split('、').Last(), item.Value);
                                break;
                            }
                        }

                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoint_4_4 = new ScorePoint("4.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties_4_4, null, CheckPrs.CheckMode.Equal));
                        scorePoint_4_4.setDescription("PPT.pptx中，第2张幻灯片“三、教育培训”应链接到相应的幻灯片");
                        scorePoint_4_4.setSolution("");
                        scorePoint_4_4.setTotalScore(0.3);
                        scorePoint_4_4.setWrongInfoTemplet("当前段落“三、教育培训”的超链接未设置正确");
                        scorePoint_4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_4_4.getResult());
                        totalScore += scorePoint_4_4.getUserScore();
                        foreach (string info in scorePoint_4_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点4.5
                    // Point 4.5 repeats the 4.2 logic for "党建统战".
                    GetPrs.GetPropertiesDelegate GetProperties_4_5 = delegate (ref PresentationDocument doc)
                    {
                        JObject properties= new JObject();

                        foreach(KeyValuePair<string, JToken> item in GetPrs.GetHyperlink(ref doc, 2, "党建统战", "", null, 1, ""))
                        {
                            if (item.Key.Contains("党建统战"))
                            {
                                properties.Add(item.Key.Split('、').Last(), item.Value);
                                break;
                            }
                        }

                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoint_4_5 = new ScorePoint("4.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties_4_5, null, CheckPrs.CheckMode.Equal));
                        scorePoint_4_5.setDescription("PPT.pptx中，第2张幻灯片“四、党建统战”应链接到相应的幻灯片");
                        scorePoint_4_5.setSolution("");
                        scorePoint_4_5.setTotalScore(0.3);
                        scorePoint_4_5.setWrongInfoTemplet("当前段落“四、党建统战”的超链接未设置正确");
                        scorePoint_4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_4_5.getResult());
                        totalScore += scorePoint_4_5.getUserScore();
                        foreach (string info in scorePoint_4_5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + ex.Message + ")");
                    }

                    #endregion

                    #region// 评分点4.6
                    // Point 4.6 repeats the 4.2 logic for "联系我们".
                    GetPrs.GetPropertiesDelegate GetProperties_4_6 = delegate (ref PresentationDocument doc)
                    {
                        JObject properties= new JObject();

                        foreach(KeyValuePair<string, JToken> item in GetPrs.GetHyperlink(ref doc, 2, "联系我们", "", null, 1, ""))
                        {
                            if (item.Key.Contains("联系我们"))
                            {
                                properties.Add(item.Key.Split('、').Last(), item.Value);
                                break;
                            }
                        }

                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoint_4_6 = new ScorePoint("4.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties_4_6, null, CheckPrs.CheckMode.Equal));
                        scorePoint_4_6.setDescription("PPT.pptx中，第2张幻灯片“五、联系我们”应链接到相应的幻灯片");
                        scorePoint_4_6.setSolution("");
                        scorePoint_4_6.setTotalScore(0.3);
                        scorePoint_4_6.setWrongInfoTemplet("当前段落“五、联系我们”的超链接未设置正确");
                        scorePoint_4_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_4_6.getResult());
                        totalScore += scorePoint_4_6.getUserScore();
                        foreach (string info in scorePoint_4_6.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.6异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点4.7
                    try
                    {
                        // Point 4.7 checks the layout of slide 3. {userValue} shows the
                        // candidate's layout.
                        ScorePoint scorePoint_4_7 = new ScorePoint("4.7", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 3 }, false, CheckPrs.CheckMode.Equal));
                        scorePoint_4_7.setDescription("PPT.pptx中，第3张幻灯片应应用”节标题“版式");
                        scorePoint_4_7.setSolution("");
                        scorePoint_4_7.setTotalScore(0.3);
                        scorePoint_4_7.setWrongInfoTemplet("当前版式为“{userValue}”");
                        scorePoint_4_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_4_7.getResult());
                        totalScore += scorePoint_4_7.getUserScore();
                        foreach (string info in scorePoint_4_7.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.7异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点5.1.1
                    try
                    {
                        // Point 5.1.1 checks the layout of slide 7.
                        ScorePoint scorePoint_5_1_1 = new ScorePoint("5.1.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 7 }, false, CheckPrs.CheckMode.Equal));
                        scorePoint_5_1_1.setDescription("PPT.pptx中，第7张幻灯片应应用”空白“版式");
                        scorePoint_5_1_1.setSolution("");
                        scorePoint_5_1_1.setTotalScore(0.3);
                        scorePoint_5_1_1.setWrongInfoTemplet("当前版式为“{userValue}”");
                        scorePoint_5_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_5_1_1.getResult());
                        totalScore += scorePoint_5_1_1.getUserScore();
                        foreach (string info in scorePoint_5_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点5.1.2
                    GetPrs.GetPropertiesDelegate GetProperties_5_1_2 = delegate (ref PresentationDocument doc)
                    {
                        JObject properties = new JObject();

                        // Points 5.1.2 to 5.1.4 each look up slide 7 again and pick the first
                        // GraphicFrame that has an OleObject somewhere inside it. A missing slide
                        // is handled by ?. and leaves the property set empty.
                        Slide slide_7 = Common.GetSlide(ref doc, 7);
                        GraphicFrame gf = slide_7?.CommonSlideData.ShapeTree.Elements<GraphicFrame>().Where(frame => frame.Descendants<OleObject>().Any()).FirstOrDefault();
                        if (gf != null)
                        {
                            OleObject oleObject = gf.Descendants<OleObject>().FirstOrDefault();
                            // Only an OLE object with a relationship id can be traced to an
                            // external file. Without one, no "oleObj" key is added.
                            if (oleObject?.Id != null)
                            {
                                // Relationship ids are unique within a part, so at most one
                                // external relationship matches and Add runs at most once.
                                foreach (ExternalRelationship link in slide_7.SlidePart.ExternalRelationships)
                                {
                                    if (link.Id.ToString() == oleObject.Id)
                                    {
                                        // Keeps the text after the last "/" of the relationship
                                        // URI, so a target ending in "/docs/a.docx" is stored as
                                        // "a.docx" and the folder does not affect the comparison.
                                        string ole_name = link.Uri.ToString().Split('/').Last();
                                        properties.Add("oleObj", ole_name);
                                    }
                                }
                            }
                        }

                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoint_5_1_2 = new ScorePoint("5.1.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties_5_1_2, null, CheckPrs.CheckMode.Equal));
                        scorePoint_5_1_2.setDescription("PPT.pptx中，第7张幻灯片应插入对象文档“中国注册税务师协会章程.docx”");
                        scorePoint_5_1_2.setSolution("");
                        scorePoint_5_1_2.setTotalScore(0.3);
                        scorePoint_5_1_2.setWrongInfoTemplet("当前未插入对象文档“中国注册税务师协会章程.docx”");
                        scorePoint_5_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_5_1_2.getResult());
                        totalScore += scorePoint_5_1_2.getUserScore();
                        foreach (string info in scorePoint_5_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1.2异常!(" + ex.Message + ")");
                    }

                    #endregion

                    #region// 评分点5.1.3
                    GetPrs.GetPropertiesDelegate GetProperties_5_1_3 = delegate (ref PresentationDocument doc)
                    {
                        JObject properties=new JObject();

                        Slide slide_7 = Common.GetSlide(ref doc, 7);
                        GraphicFrame gf = slide_7?.CommonSlideData.ShapeTree.Elements<GraphicFrame>().Where(frame => frame.Descendants<OleObject>().Any()).FirstOrDefault();
                        if (gf != null)
                        {
                            // The frame was chosen for having an OleObject descendant, so
                            // FirstOrDefault here finds one. Only a direct OleObjectLink child of
                            // that object is looked at.
                            OleObjectLink link = gf.Descendants<OleObject>().FirstOrDefault().Elements<OleObjectLink>().FirstOrDefault();
                            if (link != null)
                            {
                                // The key is added only when the link carries an AutoUpdate
                                // attribute. A link without it therefore compares as a missing key
                                // rather than as false.
                                if (link.AutoUpdate != null)
                                {
                                    properties.Add("link_updateAutomatic", link.AutoUpdate.ToString());
                                }
                            }
                        }

                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoint_5_1_3 = new ScorePoint("5.1.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties_5_1_3, null, CheckPrs.CheckMode.Equal));
                        scorePoint_5_1_3.setDescription("PPT.pptx中，第7张幻灯片插入的对象文档”中国注册税务师协会章程.docx“应与原文档保持修改同步");
                        scorePoint_5_1_3.setSolution("");
                        scorePoint_5_1_3.setTotalScore(0.3);
                        scorePoint_5_1_3.setWrongInfoTemplet("当前对象文档“中国注册税务师协会章程.docx”未设置与原文档保持修改同步");
                        scorePoint_5_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_5_1_3.getResult());
                        totalScore += scorePoint_5_1_3.getUserScore();
                        foreach (string info in scorePoint_5_1_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点5.1.4
                    GetPrs.GetPropertiesDelegate GetProperties_5_1_4 = delegate (ref PresentationDocument doc)
                    {
                        JObject properties= new JObject();

                        Slide slide_7 = Common.GetSlide(ref doc, 7);
                        GraphicFrame gf = slide_7?.CommonSlideData.ShapeTree.Elements<GraphicFrame>().Where(frame => frame.Descendants<OleObject>().Any()).FirstOrDefault();
                        if (gf != null)
                        {
                            // Takes the first click hyperlink anywhere inside the OLE frame.
                            DocumentFormat.OpenXml.Drawing.HyperlinkOnClick hlink = gf.Descendants<DocumentFormat.OpenXml.Drawing.HyperlinkOnClick>().FirstOrDefault();
                            // Requires both an id and an action, and the action must contain
                            // "hlinkfile", so links to slides or web pages inside the frame add no
                            // "hlink" key.
                            if (hlink?.Id?.ToString() != null && hlink?.Action?.ToString() != null && hlink.Action.ToString().Contains("hlinkfile"))
                            {
                                foreach (HyperlinkRelationship hr in slide_7.SlidePart.HyperlinkRelationships)
                                {
                                    if (hr.Id == hlink.Id.ToString())
                                    {
                                        // Keeps the text after the last backslash of the
                                        // relationship URI, so a target stored as "folder\a.docx"
                                        // compares as "a.docx". The loop stops at the first
                                        // matching id.
                                        properties.Add("hlink", hr.Uri.ToString().Split('\\').Last());
                                        break;
                                    }
                                }
                            }
                        }

                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoint_5_1_4 = new ScorePoint("5.1.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties_5_1_4, null, CheckPrs.CheckMode.Equal));
                        scorePoint_5_1_4.setDescription("PPT.pptx中，第7张幻灯片插入的对象文档“中国注册税务师协会章程.docx”应链接到考生文件夹下的同名文档");
                        scorePoint_5_1_4.setSolution("");
                        scorePoint_5_1_4.setTotalScore(0.3);
                        scorePoint_5_1_4.setWrongInfoTemplet("当前对象文档“中国注册税务师协会章程.docx”未链接到外部的同名文档");
                        scorePoint_5_1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_5_1_4.getResult());
                        totalScore += scorePoint_5_1_4.getUserScore();
                        foreach (string info in scorePoint_5_1_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1.4异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点5.2.1
                    try
                    {
                        // Point 5.2.1 checks the layout of slide 8.
                        ScorePoint scorePoint_5_2_1 = new ScorePoint("5.2.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 8 }, false, CheckPrs.CheckMode.Equal));
                        scorePoint_5_2_1.setDescription("PPT.pptx中，第8张幻灯片应应用”标题和内容“版式");
                        scorePoint_5_2_1.setSolution("");
                        scorePoint_5_2_1.setTotalScore(0.3);
                        scorePoint_5_2_1.setWrongInfoTemplet("当前版式为“{userValue}”");
                        scorePoint_5_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_5_2_1.getResult());
                        totalScore += scorePoint_5_2_1.getUserScore();
                        foreach (string info in scorePoint_5_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点5.2.2
                    try
                    {
                        // Point 5.2.2 compares the title placeholder of slide 8 under the key
                        // "8_sp". {userValue} shows the candidate's title text.
                        ScorePoint scorePoint_5_2_2 = new ScorePoint("5.2.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 8 }, "", "title", new List<string>{ "标题"}, 1, new List<string> { "8_sp" }, CheckPrs.CheckMode.Equal));
                        scorePoint_5_2_2.setDescription("PPT.pptx中，第8张幻灯片的标题应为“组织结构”");
                        scorePoint_5_2_2.setSolution("");
                        scorePoint_5_2_2.setTotalScore(0.3);
                        scorePoint_5_2_2.setWrongInfoTemplet("当前标题为“{userValue}”");
                        scorePoint_5_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_5_2_2.getResult());
                        totalScore += scorePoint_5_2_2.getUserScore();
                        foreach (string info in scorePoint_5_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点5.2.3
                    try
                    {
                        // Point 5.2.3 checks the SmartArt layout on slide 8. The numbers -360000,
                        // -360000, 12552000, 7218000 and 1 are passed the same way to every
                        // SmartArt call from 5.2.3 to 5.2.7, so a change to one should be copied
                        // to the others.
                        ScorePoint scorePoint_5_2_3 = new ScorePoint("5.2.3", CheckPrs.CheckSmartArtLayoutPart(ref user_doc, ref answer_doc, 8, -360000, -360000, 12552000, 7218000, 1, CheckPrs.CheckMode.Equal));
                        scorePoint_5_2_3.setDescription("PPT.pptx中，第8张幻灯片下方的内容框应存在一个“组织结构图”的SmartArt图形");
                        scorePoint_5_2_3.setSolution("");
                        scorePoint_5_2_3.setTotalScore(0.3);
                        scorePoint_5_2_3.setWrongInfoTemplet("当前SmartArt的布局未设置为“组织结构图”");
                        scorePoint_5_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_5_2_3.getResult());
                        totalScore += scorePoint_5_2_3.getUserScore();
                        foreach (string info in scorePoint_5_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点5.2.4
                    GetPrs.GetPropertiesDelegate GetProperties_5_2_4 = delegate (ref PresentationDocument doc)
                    {
                        JObject properties = new JObject();

                        // Only the keys returned by GetSmartArtData are kept and every value is
                        // blanked to "". Point 5.2.4 therefore compares the node structure alone,
                        // and node text is left to 5.2.5.
                        foreach (KeyValuePair<string, JToken> item in GetPrs.GetSmartArtData(ref doc, 8, -360000, -360000, 12552000, 7218000, 1))
                        {
                            properties.Add(item.Key, "");
                        }

                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoint_5_2_4 = new ScorePoint("5.2.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties_5_2_4, null, CheckPrs.CheckMode.Equal));
                        scorePoint_5_2_4.setDescription("PPT.pptx中，第8张幻灯片中插入的SmartArt图形的结构应与样例图一致");
                        scorePoint_5_2_4.setSolution("");
                        scorePoint_5_2_4.setTotalScore(0.5);
                        scorePoint_5_2_4.setWrongInfoTemplet("当前SmartArt的结构与样例不一致");
                        scorePoint_5_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_5_2_4.getResult());
                        totalScore += scorePoint_5_2_4.getUserScore();
                        foreach (string info in scorePoint_5_2_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2.4异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点5.2.5
                    try
                    {
                        // Point 5.2.5 compares the full SmartArt data, text included, with no key
                        // filter (null). It weighs 0.4.
                        ScorePoint scorePoint_5_2_5 = new ScorePoint("5.2.5", CheckPrs.CheckSmartArtData(ref user_doc, ref answer_doc, 8, -360000, -360000, 12552000, 7218000, 1, null, CheckPrs.CheckMode.Equal));
                        scorePoint_5_2_5.setDescription("PPT.pptx中，第8张幻灯片中插入的SmartArt图形相应文本框中的内容应与样例图一致");
                        scorePoint_5_2_5.setSolution("");
                        scorePoint_5_2_5.setTotalScore(0.4);
                        scorePoint_5_2_5.setWrongInfoTemplet("当前SmartArt的内容未设置正确");
                        scorePoint_5_2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_5_2_5.getResult());
                        totalScore += scorePoint_5_2_5.getUserScore();
                        foreach (string info in scorePoint_5_2_5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2.5异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点5.2.6
                    try
                    {
                        // Point 5.2.6 is one of only two points that use NotEqual, here against
                        // the fixed colour string "accent111200" instead of an exact match.
                        ScorePoint scorePoint_5_2_6 = new ScorePoint("5.2.6", CheckPrs.CheckSmartArtColor(ref user_doc, ref answer_doc, 8, -360000, -360000, 12552000, 7218000, 1, "accent111200", CheckPrs.CheckMode.NotEqual));
                        scorePoint_5_2_6.setDescription("PPT.pptx中，第8张幻灯片中插入的SmartArt图形应更改默认的颜色");
                        scorePoint_5_2_6.setSolution("");
                        scorePoint_5_2_6.setTotalScore(0.3);
                        scorePoint_5_2_6.setWrongInfoTemplet("当前SmartArt的颜色未更改");
                        scorePoint_5_2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_5_2_6.getResult());
                        totalScore += scorePoint_5_2_6.getUserScore();
                        foreach (string info in scorePoint_5_2_6.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2.6异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点5.2.7
                    try
                    {
                        // Point 5.2.7 uses NotEqual against the fixed style string "simple10100",
                        // the second of the two points that do.
                        ScorePoint scorePoint_5_2_7 = new ScorePoint("5.2.7", CheckPrs.CheckSmartArtStyle(ref user_doc, ref answer_doc, 8, -360000, -360000, 12552000, 7218000, 1, "simple10100", CheckPrs.CheckMode.NotEqual));
                        scorePoint_5_2_7.setDescription("PPT.pptx中，第8张幻灯片中插入的SmartArt图形应更改默认的样式");
                        scorePoint_5_2_7.setSolution("");
                        scorePoint_5_2_7.setTotalScore(0.3);
                        scorePoint_5_2_7.setWrongInfoTemplet("当前SmartArt的样式未更改");
                        scorePoint_5_2_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_5_2_7.getResult());
                        totalScore += scorePoint_5_2_7.getUserScore();
                        foreach (string info in scorePoint_5_2_7.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2.7异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点5.3.1
                    try
                    {
                        // Point 5.3.1 reads SmartArt animation 1 on slide 8, with no placeholder
                        // name list, and compares the preset id, the tav1 values of both anim
                        // elements, the transition and the filter.
                        ScorePoint scorePoint_5_3_1 = new ScorePoint("5.3.1", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 8, "", null, 1, 1, new List<int> { 1 },
                                                    new List<string> { "1_cTn_presetID", "1_anim0_tavLst_tav1_val_strVal_val", "1_anim1_tavLst_tav1_val_strVal_val", "1_animEffect_transition", "1_animEffect_filter" }, CheckPrs.CheckMode.Equal));
                        scorePoint_5_3_1.setDescription("PPT.pptx中，第8张幻灯片中插入的SmartArt图形应设置“飞入”的进入动画效果");
                        scorePoint_5_3_1.setSolution("");
                        scorePoint_5_3_1.setTotalScore(0.3);
                        scorePoint_5_3_1.setWrongInfoTemplet("当前SmartArt未设置“飞入”动画效果");
                        scorePoint_5_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_5_3_1.getResult());
                        totalScore += scorePoint_5_3_1.getUserScore();
                        foreach (string info in scorePoint_5_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点5.3.2
                    try
                    {
                        // Point 5.3.2 compares the preset id and the tav0 values of both anim
                        // elements of animation 1. The description ties these to the fly-in
                        // direction.
                        ScorePoint scorePoint_5_3_2 = new ScorePoint("5.3.2", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 8, "", null, 1, 1, new List<int> { 1 },
                                                    new List<string> { "1_cTn_presetID", "1_anim0_tavLst_tav0_val_strVal_val", "1_anim1_tavLst_tav0_val_strVal_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint_5_3_2.setDescription("PPT.pptx中，第8张幻灯片中插入的SmartArt图形设置的“飞入”动画效果“方向”应设置为“自底部”");
                        scorePoint_5_3_2.setSolution("");
                        scorePoint_5_3_2.setTotalScore(0.3);
                        scorePoint_5_3_2.setWrongInfoTemplet("当前SmartArt的动画效果未设置为“自底部”");
                        scorePoint_5_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_5_3_2.getResult());
                        totalScore += scorePoint_5_3_2.getUserScore();
                        foreach (string info in scorePoint_5_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region // 评分点5.3.3
                    try
                    {
                        // Point 5.3.3 compares only the diagram build setting
                        // "1_bldGraphic_bldSub_bldDgm_bld" of animation 1.
                        ScorePoint scorePoint_5_3_3 = new ScorePoint("5.3.3", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 8, "", null, 1, 1, new List<int> { 1 },
                                                    new List<string> { "1_bldGraphic_bldSub_bldDgm_bld" }, CheckPrs.CheckMode.Equal));
                        scorePoint_5_3_3.setDescription("PPT.pptx中，第8张幻灯片中插入的SmartArt图形设置的“飞入”动画效果“序列”应设置为“一次级别”");
                        scorePoint_5_3_3.setSolution("");
                        scorePoint_5_3_3.setTotalScore(0.3);
                        scorePoint_5_3_3.setWrongInfoTemplet("当前SmartArt的动画序列未设置为“一次级别”");
                        scorePoint_5_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_5_3_3.getResult());
                        totalScore += scorePoint_5_3_3.getUserScore();
                        foreach (string info in scorePoint_5_3_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点5.3.4
                    try
                    {
                        // Point 5.3.4 uses animation number -1, and every key carries the "-1_"
                        // prefix. It compares the preset id, the tav0 values, the transition and
                        // the filter.
                        ScorePoint scorePoint_5_3_4 = new ScorePoint("5.3.4", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 8, "", null, 1, 1, new List<int> { -1 },
                                                    new List<string> { "-1_cTn_presetID", "-1_anim0_tavLst_tav0_val_strVal_val", "-1_anim1_tavLst_tav0_val_strVal_val", "-1_animEffect_transition", "-1_animEffect_filter" }, CheckPrs.CheckMode.Equal));
                        scorePoint_5_3_4.setDescription("PPT.pptx中，第8张幻灯片中插入的SmartArt图形应设置“飞出”的退出动画效果");
                        scorePoint_5_3_4.setSolution("");
                        scorePoint_5_3_4.setTotalScore(0.3);
                        scorePoint_5_3_4.setWrongInfoTemplet("当前SmartArt未设置“飞出”动画效果");
                        scorePoint_5_3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_5_3_4.getResult());
                        totalScore += scorePoint_5_3_4.getUserScore();
                        foreach (string info in scorePoint_5_3_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3.4异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点5.3.5
                    try
                    {
                        // Point 5.3.5 compares the preset id and the tav1 values of animation -1.
                        // This is the reverse of 5.3.1 and 5.3.2, where tav1 goes with the effect
                        // check and tav0 with the direction check.
                        ScorePoint scorePoint_5_3_5 = new ScorePoint("5.3.5", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 8, "", null, 1, 1, new List<int> { -1 },
                                                    new List<string> { "-1_cTn_presetID", "-1_anim0_tavLst_tav1_val_strVal_val", "-1_anim1_tavLst_tav1_val_strVal_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint_5_3_5.setDescription("PPT.pptx中，第8张幻灯片中插入的SmartArt图形设置的“飞出”动画效果“方向”应设置为“到底部”");
                        scorePoint_5_3_5.setSolution("");
                        scorePoint_5_3_5.setTotalScore(0.3);
                        scorePoint_5_3_5.setWrongInfoTemplet("当前SmartArt的退出动画的方向未设置为“到底部”");
                        scorePoint_5_3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_5_3_5.getResult());
                        totalScore += scorePoint_5_3_5.getUserScore();
                        foreach (string info in scorePoint_5_3_5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3.5异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点5.3.6
                    try
                    {
                        // Point 5.3.6 compares the preset class together with the diagram build
                        // setting of animation -1.
                        ScorePoint scorePoint_5_3_6 = new ScorePoint("5.3.6", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 8, "", null, 1, 1, new List<int> { -1 },
                                                    new List<string> { "-1_cTn_presetClass", "-1_bldGraphic_bldSub_bldDgm_bld" }, CheckPrs.CheckMode.Equal));
                        scorePoint_5_3_6.setDescription("PPT.pptx中，第8张幻灯片中插入的SmartArt图形设置的“飞出”动画效果“序列”应设置为“一次级别”");
                        scorePoint_5_3_6.setSolution("");
                        scorePoint_5_3_6.setTotalScore(0.3);
                        scorePoint_5_3_6.setWrongInfoTemplet("当前SmartArt的退出动画的“序列”未设置为“一次级别”");
                        scorePoint_5_3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_5_3_6.getResult());
                        totalScore += scorePoint_5_3_6.getUserScore();
                        foreach (string info in scorePoint_5_3_6.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3.6异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点5.3.7
                    try
                    {
                        // Point 5.3.7 compares the preset class together with the diagram "rev"
                        // flag of animation -1. It weighs 0.4.
                        ScorePoint scorePoint_5_3_7 = new ScorePoint("5.3.7", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 8, "", null, 1, 1, new List<int> { -1 },
                                                    new List<string> { "-1_cTn_presetClass", "-1_bldGraphic_bldSub_bldDgm_rev" }, CheckPrs.CheckMode.Equal));
                        scorePoint_5_3_7.setDescription("PPT.pptx中，第8张幻灯片中插入的SmartArt图形设置的“飞出”动画效果应设置“倒序”");
                        scorePoint_5_3_7.setSolution("");
                        scorePoint_5_3_7.setTotalScore(0.4);
                        scorePoint_5_3_7.setWrongInfoTemplet("当前SmartArt的退出动画效果未设置“倒序”");
                        scorePoint_5_3_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_5_3_7.getResult());
                        totalScore += scorePoint_5_3_7.getUserScore();
                        foreach (string info in scorePoint_5_3_7.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3.7异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点6.1
                    try
                    {
                        // Point 6.1 checks the layout of slide 9.
                        ScorePoint scorePoint_6_1 = new ScorePoint("6.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 9 }, false, CheckPrs.CheckMode.Equal));
                        scorePoint_6_1.setDescription("PPT.pptx中，第9张幻灯片应应用”仅标题“版式");
                        scorePoint_6_1.setSolution("");
                        scorePoint_6_1.setTotalScore(0.3);
                        scorePoint_6_1.setWrongInfoTemplet("当前版式为“{userValue}”");
                        scorePoint_6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_6_1.getResult());
                        totalScore += scorePoint_6_1.getUserScore();
                        foreach (string info in scorePoint_6_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点6.2
                    try
                    {
                        // Slide 11 is checked, the slide named in the description.
                        ScorePoint scorePoint_6_2 = new ScorePoint("6.2", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 11 }, false, CheckPrs.CheckMode.Equal));
                        // Apart from the slide number and the id, this block is identical to 6.1.
                        scorePoint_6_2.setDescription("PPT.pptx中，第11张幻灯片应应用”仅标题“版式");
                        scorePoint_6_2.setSolution("");
                        scorePoint_6_2.setTotalScore(0.3);
                        scorePoint_6_2.setWrongInfoTemplet("当前版式为“{userValue}”");
                        scorePoint_6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_6_2.getResult());
                        totalScore += scorePoint_6_2.getUserScore();
                        foreach (string info in scorePoint_6_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点6.3
                    // Point 6.3 gathers the image hashes of every top-level Picture on slides 10,
                    // 11 and 12. Pictures inside groups are not read. The three blocks below
                    // differ only in the slide number.
                    GetPrs.GetPropertiesDelegate GetProperties_6_3 = delegate (ref PresentationDocument doc)
                    {
                        JObject properties = new JObject();

                        List<string> images = new List<string>();
                        // A missing slide yields a null part, so pictures is null and that slide
                        // adds nothing.
                        SlidePart slidePart = Common.GetSlidePart(ref doc, 10);
                        IEnumerable<Picture> pictures = slidePart?.Slide.CommonSlideData.ShapeTree.Elements<Picture>();
                        if (pictures != null)
                        {
                            foreach (Picture pic in pictures)
                            {
                                // Each picture's embedded relationship id is resolved to its
                                // ImagePart, and Common.GetImageHash reduces the image to a
                                // string.
                                string hash= Common.GetImageHash(slidePart.GetPartById(pic.BlipFill.Blip.Embed) as ImagePart);
                                images.Add(hash);
                            }
                        }
                        slidePart = Common.GetSlidePart(ref doc, 11);
                        pictures = slidePart?.Slide.CommonSlideData.ShapeTree.Elements<Picture>();
                        if (pictures != null)
                        {
                            foreach (Picture pic in pictures)
                            {
                                string hash= Common.GetImageHash(slidePart.GetPartById(pic.BlipFill.Blip.Embed) as ImagePart);
                                images.Add(hash);
                            }
                        }
                        slidePart = Common.GetSlidePart(ref doc, 12);
                        pictures = slidePart?.Slide.CommonSlideData.ShapeTree.Elements<Picture>();
                        if (pictures != null)
                        {
                            foreach (Picture pic in pictures)
                            {
                                string hash= Common.GetImageHash(slidePart.GetPartById(pic.BlipFill.Blip.Embed) as ImagePart);
                                images.Add(hash);
                            }
                        }
                        // Sorting makes the result independent of which slide or order a picture
                        // is in. Twelve images spread 4, 4, 4 or 6, 3, 3 produce the same keys "0"
                        // to "11", and the slide split is left to 6.4.
                        images.Sort();
                        // Keys are the positions after sorting. If the candidate has 11 pictures
                        // against the answer's 12, key "11" is missing and every hash after the
                        // first difference shifts by one position.
                        for (int i = 0; i < images.Count; i++)
                        {
                            properties.Add(i.ToString(), images[i]);
                        }

                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoint_6_3 = new ScorePoint("6.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties_6_3, null, CheckPrs.CheckMode.Equal));
                        scorePoint_6_3.setDescription("PPT.pptx中，第10-12张幻灯片应包含“1.png”~“12.png”这12张图片");
                        scorePoint_6_3.setSolution("");
                        scorePoint_6_3.setTotalScore(0.3);
                        scorePoint_6_3.setWrongInfoTemplet("当前第10-12张幻灯片的图片未设置正确");
                        scorePoint_6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_6_3.getResult());
                        totalScore += scorePoint_6_3.getUserScore();
                        foreach (string info in scorePoint_6_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点6.4
                    GetPrs.GetPropertiesDelegate GetProperties_6_4 = delegate (ref PresentationDocument doc)
                    {
                        JObject properties = new JObject();

                        // Counts direct Picture children of each slide's shape tree. A missing
                        // slide gives a null count through ?., which is stored as a null value
                        // instead of throwing.
                        properties.Add("10", Common.GetSlide(ref doc, 10)?.CommonSlideData.ShapeTree.Elements<Picture>().Count());
                        properties.Add("11", Common.GetSlide(ref doc, 11)?.CommonSlideData.ShapeTree.Elements<Picture>().Count());
                        properties.Add("12", Common.GetSlide(ref doc, 12)?.CommonSlideData.ShapeTree.Elements<Picture>().Count());

                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoint_6_4 = new ScorePoint("6.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties_6_4, null, CheckPrs.CheckMode.Equal));
                        scorePoint_6_4.setDescription("PPT.pptx中，第10-12张幻灯片中应设置每张幻灯片4张图片");
                        scorePoint_6_4.setSolution("");
                        scorePoint_6_4.setTotalScore(0.3);
                        scorePoint_6_4.setWrongInfoTemplet("当前第{key}张幻灯片未包含4张图片");
                        scorePoint_6_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_6_4.getResult());
                        totalScore += scorePoint_6_4.getUserScore();
                        foreach (string info in scorePoint_6_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.4异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点6.5
                    GetPrs.GetPropertiesDelegate GetProperties_6_5 = delegate (ref PresentationDocument doc)
                    {
                        // Point 6.5 reads the title placeholders of slides 10, 11 and 12 under the
                        // keys "10_sp" to "12_sp".
                        JObject properties = GetPrs.GetShapeProperties(ref doc, new List<int> { 10, 11, 12 }, "", "title", new List<string> { "标题" }, 1, new List<string> { "10_sp", "11_sp", "12_sp" });
                        foreach (KeyValuePair<string, JToken> item in properties)
                        {
                            // Treats an empty value and the text "False" the same by writing ""
                            // for both, so a title that is blank and one reported as "False"
                            // compare equal.
                            if ((item.Value.ToString().Length == 0) || (item.Value.ToString() == "False"))
                            {
                                properties[item.Key] = "";
                            }
                        }
                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoint_6_5 = new ScorePoint("6.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties_6_5,null, CheckPrs.CheckMode.Equal));
                        scorePoint_6_5.setDescription("PPT.pptx中，第10-12张幻灯片应不包含标题");
                        scorePoint_6_5.setSolution("");
                        scorePoint_6_5.setTotalScore(0.3);
                        scorePoint_6_5.setWrongInfoTemplet("当前第{key}张幻灯片包含了标题");
                        scorePoint_6_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_6_5.getResult());
                        totalScore += scorePoint_6_5.getUserScore();
                        JArray tmp_6_5 = new JArray();
                        foreach (string info in scorePoint_6_5.getWrongInfo())
                        {
                            // Only "_sp" is removed. Slides 10 to 12 have no negative numbers, so
                            // no "倒数第" rewrite is needed here.
                            string info_ = info.Replace("_sp", "");
                            wrongInfo.Add(info_);
                            tmp_6_5.Add(info_);
                        }
                        scorePoint_6_5.setWrongInfo(tmp_6_5);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点7.1
                    try
                    {
                        // Point 7.1 checks the layout of slide 15.
                        ScorePoint scorePoint_7_1 = new ScorePoint("7.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 15 }, false, CheckPrs.CheckMode.Equal));
                        scorePoint_7_1.setDescription("PPT.pptx中，第15张幻灯片应应用”图片与标题“版式");
                        scorePoint_7_1.setSolution("");
                        scorePoint_7_1.setTotalScore(0.3);
                        scorePoint_7_1.setWrongInfoTemplet("当前版式为“{userValue}”");
                        scorePoint_7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_7_1.getResult());
                        totalScore += scorePoint_7_1.getUserScore();
                        foreach (string info in scorePoint_7_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点7.2
                    try
                    {
                        // Point 7.2 asks CheckHyperlink for the link found on slide 15 by the text
                        // "http", with no placeholder filter.
                        ScorePoint scorePoint_7_2 = new ScorePoint("7.2", CheckPrs.CheckHyperlink(ref user_doc, ref answer_doc, 15, "http", "", null, 1, "", null, CheckPrs.CheckMode.Equal));
                        scorePoint_7_2.setDescription("PPT.pptx中，“http//www.cctaa.cn”应链接到相应的网址");
                        scorePoint_7_2.setSolution("");
                        scorePoint_7_2.setTotalScore(0.3);
                        scorePoint_7_2.setWrongInfoTemplet("当前网址http://www.cctaa.cn的超链接未设置正确");
                        scorePoint_7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_7_2.getResult());
                        totalScore += scorePoint_7_2.getUserScore();
                        foreach (string info in scorePoint_7_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点7.3
                    try
                    {
                        // Point 7.3 locates a picture on slide 15 with the fixed numbers 0, 0,
                        // 12192000 and 6858000 and compares its image hash with the answer's.
                        ScorePoint scorePoint_7_3 = new ScorePoint("7.3", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 15, 0, 0, 12192000, 6858000, new List<string> { "image_hash" }, CheckPrs.CheckMode.Equal));
                        scorePoint_7_3.setDescription("PPT.pptx中，第15张幻灯片右侧的图片框中应插入图片“map.gif”");
                        scorePoint_7_3.setSolution("");
                        scorePoint_7_3.setTotalScore(0.3);
                        scorePoint_7_3.setWrongInfoTemplet("当前右侧图片框中未插入图片“map.gif”");
                        scorePoint_7_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_7_3.getResult());
                        totalScore += scorePoint_7_3.getUserScore();
                        foreach (string info in scorePoint_7_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点7.4
                    try
                    {
                        // Point 7.4 uses the same picture lookup as 7.3 but compares the preset
                        // geometry and the solid RGB fill instead of the image.
                        ScorePoint scorePoint_7_4 = new ScorePoint("7.4", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 15, 0, 0, 12192000, 6858000, new List<string> { "pic_spPr_prstGeom_prst", "pic_spPr_solidFill_srgbClr_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint_7_4.setDescription("PPT.pptx中，第15张幻灯片中插入的图片“map.gif”图片样式应设置为“剪去对角，白色”");
                        scorePoint_7_4.setSolution("");
                        scorePoint_7_4.setTotalScore(0.3);
                        scorePoint_7_4.setWrongInfoTemplet("当前图片未设置样式“剪去对角, 白色”");
                        scorePoint_7_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_7_4.getResult());
                        totalScore += scorePoint_7_4.getUserScore();
                        foreach (string info in scorePoint_7_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.4异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点8.1
                    try
                    {
                        // Point 8.1 passes the single number 2 to CheckSectionSetting. The
                        // description speaks of slides 3 to 8 and the name "概况", and the
                        // comparison against the answer decides whether that holds.
                        ScorePoint scorePoint_8_1 = new ScorePoint("8.1", CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int> { 2 }, null, CheckPrs.CheckMode.Equal));
                        scorePoint_8_1.setDescription("PPT.pptx中，第3~8张幻灯片应设置为一节，节名称为“概况”");
                        scorePoint_8_1.setSolution("");
                        scorePoint_8_1.setTotalScore(0.3);
                        scorePoint_8_1.setWrongInfoTemplet("当前第3-8张幻灯片未分为一节，或者节名称未设置正确");
                        scorePoint_8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_8_1.getResult());
                        totalScore += scorePoint_8_1.getUserScore();
                        foreach (string info in scorePoint_8_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点8.2
                    try
                    {
                        // Point 8.2 passes section number 3. The description speaks of slides 9 to
                        // 12 and the name "服务".
                        ScorePoint scorePoint_8_2 = new ScorePoint("8.2", CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int> { 3 }, null, CheckPrs.CheckMode.Equal));
                        scorePoint_8_2.setDescription("PPT.pptx中，第9~12张幻灯片应设置为一节，节名称为“服务”");
                        scorePoint_8_2.setSolution("");
                        scorePoint_8_2.setTotalScore(0.3);
                        scorePoint_8_2.setWrongInfoTemplet("当前第9-12张幻灯片未设置为一节，或者节名称未设置正确");
                        scorePoint_8_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_8_2.getResult());
                        totalScore += scorePoint_8_2.getUserScore();
                        foreach (string info in scorePoint_8_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region// 评分点8.3
                    try
                    {
                        // Point 8.3 passes the numbers 1 and 15 to CheckTransition, the last point
                        // in the sequence.
                        ScorePoint scorePoint_8_3 = new ScorePoint("8.3", CheckPrs.CheckTransition(ref user_doc, ref answer_doc, 1, 15, CheckPrs.CheckMode.Equal));
                        scorePoint_8_3.setDescription("PPT.pptx中，所有节应应用不同的切换方式");
                        scorePoint_8_3.setSolution("");
                        scorePoint_8_3.setTotalScore(0.3);
                        scorePoint_8_3.setWrongInfoTemplet("当前所有节未设置不同的切换效果");
                        scorePoint_8_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_8_3.getResult());
                        totalScore += scorePoint_8_3.getUserScore();
                        foreach (string info in scorePoint_8_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.3异常!(" + ex.Message + ")");
                    }

                    #endregion

                    #region// 关闭文件
                    // The answer document is closed only inside the block that needed it. If it
                    // never opened, this line is not reached.
                    answer_doc.Close();
                    #endregion
                }
                // The candidate document is closed whether or not the answer file opened. This
                // runs before the JSON is built, so both files are released before the method
                // returns.
                user_doc.Close();
            }
            #endregion

            // 将每个评分点的结果加入到Json中，抛给前端
            if (data.HasValues)
            {
                // The key "data" appears only when at least one point finished. Callers must
                // handle its absence, for example when a file failed to open.
                results.Add("data", data);
            }
            // 将附加信息加入到Json中，抛给前端
            if (openDocErrors.Any())
            {
                // Added only when opening produced messages, so a clean open leaves no
                // "OpenDocErrors" key.
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                // Added only when some point reported a wrong answer or threw.
                results.Add("WrongInfo", wrongInfo);
            }
            // 将总得分加入到Json中，抛给前端
            results.Add("Score", totalScore);
            // Equals the number of points that finished, at most sixty-two. It is 0 when no points
            // ran.
            results.Add("Count", data.Count);
            // Fixed value, added on every call along with Score and Count.
            results.Add("Style", "Table");
            return results;
        }
        #endregion
    }
}
