/*
 * Grades a submitted Word document against an answer document for one exercise and returns a JSON
 * report. Check opens the user's file and the answer file with Common.Open, then runs a fixed
 * sequence of scoring points. Each point builds a ScorePoint from a CheckPrs comparison of the two
 * documents, often through a local delegate that pulls values out of a document with GetPrs
 * helpers or by walking the OpenXML tree. It then sets the point's text and weight, appends its
 * result to data, adds its score to totalScore and copies its messages into wrongInfo. Every point
 * has its own try/catch, so one throwing check records a message and the rest still run. Both
 * documents are closed before the report is put together from the shared result fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Document = DocumentFormat.OpenXml.Wordprocessing.Document;
using Paragraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;
using Text = DocumentFormat.OpenXml.Wordprocessing.Text;
using Run = DocumentFormat.OpenXml.Wordprocessing.Run;
using DocProperties = DocumentFormat.OpenXml.Drawing.Wordprocessing.DocProperties;
using GradientStopList = DocumentFormat.OpenXml.Drawing.GradientStopList;
using LuminanceModulation = DocumentFormat.OpenXml.Drawing.LuminanceModulation;
using LuminanceOffset = DocumentFormat.OpenXml.Drawing.LuminanceOffset;
using ChartReference = DocumentFormat.OpenXml.Drawing.Charts.ChartReference;
using DocumentFormat.OpenXml.Validation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Word.Questions
{
    /// <summary>
    /// Holds its report in instance fields that Check fills and never clears, so scores and
    /// messages from a second Check call on the same instance pile onto the first.
    /// </summary>
    class question_141415
    {
        #region 模板信息

        /// <summary>
        /// Running sum of every point's getUserScore. The weights set with setTotalScore or
        /// TotalScore across the 47 points below add up to 30 (for example 0.5 for 1.1, 2.5 for
        /// 3.5.1, 1 each for 5.1 to 5.3).
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// The expected name of the submitted file; Common.Open pairs it with the user folder path,
        /// and 1.1 checks that it exists there.
        /// </summary>
        private const string user_file = "Word.docx";
        /// <summary>
        /// Used only in the text of point 1.1, where Split('.')[0] turns "Word素材.docx" into
        /// "Word素材" before ".docx" is put back by the format string.
        /// </summary>
        private const string source_file = "Word素材.docx";
        /// <summary>
        /// Same file name as user_file; the two documents are told apart only by the folder path
        /// that Check receives for each.
        /// </summary>
        private const string answer_file = "Word.docx";
        /// <summary>
        /// user_doc and answer_doc are filled by Common.Open through ref and are closed again at
        /// the end of Check, answer first and user second.
        /// </summary>
        WordprocessingDocument user_doc, source_doc, answer_doc;

        /// <summary>
        /// Returns a fixed string whatever the state of the object.
        /// </summary>
        public string Availability() { return "available"; }
        /// <summary>
        /// Returns the result JObject described at the bottom of the method. Scoring runs only when
        /// both the user document and the answer document open; if either fails, data stays empty
        /// and only Count, Score and Style (plus any open errors) are reported.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            #region 相关代码
            // openDocErrors is passed by reference so Common.Open can write into it or replace it;
            // whatever it holds afterwards is reported under "OpenDocErrors".
            if (Common.Open(user_file_path, user_file, ref user_doc, ref this.openDocErrors, false))
            {
                // Opened only after the user document opened. If this call fails, every scoring
                // point is skipped, but user_doc is still closed.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref this.openDocErrors, false))
                {
                    #region  评分点

                    #region 1.1 文件保存 0.5分
                    // Point 1.1 checks only that the user file exists under the given path and
                    // does not look inside it.
                    try
                    {
                        ScorePoint sp1_1 = new ScorePoint("1.1", CheckPrs.CheckFileExists(user_file_path, user_file));
                        // With the constants above this reads 文档“Word素材.docx”应另存为“Word.docx”.
                        sp1_1.setDescription(String.Format("文档“{0}.docx”应另存为“{1}”", source_file.Split('.')[0], user_file));
                        sp1_1.setSolution("");
                        sp1_1.setTotalScore(0.5);
                        sp1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_1.setWrongInfoTemplet(String.Format("当前未存在“{0}”", user_file));
                        // Each point follows the same order: getResult is appended to data before
                        // getUserScore and getWrongInfo are read, and all three happen only after
                        // the setters, so the weight, mode and message template are already in
                        // place when the result is taken.
                        data.Add(sp1_1.getResult());
                        // A point that throws before this line adds nothing to data or to
                        // totalScore, so Count then falls short of 47.
                        this.totalScore += sp1_1.getUserScore();
                        foreach (string wrongInfo in sp1_1.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        // The exception message is kept in the report under WrongInfo together
                        // with the point number, so a failing check shows up next to ordinary
                        // grading messages instead of stopping the whole run.
                        this.wrongInfo.Add(String.Format("评分点1.1异常!({0})", e.Message));
                    }
                    #endregion

                    #region 2.1.1 修改标题1、标题2、标题3样式

                    #region 2.1.1 判断“标题1”、“标题2”、“标题3”样式格式

                    try
                    {
                        // The three built-in heading styles are looked up by these names in both
                        // documents.
                        List<string> sty_owns = new List<string> {
                        "heading 1",
                        "heading 2",
                        "heading 3"
                    };
                        // The 18 property keys are read from each of the three styles in the user
                        // and the answer document and compared with Mode.EQUAL. The key strings
                        // are passed exactly as written, so a change to any of them changes which
                        // style property gets read.
                        ScorePoint sp21 = new ScorePoint("2.1.1", CheckPrs.CheckStylesProperties(ref user_doc, ref answer_doc, sty_owns, new List<string>
                    {
                        "keepNext",
                        "pBdr_bottom_val",
                        "pBdr_bottom_color",
                        "pBdr_bottom_sz",
                        "pBdr_bottom_space",
                        "spacing_before",
                        "spacing_after",
                        "spacing_line",
                        "spacing_lineRule",
                        "jc_val",
                        "outlineLvl _val",
                        "rFonts_ascii",
                        "rFonts_eastAsia",
                        "color_val",
                        "shd_val",
                        "shd_color",
                        "shd_fill",
                        "shd_themeFill"
                    }, true, CheckPrs.Mode.EQUAL));
                        sp21.setDescription(String.Format("{0}中，应存在“样式.docx”中的“标题1”、“标题2”、“标题3”样式", user_file));
                        sp21.setSolution("");
                        // The three heading styles share a single 0.6 weight, so a mismatch in any
                        // one style property affects the whole point.
                        sp21.setTotalScore(0.6);
                        sp21.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The template has no {key} placeholder, so the message is the same
                        // whichever style or property differed.
                        sp21.setWrongInfoTemplet("当前未替换为“样式.docx”中的“标题1”、“标题2”、“标题3”样式");
                        data.Add(sp21.getResult());
                        this.totalScore += sp21.getUserScore();
                        foreach (string wrongInfo in sp21.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add(String.Format("评分点2.1.1异常!({0})", e.Message));
                    }
                    #endregion

                    #region 2.2.1 正文首行缩进2字符
                    try
                    {
                        // Only the first-line indent in characters of the Normal style is
                        // compared; the font and size checks below are separate points, so each
                        // Normal property earns its own 0.5.
                        ScorePoint sp22 = new ScorePoint("2.2.1", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "Normal", new List<string> { "ind_firstLineChars" }, true, CheckPrs.Mode.EQUAL));
                        sp22.setDescription(String.Format("{0}中，“正文”样式的格式应修改为首行缩进2字符", user_file));
                        sp22.setSolution("");
                        sp22.setTotalScore(0.5);
                        sp22.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // {key} is left in the template for ScorePoint to fill; the text around it
                        // names the Normal style.
                        sp22.setWrongInfoTemplet("当前“正文”样式{key}设置错误");
                        data.Add(sp22.getResult());
                        this.totalScore += sp22.getUserScore();
                        foreach (string wrongInfo in sp22.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add(String.Format("评分点2.2.1异常!({0})", e.Message));
                    }
                    #endregion

                    #region 2.2.2 正文仿宋

                    try
                    {
                        // Reads only the East Asian font slot of the Normal style, so a change to
                        // the ASCII font alone does not affect this point.
                        ScorePoint sp22 = new ScorePoint("2.2.2", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "Normal", new List<string> { "rFonts_eastAsia" }, true, CheckPrs.Mode.EQUAL));
                        sp22.setDescription(String.Format("{0}中，“正文”样式的格式应修改为仿宋", user_file));
                        sp22.setSolution("");
                        sp22.setTotalScore(0.5);
                        sp22.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp22.setWrongInfoTemplet("当前“正文”样式{key}设置错误");
                        data.Add(sp22.getResult());
                        this.totalScore += sp22.getUserScore();
                        foreach (string wrongInfo in sp22.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add(String.Format("评分点2.2.2异常!({0})", e.Message));
                    }
                    #endregion

                    #region 2.2.3 正文五号字
                    try
                    {
                        ScorePoint sp22 = new ScorePoint("2.2.3", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "Normal", new List<string> { "sz_val" }, true, CheckPrs.Mode.EQUAL));
                        sp22.setDescription(String.Format("{0}中，“正文”样式的格式应修改为五号字", user_file));
                        sp22.setSolution("");
                        sp22.setTotalScore(0.5);
                        sp22.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp22.setWrongInfoTemplet("当前“正文”样式{key}设置错误");
                        data.Add(sp22.getResult());
                        this.totalScore += sp22.getUserScore();
                        foreach (string wrongInfo in sp22.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add(String.Format("评分点2.2.3异常!({0})", e.Message));
                    }
                    #endregion

                    #region 2.3.1 一、二、三、...段落应用标题1样式
                    try
                    {
                        // The six headings that are expected at level 1. Matching is by substring,
                        // so the numbering prefix or trailing text in the paragraph does not stop
                        // a match.
                        List<string> titles = new List<string> {
                        "指导方针、战略目标和总体部署",
                        "人才队伍建设主要任务",
                        "体制机制创新",
                        "重大政策",
                        "重大人才工程",
                        "组织实施"
                    };

                        // Builds the values object that CheckCustomProperties compares: for each
                        // paragraph with the heading 1 style, the first title in list order whose
                        // text is contained in the pair's key gets an entry set to "heading 1".
                        // For example, a heading 1 paragraph keyed "一、指导方针、战略目标和总体部署" sets
                        // values["指导方针、战略目标和总体部署"]. Titles that no heading 1 paragraph contains
                        // get no key at all, so a missing or differently styled heading shows up
                        // as a missing key on one side.
                        void fun1(ref WordprocessingDocument doc, ref JObject values)
                        {
                            IEnumerable<KeyValuePair<string, JToken>> _paras = GetPrs.GetParagraphsWithSpecifiedStyle(ref doc, "heading 1");
                            foreach (KeyValuePair<string, JToken> value in _paras)
                            {
                                // The break stops at the first matching title, so a paragraph
                                // containing two titles records only the one that comes earlier in
                                // the list.
                                foreach (string title in titles)
                                {
                                    if (value.Key.Contains(title))
                                    {
                                        // Repeated matches overwrite the same key with the same
                                        // value, so duplicate headings do not add entries.
                                        values[title] = "heading 1";
                                        break;
                                    }
                                }
                            }
                        }

                        // The local function captures titles and is handed to
                        // CheckCustomProperties along with both documents, so the same extraction
                        // logic is used for the user and the answer document.
                        ScorePoint sp23 = new ScorePoint("2.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, fun1, CheckPrs.Mode.EQUAL));
                        sp23.setDescription(String.Format("{0}中，一、二、三、...段落应用标题1样式", user_file));
                        sp23.setSolution("");
                        sp23.setTotalScore(0.6);
                        sp23.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp23.setWrongInfoTemplet("当前段落“{key}”样式设置错误");
                        data.Add(sp23.getResult());
                        this.totalScore += sp23.getUserScore();
                        foreach (string wrongInfo in sp23.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add(String.Format("评分点2.3.1异常!({0})", e.Message));
                    }
                    #endregion

                    #region 2.3.2 （一）、（二）、（三）...段落应用标题2样式
                    try
                    {
                        // The 34 expected level-2 headings. Some are short ("指导方针", "战略目标"), and
                        // because fun2 only scans heading 2 paragraphs, the longer heading 1 text
                        // that also contains them is never considered here.
                        List<string> titles = new List<string>
                    {
                        "指导方针",
                        "战略目标",
                        "总体部署",
                        "突出培养造就创新型科技人才",
                        "大力开发经济社会发展重点领域急需紧缺专门人才",
                        "统筹推进各类人才队伍建设",
                        "改进完善人才工作管理体制",
                        "创新人才工作机制",
                        "实施促进人才投资优先保证的财税金融政策",
                        "实施产学研合作培养创新人才政策",
                        "实施引导人才向农村基层和艰苦边远地区流动政策",
                        "实施人才创业扶持政策",
                        "实施有利于科技人员潜心研究和创新政策",
                        "实施推进党政人才、企业经营管理人才、专业技术人才合理流动政策",
                        "实施更加开放的人才政策",
                        "实施鼓励非公有制经济组织、新社会组织人才发展政策",
                        "实施促进人才发展的公共服务政策",
                        "实施知识产权保护政策",
                        "创新人才推进计划",
                        "青年英才开发计划",
                        "企业经营管理人才素质提升工程",
                        "高素质教育人才培养工程",
                        "文化名家工程",
                        "全民健康卫生人才保障工程",
                        "海外高层次人才引进计划",
                        "专业技术人才知识更新工程",
                        "国家高技能人才振兴计划",
                        "现代农业人才支撑计划",
                        "边远贫困地区、边疆民族地区和革命老区人才支持计划",
                        "高校毕业生基层培养计划",
                        "加强对《人才规划纲要》实施工作的组织领导",
                        "建立健全人才发展规划体系",
                        "营造实施《人才规划纲要》的良好社会环境",
                        "加强人才工作基础性建设"
                    };

                        // Same extraction as fun1 but over heading 2 paragraphs. Since list order
                        // decides which title wins when several are contained in one paragraph,
                        // reordering this list can change which key a paragraph fills.
                        void fun2(ref WordprocessingDocument doc, ref JObject values)
                        {
                            IEnumerable<KeyValuePair<string, JToken>> _paras = GetPrs.GetParagraphsWithSpecifiedStyle(ref doc, "heading 2");
                            foreach (KeyValuePair<string, JToken> value in _paras)
                            {
                                foreach (string title in titles)
                                {
                                    if (value.Key.Contains(title))
                                    {
                                        values[title] = "heading 2";
                                        break;
                                    }
                                }
                            }
                        }

                        ScorePoint sp23 = new ScorePoint("2.3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, fun2, CheckPrs.Mode.EQUAL));
                        sp23.setDescription(String.Format("{0}中，（一）、（二）、（三）...段落应用标题2样式", user_file));
                        sp23.setSolution("");
                        sp23.setTotalScore(0.6);
                        sp23.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp23.setWrongInfoTemplet("当前段落“{key}”样式设置错误");
                        data.Add(sp23.getResult());
                        this.totalScore += sp23.getUserScore();
                        foreach (string wrongInfo in sp23.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add(String.Format("评分点2.3.2异常!({0})", e.Message));
                    }
                    #endregion

                    #region 2.3.3 1.、2.、3.、...段落应用标题3样式
                    try
                    {
                        // The 14 expected level-3 headings, matched by substring in the same way
                        // as the two lists above.
                        List<string> titles = new List<string> {
                        "党政人才队伍",
                        "企业经营管理人才队伍",
                        "专业技术人才队伍",
                        "高技能人才队伍",
                        "农村实用人才队伍",
                        "社会工作人才队伍",
                        "完善党管人才的领导体制",
                        "改进人才管理方式",
                        "加强人才工作法制建设",
                        "人才培养开发机制",
                        "人才评价发现机制",
                        "人才选拔任用机制",
                        "人才流动配置机制",
                        "人才激励保障机制"
                    };

                        // Same extraction as fun1 over heading 3 paragraphs, giving each matched
                        // title the value "heading 3".
                        void fun3(ref WordprocessingDocument doc, ref JObject values)
                        {
                            IEnumerable<KeyValuePair<string, JToken>> _paras = GetPrs.GetParagraphsWithSpecifiedStyle(ref doc, "heading 3");
                            foreach (KeyValuePair<string, JToken> value in _paras)
                            {
                                foreach (string title in titles)
                                {
                                    if (value.Key.Contains(title))
                                    {
                                        values[title] = "heading 3";
                                        break;
                                    }
                                }
                            }
                        }

                        ScorePoint sp23 = new ScorePoint("2.3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, fun3, CheckPrs.Mode.EQUAL));
                        sp23.setDescription(String.Format("{0}中，1.、2.、3.、...段落应用标题3样式", user_file));
                        sp23.setSolution("");
                        sp23.setTotalScore(0.6);
                        sp23.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp23.setWrongInfoTemplet("当前段落“{key}”的样式设置错误");
                        data.Add(sp23.getResult());
                        this.totalScore += sp23.getUserScore();
                        foreach (string wrongInfo in sp23.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add(String.Format("评分点2.3.3异常!({0})", e.Message));
                    }
                    #endregion

                    #region 2.3.4 标题1编号格式
                    try
                    {
                        // The lambda replaces values as a whole through its ref parameter with the
                        // heading 1 numbering properties, so only the four requested keys are
                        // compared.
                        ScorePoint sp24 = new ScorePoint("2.3.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            values = GetPrs.GetStyleProperties(ref doc, "heading 1", new List<string>
                        {
                            "start_val",
                            "numFmt_val",
                            "lvlText_val",
                            "suff_val"
                        }, false);
                            // The null check keeps a style without numbering from throwing; in
                            // that case numFmt_val stays missing and is compared as it is.
                            if (values["numFmt_val"] != null)
                            {
                                // Both of these number formats are accepted: either one is
                                // collapsed to true, so a user using koreanDigital2 and an answer
                                // using chineseCountingThousand both end up true and compare
                                // equal. Any other format, such as decimal, stays a string and has
                                // to match the answer's string exactly.
                                if (values["numFmt_val"].ToString() == "koreanDigital2" || values["numFmt_val"].ToString() == "chineseCountingThousand")
                                {
                                    values["numFmt_val"] = true;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp24.setDescription(String.Format("{0}中，一、，二、，三、...，自动编号与后续文本间无分隔符号", user_file));
                        sp24.setSolution("");
                        sp24.setTotalScore(0.5);
                        sp24.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp24.setWrongInfoTemplet("当前样式“标题1”自动编号设置错误");
                        data.Add(sp24.getResult());
                        this.totalScore += sp24.getUserScore();
                        foreach (string wrongInfo in sp24.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add(String.Format("评分点2.3.4异常!({0})", e.Message));
                    }
                    #endregion

                    #region 2.3.5 标题2编号格式
                    try
                    {
                        // Same normalisation as 2.3.4, applied to heading 2. start_val,
                        // lvlText_val and suff_val are still compared exactly, so the separator
                        // after the number (suff_val) has to match the answer.
                        ScorePoint sp24 = new ScorePoint("2.3.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            values = GetPrs.GetStyleProperties(ref doc, "heading 2", new List<string>
                    {
                        "start_val",
                        "numFmt_val",
                        "lvlText_val",
                        "suff_val"
                    }, false);
                            if (values["numFmt_val"] != null)
                            {
                                if (values["numFmt_val"].ToString() == "koreanDigital2" || values["numFmt_val"].ToString() == "chineseCountingThousand")
                                {
                                    values["numFmt_val"] = true;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp24.setDescription(String.Format("{0}中，（一），（二），（三）...，自动编号与后续文本间仅以空格分隔", user_file));
                        sp24.setSolution("");
                        sp24.setTotalScore(0.5);
                        sp24.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp24.setWrongInfoTemplet("当前样式“标题2”自动编号设置错误");
                        data.Add(sp24.getResult());
                        this.totalScore += sp24.getUserScore();
                        foreach (string wrongInfo in sp24.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add(String.Format("评分点2.3.5异常!({0})", e.Message));
                    }
                    #endregion

                    #region 2.3.6 标题3编号、缩进格式
                    try
                    {
                        // Unlike 2.3.4 and 2.3.5, heading 3's numFmt_val gets no normalisation, so
                        // its number format has to equal the answer's exactly.
                        ScorePoint sp24 = new ScorePoint("2.3.6", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string>
                    {
                        "start_val",
                        "numFmt_val",
                        "lvlText_val",
                        "suff_val"
                    }, false, CheckPrs.Mode.EQUAL));
                        sp24.setDescription(String.Format("{0}中，1.，2.，3....，自动编号与后续文本间仅以空格分隔", user_file));
                        sp24.setSolution("");
                        sp24.setTotalScore(0.5);
                        sp24.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp24.setWrongInfoTemplet("当前样式“标题3”自动编号设置错误");
                        data.Add(sp24.getResult());
                        this.totalScore += sp24.getUserScore();
                        foreach (string wrongInfo in sp24.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add(String.Format("评分点2.3.6异常!({0})", e.Message));
                    }
                    #endregion

                    #region 2.3.7 标题3编号格式
                    try
                    {
                        // Derives one alignment position for the heading 3 number from the
                        // numbering level indents instead of comparing each indent on its own, so
                        // different combinations of left, first-line and hanging indents that land
                        // on the same position score the same.
                        ScorePoint sp24 = new ScorePoint("2.3.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            double num_ind_first = 0;
                            double num_ind_hang = 0;
                            double num_ind_left = 0;
                            // Read into a separate object instead of values, so only lvlJc_val and
                            // the derived jcPos reach the comparison and the raw indents do not.
                            JObject num_p_info = GetPrs.GetStyleProperties(ref doc, "heading 3", new List<string>
                    {
                        "lvlJc_val",
                        "numbering_ind_firstLine",
                        "numbering_ind_left",
                        "numbering_ind_hanging"
                    }, false);
                        if (num_p_info["lvlJc_val"] != null)
                        {
                            values["lvlJc_val"] = num_p_info["lvlJc_val"];
                        }
                        if (num_p_info["numbering_ind_left"] != null)
                        {
                            // Each indent is rounded to two decimals before the sum or difference,
                            // so the values compared are stable to two places after addition.
                            num_ind_left = Math.Round(double.Parse(num_p_info["numbering_ind_left"].ToString()), 2);
                        }
                        if (num_p_info["numbering_ind_firstLine"] != null && num_p_info["numbering_ind_hanging"] == null)
                        {
                            // double.Parse uses the current culture, and a value it cannot parse
                            // throws into the catch below, which records a message and gives no
                            // score for 2.3.7.
                            num_ind_first = Math.Round(double.Parse(num_p_info["numbering_ind_firstLine"].ToString()), 2);
                            values.Add("jcPos", num_ind_left + num_ind_first);
                        }
                        else if (num_p_info["numbering_ind_hanging"] != null && num_p_info["numbering_ind_firstLine"] == null)
                        {
                            num_ind_hang = Math.Round(double.Parse(num_p_info["numbering_ind_hanging"].ToString()), 2);
                            values.Add("jcPos", num_ind_left - num_ind_hang);
                        }
                    }, CheckPrs.Mode.EQUAL));
                        sp24.setDescription(String.Format("{0}中，1.，2.，3....，自动编号左侧对齐位置0.75厘米", user_file));
                        sp24.setSolution("同上。");
                        sp24.setTotalScore(0.5);
                        // This point uses the mode that reports every false property instead of
                        // only the first, so the two messages in keyInfos can both appear.
                        sp24.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // Maps each compared key to its own message, so an alignment error and a
                        // position error are reported separately; a key added to the lambda
                        // without an entry here would have no tailored message.
                        JObject keyInfos = new JObject();
                        keyInfos.Add("lvlJc_val", String.Format("当前样式“标题 3”编号的【对齐方式】未设置正确"));
                        keyInfos.Add("jcPos", String.Format("当前样式“标题 3”编号的【对齐位置】未设置正确"));
                        sp24.setWrongInfoTemplet(keyInfos);
                        data.Add(sp24.getResult());
                        this.totalScore += sp24.getUserScore();
                        foreach (string wrongInfo in sp24.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add(String.Format("评分点2.3.7异常!({0})", e.Message));
                    }
                    #endregion

                    #region 2.3.8 标题3文本缩进格式
                    try
                    {
                        ScorePoint sp24 = new ScorePoint("2.3.8", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string>
                    {
                        "ind_left"
                    }, false, CheckPrs.Mode.EQUAL));
                        sp24.setDescription(String.Format("{0}中，1.，2.，3....，自动编号文本缩进0厘米", user_file));
                        sp24.setSolution("");
                        sp24.setTotalScore(0.5);
                        sp24.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp24.setWrongInfoTemplet("当前样式“标题3”【文本缩进】设置错误");
                        data.Add(sp24.getResult());
                        this.totalScore += sp24.getUserScore();
                        foreach (string wrongInfo in sp24.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add(String.Format("评分点2.3.8异常!({0})", e.Message));
                    }
                    #endregion

                    #endregion

                    #region 3.1.1 删除正文文档中所有空行

                    try
                    {
                        // The integer 2 is passed to CheckBlankLineCounts as is, and the counts
                        // from both documents are compared with Mode.EQUAL.
                        ScorePoint sp311 = new ScorePoint("3.1.1", CheckPrs.CheckBlankLineCounts(ref user_doc, ref answer_doc, 2, CheckPrs.Mode.EQUAL));
                        sp311.setDescription(String.Format("{0}中，应删除正文文档中所有空行", user_file));
                        sp311.setSolution("");
                        sp311.setTotalScore(1);
                        sp311.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp311.setWrongInfoTemplet(String.Format("当前未删除正文文档中所有的空行"));
                        data.Add(sp311.getResult());
                        this.totalScore += sp311.getUserScore();
                        foreach (string wrongInfo in sp311.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add(String.Format("评分点3.1.1异常!({0})", e.Message));
                    }
                    #endregion

                    #region 3.1.2 删除正文文档中所有西文(半角)空格

                    try
                    {
                        // Counts runs after the first run whose full text is "序" that contain a
                        // half-width space (U+0020); full-width spaces are not counted. The count
                        // is stored under "count" and compared with the answer's count.
                        void fun312(ref WordprocessingDocument doc, ref JObject values)
                        {
                            int n = 0;

                            Body body = doc.MainDocumentPart.Document.Body;
                            if (body != null)
                            {
                                Run runOfPre = body.Descendants<Run>().Where(r => r.InnerText == "序").FirstOrDefault();
                                if (runOfPre != null)
                                {
                                    // IsAfter compares document order, so runs in the cover,
                                    // contents or anything else before the anchor are left out
                                    // however many spaces they hold.
                                    IEnumerable<Run> runs = body.Descendants<Run>().Where(r => r.InnerText.Contains(" ") && r.IsAfter(runOfPre));
                                    foreach (Run run in runs)
                                    {
                                        // Runs holding field characters or field instructions are
                                        // skipped because field codes contain spaces of their own.
                                        // For example, three spaced runs after the anchor, one of
                                        // which holds the instruction of a PAGE field, give n = 2.
                                        if (!run.Elements<FieldChar>().Any() && !run.Elements<FieldCode>().Any())
                                        {
                                            n++;
                                        }
                                    }

                                    values.Add("count", n);
                                }

                            }

                        }

                        ScorePoint sp312 = new ScorePoint("3.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, fun312, CheckPrs.Mode.EQUAL));
                        sp312.setDescription(String.Format("{0}中，应删除正文文档中所有西文(半角)空格", user_file));
                        sp312.setSolution("");
                        sp312.setTotalScore(1);
                        sp312.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp312.setWrongInfoTemplet(String.Format("当前未删除正文文档中所有的西文空格"));
                        data.Add(sp312.getResult());
                        this.totalScore += sp312.getUserScore();
                        foreach (string wrongInfo in sp312.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add(String.Format("评分点3.1.2异常!({0})", e.Message));
                    }

                    #endregion

                    #region 3.2.1 为文档插入“奥斯汀”型封面

                    try
                    {
                        // Looks for a cover page built from the gallery: the first content control
                        // directly under the body must carry a docPartGallery of "Cover Pages",
                        // and inside it a drawing whose DocProperties name contains "矩形" and which
                        // has a gradient stop list.
                        ScorePoint sp321 = new ScorePoint("3.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                    {
                            Body body = doc.MainDocumentPart?.Document?.Body;
                            SdtBlock firstSdtBlock = body?.Elements<SdtBlock>().FirstOrDefault();
                            if (firstSdtBlock != null && firstSdtBlock.Descendants<DocPartGallery>().Any())
                            {
                                // Only the first SdtBlock is examined, so a cover control placed
                                // after another block-level content control is not found here.
                                if (firstSdtBlock.Descendants<DocPartGallery>().First().Val?.ToString() == "Cover Pages")
                                {
                                #region 从以下特征辨别“奥斯汀”型封面

                                // FirstOrDefault picks the first drawing that meets all three
                                // conditions, so other shapes on the cover page are ignored.
                                Drawing draw_firstpage = firstSdtBlock.Descendants<Drawing>().Where(d => d.Descendants<DocProperties>().Any() && d.Descendants<DocProperties>().FirstOrDefault().Name.Value.Contains("矩形") && d.Descendants<GradientStopList>().Any()).FirstOrDefault();
                                    if (draw_firstpage != null)
                                    {
                                        #region 第1步：通过“奥斯汀”型封面首页一块主题色矩形底纹及底纹颜色中的【亮度调制】和【淡色60%，着色1】的【亮度偏移】判断封面是为(7.25, 'LumModThe')型
                                        string _lumMod = "";
                                        string _lumOff = "";

                                        // Both collections come from the whole drawing, gradient
                                        // stops included, so every luminance modulation and offset
                                        // in document order ends up in the strings.
                                        IEnumerable<LuminanceModulation> _luml = draw_firstpage.Descendants<LuminanceModulation>();
                                        IEnumerable<LuminanceOffset> _lumo = draw_firstpage.Descendants<LuminanceOffset>();
                                        foreach (LuminanceModulation _lm in _luml)
                                        {
                                            // Each value gets a trailing underscore, e.g.
                                            // modulations 60000 and 75000 give "60000_75000_". A
                                            // missing Val contributes an empty segment but still
                                            // its underscore, so the number of entries stays
                                            // visible in the string.
                                            _lumMod += _lm.Val?.ToString() + "_";
                                        }
                                        // The strings are compared with the answer's; in order to
                                        // match, the user's cover has to yield the same values in
                                        // the same order.
                                        values.Add("lumMod", _lumMod);
                                        foreach (LuminanceOffset _lo in _lumo)
                                        {
                                            _lumOff += _lo.Val?.ToString() + "_";
                                        }
                                        values.Add("lumOff", _lumOff);
                                        #endregion

                                    }
                                    #endregion
                                }
                            }
                    }, CheckPrs.Mode.EQUAL));
                        // Configured through properties here, while other points use the set
                        // methods.
                        sp321.Description = String.Format("“{0}”中，应为文档插入“奥斯汀”型封面", user_file);
                        sp321.TotalScore = 0.6;
                        sp321.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp321.WrongInfoTemplate = "当前未插入“奥斯汀”型封面";
                        data.Add(sp321.getResult());
                        totalScore += sp321.getUserScore();
                        foreach (string info in sp321.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.1异常" + e.Message);
                    }

                    #endregion

                    #region 3.2.2 标题控件
                    try
                    {
                        // Compares the content control found by the string "标题" together with
                        // index 1 in the two documents; what counts as a match is decided inside
                        // CheckSdtContent.
                        ScorePoint sp322 = new ScorePoint("3.2.2", CheckPrs.CheckSdtContent(ref user_doc, ref answer_doc, 1, "标题"));
                        sp322.setDescription(String.Format("{0}中，将对应文本填入标题控件文本框中", user_file));
                        sp322.setSolution("");
                        sp322.setTotalScore(0.5);
                        sp322.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp322.setWrongInfoTemplet(String.Format("当前未找到封面标题控件，或者封面标题控件内容设置错误"));
                        data.Add(sp322.getResult());
                        this.totalScore += sp322.getUserScore();
                        foreach (string wrongInfo in sp322.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add(String.Format("评分点3.2.2异常!({0})", e.Message));
                    }
                    #endregion

                    #region 3.2.3 副标题
                    try
                    {
                        // Same check as 3.2.2, for the control found by "副标题".
                        ScorePoint sp323 = new ScorePoint("3.2.3", CheckPrs.CheckSdtContent(ref user_doc, ref answer_doc, 1, "副标题"));
                        sp323.setDescription(String.Format("{0}中，将对应文本填入副标题控件文本框中", user_file));
                        sp323.setSolution("");
                        sp323.setTotalScore(0.5);
                        sp323.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp323.setWrongInfoTemplet(String.Format("当前未找到封面副标题控件，或者封面副标题控件内容设置错误"));
                        data.Add(sp323.getResult());
                        this.totalScore += sp323.getUserScore();
                        foreach (string wrongInfo in sp323.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add(String.Format("评分点3.2.3异常!({0})", e.Message));
                    }
                    #endregion

                    #region 3.2.4 摘要
                    try
                    {
                        // Same check as 3.2.2, for the control found by "摘要".
                        ScorePoint sp324 = new ScorePoint("3.2.4", CheckPrs.CheckSdtContent(ref user_doc, ref answer_doc, 1, "摘要"));
                        sp324.setDescription(String.Format("{0}中，将对应文本填入文档摘要控件文本框中", user_file));
                        sp324.setSolution("");
                        sp324.setTotalScore(0.5);
                        sp324.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp324.setWrongInfoTemplet(String.Format("当前未找到封面摘要控件，或者封面摘要控件内容设置错误"));
                        data.Add(sp324.getResult());
                        this.totalScore += sp324.getUserScore();
                        foreach (string wrongInfo in sp324.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add(String.Format("评分点3.2.4异常!({0})", e.Message));
                    }
                    #endregion

                    #region 3.2.5 删除封面作者控件
                    try
                    {
                        // Compares the plain-text content controls for index 1 between the two
                        // documents, so a control that the answer has removed has to be gone from
                        // the user document as well.
                        ScorePoint sp325 = new ScorePoint("3.2.5", CheckPrs.CheckAllPlainTextSdtAlias(ref user_doc, ref answer_doc, 1));
                        sp325.setDescription(String.Format("{0}中，应删除封面的作者控件", user_file));
                        sp325.setSolution("");
                        sp325.setTotalScore(0.5);
                        sp325.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp325.setWrongInfoTemplet(String.Format("当前未删除封面作者控件"));
                        data.Add(sp325.getResult());
                        this.totalScore += sp325.getUserScore();
                        foreach (string wrongInfo in sp325.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add(String.Format("评分点3.2.5异常!({0})", e.Message));
                    }
                    #endregion

                    #region 3.3.1 转换表格
                    try
                    {
                        // Compares the row and column count of table 1 with the answer's; the
                        // extra true argument is passed as is.
                        ScorePoint sp331 = new ScorePoint("3.3.1", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string> { "row_count", "column_count" }, CheckPrs.Mode.EQUAL, true));
                        sp331.setDescription(String.Format("{0}中，“专栏:国家人才发展主要指标”下面的蓝色文本应转换为表格", user_file));
                        sp331.setSolution("");
                        sp331.setTotalScore(1);
                        sp331.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp331.setWrongInfoTemplet(String.Format("当前未将蓝色文本应转换为表格"));
                        data.Add(sp331.getResult());
                        this.totalScore += sp331.getUserScore();
                        foreach (string wrongInfo in sp331.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add(String.Format("评分点3.3.1异常!({0})", e.Message));
                    }
                    #endregion

                    #region 3.3.2 表格与页面同宽
                    try
                    {
                        // Replaces values with table 1's width and width type. A percentage width
                        // between 99 and 100 inclusive becomes true, so a table a little under
                        // full width still counts as page width.
                        void fun342(ref WordprocessingDocument doc, ref JObject values)
                        {
                            values = GetPrs.GetTableProperties(ref doc, 1, new List<string>
                            {
                                "tblW_w",
                                "tblW_type"
                            }, true);
                            if (values["tblW_w"] != null)
                            {
                                // The '%' is trimmed before parsing, e.g. "100%" becomes 100 and
                                // "99.5%" becomes 99.5, both turned into true. A width outside the
                                // range keeps its original string, which then has to equal the
                                // answer's value as it stands; text that cannot be parsed throws
                                // into the catch.
                                double w = double.Parse(values["tblW_w"].ToString().Trim(new char[] { '%' }));
                                if (w >= 99 && w <= 100)
                                {
                                    values["tblW_w"] = true;
                                }
                            }
                        }

                        ScorePoint sp332 = new ScorePoint("3.3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, fun342, CheckPrs.Mode.EQUAL));
                        sp332.setDescription(String.Format("{0}中，表格应与页面同宽", user_file));
                        sp332.setSolution("");
                        sp332.setTotalScore(0.5);
                        sp332.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp332.setWrongInfoTemplet(String.Format("当前表格未设置与页面同宽"));
                        data.Add(sp332.getResult());
                        this.totalScore += sp332.getUserScore();
                        foreach (string wrongInfo in sp332.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add(String.Format("评分点3.3.2异常!({0})", e.Message));
                    }
                    #endregion

                    #region 3.3.3 表格设置新式样式
                    try
                    {
                        // Sets "style" to true when the first table directly under the body has a
                        // table style whose name is anything other than "Table Grid"; in every
                        // other case no key is written.
                        void fun343(ref WordprocessingDocument doc, ref JObject values)
                        {
                            Document test = doc.MainDocumentPart?.Document;
                            Body body = test?.Body;
                            // Elements looks only at direct children of the body, so a table
                            // nested inside another element is not found here, while 3.3.5 finds
                            // its table through Common.GetTable.
                            Table table = body?.Elements<Table>().FirstOrDefault();
                            if (table != null)
                            {
                                TableStyle tb = table.Descendants<TableStyle>().FirstOrDefault();
                                if (tb != null && tb.Val != null)
                                {
                                    string styleId = tb.Val.ToString();
                                    // The tblStyle value is a style id, so the style's display
                                    // name has to be looked up before it can be compared with
                                    // "Table Grid".
                                    Style xst = Common.GetStyleById(ref doc, styleId);
                                    if (xst != null)
                                    {
                                        if (xst.StyleName != null)
                                        {
                                            string stName = xst.StyleName.Val.ToString();
                                            if (stName != null && stName != "Table Grid")
                                            {
                                                values["style"] = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        ScorePoint sp334 = new ScorePoint("3.3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, fun343, CheckPrs.Mode.EQUAL));

                        sp334.setDescription(String.Format("{0}中，应为表格应用一个恰当的表格样式", user_file));
                        sp334.setSolution("");
                        sp334.setTotalScore(0.5);
                        sp334.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp334.setWrongInfoTemplet("当前未为表格应用一个恰当的表格样式");
                        data.Add(sp334.getResult());
                        this.totalScore += sp334.getUserScore();
                        foreach (string wrongInfo in sp334.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点3.3.3异常" + e.Message);
                    }
                    #endregion

                    #region 3.3.4 表格文字小五
                    try
                    {
                        // Compares sz_val across a range of cells in table 1. The numbers 1, 1, 1,
                        // 7, 5 are passed as is; 3.3.6 passes 1, 1, 1, 1, 5 for its first-row
                        // check.
                        ScorePoint sp334 = new ScorePoint("3.3.4", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc, ref answer_doc, 1, 1, 1, 7, 5, new List<string> { "sz_val" }, 1, CheckPrs.Mode.EQUAL));

                        sp334.setDescription(String.Format("{0}中，表格字体应为小五", user_file));
                        sp334.setSolution("同上。");
                        sp334.setTotalScore(0.5);
                        sp334.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // {key} stands for the cell that failed and is filled in by ScorePoint.
                        sp334.setWrongInfoTemplet("当前表格第{key}单元格文本字号设置错误");
                        data.Add(sp334.getResult());
                        this.totalScore += sp334.getUserScore();
                        foreach (string wrongInfo in sp334.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add(String.Format("评分点3.3.4异常!({0})", e.Message));
                    }
                    #endregion

                    #region 3.3.5 表格首行加粗
                    try
                    {
                        // Sets "firstRow" to true when the first row is bold, through either of
                        // two routes. First it checks the table style's first-row conditional
                        // formatting; only when that gives no answer does it fall back to the run
                        // formatting in the first row's cells.
                        void fun334(ref WordprocessingDocument doc, ref JObject values)
                        {
                            string styleId = "";
                            Table tableFirstpage = Common.GetTable(ref doc, 1);
                            // Reads the style id from the first tblStyle under table 1; an empty
                            // or missing id skips the style route entirely.
                            if (tableFirstpage != null && tableFirstpage.Descendants<TableStyle>().Any())
                            {
                                styleId = tableFirstpage.Descendants<TableStyle>().FirstOrDefault().Val?.ToString();
                            }

                            if (styleId != null && styleId != "")
                            {
                                Style style = Common.GetStyleById(ref doc, styleId);
                                if (style != null && style.Elements<TableStyleProperties>().Any())
                                {
                                    // Type.Value.ToString() gives the enum member name, so only
                                    // the conditional block of type FirstRow is checked for a Bold
                                    // element.
                                    TableStyleProperties tbsty = style.Elements<TableStyleProperties>().Where(tb => tb.Type.Value.ToString() == "FirstRow").FirstOrDefault();
                                    if (tbsty != null && tbsty.Descendants<Bold>().Any())
                                    {
                                        values["firstRow"] = true;
                                    }
                                }
                            }

                            // Runs only when the style route did not set firstRow, so bold that
                            // comes from the style takes priority over cell-level formatting.
                            if (values["firstRow"] == null)
                            {
                                for (int row = 1; row <= 1; row++)
                                {
                                    // Walks columns 1 to 5 of row 1. Each bold cell sets true and
                                    // the first cell that is not bold sets false and leaves the
                                    // column loop, e.g. bold, bold, bold, plain leaves false. With
                                    // a single row in the outer loop the final value is decided by
                                    // the first row alone.
                                    for (int col = 1; col <= 5; col++)
                                    {
                                        JObject keyPairs = GetPrs.GetTableCellParagraphProperties(ref doc, 1, row, col, new List<string> { "b" }, 1);
                                        if (keyPairs["b"] != null && keyPairs["b"].ToString() == "true")
                                        {
                                            values["firstRow"] = true;
                                        }
                                        else
                                        {
                                            values["firstRow"] = false;
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        ScorePoint scorePoint = new ScorePoint("3.3.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, fun334, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription(String.Format("Word.docx中，表格首行应加粗"));
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格首行未加粗");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3.5异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 3.3.6 表格文字居中
                    try
                    {
                        // Compares horizontal and vertical alignment of the cells in the range 1,
                        // 1, 1, 1, 5 of table 1.
                        ScorePoint sp336 = new ScorePoint("3.3.6", CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, 1, 1, 1, 5, new List<string>
                    {
                        "jc_val",
                        "vAlign_val"
                    }, CheckPrs.Mode.EQUAL));
                        sp336.setDescription(String.Format("{0}中，表格首行文本应垂直水平均居中", user_file));
                        sp336.setSolution("同上。");
                        sp336.setTotalScore(0.5);
                        sp336.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp336.setWrongInfoTemplet("当前表格第{key}单元格文本未设置为垂直水平均居中");
                        data.Add(sp336.getResult());
                        this.totalScore += sp336.getUserScore();
                        foreach (string wrongInfo in sp336.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add(String.Format("评分点3.3.6异常!({0})", e.Message));
                    }
                    #endregion

                    #region 3.3.7 表格自动重复标题行
                    try
                    {
                        // Compares the repeat-header-row flag on row 1 of table 1.
                        ScorePoint sp337 = new ScorePoint("3.3.7", CheckPrs.CheckTableRowProperties(ref user_doc, ref answer_doc, 1, 1, new List<string>
                    {
                        "tblHeader"
                    }, CheckPrs.Mode.EQUAL));
                        sp337.setDescription(String.Format("{0}中，表格应自动重复标题行", user_file));
                        sp337.setSolution("同上。");
                        sp337.setTotalScore(0.5);
                        sp337.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp337.setWrongInfoTemplet("当前表格未设置自动重复标题行");
                        data.Add(sp337.getResult());
                        this.totalScore += sp337.getUserScore();
                        foreach (string wrongInfo in sp337.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add(String.Format("评分点3.3.7异常!({0})", e.Message));
                    }
                    #endregion

                    #region 3.4.1 为“人才贡献率”添加脚注
                    try
                    {
                        // Compares the footnote attached to the text "人才贡献率"; the number 2 is
                        // passed as is.
                        ScorePoint sp341 = new ScorePoint("3.4.1", CheckPrs.CheckParagraphTextFootnote(ref user_doc, ref answer_doc, "人才贡献率", 2));
                        sp341.setDescription(String.Format("{0}中，应为“人才贡献率”添加脚注", user_file));
                        sp341.setSolution("");
                        sp341.setTotalScore(0.5);
                        sp341.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp341.setWrongInfoTemplet("当前“人才贡献率”的脚注设置错误");
                        data.Add(sp341.getResult());
                        this.totalScore += sp341.getUserScore();
                        foreach (string wrongInfo in sp341.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add(String.Format("评分点3.4.1异常!({0})", e.Message));
                    }
                    #endregion

                    #region 3.4.2 修改脚注编号格式
                    try
                    {
                        // Reads the footnote number format from section properties at index -1,
                        // the same index 5.1 uses for its page number settings.
                        ScorePoint sp342 = new ScorePoint("3.4.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "footnotePr_numFmt_val" }, CheckPrs.Mode.EQUAL));
                        sp342.setDescription(String.Format("{0}中，“人才贡献率”脚注编号格式应为①、②....", user_file));
                        sp342.setSolution("");
                        sp342.setTotalScore(0.5);
                        sp342.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp342.setWrongInfoTemplet("当前脚注编号格式设置错误");
                        data.Add(sp342.getResult());
                        this.totalScore += sp342.getUserScore();
                        foreach (string wrongInfo in sp342.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add(String.Format("评分点3.4.2异常!({0})", e.Message));
                    }
                    #endregion

                    #region 3.5.1 插入图表
                    try
                    {
                        // Reads the chart type settings of chart 1. The line chart's grouping is
                        // reduced to a boolean, while the marker flag and the bar chart's
                        // direction and grouping are copied through unchanged and must equal the
                        // answer's.
                        void fun351(ref WordprocessingDocument doc, ref JObject values)
                        {
                            JObject results = GetPrs.GetChartProperties(ref doc, 1, new List<string>
                            {
                            "lineChart_grouping_val",
                            "lineChart_marker_val",
                            "barChart_barDir_val",
                            "barChart_grouping_val"
                            });

                            // Either "standard" or "stacked" grouping gives true, so those two
                            // line styles score the same. A missing line chart, or any other
                            // grouping, gives false through the null-conditional.
                            values["lineChart_grouping_val"] = results["lineChart_grouping_val"]?.ToString() == "standard" || results["lineChart_grouping_val"]?.ToString() == "stacked";
                            values["lineChart_marker_val"] = results["lineChart_marker_val"];
                            values["barChart_barDir_val"] = results["barChart_barDir_val"];
                            values["barChart_grouping_val"] = results["barChart_grouping_val"];
                        }
                        ScorePoint sp351 = new ScorePoint("3.5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, fun351, CheckPrs.Mode.EQUAL));
                        sp351.setDescription(String.Format("{0}中，应根据表格内容在表格下方嵌入一个柱形图和带数据标记的折线图", user_file));
                        sp351.setSolution("");
                        // At 2.5 this is the heaviest single point; all four chart settings are
                        // weighed together under one score.
                        sp351.setTotalScore(2.5);
                        sp351.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp351.setWrongInfoTemplet("当前未插入图表，或者插入图表类型错误");
                        data.Add(sp351.getResult());
                        this.totalScore += sp351.getUserScore();
                        foreach (string wrongInfo in sp351.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add(String.Format("评分点3.5.1异常!({0})", e.Message));
                    }
                    #endregion

                    #region 3.5.2 更换图表样式
                    try
                    {
                        // Adds "chartStyle_id" = true when the chart style part of chart 1 has an
                        // id other than "201"; an id equal to "201" or a chart without one adds no
                        // key.
                        void fun352(ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Finds the chart's drawing by the name string "图表" and index 1, then
                            // follows the relationship id to the ChartPart holding the chart's
                            // separate style part.
                            Drawing drawing = Common.GetDrawing(ref doc, "图表", 1);
                            if (drawing != null)
                            {
                                ChartReference chartReference = drawing.Descendants<ChartReference>().FirstOrDefault();
                                if (chartReference != null)
                                {
                                    string relationshipId = chartReference.Id;
                                    if (chartReference.Id != null)
                                    {
                                        ChartPart chartPart = (ChartPart)doc.MainDocumentPart.GetPartById(relationshipId);
                                        if (chartPart != null)
                                        {
                                            var styleParts = chartPart.ChartStyleParts;
                                            // Only the first chart style part is read.
                                            ChartStylePart firstStyleParts = styleParts.FirstOrDefault();
                                            DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.ChartStyle chart201 = firstStyleParts.ChartStyle;
                                            if (chart201.Id != null)
                                            {
                                                if (chart201.Id.ToString() != "201")
                                                {
                                                    // LocalName of the ChartStyle element is
                                                    // "chartStyle", so the key written is
                                                    // "chartStyle_id".
                                                    values.Add(chart201.LocalName + "_id", true);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        ScorePoint sp352 = new ScorePoint("3.5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, fun352, CheckPrs.Mode.EQUAL));
                        sp352.Description = String.Format("{0}中，应适当更换图表样式", user_file);
                        sp352.TotalScore = 0.5;
                        sp352.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp352.WrongInfoTemplate = "当前未适当更换图表样式";
                        data.Add(sp352.getResult());
                        this.totalScore += sp352.getUserScore();
                        foreach (string wrongInfo in sp352.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add(String.Format("评分点3.5.2异常!({0})", e.Message));
                    }
                    #endregion

                    #region 3.5.3 删除图表标题
                    try
                    {
                        // Compares the chart's autoTitleDeleted flag; this point lists every false
                        // property instead of only the first.
                        ScorePoint sp353 = new ScorePoint("3.5.3", CheckPrs.CheckChartProperties(ref user_doc, ref answer_doc, 1, new List<string> { "autoTitleDeleted_val" }));
                        sp353.setDescription(String.Format("{0}中，图表无标题", user_file));
                        sp353.setSolution("");
                        sp353.setTotalScore(0.5);
                        sp353.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp353.setWrongInfoTemplet("当前未删除图表标题");
                        data.Add(sp353.getResult());
                        this.totalScore += sp353.getUserScore();
                        foreach (string wrongInfo in sp353.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add(String.Format("评分点3.5.3异常!({0})", e.Message));
                    }
                    #endregion

                    #region 3.5.4 图例位置
                    try
                    {
                        // Compares the legend position value of chart 1 with the answer's.
                        ScorePoint sp354 = new ScorePoint("3.5.4", CheckPrs.CheckChartProperties(ref user_doc, ref answer_doc, 1, new List<string> { "legendPos_val" }));
                        sp354.setDescription(String.Format("{0}中，图例应位于图表上方", user_file));
                        sp354.setSolution("");
                        sp354.setTotalScore(0.5);
                        sp354.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp354.setWrongInfoTemplet("当前图例位置设置错误");
                        data.Add(sp354.getResult());
                        this.totalScore += sp354.getUserScore();
                        foreach (string wrongInfo in sp354.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add(String.Format("评分点3.5.4异常!({0})", e.Message));
                    }
                    #endregion

                    #region 3.5.5 添加主要纵坐标轴标题

                    try
                    {
                        // Used only in the description text; the title itself is compared by
                        // CheckLeftValueAxisTitle against the answer document.
                        string title = "单位：%";
                        ScorePoint scorePoint = new ScorePoint("3.5.5", CheckPrs.CheckLeftValueAxisTitle(ref user_doc, ref answer_doc, 1, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription( String.Format("Word.docx中，主要纵坐标轴应添加轴标题“{0}”", title));
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前图表主要纵坐标轴标题设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.5.5异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 3.5.6 根据样例修改次要纵坐标轴标题

                    try
                    {
                        // As in 3.5.5, only the message uses this value; the description adds
                        // "单位：" around it.
                        string title = "万人";
                        ScorePoint scorePoint = new ScorePoint("3.5.6", CheckPrs.CheckRightValueAxisTitle(ref user_doc, ref answer_doc, 1, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription( String.Format("Word.docx中，次要纵坐标轴应添加轴标题“单位：{0}”", title));
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前图表次要纵坐标轴标题设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.5.6异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 3.5.7 设置图表区格式填充为纹理填充的粉色面巾纸

                    try
                    {
                        // Compares the chart area's picture (blip) fill of the drawing found by
                        // "图表" and index 1.
                        ScorePoint scorePoint = new ScorePoint("3.5.7", CheckPrs.CheckChartBlipFill(ref user_doc, ref answer_doc, "图表", 1));
                        scorePoint.Description = String.Format("Word.docx中，图表区应设置“{0}”纹理格式", "粉色面巾纸");
                        scorePoint.TotalScore = 0.5;
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = String.Format("当前图表区格式填充未设置为纹理填充的{0}", "粉色面巾纸");
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.5.7异常!(" + e.Message + ")");
                    }

                    #endregion

                    #region 3.5.8 绘图区白色纯色填充的格式为
                    try
                    {
                        // Decides whether the plot area fill is white. A theme color of bg1 is
                        // tried first, then an RGB value of FFFFFF, and the first hit returns at
                        // once with "color" = true.
                        void fun358(ref WordprocessingDocument doc, ref JObject values)
                        {
                            Drawing drawing = Common.GetDrawing(ref doc, "图表", 1);
                            if (drawing != null)
                            {
                                ChartReference chartReference = drawing.Descendants<ChartReference>().FirstOrDefault();
                                if (chartReference != null)
                                {
                                    string relationshipId = chartReference.Id;
                                    if (chartReference.Id != null)
                                    {
                                        ChartPart chartPart = (ChartPart)doc.MainDocumentPart.GetPartById(relationshipId);
                                        if (chartPart != null)
                                        {
                                            DocumentFormat.OpenXml.Drawing.Charts.ChartSpace chartSpace = chartPart.ChartSpace;
                                            DocumentFormat.OpenXml.Drawing.Charts.Chart chart = chartSpace?.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().FirstOrDefault();
                                            // chart.Any() and PlotArea.Any() test that the
                                            // elements have children, so an empty chart or plot
                                            // area writes no key at all instead of false.
                                            if (chart != null && chart.Any() && chart.PlotArea.Any())
                                            {
                                                DocumentFormat.OpenXml.Drawing.Charts.ShapeProperties shapePrs = chart.PlotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ShapeProperties>().FirstOrDefault();
                                                if (shapePrs != null)
                                                {
                                                    // Both lookups use Descendants over the plot area's
                                                    // shape properties, so each takes the first color of
                                                    // its kind anywhere under spPr, line included, not
                                                    // only the fill.
                                                    DocumentFormat.OpenXml.Drawing.SchemeColor schemeColor = shapePrs.Descendants<DocumentFormat.OpenXml.Drawing.SchemeColor>().FirstOrDefault();
                                                    DocumentFormat.OpenXml.Drawing.RgbColorModelHex rgbColor = shapePrs.Descendants<DocumentFormat.OpenXml.Drawing.RgbColorModelHex>().FirstOrDefault();
                                                    // A scheme color other than bg1 does not fail yet:
                                                    // control falls through to the RGB check, so a shape
                                                    // that also carries FFFFFF can still pass.
                                                    if (schemeColor != null)
                                                    {
                                                        if (schemeColor.Val != null)
                                                        {
                                                            if (schemeColor.Val.ToString() == "bg1")
                                                            {
                                                                values.Add("color", true);
                                                                return;
                                                            }
                                                        }
                                                    }
                                                    if (rgbColor != null && rgbColor.Val != null && rgbColor.Val.ToString() == "FFFFFF")
                                                    {
                                                        values.Add("color", true);
                                                        return;
                                                    }
                                                    // Reached when spPr exists but neither white form
                                                    // was found, giving an explicit false.
                                                    values.Add("color", false);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        ScorePoint sp358 = new ScorePoint("3.5.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, fun358, CheckPrs.Mode.EQUAL));
                        sp358.Description = String.Format("Word.docx中，绘图区应设置一种白色的纯色填充");
                        sp358.TotalScore = 0.5;
                        sp358.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp358.WrongInfoTemplate = String.Format("当前绘图区格式填充未设置一种{0}的纯色填充", "白色");
                        data.Add(sp358.getResult());
                        this.totalScore += sp358.getUserScore();
                        foreach (string info in sp358.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.5.8异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 参考样例修改折线图的边框描边类型为圆点虚线
                    try
                    {
                    // Checks the dash type of the line chart's first outline. A preset dash name
                    // containing "ash" or "ot", e.g. "dash", "sysDash" or "sysDot", sets "type" to
                    // true. "solid" sets nothing, and a missing outline or missing line chart sets
                    // false.
                    ScorePoint sp359  =new ScorePoint("3.5.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                    {
                        DocumentFormat.OpenXml.Drawing.Charts.Chart chart = Common.GetChart(ref doc, 1);
                        if (chart != null)
                        {
                            // Only the first line chart in the plot area is examined, and within
                            // it the first Outline descendant in document order.
                            DocumentFormat.OpenXml.Drawing.Charts.LineChart lc1 =
                            chart.PlotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts
                                .LineChart>().FirstOrDefault();
                            if (lc1 != null)
                            {
                                DocumentFormat.OpenXml.Drawing.Outline lc1Outline =
                                lc1.Descendants<DocumentFormat.OpenXml.Drawing.Outline>().FirstOrDefault();
                                if (lc1Outline != null)
                                {
                                    string preset_dash = lc1Outline.Elements<DocumentFormat.OpenXml.Drawing.PresetDash>().FirstOrDefault()?.Val?.ToString();
                                    if (preset_dash != null)
                                    {
                                        if (preset_dash.Contains("ash") || preset_dash.Contains("ot"))
                                        {
                                            values.Add("type", true);
                                        }
                                    }
                                }
                                else
                                {
                                    values.Add("type", false);
                                }
                            }
                            else
                            {
                            values.Add("type", false);
                        }
                    }
                }, CheckPrs.Mode.EQUAL));

                    sp359.Description = String.Format("Word.docx中，参考样例修改折线图的数据线条类型");
                    sp359.TotalScore = 0.5;
                    sp359.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                    sp359.WrongInfoTemplate = String.Format("当前折线图线条类型未设置正确");
                    data.Add(sp359.getResult());
                    this.totalScore += sp359.getUserScore();
                    foreach (string info in sp359.getWrongInfo())
                    {
                        wrongInfo.Add(info);
                    }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.5.9异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 3.5.10 图表的系列重叠设置为0
                    try
                    {
                        // Compares the bar chart overlap of the drawing found by "图表"; the two
                        // trailing 1s are passed as is.
                        ScorePoint sp3510 = new ScorePoint("3.5.10", CheckPrs.CheckOverlapOfBarChartInChart(ref user_doc, ref answer_doc, "图表", 1, 1));
                        sp3510.Description = String.Format("Word.docx中，图表的系列重叠设置为0");
                        sp3510.TotalScore = 0.5;
                        sp3510.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp3510.WrongInfoTemplate = String.Format("当前图表系列格式未设置系列重叠为0%");
                        data.Add(sp3510.getResult());
                        this.totalScore += sp3510.getUserScore();
                        foreach (string info in sp3510.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.5.10异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 4.1 插入目录

                    try
                    {
                        // Looks up the first paragraph with the text of the first level-1 heading
                        // and reads its "text" property. If that text contains both "TOC" and
                        // "1-2", as a contents field limited to levels 1 and 2 would, it stores
                        // the fixed value "TOC 1-2".
                        ScorePoint sp41 = new ScorePoint("4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                    {
                        JObject keyPairs = GetPrs.GetParagraphStyleProperties(ref doc, "指导方针、战略目标和总体部署", 1, new List<string>
                        {
                            "text"
                        }, Common.MatchMode.Text);
                        // Any other TOC level range, or no TOC text at all, leaves the key
                        // missing, and the comparison with the answer then fails.
                        if (keyPairs["text"] != null && (keyPairs["text"].ToString().Contains("TOC") && keyPairs["text"].ToString().Contains("1-2")))
                        {
                            values.Add("first_field_codes", "TOC 1-2");
                        }
                    }, CheckPrs.Mode.EQUAL));
                        sp41.setDescription(String.Format("{0}中，在“插入目录”标记处插入只包含第1、第2两级标题的目录替换“插入目录”标记", user_file));
                        sp41.setSolution("");
                        sp41.setTotalScore(1);
                        sp41.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp41.setWrongInfoTemplet(String.Format("当前目录格式设置错误"));
                        data.Add(sp41.getResult());
                        this.totalScore += sp41.getUserScore();
                        foreach (string wrongInfo in sp41.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add(String.Format("评分点4.1异常!({0})", e.Message));
                    }

                    #endregion

                    #region 4.2 使目录与序言位于同节中

                    try
                    {
                        // Both paragraphs are found by exact text, including the full-width space
                        // (U+3000) inside each, with occurrence 1.
                        JObject paras = new JObject();
                        paras.Add("目　录", 1);
                        paras.Add("序　言", 1);

                        // Writes "result" = true when both paragraphs are found and their section
                        // indexes are equal as strings, e.g. 2 and 2; different sections or a
                        // missing paragraph leave values empty.
                        void fun42(ref WordprocessingDocument doc, ref JObject values)
                        {
                            JObject keyPairs = GetPrs.GetSectionIndexOfParagraphs(ref doc, paras);
                            if (keyPairs["目　录"] != null && keyPairs["序　言"] != null)
                            {
                                if (keyPairs["目　录"].ToString() == keyPairs["序　言"].ToString())
                                {
                                    values.Add("result", true);
                                }
                            }
                        }

                        ScorePoint sp42 = new ScorePoint("4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, fun42, CheckPrs.Mode.EQUAL));
                        sp42.setDescription(String.Format("{0}中，目录与序言应位于同节中", user_file));
                        sp42.setSolution("");
                        sp42.setTotalScore(0.5);
                        sp42.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp42.setWrongInfoTemplet(String.Format("当前目录与序言未位于同一节中"));
                        data.Add(sp42.getResult());
                        this.totalScore += sp42.getUserScore();
                        foreach (string wrongInfo in sp42.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add(String.Format("评分点4.2异常!({0})", e.Message));
                    }
                    #endregion

                    #region 4.3 序言开始于新的一页
                    try
                    {
                        ScorePoint sp43 = new ScorePoint("4.3", CheckPrs.CheckBreakType(ref user_doc, ref answer_doc, "序　言", 1));
                        sp43.setDescription(String.Format("{0}中，目录与序言分别开始于新的一页", user_file));
                        sp43.setSolution("");
                        sp43.setTotalScore(0.5);
                        sp43.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp43.setWrongInfoTemplet(String.Format("当前目录与序言未分别开始于新的一页"));
                        data.Add(sp43.getResult());
                        this.totalScore += sp43.getUserScore();
                        foreach (string wrongInfo in sp43.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add(String.Format("评分点4.3异常!({0})", e.Message));
                    }
                    #endregion

                    #region 5.1 设置奇偶页页眉
                    try
                    {
                        // Replaces values with the section's page number format, start value and
                        // title-page flag, then nests the first-page header's alignment and field
                        // codes under the key "first", so all five settings are compared together.
                        ScorePoint sp51 = new ScorePoint("5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                    {
                        values = GetPrs.GetSectionProperties(ref doc, -1, new List<string> { "pgNumType_fmt", "pgNumType_start", "titlePg" });
                        values.Add("first", GetPrs.GetHeaderProperties(ref doc, -1, "first", new List<string>
                        {
                        "jc_val",
                        "all_field_codes"
                    }));
                    }, CheckPrs.Mode.EQUAL));
                        sp51.setDescription(String.Format("{0}中，正文首页页眉右侧应显示格式为“-1-、-2-”的页码，并自1开始", user_file));
                        sp51.setSolution("");
                        sp51.setTotalScore(1);
                        sp51.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp51.setWrongInfoTemplet(String.Format("当前正文首页页眉页码格式未设置正确"));
                        data.Add(sp51.getResult());
                        this.totalScore += sp51.getUserScore();
                        foreach (string wrongInfo in sp51.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add(String.Format("评分点5.1异常!({0})", e.Message));
                    }
                    #endregion

                    #region 5.2 偶数页页眉

                    try
                    {
                        // Predicates for finding, in order, a simple field whose instruction
                        // contains "标题", a run whose text contains "标题", and a run whose text
                        // contains "PAGE". Run.InnerText includes field instruction text, so runs
                        // carrying the field code are matched too.
                        bool fun52FieldWhere(SimpleField s)
                        {
                            return s.Instruction.InnerText.Contains("标题");
                        }

                        bool fun_52Where(Run r)
                        {
                            return r.InnerText.Contains("标题");
                        }

                        bool fun523Where(Run r)
                        {
                            return r.InnerText.Contains("PAGE");
                        }

                        // Checks the even-page header of section -1 for a page number followed by
                        // the title field, with a full-width space between them. A correct order
                        // sets "title" and a full-width space found before the title sets "space";
                        // each key is missing when its condition fails.
                        void fun52(ref WordprocessingDocument doc, ref JObject valeus)
                        {

                            Header header = Common.GetHeader(ref doc, -1, "even");
                            // An empty even header, or none at all, writes no keys, so both keys
                            // are missing.
                            if (header != null && header.InnerText.Length > 0)
                            {
                                SimpleField simpleField1 = header.Descendants<SimpleField>().Where(fun52FieldWhere).FirstOrDefault();
                                Run run1_1st = header.Descendants<Run>().Where(fun_52Where).FirstOrDefault();
                                Run run1_2st = header.Descendants<Run>().Where(fun523Where).FirstOrDefault();
                                // Covers a title inserted as a complex field (no simple field) and
                                // one inserted as a simple field; in both, the title has to come
                                // after the PAGE run in document order.
                                if (simpleField1 == null && run1_1st != null && run1_2st != null && run1_1st.IsAfter(run1_2st))
                                {
                                    valeus["title"] = true;
                                }
                                else if (simpleField1 != null && run1_1st == null && run1_2st != null && simpleField1.IsAfter(run1_2st))
                                {
                                    valeus["title"] = true;
                                }

                                while (run1_1st != null)
                                {
                                    if (run1_1st.Elements<FieldChar>().Any() && run1_1st.Elements<FieldChar>().FirstOrDefault().FieldCharType?.Value.ToString() == "end")
                                    {
                                        break;
                                    }
                                    else if (run1_1st.Elements<Text>().Any() && run1_1st.Elements<Text>().FirstOrDefault().InnerText == "　")
                                    {
                                        valeus["space"] = true;
                                        break;
                                    }
                                    run1_1st = run1_1st.PreviousSibling<Run>();
                                }

                                // Reached only when the title is a simple field and the backward
                                // walk found no title run or ran past the first sibling without a
                                // stop; the same walk then starts from the run before the simple
                                // field.
                                if (simpleField1 != null && run1_1st == null)
                                {
                                    Run run1_TOC = simpleField1.PreviousSibling<Run>();
                                    while (run1_TOC != null)
                                    {
                                        if (run1_TOC.Elements<FieldChar>().Any() && run1_TOC.Elements<FieldChar>().FirstOrDefault().FieldCharType?.Value.ToString() == "end")
                                        {
                                            break;
                                        }
                                        else if (run1_TOC.Elements<Text>().Any() && run1_TOC.Elements<Text>().FirstOrDefault().InnerText == "　")
                                        {
                                            valeus["space"] = true;
                                            break;
                                        }
                                        run1_TOC = run1_TOC.PreviousSibling<Run>();
                                    }
                                }
                            }
                        }

                        // The local function is named with the exact parameter list
                        // CheckCustomProperties accepts, and the three predicates above are
                        // captured from the enclosing block.
                        ScorePoint scorePoint = new ScorePoint("5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, fun52, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription(String.Format("Word.docx中，偶数页页眉左侧内容应为页码、全角空格、当前“标题1”的标题内容"));
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前文档偶数页页眉内容设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + e.Message + ")");
                    }

                    #endregion

                    #region 5.3 奇数页页眉

                    try
                    {
                        bool fun54FieldWhere(SimpleField s)
                        {
                            return s.Instruction.InnerText.Contains("标题");
                        }

                        bool fun_54Where(Run r)
                        {
                            return r.InnerText.Contains("标题");
                        }

                        bool fun543Where(Run r)
                        {
                            return r.InnerText.Contains("PAGE");
                        }

                        // Mirror of fun52 for the default (odd-page) header: the title has to come
                        // before the PAGE run, and the backward walk starts from the PAGE run to
                        // find the full-width space between title and page number.
                        void fun54(ref WordprocessingDocument doc, ref JObject valeus)
                        {
                            Header header = Common.GetHeader(ref doc, -1, "default");
                            if (header != null && header.InnerText.Length > 0)
                            {
                                SimpleField simpleField1 = header.Descendants<SimpleField>().Where(fun54FieldWhere).FirstOrDefault();
                                Run run1_1st = header.Descendants<Run>().Where(fun_54Where).FirstOrDefault();
                                Run run1_2st = header.Descendants<Run>().Where(fun543Where).FirstOrDefault();

                                // IsBefore is used instead of IsAfter, so the order expected here
                                // is the reverse of 5.2.
                                if (simpleField1 == null && run1_1st != null && run1_2st != null && run1_1st.IsBefore(run1_2st))
                                {
                                    valeus["title"] = true;
                                }
                                else if (simpleField1 != null && run1_1st == null && run1_2st != null && simpleField1.IsBefore(run1_2st))
                                {
                                    valeus["title"] = true;
                                }

                                // run1_2st is reused as the cursor; once the loop ends it no
                                // longer points to the PAGE run.
                                while (run1_2st != null)
                                {
                                    if (run1_2st.Elements<FieldChar>().Any() && run1_2st.Elements<FieldChar>().FirstOrDefault().FieldCharType?.Value.ToString() == "end")
                                    {
                                        break;
                                    }
                                    else if (run1_2st.Elements<Text>().Any() && run1_2st.Elements<Text>().FirstOrDefault().InnerText == "　")
                                    {
                                        valeus["space"] = true;
                                        break;
                                    }
                                    run1_2st = run1_2st.PreviousSibling<Run>();
                                }
                            }
                        }

                        ScorePoint scorePoint = new ScorePoint("5.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, fun54, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription(String.Format("Word.docx中，奇数页页眉右侧内容应为当前“标题1”的标题内容、全角空格、页码"));
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前文档奇数页页眉内容设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 5.4 更新目录

                    try
                    {
                        // Two level-1 headings, each taken at occurrence 1 by text.
                        JObject paras = new JObject();
                        paras.Add("指导方针、战略目标和总体部署", 1);
                        paras.Add("组织实施", 1);
                        ScorePoint scorePoint = new ScorePoint("5.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                    {
                        foreach (KeyValuePair<string, JToken> para in paras)
                        {
                            // The stored occurrence is turned back into an int through its string
                            // form, "1" becoming 1.
                            Paragraph paragraph = Common.GetParagraph(ref doc, para.Key, int.Parse(para.Value.ToString()), Common.MatchMode.Text);
                            if (paragraph != null)
                            {
                                // The paragraph's run text goes through ExtendedMethods.TrimAll
                                // before comparison, so the user's text for each heading has to
                                // equal the answer's after the same processing; a stale contents
                                // line with an old page number differs and fails.
                                values.Add(para.Key, ExtendedMethods.TrimAll(Common.ParagraphRunText(paragraph)));
                            }
                        }
                    }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("Word.docx中，最后应更新目录");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未更新目录");
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 6.1 水印
                    try
                    {
                        // Reads the watermark text path for the given string at index 1 from both
                        // the default and the even header, and stores each result under its header
                        // type, so both have to match the answer.
                        ScorePoint sp61 = new ScorePoint("6.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                    {
                        values["default"] = GetPrs.GetWatermarkProperties(ref doc, "高举中国特色社会主义伟大旗帜", 1, "default", new List<string> { "textpath_string" });
                        values["even"] = GetPrs.GetWatermarkProperties(ref doc, "高举中国特色社会主义伟大旗帜", 1, "even", new List<string> { "textpath_string" });
                    }, CheckPrs.Mode.EQUAL));
                        sp61.Description = String.Format("Word.docx中，为文档正文部分页码为奇数的页面添加“传阅档案”的水印效果");
                        sp61.TotalScore = 1;
                        sp61.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp61.WrongInfoTemplate = String.Format("当前文档正文部分水印设置错误");
                        data.Add(sp61.getResult());
                        this.totalScore += sp61.getUserScore();
                        foreach (string info in sp61.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #endregion

                    // Closed inside the branch where it was opened, before the user document, and
                    // only after every scoring point has run.
                    Common.Close(ref answer_doc);
                }
                Common.Close(ref user_doc);
            }
            #endregion
            #region 返回标准模板
            // Added only when at least one point produced a result, so a document that failed to
            // open gives a report without "data".
            if (data.HasValues)
            {
                result.Add("data", data);
            }
            if (openDocErrors.Any())
            {
                result.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                result.Add("WrongInfo", wrongInfo);
            }
            // With both documents open and no point throwing, this is 47.
            result.Add("Count", data.Count);
            // The sum of user scores; with the weights above its upper bound is 30.
            result.Add("Score", this.totalScore);
            result.Add("Style", "Table"); //table,list, string
            #endregion

            return result;
        }
        #endregion

        #region 结果参数
        /// <summary>
        /// Report built by Check: data, OpenDocErrors and WrongInfo appear only when non-empty,
        /// while Count, Score and Style are always added.
        /// </summary>
        private JObject result = new JObject();
        /// <summary>
        /// One getResult entry per scoring point, in the order the points run.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Passed by reference to each Common.Open call, so it can be replaced there as well as
        /// added to.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Messages from each ScorePoint plus one line for each point that threw, kept in the order
        /// they happened.
        /// </summary>
        private JArray wrongInfo = new JArray();
        #endregion
    }
}
